/*
 * Holds one AnbargardaniItemFromAndroid row: its own id, the AnbargardaniFromAndroidId of the
 * record it belongs to, the product by id, code, ProductFanniCode and name, and a decimal
 * Shomaresh.
 */
using System.Web;

namespace WebService1.DATA
{
    public class AnbargardaniItemFromAndroidDATA
    {
        private int _AnbargardaniItemFromAndroidId;

        public int AnbargardaniItemFromAndroidId
        {
            get { return _AnbargardaniItemFromAndroidId; }
            set { _AnbargardaniItemFromAndroidId = value; }
        }

        /// <summary>
        /// Links this item to its parent only by id; no reference to a parent object is kept.
        /// </summary>
        private int _AnbargardaniFromAndroidId;

        public int AnbargardaniFromAndroidId
        {
            get { return _AnbargardaniFromAndroidId; }
            set { _AnbargardaniFromAndroidId = value; }
        }

        private int _ProductId;

        public int ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
        }

        private string _ProductCode;

        public string ProductCode
        {
            get { return _ProductCode; }
            set { _ProductCode = value; }
        }
        private string _ProductFanniCode;

        public string ProductFanniCode
        {
            get { return _ProductFanniCode; }
            set { _ProductFanniCode = value; }
        }

        private string _ProductName;

        public string ProductName
        {
            get { return _ProductName; }
            set { _ProductName = value; }
        }

        /// <summary>
        /// Stored as decimal, so a fractional value such as 2.5 is kept exactly.
        /// </summary>
        private decimal _Shomaresh;

        public decimal Shomaresh
        {
            get { return _Shomaresh; }
            set { _Shomaresh = value; }
        }

    }
}

/*
 * Holds a SellTypeId and its SellTypeName as plain properties.
 */
using System.Web;

namespace WebService1.DATA
{
    public class SellTypeDATA
    {
        private int _SellTypeId;

        public int SellTypeId
        {
            get { return _SellTypeId; }
            set { _SellTypeId = value; }
        }

        private string _SellTypeName;

        public string SellTypeName
        {
            get { return _SellTypeName; }
            set { _SellTypeName = value; }
        }
    }
}

/*
 * Pairs a ProductCode string with a ProductId and an AnbarId, and identifies each pairing by its
 * own ProductCodeId.
 */
using System.Web;

namespace WebService1.DATA
{
    public class ProductCodeDATA
    {
        private int _ProductCodeId;

        public int ProductCodeId
        {
            get { return _ProductCodeId; }
            set { _ProductCodeId = value; }
        }

        private int _AnbarId;

        public int AnbarId
        {
            get { return _AnbarId; }
            set { _AnbarId = value; }
        }

        private int _ProductId;

        public int ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
        }

        /// <summary>
        /// Kept as a string, so leading zeros in a code such as 00123 are preserved.
        /// </summary>
        private string _ProductCode;

        public string ProductCode
        {
            get { return _ProductCode; }
            set { _ProductCode = value; }
        }
    }
}

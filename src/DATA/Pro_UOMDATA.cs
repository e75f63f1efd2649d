/*
 * Holds one Pro_UOM record: the product and unit ids, a nested UOMData object, and several decimal
 * prices and factors. All members are plain properties with no validation, except TheUOM, which is
 * created on first read. Nothing keeps UOMId and TheUOM in agreement, so code that fills one must
 * set the other itself.
 */
using System;

namespace WebService1.DATA
{
    /// <summary>
    /// Type definition for Pro_UOM
    /// </summary>
    public class Pro_UOMDATA
    {
        #region MemberVariables
        private int _Pro_UOMId;
        private int _ProductId;
        private int _UOMId;
        /// <summary>
        /// Stays null until TheUOM is first read or explicitly assigned.
        /// </summary>
        private UOMData _TheUOM;
        /// <summary>
        /// Defaults to 0 like the other decimals; nothing here prevents a zero factor, so code that
        /// divides by it must check first.
        /// </summary>
        private decimal _ConvertionFactor;
        private decimal _SalePrice;
        /// <summary>
        /// ProductCode is the only reference-type scalar here, so it is null until assigned.
        /// </summary>
        private string _ProductCode;
        private decimal _MasrafkonandehPrice;
        private decimal _PercentDiscount;
        #endregion
        #region get set
        public int Pro_UOMId
        {
            get { return _Pro_UOMId; }
            set { _Pro_UOMId = value; }
        }
        public int ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
        }
        public int UOMId
        {
            get { return _UOMId; }
            set { _UOMId = value; }
        }
        /// <summary>
        /// The getter never returns null. A missing object, including one cleared by assigning
        /// null, is replaced by a new empty UOMData that is stored and reused on later reads.
        /// </summary>
        public UOMData TheUOM
        {
            get
            {
                if (_TheUOM == null)
                    _TheUOM = new UOMData();
                return _TheUOM;
            }
            set { _TheUOM = value; }
        }
        public decimal ConvertionFactor
        {
            get { return _ConvertionFactor; }
            set { _ConvertionFactor = value; }
        }
        public decimal SalePrice
        {
            get { return _SalePrice; }
            set { _SalePrice = value; }
        }
        public string ProductCode
        {
            get { return _ProductCode; }
            set { _ProductCode = value; }
        }
        public decimal MasrafkonandehPrice
        {
            get { return _MasrafkonandehPrice; }
            set { _MasrafkonandehPrice = value; }
        }
        public decimal PercentDiscount
        {
            get { return _PercentDiscount; }
            set { _PercentDiscount = value; }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// The Constructor for Pro_UOMDATA
        /// </summary>
        public Pro_UOMDATA()
        {

        }
        #endregion
    }//end of Pro_UOMDATA
}

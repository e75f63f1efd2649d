/*
 * Holds one Pro_SellType record as four read/write properties backed by private fields. It has no
 * validation, so any id and any Price, including zero or a negative value, is accepted. A new
 * instance has every value at 0 until it is set.
 */
using System;

namespace WebService1.DATA
{
    /// <summary>
    /// Type definition for Pro_SellType
    /// </summary>
    public class Pro_SellTypeDATA
    {
        #region MemberVariables
        private int _Pro_SellTypeId;
        private int _ProductId;
        private int _SellTypeId;
        /// <summary>
        /// Price is a decimal, which keeps exact base-10 amounts without the rounding of a
        /// floating-point type.
        /// </summary>
        private decimal _Price;
        #endregion
        #region get set
        public int Pro_SellTypeId
        {
            get { return _Pro_SellTypeId; }
            set { _Pro_SellTypeId = value; }
        }
        public int ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
        }
        public int SellTypeId
        {
            get { return _SellTypeId; }
            set { _SellTypeId = value; }
        }
        public decimal Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// The Constructor for Pro_SellTypeDATA
        /// </summary>
        public Pro_SellTypeDATA()
        {

        }
        #endregion
    }//end of Pro_SellTypeDATA
}

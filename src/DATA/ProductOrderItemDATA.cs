/*
 * Holds one line of a product order: the product and AnbarId, amounts in two units, the unit
 * price, the discount and Maliat/Avarez amounts, and the line totals. Properties only store values
 * and none is computed from another, so for example TotalPrice is not derived here from Price, Few
 * or the discounts. The caller must set every amount.
 */
namespace WebService1.DATA
{
    public class ProductOrderItemDATA
    {
        /// <summary>
        /// Like every int and decimal field here, it is zero until assigned; the strings start as
        /// null.
        /// </summary>
        int _ProductOrderItemId;
        int _ProductOrderId;
        int _AnbarId;
        int _ProductId;
        string _ProductCode;
        string _ProductFanniCode;
        string _ProductName;
        /// <summary>
        /// Few and FewInUOM are separate values, as are BaseUOMId and UOMId; this class does no
        /// conversion between the units.
        /// </summary>
        decimal _Few;
        int _BaseUOMId;
        int _UOMId;
        decimal _FewInUOM;
        decimal _Price;
        decimal _SubTotalPrice;
        decimal _DiscountPercent;
        decimal _DiscountValue;
        decimal _Maliat;
        decimal _Avarez;
        decimal _TotalPrice;
        string _Description;
        /// <summary>
        /// FewBox is an int while Few is a decimal, so only whole numbers fit in it.
        /// </summary>
        int _FewBox;

        public int ProductOrderItemId { get { return _ProductOrderItemId; } set { _ProductOrderItemId = value; } }
        /// <summary>
        /// Holds only the integer id of the order, not an order object.
        /// </summary>
        public int ProductOrderId { get { return _ProductOrderId; } set { _ProductOrderId = value; } }
        public int AnbarId { get { return _AnbarId; } set { _AnbarId = value; } }
        public int ProductId { get { return _ProductId; } set { _ProductId = value; } }
        public string ProductCode { get { return _ProductCode; } set { _ProductCode = value; } }
        public string ProductFanniCode { get { return _ProductFanniCode; } set { _ProductFanniCode = value; } }
        public string ProductName { get { return _ProductName; } set { _ProductName = value; } }
        public decimal Few { get { return _Few; } set { _Few = value; } }
        public int BaseUOMId { get { return _BaseUOMId; } set { _BaseUOMId = value; } }
        public int UOMId { get { return _UOMId; } set { _UOMId = value; } }
        public decimal FewInUOM { get { return _FewInUOM; } set { _FewInUOM = value; } }
        public decimal Price { get { return _Price; } set { _Price = value; } }
        public decimal SubTotalPrice { get { return _SubTotalPrice; } set { _SubTotalPrice = value; } }
        public decimal DiscountPercent { get { return _DiscountPercent; } set { _DiscountPercent = value; } }
        public decimal DiscountValue { get { return _DiscountValue; } set { _DiscountValue = value; } }
        public decimal Maliat { get { return _Maliat; } set { _Maliat = value; } }
        public decimal Avarez { get { return _Avarez; } set { _Avarez = value; } }
        public decimal TotalPrice { get { return _TotalPrice; } set { _TotalPrice = value; } }
        public string Description { get { return _Description; } set { _Description = value; } }
        public int FewBox { get{ return _FewBox;} set{_FewBox=value;} }
    }
}

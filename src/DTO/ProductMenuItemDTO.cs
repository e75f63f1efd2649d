/*
 * Carries one menu button's product data as plain properties with no logic: ids, button number,
 * codes and names, price, an active flag, a picture and kitchen ids. Unset ints are 0, bools
 * false, and strings and the picture null.
 */
namespace WebService1.DTO
{
    public class ProductMenuItemDTO
    {
        private int _ProductMenuItemId;
        private int _ProductMenuId;
        /// <summary>
        /// ButtonNo is not checked for range or for uniqueness within a ProductMenuId.
        /// </summary>
        private int _ButtonNo;
        private int _AnbarId;
        private int _ProductId;
        private int _PlaceId;
        private int _KitchenId;
        private string _ProductCode;
        private string _ProductMinName;
        private bool _IsActive;
        private string _Description;
        /// <summary>
        /// Picture holds the array reference it is given, so changing the bytes through either
        /// reference changes what the other sees.
        /// </summary>
        private byte[] _Picture;

        private string _ProductName;
        /// <summary>
        /// SalePrice is a decimal, so amounts are kept exactly; nothing here prevents a negative
        /// value.
        /// </summary>
        private decimal _SalePrice;

        /// <summary>
        /// HasOtherKitchen and OtherKitchenId are independent fields; OtherKitchenId stays 0 unless
        /// set, whatever the flag holds.
        /// </summary>
        private bool _HasOtherKitchen;
        private int _OtherKitchenId;

        public int ProductMenuItemId
        {
            get { return _ProductMenuItemId; }
            set { _ProductMenuItemId = value; }
        }

        public int ProductMenuId
        {
            get { return _ProductMenuId; }
            set { _ProductMenuId = value; }
        }

        public int ButtonNo
        {
            get { return _ButtonNo; }
            set { _ButtonNo = value; }
        }

        public int AnbarId
        {
            get { return _AnbarId; }
            set { _AnbarId = value; }
        }

        public int ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
        }

        public int PlaceId
        {
            get { return _PlaceId; }
            set { _PlaceId = value; }
        }

        public int KitchenId
        {
            get { return _KitchenId; }
            set { _KitchenId = value; }
        }

        public string ProductCode
        {
            get { return _ProductCode; }
            set { _ProductCode = value; }
        }

        public string ProductMinName
        {
            get { return _ProductMinName; }
            set { _ProductMinName = value; }
        }

        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public byte[] Picture
        {
            get { return _Picture; }
            set { _Picture = value; }
        }

        public string ProductName
        {
            get { return _ProductName; }
            set { _ProductName = value; }
        }

        public decimal SalePrice
        {
            get { return _SalePrice; }
            set { _SalePrice = value; }
        }

        public bool HasOtherKitchen
        {
            get { return _HasOtherKitchen; }
            set { _HasOtherKitchen = value; }
        }

        public int OtherKitchenId
        {
            get { return _OtherKitchenId; }
            set { _OtherKitchenId = value; }
        }


    }
}

/*
 * Carries one product's fields between the database and callers: codes and names, Anbar and unit
 * ids, several prices, discount and Maliat/Avarez values, kitchen placement and a picture. Every
 * property is a plain get/set over its own field, with no checks and no derived values. Related
 * members, such as the discount fields or the id and object pairs, must therefore be kept
 * consistent by the caller. TheKitchen and TheUOM are the only members that build a default object
 * when first read.
 */
namespace WebService1.DATA
{
    public class ProductData
    {
        int _ProductId;
        int _AnbarId;
        string _AnbarName;
        string _ProductCode;
        string _ProductFanniCode;
        string _ProductName;
        decimal _AvePurchasePrice;
        decimal _PurchasePrice;
        decimal _SalePrice;
        bool _IsActive;
        string _Model;
        int _UOMId;
        string _P_Country;
        string _Description;
        decimal _LastSalePrice;
        /// <summary>
        /// The byte-array fields keep whatever array reference is assigned, and the getter returns
        /// that same array, so changing its bytes changes this object's value.
        /// </summary>
        byte[] _myTimeStamp;
        decimal _PercentDiscount;
        decimal _Exist;
        int _ProductSubGroupId;
        bool _Personeli;

        bool _HasOtherKitchen;
        int _OtherKitchenId;
        string _BaseUOMName;
        int _KitchenId;
        int _PlaceId;


        /// <summary>
        /// Backing field for TheKitchen; null until read or set.
        /// </summary>
        KitchenDATA _TheKitchen;

        bool _Include_MaliatAvarez;
        decimal _Maliat;
        decimal _Avarez;



        int _WeightUnit;
        decimal _SalePriceAfterDiscount;
        bool _ForceDiscountByValue;
        decimal _DiscountValue;



        /// <summary>
        /// Backing field for TheUOM; null until read or set.
        /// </summary>
        UOMData _TheUOM;
        decimal _MasrafkonandehPrice;
        decimal _PhiTamamShodehAfterMaliatAvarez;


        decimal _Vazn;

        byte[] _Picture;



        /// <summary>
        /// OtherKitchenId and HasOtherKitchen are independent: setting the id does not raise the
        /// flag, and clearing the flag leaves the id as it was.
        /// </summary>
        public int OtherKitchenId { get { return _OtherKitchenId; } set { _OtherKitchenId = value; } }
        public bool HasOtherKitchen { get { return _HasOtherKitchen; } set { _HasOtherKitchen = value; } }

        public bool Personeli { get { return _Personeli; } set { _Personeli = value; } }

        public int ProductSubGroupId { get { return _ProductSubGroupId; } set { _ProductSubGroupId = value; } }


        public decimal Exist { get { return _Exist; } set { _Exist = value; } }

        public string BaseUOMName { get { return _BaseUOMName; } set { _BaseUOMName = value; } }
        public int ProductId { get { return _ProductId; } set { _ProductId = value; } }
        public int AnbarId { get { return _AnbarId; } set { _AnbarId = value; } }
        public string AnbarName { get { return _AnbarName; } set { _AnbarName = value; } }
        public string ProductCode { get { return _ProductCode; } set { _ProductCode = value; } }
        public string ProductName { get { return _ProductName; } set { _ProductName = value; } }

        public decimal PercentDiscount { get { return _PercentDiscount; } set { _PercentDiscount = value; } }

        public string ProductFanniCode { get { return _ProductFanniCode; } set { _ProductFanniCode = value; } }
        public decimal LastSalePrice{ get { return _LastSalePrice; } set { _LastSalePrice = value; } }
        public decimal AvePurchasePrice { get { return _AvePurchasePrice; } set { _AvePurchasePrice = value; } }
        public decimal PurchasePrice { get { return _PurchasePrice; } set { _PurchasePrice = value; } }
        public decimal SalePrice { get { return _SalePrice; } set { _SalePrice = value; } }

        public bool IsActive { get { return _IsActive; } set { _IsActive = value; } }
        public string Model { get { return _Model; } set { _Model = value; } }
        /// <summary>
        /// UOMId is stored apart from TheUOM and BaseUOMName; assigning one leaves the others
        /// unchanged.
        /// </summary>
        public int UOMId { get { return _UOMId; } set { _UOMId = value; } }
        public string P_Country { get { return _P_Country; } set { _P_Country = value; } }
        public string Description { get { return _Description; } set { _Description = value; } }

        /// <summary>
        /// KitchenId and TheKitchen are not linked, so neither one updates the other.
        /// </summary>
        public int KitchenId { get { return _KitchenId; } set { _KitchenId = value; } }

        public int PlaceId { get { return _PlaceId; } set { _PlaceId = value; } }

        public byte[] MyTimeStamp { get { return _myTimeStamp; } set { _myTimeStamp = value; } }

        public KitchenDATA TheKitchen
        {
            get
            {
                // Creates an empty KitchenDATA on first read so callers can reach its members
                // without a null check; assigning null resets it, and the next read makes a new
                // one.
                if (_TheKitchen == null) _TheKitchen = new KitchenDATA();
                return _TheKitchen;
            }
            set
            {
                _TheKitchen = value;
            }
        }
                 

        /// <summary>
        /// Include_MaliatAvarez, Maliat, Avarez and PhiTamamShodehAfterMaliatAvarez are stored
        /// independently; nothing here applies Maliat or Avarez to any price.
        /// </summary>
        public bool Include_MaliatAvarez { get { return _Include_MaliatAvarez; } set { _Include_MaliatAvarez = value; } }
        public decimal Maliat { get { return _Maliat; } set { _Maliat = value; } }
        public decimal Avarez { get { return _Avarez; } set { _Avarez = value; } }

       
        public int WeightUnit { get { return _WeightUnit; } set { _WeightUnit = value; } }

        /// <summary>
        /// SalePriceAfterDiscount is not computed from SalePrice, PercentDiscount or DiscountValue:
        /// whatever is assigned is returned, and ForceDiscountByValue only stores a flag.
        /// </summary>
        public decimal SalePriceAfterDiscount { get { return _SalePriceAfterDiscount; } set { _SalePriceAfterDiscount = value; } }
        public bool ForceDiscountByValue { get { return _ForceDiscountByValue; } set { _ForceDiscountByValue = value; } }
        public decimal DiscountValue { get { return _DiscountValue; } set { _DiscountValue = value; } }
        public UOMData TheUOM { 
            get{
                 // Same on-demand creation as TheKitchen, so this getter never returns null.
                 if (_TheUOM == null) _TheUOM = new UOMData();
                return _TheUOM;
            } 
            set{ _TheUOM = value;} 
        }

        public decimal MasrafkonandehPrice { get { return _MasrafkonandehPrice; } set { _MasrafkonandehPrice = value; } }
        public decimal PhiTamamShodehAfterMaliatAvarez { get { return _PhiTamamShodehAfterMaliatAvarez; } set { _PhiTamamShodehAfterMaliatAvarez = value; } }

        public decimal Vazn { get { return _Vazn; } set { _Vazn = value; } }

        /// <summary>
        /// Unlike TheKitchen and TheUOM, Picture has no default and reads null until it is
        /// assigned.
        /// </summary>
        public byte[] Picture
        {
            get
            {
                return _Picture;
            }
            set
            {
                _Picture = value;
            }
        }
       
    }
}

/*
 * Holds one invoice line as a flat record of ids, quantities, prices, tax-like amounts and
 * discount figures, with no nested objects. Every property is a plain get/set with no lazy
 * creation and no null guards, so Description and ProductCode can come back null. Derived amounts
 * such as TotalPrice and SubTotalPrice are stored exactly as set and are never recomputed from
 * Price, Few or the discount fields.
 */
namespace WebService1.DATA
{
    public class SpeedInvoiceItemAndroidDATA
    {
        #region Fields
        /// <summary>
        /// The keys are int, while SpeedInvoiceDeletedItemDATA uses long for its keys. Copying a
        /// key into that class widens safely.
        /// </summary>
        private int _SpeedInvoiceItemId;
        private int _SpeedInvoiceId;
        /// <summary>
        /// These are only ids; unlike the deleted-item class, there are no paired objects to keep
        /// in step.
        /// </summary>
        private int _AnbarId;
        private int _ProductId;
        /// <summary>
        /// May be null. No format is applied, so leading zeros are kept.
        /// </summary>
        private string _ProductCode;
        private int _BaseUOMId;
        private int _UOMId;
        /// <summary>
        /// FewInUOM and Few are separate decimals; the class never converts between them through a
        /// unit factor.
        /// </summary>
        private decimal _FewInUOM;
        private decimal _Few;
        private decimal _Price;
        private string _Description;
        private decimal _TotalPrice;
        /// <summary>
        /// AvePurchasePrice and PurchasePrice are stored independently; neither is derived from the
        /// other.
        /// </summary>
        private decimal _AvePurchasePrice;
        private decimal _PurchasePrice;
        private bool _IsSaleWithDiscount;
        /// <summary>
        /// An int defaulting to 0, with no link to a KitchenDATA object in this class.
        /// </summary>
        private int _KitchenId;
        /// <summary>
        /// An int rather than a flag. It defaults to 0 and accepts any value.
        /// </summary>
        private int _OtherKitchen;
        /// <summary>
        /// Maliat and Avarez are decimals set by the caller. Nothing here computes them from Price
        /// or adds them into TotalPrice.
        /// </summary>
        private decimal _Maliat;
        private decimal _Avarez;
        /// <summary>
        /// DiscountPercent and DiscountValue are not tied together; setting one leaves the other
        /// unchanged.
        /// </summary>
        private decimal _DiscountPercent;
        private decimal _DiscountValue;
        /// <summary>
        /// Stored as given. It is not derived from Price times Few, so callers must keep it
        /// consistent themselves.
        /// </summary>
        private decimal _SubTotalPrice;
        #endregion
        #region Properties
        public int SpeedInvoiceItemId
        {
            get
            {
                return _SpeedInvoiceItemId;
            }
            set
            {
                _SpeedInvoiceItemId = value;
            }
        }

        public int SpeedInvoiceId
        {
            get
            {
                return _SpeedInvoiceId;
            }
            set
            {
                _SpeedInvoiceId = value;
            }
        }

        public int AnbarId
        {
            get
            {
                return _AnbarId;
            }
            set
            {
                _AnbarId = value;
            }
        }

        public int ProductId
        {
            get
            {
                return _ProductId;
            }
            set
            {
                _ProductId = value;
            }
        }

        public string ProductCode
        {
            get
            {
                return _ProductCode;
            }
            set
            {
                _ProductCode = value;
            }
        }

        public int BaseUOMId
        {
            get
            {
                return _BaseUOMId;
            }
            set
            {
                _BaseUOMId = value;
            }
        }

        public int UOMId
        {
            get
            {
                return _UOMId;
            }
            set
            {
                _UOMId = value;
            }
        }

        public decimal FewInUOM
        {
            get
            {
                return _FewInUOM;
            }
            set
            {
                _FewInUOM = value;
            }
        }

        public decimal Few
        {
            get
            {
                return _Few;
            }
            set
            {
                _Few = value;
            }
        }

        public decimal Price
        {
            get
            {
                return _Price;
            }
            set
            {
                _Price = value;
            }
        }

        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }

        public decimal TotalPrice
        {
            get
            {
                return _TotalPrice;
            }
            set
            {
                _TotalPrice = value;
            }
        }

        public decimal AvePurchasePrice
        {
            get
            {
                return _AvePurchasePrice;
            }
            set
            {
                _AvePurchasePrice = value;
            }
        }

        public decimal PurchasePrice
        {
            get
            {
                return _PurchasePrice;
            }
            set
            {
                _PurchasePrice = value;
            }
        }

        public bool IsSaleWithDiscount
        {
            get
            {
                return _IsSaleWithDiscount;
            }
            set
            {
                _IsSaleWithDiscount = value;
            }
        }

        public int KitchenId
        {
            get
            {
                return _KitchenId;
            }
            set
            {
                _KitchenId = value;
            }
        }

        public int OtherKitchen
        {
            get
            {
                return _OtherKitchen;
            }
            set
            {
                _OtherKitchen = value;
            }
        }

        public decimal Maliat
        {
            get
            {
                return _Maliat;
            }
            set
            {
                _Maliat = value;
            }
        }

        public decimal Avarez
        {
            get
            {
                return _Avarez;
            }
            set
            {
                _Avarez = value;
            }
        }

        public decimal DiscountPercent
        {
            get
            {
                return _DiscountPercent;
            }
            set
            {
                _DiscountPercent = value;
            }
        }

        public decimal DiscountValue
        {
            get
            {
                return _DiscountValue;
            }
            set
            {
                _DiscountValue = value;
            }
        }

        public decimal SubTotalPrice
        {
            get
            {
                return _SubTotalPrice;
            }
            set
            {
                _SubTotalPrice = value;
            }
        }
        #endregion
    }
}

/*
 * Holds one invoice together with its related objects: the customer, the user, the location, a
 * SpeedInvoiceVaseteh record, the line items and the adjustments. It also carries ids, payment
 * amounts, totals, the SumMaliat and SumAvarez sums and a byte-array timestamp. Each related
 * object or list is created empty on first read, so callers can add items or set nested fields
 * without null checks. Scalar properties are plain stored values: nothing here computes totals or
 * keeps an id such as CustomerId in step with its matching object.
 */
namespace WebService1.DATA
{
    using System;
    using System.Collections.Generic;

    public class SpeedInvoiceDATA
    {
        private SpeedInvoiceVasetehDATA _TheSpeedInvoiceVaseteh;
        private int _SpeedInvoiceId;
        private int _CustomerId;
        private CustomerDATA _theCustomer;
        private IList<SpeedInvoiceItemDATA> _theSpeedInvoiceItem;
        private int _InvoiceVasetehId;
        private int _UserId;
        private UserDATA _theUser;
        private int _StatusId;
        private DateTime _StartDate;
        private string _StartTime;
        private decimal _DeskNumber;
        private bool _Outer_Order;
        private decimal _FNaghd;
        private decimal _FNesieh;
        private decimal _Fcart;
        private int _BankAccountIdForCart;
        private decimal _SubTotalPrice;
        private decimal _TotalCharge;
        private decimal _TotalDiscount;
        private decimal _TotalPrice;
        private string _Description;
        private decimal _TotalProduct;
        private bool _SaveFlag;
        private char _InvoiceType;
        private int _ShiftId;
        private int _LocationId;
        private RestInvoiceLocationDATA _theLocation;
        private IList<SpeedInvoiceAdjustmentDATA> _theSpeedInvoiceAdjustment;
        private byte[] _myTimeStamp;
        private int _FewGuest;

        private decimal _SumMaliat;
        private decimal _SumAvarez;

        public SpeedInvoiceVasetehDATA TheSpeedInvoiceVaseteh
        {
            get
            {
                // The first read stores a new SpeedInvoiceVasetehDATA, and later reads return that
                // same instance, so changes made through it persist. Assigning null only makes the
                // next read create a fresh one.
                if (_TheSpeedInvoiceVaseteh == null) _TheSpeedInvoiceVaseteh = new SpeedInvoiceVasetehDATA();
                return _TheSpeedInvoiceVaseteh;
            }
            set { _TheSpeedInvoiceVaseteh = value; }
        }

        public CustomerDATA TheCustomer
        {
            get
            {
                // TheCustomer and CustomerId are independent; setting one does not update the
                // other.
                if (_theCustomer == null) _theCustomer = new CustomerDATA();
                return _theCustomer;
            }
            set { _theCustomer = value; }
        }

        public UserDATA TheUser
        {
            get
            {
                if (_theUser == null) _theUser = new UserDATA();
                // TheUser follows the same rule: it is created on first read, and UserId is never
                // copied into it.
                return _theUser;
            }
            set { _theUser = value; }
        }
        public int SpeedInvoiceId
        {
            get { return _SpeedInvoiceId; }
            set { _SpeedInvoiceId = value; }
        }
        public int CustomerId
        {
            get { return _CustomerId; }
            set { _CustomerId = value; }
        }
        public IList<SpeedInvoiceItemDATA> theSpeedInvoiceItem
        {
            get {   
                // An empty list is created on demand, so theSpeedInvoiceItem.Add(item) works on a
                // new object. This property's name starts lower-case, unlike the other
                // related-object properties.
                if (_theSpeedInvoiceItem  ==null)_theSpeedInvoiceItem = new List<SpeedInvoiceItemDATA>();
                return _theSpeedInvoiceItem; 
            }
            set { _theSpeedInvoiceItem = value; }
        }
        public int InvoiceVasetehId
        {
            get { return _InvoiceVasetehId; }
            set { _InvoiceVasetehId = value; }
        }
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        public int StatusId
        {
            get { return _StatusId; }
            set { _StatusId = value; }
        }
        public DateTime StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }
        public string StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }
        //پرداخت نقدی
        public decimal FNaghd
        {
            // FNaghd, FNesieh and Fcart are stored separately, and nothing here checks that they
            // add up to TotalPrice.
            get { return _FNaghd; }
            set { _FNaghd = value; }
        }
        //پرداخت نسیه
        public decimal FNesieh
        {
            get { return _FNesieh; }
            set { _FNesieh = value; }
        }
        //پرداخت کارتی
        public decimal Fcart
        {
            get { return _Fcart; }
            set { _Fcart = value; }
        }
        public int BankAccountIdForCart
        {
            get { return _BankAccountIdForCart; }
            set { _BankAccountIdForCart = value; }
        }


        public decimal DeskNumber
        {
            get { return _DeskNumber; }
            set { _DeskNumber = value; }
        }
        public bool Outer_Order
        {
            get { return _Outer_Order; }
            set { _Outer_Order = value; }
        }
        public decimal SubTotalPrice
        {
            get { return _SubTotalPrice; }
            set { _SubTotalPrice = value; }
        }
        public decimal TotalCharge
        {
            get { return _TotalCharge; }
            set { _TotalCharge = value; }
        }
        public decimal TotalDiscount
        {
            get { return _TotalDiscount; }
            set { _TotalDiscount = value; }
        }
        /// <summary>
        /// TotalPrice is stored, not derived. With SubTotalPrice 100, TotalCharge 10 and
        /// TotalDiscount 5, it stays 0 until someone assigns it.
        /// </summary>
        public decimal TotalPrice
        {
            get { return _TotalPrice; }
            set { _TotalPrice = value; }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        public decimal TotalProduct
        {
            get { return _TotalProduct; }
            set { _TotalProduct = value; }
        }
        public bool SaveFlag
        {
            get { return _SaveFlag; }
            set { _SaveFlag = value; }
        }
        /// <summary>
        /// InvoiceType is a single char, which is '\0' until set.
        /// </summary>
        public char InvoiceType
        {
            get { return _InvoiceType; }
            set { _InvoiceType = value; }
        }
        public int ShiftId
        {
            get { return _ShiftId; }
            set { _ShiftId = value; }
        }
        public int LocationId
        {
            get { return _LocationId; }
            set { _LocationId = value; }
        }
        public RestInvoiceLocationDATA TheLocation
        {
            get
            {
                // TheLocation uses the same lazy creation as TheCustomer, and it is not kept in
                // step with LocationId.
                if (_theLocation == null) _theLocation = new RestInvoiceLocationDATA();
                return _theLocation;
            }
            set { _theLocation = value; }
        }
        public IList<SpeedInvoiceAdjustmentDATA> TheSpeedInvoiceAdjustment
        {
            get
            {
                // Adjustments follow the same rule: reading never yields null, even after null was
                // assigned.
                if (_theSpeedInvoiceAdjustment == null) _theSpeedInvoiceAdjustment = new List<SpeedInvoiceAdjustmentDATA>();
                return _theSpeedInvoiceAdjustment;
            }
            set { _theSpeedInvoiceAdjustment = value; }
        }
        public byte[] MyTimeStamp
        {
            // The getter returns the stored array itself, not a copy. A caller that changes its
            // bytes therefore changes this object's timestamp too.
            get { return _myTimeStamp; }
            set { _myTimeStamp = value; }
        }
        public int FewGuest
        {
            // FewGuest is a whole number here, as it is in RestEditedTMPDATA.
            get { return _FewGuest; }
            set { _FewGuest = value; }
        }
        /// <summary>
        /// SumMaliat and SumAvarez are stored amounts with no link to the line items; they change
        /// only when assigned.
        /// </summary>
        public decimal SumMaliat
        {
            get { return _SumMaliat; }
            set { _SumMaliat = value; }
        }
        public decimal SumAvarez
        {
            get { return _SumAvarez; }
            set { _SumAvarez = value; }
        }

        
    }
}

/*
 * Carries one deleted invoice record: the invoice's id, customer, user, shift, location, payment
 * amounts and totals, plus who deleted it and when. Scalar values sit in plain fields behind
 * get/set properties. Each property holding a related object or list creates an empty instance on
 * first read when its field is null, so getters never return null. Every numeric id (UserId,
 * ShiftId, LocationId, DelByUser, SpeedInvoiceVasetehId) is stored independently of the matching
 * object, and nothing here keeps the two in step.
 */
using System;
using System.Collections.Generic;

namespace WebService1.DATA
{
    public class SpeedInvoiceDeletedDATA
    {
        /// <summary>
        /// The record's own id is a long, separate from SpeedInvoiceId, which holds the invoice's
        /// int id.
        /// </summary>
        private long _SpeedInvoiceDeletedId;
        private int _SpeedInvoiceId;
        private int _CustomerId;
        private IList<WebService1.DATA.SpeedInvoiceDeletedItemDATA> _theSpeedInvoiceItem;
        private int _SpeedInvoiceVasetehId;
        private WebService1.DATA.SpeedInvoiceDeletedVasetehDATA _TheSpeedInvoiceVaseteh;
        private int _UserId;
        private WebService1.DATA.UserDATA _theUser;

        private int _StatusId;
        private DateTime _StartDate;
        private string _StartTime;
        /// <summary>
        /// DeskNumber is a decimal, not an int, so callers converting it to a whole number must
        /// round or truncate themselves.
        /// </summary>
        private decimal _DeskNumber;
        private bool _Outer_Order;
        private decimal _FNaghd;
        private decimal _FNesieh;
        private decimal _SubTotalPrice;
        private decimal _TotalCharge;
        private decimal _TotalDiscount;
        private decimal _TotalPrice;

        private string _Description;

        private decimal _TotalProduct;

        private bool _SaveFlag;

        /// <summary>
        /// Left unset, InvoiceType is the char default '\0'.
        /// </summary>
        private char _InvoiceType;

        private int _ShiftId;
        private RestShiftDATA _theShift;

        private int _LocationId;
        private RestInvoiceLocationDATA _theLocation;
        private IList<WebService1.DATA.SpeedInvoiceDeletedAdjustmentDATA> _theSpeedInvoiceAdjustment;
        private decimal _Fcart;
        private int _BankAccountIdForCart;

        private int _FewGuest;
        private bool _Personeli;
        private decimal _GerdShodeh;

        /// <summary>
        /// The deletion date and time are kept as a DateTime and a separate string, like StartDate
        /// and StartTime. Nothing here combines or cross-checks them.
        /// </summary>
        private DateTime _DeletedDate;
        private string _DeletedTime;
        private int _DelByUser;
        private WebService1.DATA.UserDATA _theDelByUser;


        public long SpeedInvoiceDeletedId
        {
            get { return _SpeedInvoiceDeletedId; }
            set { _SpeedInvoiceDeletedId = value; }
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
        /// <summary>
        /// Lazy creation lets a caller write theSpeedInvoiceItem.Add(item) on a fresh object
        /// without assigning a list first.
        /// </summary>
        public IList<WebService1.DATA.SpeedInvoiceDeletedItemDATA> theSpeedInvoiceItem
        {
            get
            {
                if (_theSpeedInvoiceItem == null)
                    _theSpeedInvoiceItem = new List<WebService1.DATA.SpeedInvoiceDeletedItemDATA>();
                return _theSpeedInvoiceItem;
            }
            // The setter accepts null. The next get then builds a new empty list, so assigning
            // null behaves as a reset rather than leaving null.
            set
            {
                _theSpeedInvoiceItem = value;
            }
        }
        public int SpeedInvoiceVasetehId
        {
            get { return _SpeedInvoiceVasetehId; }
            set { _SpeedInvoiceVasetehId = value; }
        }
        /// <summary>
        /// Same lazy pattern as the item list: the first read of a null field stores and returns a
        /// new empty SpeedInvoiceDeletedVasetehDATA.
        /// </summary>
        public WebService1.DATA.SpeedInvoiceDeletedVasetehDATA TheSpeedInvoiceVaseteh
        {
            get
            {
                if (_TheSpeedInvoiceVaseteh == null)
                    _TheSpeedInvoiceVaseteh = new WebService1.DATA.SpeedInvoiceDeletedVasetehDATA();
                return _TheSpeedInvoiceVaseteh;
            }
            set
            {
                _TheSpeedInvoiceVaseteh = value;
            }
        }
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        /// <summary>
        /// Reading theUser on a fresh object returns an empty UserDATA. It is not built from
        /// UserId, so UserId and theUser can disagree.
        /// </summary>
        public WebService1.DATA.UserDATA theUser
        {
            get
            {
                if (_theUser == null)
                    _theUser = new WebService1.DATA.UserDATA();
                return _theUser;
            }
            set
            {
                _theUser = value;
            }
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
        public decimal FNaghd
        {
            get { return _FNaghd; }
            set { _FNaghd = value; }
        }
        public decimal FNesieh
        {
            get { return _FNesieh; }
            set { _FNesieh = value; }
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

        /// <summary>
        /// Returns a new empty RestShiftDATA when unset. Its ShiftId is 0 until set and is not
        /// copied from this object's ShiftId.
        /// </summary>
        public WebService1.DATA.RestShiftDATA TheShift
        {
            get
            {
                if (_theShift == null)
                    _theShift = new WebService1.DATA.RestShiftDATA();
                return _theShift;
            }
            set
            {
                _theShift = value;
            }
        }

        /// <summary>
        /// Same lazy pattern as theSpeedInvoiceItem, for the adjustment list.
        /// </summary>
        public IList<WebService1.DATA.SpeedInvoiceDeletedAdjustmentDATA> TheSpeedInvoiceAdjustment
        {
            get
            {
                if (_theSpeedInvoiceAdjustment == null)
                    _theSpeedInvoiceAdjustment = new List<WebService1.DATA.SpeedInvoiceDeletedAdjustmentDATA>();
                return _theSpeedInvoiceAdjustment;
            }
            set
            {
                _theSpeedInvoiceAdjustment = value;
            }
        }

        public int LocationId
        {
            get { return _LocationId; }
            set { _LocationId = value; }
        }

        /// <summary>
        /// Returns a new empty RestInvoiceLocationDATA when unset. Its LocationId is not copied
        /// from this object's LocationId.
        /// </summary>
        public WebService1.DATA.RestInvoiceLocationDATA TheLocation
        {
            get
            {
                if (_theLocation == null)
                    _theLocation = new WebService1.DATA.RestInvoiceLocationDATA();
                return _theLocation;
            }
            set
            {
                _theLocation = value;
            }
        }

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

        public int FewGuest
        {
            get { return _FewGuest; }
            set { _FewGuest = value; }
        }
        public bool Personeli
        {
            get { return _Personeli; }
            set { _Personeli = value; }
        }
        public decimal GerdShodeh
        {
            get { return _GerdShodeh; }
            set { _GerdShodeh = value; }
        }
        public DateTime DeletedDate
        {
            get { return _DeletedDate; }
            set { _DeletedDate = value; }
        }

        public string DeletedTime
        {
            get { return _DeletedTime; }
            set { _DeletedTime = value; }
        }
        /// <summary>
        /// DelByUser holds the deleting user's id as a plain int. TheDelByUser below is a separate
        /// object that must be filled on its own.
        /// </summary>
        public int DelByUser
        {
            get { return _DelByUser; }
            set { _DelByUser = value; }
        }
        /// <summary>
        /// Lazily created like theUser, but in its own field, so the creating user and the deleting
        /// user never share an instance.
        /// </summary>
        public WebService1.DATA.UserDATA TheDelByUser
        {
            get
            {
                if (_theDelByUser == null)
                    _theDelByUser = new WebService1.DATA.UserDATA();
                return _theDelByUser;
            }
            set
            {
                _theDelByUser = value;
            }
        }
    }
}

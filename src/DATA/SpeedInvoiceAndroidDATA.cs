/*
 * Carries one speed invoice as a flat set of get/set properties. These hold the identifying ids,
 * the start date and time, the location and desk, the amounts FNaghd, FNesieh and Fcart, the price
 * totals, and several flags. A second group holds names and further amounts beside those ids. No
 * property computes, validates or converts anything; each getter returns exactly what its setter
 * stored. Any rule about how the totals relate to each other is enforced outside this class.
 */
namespace WebService1.DATA
{
    using System;
    using System.Data.SqlClient;
    public class SpeedInvoiceAndroidDATA
    {
     


        /// <summary>
        /// On a new instance the numbers are 0, the strings null and the bools false; StartDate is
        /// DateTime.MinValue and InvoiceType is the char '\0'. Any property never set reads back as
        /// these values.
        /// </summary>
        int _SpeedInvoiceId;
        int _CustomerId;
        int _InvoiceVasetehId;
        int _UserId;
        int _StatusId;
        DateTime _StartDate;
        string _StartTime;
        int _LocationId;
        decimal _DeskNumber;
        bool _Outer_Order;
        decimal _FNaghd;
        decimal _FNesieh;
        decimal _Fcart;
        int _BankAccountIdForCart;
        decimal _SubTotalPrice;
        decimal _TotalCharge;
        decimal _TotalDiscount;
        decimal _TotalPrice;
        string _Description;
        decimal _TotalProduct;
        bool _SaveFlag;
        char _InvoiceType;
        int _ShiftId;
        int _FewGuest;

        string _CustomerName;
        string _LocationName;
        string _UserName;
        decimal _SumMaliat;
        decimal _SumAvarez;
        bool _Personeli;
        decimal _GerdShodeh;
        string _RFID;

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

        public int CustomerId
        {
            get
            {
                return _CustomerId;
            }
            set
            {
                _CustomerId = value;
            }
        }

        public int InvoiceVasetehId
        {
            get
            {
                return _InvoiceVasetehId;
            }
            set
            {
                _InvoiceVasetehId = value;
            }
        }

        public int UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                _UserId = value;
            }
        }

        public int StatusId
        {
            get
            {
                return _StatusId;
            }
            set
            {
                _StatusId = value;
            }
        }

        /// <summary>
        /// Date and time are held apart: StartDate is a DateTime and StartTime a string, and
        /// nothing here keeps them consistent or parses the string.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                _StartDate = value;
            }
        }

        public string StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                _StartTime = value;
            }
        }

        public int LocationId
        {
            get
            {
                return _LocationId;
            }
            set
            {
                _LocationId = value;
            }
        }

        /// <summary>
        /// DeskNumber is a decimal rather than an int, so a value such as 12.5 is stored exactly as
        /// given.
        /// </summary>
        public decimal DeskNumber
        {
            get
            {
                return _DeskNumber;
            }
            set
            {
                _DeskNumber = value;
            }
        }

        public bool Outer_Order
        {
            get
            {
                return _Outer_Order;
            }
            set
            {
                _Outer_Order = value;
            }
        }

        /// <summary>
        /// FNaghd, FNesieh and Fcart are independent decimals. For example, 60 + 40 + 0 against a
        /// TotalPrice of 100 is not checked here, and neither is a mix that fails to add up.
        /// </summary>
        public decimal FNaghd
        {
            get
            {
                return _FNaghd;
            }
            set
            {
                _FNaghd = value;
            }
        }

        public decimal FNesieh
        {
            get
            {
                return _FNesieh;
            }
            set
            {
                _FNesieh = value;
            }
        }

        public decimal Fcart
        {
            get
            {
                return _Fcart;
            }
            set
            {
                _Fcart = value;
            }
        }

        /// <summary>
        /// BankAccountIdForCart stays 0 unless it is set, even when Fcart is nonzero; the class
        /// does not link the two.
        /// </summary>
        public int BankAccountIdForCart
        {
            get
            {
                return _BankAccountIdForCart;
            }
            set
            {
                _BankAccountIdForCart = value;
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

        public decimal TotalCharge
        {
            get
            {
                return _TotalCharge;
            }
            set
            {
                _TotalCharge = value;
            }
        }

        public decimal TotalDiscount
        {
            get
            {
                return _TotalDiscount;
            }
            set
            {
                _TotalDiscount = value;
            }
        }

        /// <summary>
        /// TotalPrice is stored as given; it is not derived from SubTotalPrice, TotalCharge and
        /// TotalDiscount.
        /// </summary>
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

        public decimal TotalProduct
        {
            get
            {
                return _TotalProduct;
            }
            set
            {
                _TotalProduct = value;
            }
        }

        public bool SaveFlag
        {
            get
            {
                return _SaveFlag;
            }
            set
            {
                _SaveFlag = value;
            }
        }

        /// <summary>
        /// Holds a single char. When unset it is '\0', which equals no printable character.
        /// </summary>
        public char InvoiceType
        {
            get
            {
                return _InvoiceType;
            }
            set
            {
                _InvoiceType = value;
            }
        }

        public int ShiftId
        {
            get
            {
                return _ShiftId;
            }
            set
            {
                _ShiftId = value;
            }
        }

        public int FewGuest
        {
            get
            {
                return _FewGuest;
            }
            set
            {
                _FewGuest = value;
            }
        }

         

        /// <summary>
        /// CustomerName, LocationName and UserName sit beside CustomerId, LocationId and UserId,
        /// but nothing here keeps each name matched to its id.
        /// </summary>
        public string CustomerName
        {
            get
            {
                return _CustomerName;
            }
            set
            {
                _CustomerName = value;
            }
        }

        public string LocationName
        {
            get
            {
                return _LocationName;
            }
            set
            {
                _LocationName = value;
            }
        }

        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }

        /// <summary>
        /// SumMaliat and SumAvarez are stored independently, so setting either one changes no other
        /// amount.
        /// </summary>
        public decimal SumMaliat
        {
            get
            {
                return _SumMaliat;
            }
            set
            {
                _SumMaliat = value;
            }
        }

        public decimal SumAvarez
        {
            get
            {
                return _SumAvarez;
            }
            set
            {
                _SumAvarez = value;
            }
        }

        public bool Personeli
        {
            get
            {
                return _Personeli;
            }
            set
            {
                _Personeli = value;
            }
        }

        /// <summary>
        /// A decimal like the other amounts, and likewise not tied to TotalPrice.
        /// </summary>
        public decimal GerdShodeh
        {
            get
            {
                return _GerdShodeh;
            }
            set
            {
                _GerdShodeh = value;
            }
        }

        /// <summary>
        /// A plain string, null until set, with no length or format check.
        /// </summary>
        public string RFID
        {
            get
            {
                return _RFID;
            }
            set
            {
                _RFID = value;
            }
        }
    }
}

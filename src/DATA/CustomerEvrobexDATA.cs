/*
 * Carries one customer record between the data layer and its callers as a flat set of get/set
 * properties. It covers identity and name fields, six code strings, contact details, numeric terms
 * and balances, role flags and map coordinates. No property validates, trims or derives anything;
 * each getter returns exactly what was last set. Unset fields keep the C# defaults: null for
 * strings, 0 for int and decimal, false for bool, and DateTime.MinValue for ContactDate. The
 * System import is needed only for DateTime.
 */
using System;

namespace WebService1.DATA
{
    public class CustomerEvrobexDATA
    {
        #region Fields
        /// <summary>
        /// An int key, held separately from the string CustomerCode. Nothing here keeps the two
        /// consistent with each other.
        /// </summary>
        private int _CustomerId;
        private string _CustomerCode;
        private string _FirstName;
        private string _LastName;
        /// <summary>
        /// Stored on its own, not built from FirstName and LastName. Changing either name leaves
        /// FullName as it was until it is set explicitly.
        /// </summary>
        private string _FullName;
        /// <summary>
        /// The first of three strings ending in _Bed, matched by the three ending in _Bes below.
        /// Because they are strings, leading zeros survive. Any of the six may be null, and no
        /// format or length is checked.
        /// </summary>
        private string _Col_Code_Bed;
        private string _Moien_Code_Bed;
        private string _Tafzili_Code_Bed;
        /// <summary>
        /// Independent of the _Bed strings; the class never compares or copies between the two
        /// sets.
        /// </summary>
        private string _Col_Code_Bes;
        private string _Moien_Code_Bes;
        private string _Tafzili_Code_Bes;
        /// <summary>
        /// The contact strings from here through ConnectCustMobile are free text. They have no
        /// length limits, and null means never set.
        /// </summary>
        private string _Address;
        private string _OfficeTel;
        private string _OfficeMobile;
        private string _Description;
        private string _AliasName;
        /// <summary>
        /// Kept as a string, so a code with leading zeros, such as one starting "00", keeps its
        /// exact digits.
        /// </summary>
        private string _EconomicCode;
        /// <summary>
        /// A non-nullable DateTime, so it cannot represent "no date". A mapper that skips a NULL
        /// column leaves DateTime.MinValue here, and callers have to treat that value as unset.
        /// </summary>
        private DateTime _ContactDate;
        private string _NationCode;
        private string _FaxNo;
        private string _Email;
        private string _WebSite;
        private string _ConnectCustName;
        private string _ConnectCustTel;
        private string _ConnectCustMobile;
        /// <summary>
        /// A decimal with no range check, so negative values and values above 100 are stored
        /// unchanged.
        /// </summary>
        private decimal _TakhfifPersent;
        /// <summary>
        /// An int defaulting to 0, with no lower bound, so negative values are accepted.
        /// </summary>
        private int _MohlatTasviyeh;
        /// <summary>
        /// A decimal stored independently of Mandeh and FactOutOfEtebar. No comparison between them
        /// happens in this class.
        /// </summary>
        private decimal _Etebar;
        /// <summary>
        /// A flag defaulting to false. The class itself never checks it against Etebar or Mandeh.
        /// </summary>
        private bool _FactOutOfEtebar;
        /// <summary>
        /// A decimal defaulting to 0. Either sign is accepted.
        /// </summary>
        private decimal _FirstBedBes;
        /// <summary>
        /// Defaults to false, so a newly constructed customer reads as inactive until this is set.
        /// </summary>
        private bool _IsActive;
        /// <summary>
        /// Kharid, Foroosh, Personel and Vaseteh are four separate flags. Any combination,
        /// including all true or all false, is accepted.
        /// </summary>
        private bool _Kharid;
        private bool _Foroosh;
        private bool _Personel;
        private bool _Vaseteh;
        /// <summary>
        /// A decimal with no range check, stored as given.
        /// </summary>
        private decimal _Porsant;
        /// <summary>
        /// Defaults to false and is never derived from any other field.
        /// </summary>
        private bool _InBlackList;
        /// <summary>
        /// A plain int with no link to any object here; it is 0 when unset.
        /// </summary>
        private int _SellTypeId;
        /// <summary>
        /// Text, so leading zeros and separators are kept as supplied.
        /// </summary>
        private string _CodePosti;
        private string _Job;
        /// <summary>
        /// Like SellTypeId, a bare int id that defaults to 0.
        /// </summary>
        private int _MasirId;
        /// <summary>
        /// A decimal that may be negative; nothing here recomputes it from the other amounts.
        /// </summary>
        private decimal _Mandeh;
        /// <summary>
        /// Latitude and Longitude are decimals with no range check, each defaulting to 0. A
        /// customer without coordinates therefore reads as 0,0 rather than as having no location.
        /// </summary>
        private decimal _Latitude;
        private decimal _Longitude;
        /// <summary>
        /// A decimal defaulting to 0, stored as given and not added into any other total here.
        /// </summary>
        private decimal _HazinehPeik;
        #endregion
        #region Properties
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

        public string CustomerCode
        {
            get
            {
                return _CustomerCode;
            }
            set
            {
                _CustomerCode = value;
            }
        }

        public string FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                _FirstName = value;
            }
        }

        public string LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                _LastName = value;
            }
        }

        public string FullName
        {
            get
            {
                return _FullName;
            }
            set
            {
                _FullName = value;
            }
        }

        public string Col_Code_Bed
        {
            get
            {
                return _Col_Code_Bed;
            }
            set
            {
                _Col_Code_Bed = value;
            }
        }

        public string Moien_Code_Bed
        {
            get
            {
                return _Moien_Code_Bed;
            }
            set
            {
                _Moien_Code_Bed = value;
            }
        }

        public string Tafzili_Code_Bed
        {
            get
            {
                return _Tafzili_Code_Bed;
            }
            set
            {
                _Tafzili_Code_Bed = value;
            }
        }

        public string Col_Code_Bes
        {
            get
            {
                return _Col_Code_Bes;
            }
            set
            {
                _Col_Code_Bes = value;
            }
        }

        public string Moien_Code_Bes
        {
            get
            {
                return _Moien_Code_Bes;
            }
            set
            {
                _Moien_Code_Bes = value;
            }
        }

        public string Tafzili_Code_Bes
        {
            get
            {
                return _Tafzili_Code_Bes;
            }
            set
            {
                _Tafzili_Code_Bes = value;
            }
        }

        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                _Address = value;
            }
        }

        public string OfficeTel
        {
            get
            {
                return _OfficeTel;
            }
            set
            {
                _OfficeTel = value;
            }
        }

        public string OfficeMobile
        {
            get
            {
                return _OfficeMobile;
            }
            set
            {
                _OfficeMobile = value;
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

        public string AliasName
        {
            get
            {
                return _AliasName;
            }
            set
            {
                _AliasName = value;
            }
        }

        public string EconomicCode
        {
            get
            {
                return _EconomicCode;
            }
            set
            {
                _EconomicCode = value;
            }
        }

        /// <summary>
        /// Returns the stored value unchanged, including its DateTimeKind; no time-zone conversion
        /// is done.
        /// </summary>
        public DateTime ContactDate
        {
            get
            {
                return _ContactDate;
            }
            set
            {
                _ContactDate = value;
            }
        }

        public string NationCode
        {
            get
            {
                return _NationCode;
            }
            set
            {
                _NationCode = value;
            }
        }

        public string FaxNo
        {
            get
            {
                return _FaxNo;
            }
            set
            {
                _FaxNo = value;
            }
        }

        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                _Email = value;
            }
        }

        public string WebSite
        {
            get
            {
                return _WebSite;
            }
            set
            {
                _WebSite = value;
            }
        }

        public string ConnectCustName
        {
            get
            {
                return _ConnectCustName;
            }
            set
            {
                _ConnectCustName = value;
            }
        }

        public string ConnectCustTel
        {
            get
            {
                return _ConnectCustTel;
            }
            set
            {
                _ConnectCustTel = value;
            }
        }

        public string ConnectCustMobile
        {
            get
            {
                return _ConnectCustMobile;
            }
            set
            {
                _ConnectCustMobile = value;
            }
        }

        public decimal TakhfifPersent
        {
            get
            {
                return _TakhfifPersent;
            }
            set
            {
                _TakhfifPersent = value;
            }
        }

        public int MohlatTasviyeh
        {
            get
            {
                return _MohlatTasviyeh;
            }
            set
            {
                _MohlatTasviyeh = value;
            }
        }

        public decimal Etebar
        {
            get
            {
                return _Etebar;
            }
            set
            {
                _Etebar = value;
            }
        }

        public bool FactOutOfEtebar
        {
            get
            {
                return _FactOutOfEtebar;
            }
            set
            {
                _FactOutOfEtebar = value;
            }
        }

        public decimal FirstBedBes
        {
            get
            {
                return _FirstBedBes;
            }
            set
            {
                _FirstBedBes = value;
            }
        }

        public bool IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                _IsActive = value;
            }
        }

        public bool Kharid
        {
            get
            {
                return _Kharid;
            }
            set
            {
                _Kharid = value;
            }
        }

        public bool Foroosh
        {
            get
            {
                return _Foroosh;
            }
            set
            {
                _Foroosh = value;
            }
        }

        public bool Personel
        {
            get
            {
                return _Personel;
            }
            set
            {
                _Personel = value;
            }
        }

        public bool Vaseteh
        {
            get
            {
                return _Vaseteh;
            }
            set
            {
                _Vaseteh = value;
            }
        }

        public decimal Porsant
        {
            get
            {
                return _Porsant;
            }
            set
            {
                _Porsant = value;
            }
        }

        public bool InBlackList
        {
            get
            {
                return _InBlackList;
            }
            set
            {
                _InBlackList = value;
            }
        }

        public int SellTypeId
        {
            get
            {
                return _SellTypeId;
            }
            set
            {
                _SellTypeId = value;
            }
        }
        public string CodePosti
        {
            get
            {
                return _CodePosti;
            }
            set
            {
                _CodePosti = value;
            }
        }
        public string Job
        {
            get
            {
                return _Job;
            }
            set
            {
                _Job = value;
            }
        }
        public int MasirId
        {
            get
            {
                return _MasirId;
            }
            set
            {
                _MasirId = value;
            }
        }
        public decimal Mandeh
        {
            get
            {
                return _Mandeh;
            }
            set
            {
                _Mandeh = value;
            }
        }
        public decimal Latitude
        {
            get
            {
                return _Latitude;
            }
            set
            {
                _Latitude = value;
            }
        }
        public decimal Longitude
        {
            get
            {
                return _Longitude;
            }
            set
            {
                _Longitude = value;
            }
        }

        public decimal HazinehPeik
        {
            get
            {
                return _HazinehPeik;
            }
            set
            {
                _HazinehPeik = value;
            }
        }
        #endregion
    }
}

/*
 * Holds one adjustment record as a mutable set of properties: ids, a name and alias, a percent
 * flag with a base value, a nested type object and a row-version byte array. Every property stores
 * and returns values exactly as given, with no validation.
 */
namespace WebService1.DATA
{
    public class AdjustmentDATA
    {
        #region Fields
        private int _AdjustmentId;
        private int _AdjustmentTypeId;
        /// <summary>
        /// Kept alongside AdjustmentTypeId, but nothing links the two; setting one never changes
        /// the other.
        /// </summary>
        private AdjustmentTypeDATA _theAdjusmentType;
        private int _SarfaslId;
        private string _AdjustmentName;
        private string _AdjustmentAliasName;
        private bool _IsPercent;
        private decimal _BaseValue;
        /// <summary>
        /// Held by reference. The setter keeps the array it is given, so changes made to that array
        /// outside show through here. The array is null until it is set.
        /// </summary>
        private byte[] _myTimeStamp;


        #endregion
        #region Properties 

        public int AdjustmentId
        {
            get
            {
                return _AdjustmentId;
            }

            set
            {
                _AdjustmentId = value;
            }
        }

        public int AdjustmentTypeId
        {
            get
            {
                return _AdjustmentTypeId;
            }

            set
            {
                _AdjustmentTypeId = value;
            }
        }
        /// <summary>
        /// On first read, the getter creates an empty AdjustmentTypeDATA if none was set, so it
        /// never returns null. Assigning null makes the next read create a fresh empty object.
        /// </summary>
        public AdjustmentTypeDATA theAdjusmentType
        {
            get
            {
                if (_theAdjusmentType == null)
                    _theAdjusmentType = new AdjustmentTypeDATA();
                return _theAdjusmentType;
            }

            set
            {
                _theAdjusmentType = value;
            }
        }
        public int SarfaslId
        {
            get
            {
                return _SarfaslId;
            }

            set
            {
                _SarfaslId = value;
            }
        }

        public string AdjustmentName
        {
            get
            {
                return _AdjustmentName;
            }

            set
            {
                _AdjustmentName = value;
            }
        }

        public string AdjustmentAliasName
        {
            get
            {
                return _AdjustmentAliasName;
            }

            set
            {
                _AdjustmentAliasName = value;
            }
        }

        /// <summary>
        /// Only stored here. Nothing in this class reads BaseValue differently depending on this
        /// flag.
        /// </summary>
        public bool IsPercent
        {
            get
            {
                return _IsPercent;
            }

            set
            {
                _IsPercent = value;
            }
        }

        /// <summary>
        /// The decimal is not range-checked, so negative values and values over 100 are kept as
        /// given.
        /// </summary>
        public decimal BaseValue
        {
            get
            {
                return _BaseValue;
            }

            set
            {
                _BaseValue = value;
            }
        }
        public byte[] MyTimeStamp
        {
            get
            {
                return _myTimeStamp;
            }
            set
            {
                _myTimeStamp = value;
            }
        }

        #endregion
    }
}

/*
 * Holds one customer's details, namely id, name, code, address, two print flags and office phone
 * numbers, as plain get/set properties over private fields.
 */
using System.Web;

namespace WebService1.DATA
{
    /// <summary>
    /// Summary description for CustomerDATA
    /// </summary>
    public class CustomerDATA
    {
        /// <summary>
        /// No property validates or transforms its value, so the strings stay null and the bools
        /// false until a caller assigns them.
        /// </summary>
        private int _CustomerId;

        public int CustomerId
        {
            get { return _CustomerId; }
            set { _CustomerId = value; }
        }
        private string _CustomerName;

        public string CustomerName
        {
            get { return _CustomerName; }
            set { _CustomerName = value; }
        }
        private string _CustomerCode;

        public string CustomerCode
        {
            get { return _CustomerCode; }
            set { _CustomerCode = value; }
        }
        private string _Address;

        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }
        #region [- PrintCode -]

        /// <summary>
        /// PrintCode and PrintAddress are independent flags with no link to whether CustomerCode or
        /// Address has a value.
        /// </summary>
        private bool _PrintCode;
        public bool PrintCode
        {
            get { return _PrintCode; }
            set { _PrintCode = value; }
        }
        #endregion
        #region [- PrintAddress -]

        private bool _PrintAddress;
        public bool PrintAddress
        {
            get { return _PrintAddress; }
            set { _PrintAddress = value; }
        }
        #endregion

        


        #region [- OfficeTel -]

        /// <summary>
        /// Phone numbers are kept as strings, so leading zeros and symbols survive, and no format
        /// is checked.
        /// </summary>
        private string _OfficeTel;
        public string OfficeTel
        {
            get { return _OfficeTel; }
            set { _OfficeTel = value; }
        }


        #endregion
        #region [- OfficeMobile -]

        private string _OfficeMobile;
        public string OfficeMobile
        {
            get { return _OfficeMobile; }
            set { _OfficeMobile = value; }
        }

        #endregion
    }

}

/*
 * Describes one kitchen: its name, a description, printer and paper names, a print count, a flag
 * for printing other orders, and a row-version array. All properties pass values through unchanged
 * and apply no defaults beyond those of their types.
 */
namespace WebService1.DATA
{
    public class KitchenDATA
    {
        #region Fields
        private int _KitchenId;
        private string _KitchenName;
        private string _Description;
        /// <summary>
        /// Stored as a plain string. Nothing here checks that such a printer exists, and null means
        /// never set.
        /// </summary>
        private string _PrinterName;
        private string _PaperName;
        /// <summary>
        /// An int defaulting to 0. No minimum is enforced, so 0 or a negative count is stored as
        /// given.
        /// </summary>
        private int _FewPrint;
        /// <summary>
        /// Held by reference and null until set. The setter keeps the caller's array itself, not a
        /// copy.
        /// </summary>
        private byte[] _myTimeStamp;
        /// <summary>
        /// Defaults to false until it is assigned.
        /// </summary>
        private bool _PrintOtherOrder;
        #endregion
        #region Properties
        public int KitchenId
        {
            get { return _KitchenId; }
            set { _KitchenId = value; }
        }

        public string KitchenName
        {
            get { return _KitchenName; }
            set { _KitchenName = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public string PrinterName
        {
            get { return _PrinterName; }
            set { _PrinterName = value; }
        }

        public string PaperName
        {
            get { return _PaperName; }
            set { _PaperName = value; }
        }

        public int FewPrint
        {
            get { return _FewPrint; }
            set { _FewPrint = value; }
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
        public bool PrintOtherOrder
        {
            get
            {
                return _PrintOtherOrder;
            }

            set
            {
                _PrintOtherOrder = value;
            }
        }
        #endregion
    }
}

/*
 * Pairs UOMId with UOMName as plain properties defaulting to 0 and null.
 * SpeedInvoiceDeletedItemDATA creates empty instances of it on demand.
 */
namespace WebService1.DATA
{
    public class UOMData
    {
        #region Fields
        private int _UOMId;
        private string _UOMName;
        #endregion
        #region Properties 
        public int UOMId
        {
            get { return _UOMId; }
            set { _UOMId = value; }
        }

        public string UOMName
        {
            get { return _UOMName; }
            set { _UOMName = value; }
        }
        #endregion
    }
}

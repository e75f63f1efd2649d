/*
 * Pairs a ProductMainGroupId with a ProductMainGroupName as two plain get/set properties. They
 * default to 0 and null, and neither is validated.
 */
namespace WebService1.DATA
{
    public class ProductMainGroupDATA
    {
        #region Fields
        private int _ProductMainGroupId;
        private string _ProductMainGroupName;

        #endregion
        #region Properties
        public int ProductMainGroupId
        {
            get
            {
                return _ProductMainGroupId;
            }

            set
            {
                _ProductMainGroupId = value;
            }
        }

        public string ProductMainGroupName
        {
            get
            {
                return _ProductMainGroupName;
            }

            set
            {
                _ProductMainGroupName = value;
            }
        }
        #endregion
    }
}

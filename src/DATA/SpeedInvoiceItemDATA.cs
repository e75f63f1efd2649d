/*
 * Extends SpeedInvoiceItemAndroidDATA with a product name, first and end time strings, and
 * attached ProductData and UOMData objects.
 */
namespace WebService1.DATA
{
    public class SpeedInvoiceItemDATA : SpeedInvoiceItemAndroidDATA
    {
        private string _ProductName;
        private string _FirstTime;
        private string _EndTime;
        private ProductData _theProduct;
        private UOMData _theUOM;

        public string ProductName
        {
            get { return _ProductName; }
            set { _ProductName = value; }
        }
        /// <summary>
        /// FirstTime and EndTime are free text with no format checking.
        /// </summary>
        public string FirstTime
        {
            get { return _FirstTime; }
            set { _FirstTime = value; }
        }
        public string EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; }
        }
        /// <summary>
        /// Created on first read when unset, so TheProduct never returns null, even after being set
        /// to null; TheUOM follows the same lazy rule.
        /// </summary>
        public ProductData TheProduct
        {
            get
            {
                if (_theProduct == null) _theProduct = new ProductData();
                return _theProduct;
            }
            set { _theProduct = value; }
        }
        public UOMData TheUOM
        {
            get
            {
                if (_theUOM == null) _theUOM = new UOMData();
                return _theUOM;
            }
            set { _theUOM = value; }
        }
    }
}

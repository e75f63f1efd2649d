/*
 * A plain data holder for a product menu category, with an id, a name, an order and an active
 * flag. Each is a get/set property over a private field with no validation, so unset values stay
 * 0, null or false.
 */
namespace WebService1.DATA
{
    public class PPC_ProductMenuCategoryDATA
    {
        private int _PPC_ProductMenuCategoryId;

        public int PPC_ProductMenuCategoryId
        {
            get { return _PPC_ProductMenuCategoryId; }
            set { _PPC_ProductMenuCategoryId = value; }
        }
        private string _CategoryName;

        public string CategoryName
        {
            get { return _CategoryName; }
            set { _CategoryName = value; }
        }
        private int _CategoryOrder;

        public int CategoryOrder
        {
            get { return _CategoryOrder; }
            set { _CategoryOrder = value; }
        }
        private bool _IsActive;

        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }
    }
}

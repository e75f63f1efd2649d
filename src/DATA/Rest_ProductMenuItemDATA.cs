/*
 * Carries one Rest_ProductMenuItem record as plain properties: the item id, the menu it belongs
 * to, its button number, the linked Product_AnbarID, the product code, ProductMinName, and two
 * flags. Every setter stores its value unchanged. Nothing here checks that the ids exist or that a
 * button number is unique within a menu.
 */
namespace WebService1.DATA
{
    using WebService1.DATA;

    public class Rest_ProductMenuItemDATA
    {
        /// <summary>
        /// On a new instance the ids and ButtonNo are 0, the strings are null, and IsActive and
        /// HasOtherKitchen are false, so any property left unset reads back as these values.
        /// </summary>
        private int _Rest_ProductMenuItemId;
        private int _Rest_ProductMenuId;
        private int _ButtonNo;
        private int _Product_AnbarID;
        private string _ProductCode;
        private string _ProductMinName;
        private bool _IsActive;
        private bool _HasOtherKitchen;


        public int Rest_ProductMenuItemId
        {
            get
            {
                return _Rest_ProductMenuItemId;
            }
            set
            {
                _Rest_ProductMenuItemId = value;
            }
        }


        public int Rest_ProductMenuId
        {
            get
            {
                return _Rest_ProductMenuId;
            }
            set
            {
                _Rest_ProductMenuId = value;
            }
        }


        public int ButtonNo
        {
            get
            {
                return _ButtonNo;
            }
            set
            {
                _ButtonNo = value;
            }
        }

        public int Product_AnbarID
        {
            get
            {
                return _Product_AnbarID;
            }
            set
            {
                _Product_AnbarID = value;
            }
        }

        public string ProductCode
        {
            get
            {
                return _ProductCode;
            }
            set
            {
                _ProductCode = value;
            }
        }

        public string ProductMinName
        {
            get
            {
                return _ProductMinName;
            }
            set
            {
                _ProductMinName = value;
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
        /// <summary>
        /// HasOtherKitchen is a plain flag; this class holds no kitchen id to go with it.
        /// </summary>
        public bool HasOtherKitchen
        {
            get
            {
                return _HasOtherKitchen;
            }
            set
            {
                _HasOtherKitchen = value;
            }
        }

    }
}

/*
 * Holds one product button on a product menu: the menu and item ids, the button's position, the
 * product id and code, and a short label. It also carries a Product_AnbarDATA object that is
 * created on demand.
 */
using System;

namespace WebService1.DATA
{
    public class PPC_ProductMenuItemDATA
    {

        
        /// <summary>
        /// Backing field for TheProduct_Anbar; it stays null until the getter runs or a value is
        /// assigned.
        /// </summary>
        Product_AnbarDATA _TheProduct_Anbar;
        public int PPC_ProductMenuItemId { get; set; }
        public int PPC_ProductMenuId { get; set; }
        
        /// <summary>
        /// شماره دکمه
        /// </summary>
        public int ButtonNo { get; set; }

        public int Product_AnbarID { get; set; }
        /// <summary>
        /// کد کالا
        /// </summary>
        public string ProductCode { get; set; }

        /// <summary>
        /// نام کوتاه برای قرار دادن روی دکمه
        /// </summary>
        public string ProductMinName { get; set; }
        public System.Boolean IsActive { get; set; }

        public byte[] MyTimeStamp { get; set; }

        public bool HasOtherKitchen { get; set; }

        public Product_AnbarDATA TheProduct_Anbar
        {
            get
            {
                // Lazy creation means the getter never returns null; assigning null only makes the
                // next read build a fresh empty object. Nothing keeps that object in step with
                // Product_AnbarID or ProductCode.
                if (_TheProduct_Anbar == null) _TheProduct_Anbar = new Product_AnbarDATA();
                return _TheProduct_Anbar;
            }
            set
            {
                _TheProduct_Anbar = value;
            }
        }
    }
}

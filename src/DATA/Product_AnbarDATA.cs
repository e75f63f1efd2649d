/*
 * Links a product to an AnbarId with a decimal Exist amount, and can carry the full ProductData
 * through TheProduct.
 */
using System;

namespace WebService1.DATA
{
    public class Product_AnbarDATA
    {

        int _Product_AnbarId;


        int _ProductId;


        int _AnbarId;


        /// <summary>
        /// Held as a decimal rather than an integer, so fractional amounts are kept exactly.
        /// </summary>
        Decimal _Exist;

        ProductData _theProduct;

        /// <summary>
        /// Created lazily, so reading TheProduct never yields null; assigning null only makes the
        /// next read create a fresh, empty ProductData.
        /// </summary>
        public ProductData TheProduct
        {
            get
            {
                if (_theProduct == null)
                    _theProduct = new ProductData();
                return _theProduct;
            }
            set
            {
                _theProduct = value;
            }
        }
        public Int32 Product_AnbarId
        {
            get
            {
                return _Product_AnbarId;
            }
            set
            {
                _Product_AnbarId = value;
            }
        }



        public Int32 ProductId
        {
            get
            {
                return _ProductId;
            }
            set
            {
                _ProductId = value;
            }
        }



        public Int32 AnbarId
        {
            get
            {
                return _AnbarId;
            }
            set
            {
                _AnbarId = value;
            }
        }



        public Decimal Exist
        {
            get
            {
                return _Exist;
            }
            set
            {
                _Exist = value;
            }
        }




    }
}

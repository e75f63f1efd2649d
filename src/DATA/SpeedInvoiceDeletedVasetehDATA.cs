/*
 * Links a VasetehId to a deleted speed invoice and carries Darsad_Porsant, Price and Value_Porsant
 * as decimals. The record's own id and the deleted invoice's id are long, while VasetehId is int.
 * All members are plain storage with no checks.
 */
namespace WebService1.DATA
{
    public class SpeedInvoiceDeletedVasetehDATA
    {

        long _SpeedInvoiceDeletedVasetehId;
        long _SpeedInvoiceDeletedId;

        int _VasetehId;


        decimal _Darsad_Porsant;


        decimal _Price;
  


        /// <summary>
        /// Value_Porsant is stored, not computed from Darsad_Porsant and Price, so callers must set
        /// all three consistently.
        /// </summary>
        decimal _Value_Porsant;


 

        public long SpeedInvoiceDeletedVasetehId
        {
            get { return _SpeedInvoiceDeletedVasetehId; }
            set { _SpeedInvoiceDeletedVasetehId = value; }
        }

        public long SpeedInvoiceDeletedId
        {
            get { return _SpeedInvoiceDeletedId; }
            set { _SpeedInvoiceDeletedId = value; }
        }

        public int VasetehId
        {
            get { return _VasetehId; }
            set { _VasetehId = value; }
        }
 
        public decimal Darsad_Porsant
        {
            get { return _Darsad_Porsant; }
            set { _Darsad_Porsant = value; }
        }
   
        public decimal Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
 
        public decimal Value_Porsant
        {
            get { return _Value_Porsant; }
            set { _Value_Porsant = value; }
        }

 


          }
}

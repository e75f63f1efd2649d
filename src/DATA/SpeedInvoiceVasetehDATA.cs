/*
 * Holds one SpeedInvoiceVaseteh row linking a SpeedInvoiceId, a SanadId and a VasetehId, with
 * three decimal amounts: Darsad_Porsant, Price and Value_Porsant.
 */
using System.Web;

namespace WebService1.DATA
{
    public class SpeedInvoiceVasetehDATA
    {
        private int _SpeedInvoiceVasetehId;

        public int SpeedInvoiceVasetehId
        {
            get { return _SpeedInvoiceVasetehId; }
            set { _SpeedInvoiceVasetehId = value; }
        }

        private int _SpeedInvoiceId;

        public int SpeedInvoiceId
        {
            get { return _SpeedInvoiceId; }
            set { _SpeedInvoiceId = value; }
        }
        private int _SanadId;

        public int SanadId
        {
            get { return _SanadId; }
            set { _SanadId = value; }
        }

        private int _VasetehId;

        public int VasetehId
        {
            get { return _VasetehId; }
            set { _VasetehId = value; }
        }

        /// <summary>
        /// The three amounts are stored as given; nothing here derives Value_Porsant from Price and
        /// Darsad_Porsant, so a caller must set each one itself.
        /// </summary>
        private decimal _Darsad_Porsant;

        public decimal Darsad_Porsant
        {
            get { return _Darsad_Porsant; }
            set { _Darsad_Porsant = value; }
        }

        private decimal _Price;

        public decimal Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        private decimal _Value_Porsant;

        public decimal Value_Porsant
        {
            get { return _Value_Porsant; }
            set { _Value_Porsant = value; }
        }



    }
}

/*
 * Plain holder for three integer ids, SanadId, InvoiceId and CheckId. They are exposed as get/set
 * properties that default to 0 and are never validated.
 */
namespace WebService1.DATA
{
    public class MororeHesabhaRizSanadIndexDATA
    {
        private int _SanadId;

        public int SanadId
        {
            get { return _SanadId; }
            set { _SanadId = value; }
        }
        private int _InvoiceId;

        public int InvoiceId
        {
            get { return _InvoiceId; }
            set { _InvoiceId = value; }
        }
        private int _CheckId;

        public int CheckId
        {
            get { return _CheckId; }
            set { _CheckId = value; }
        }
    }
}

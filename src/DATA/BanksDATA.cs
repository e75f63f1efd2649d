/*
 * Holds one bank's id and name as plain get/set properties with no checks; a new instance starts
 * with BankId 0 and BankName null.
 */
namespace WebService1.DATA
{
    public class BanksDATA
    {
        private int _BankId;
        private string _BankName;


        public int BankId
        {
            get
            {
                return _BankId;
            }
            set
            {
                _BankId = value;
            }
        }


        public string BankName
        {
            get
            {
                return _BankName;
            }
            set
            {
                _BankName = value;
            }
        }

    }
}

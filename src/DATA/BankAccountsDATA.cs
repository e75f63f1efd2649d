/*
 * Carries one bank account record. It holds the ids linking it to a bank and a customer, the
 * branch and account numbers, and three codes: Col_Code, Moien_Code and Tafzili_Code. It also
 * holds several flags, a card number, SahebHesab and the Shaba details. Every member is a plain
 * get/set pair except Shaba, whose getter never returns null, and no property checks or links its
 * value to another.
 */
namespace WebService1.DATA
{
    public class BankAccountsDATA
    {
        int _AccountId;
        int _BankId;
        int _CustomerId;
        string _BranchName;
        string _BranchNumber;
        string _AccountNumber;

        /// <summary>
        /// The codes are kept as strings, so whatever text is assigned, leading zeros included, is
        /// returned unchanged.
        /// </summary>
        string _Col_Code;

        string _Moien_Code;

        string _Tafzili_Code;
    
        bool _Jari_Hasaneh;

        string _Description;

        bool _Pos_Connected;

        bool _IsActive;

        string _CartNumber;
        string _SahebHesab;
        /// <summary>
        /// HasShaba is set on its own; nothing here keeps it in step with whether Shaba is empty.
        /// </summary>
        bool _HasShaba;
        string _Shaba;
        public int AccountId
        {
            get { return _AccountId; }
            set { _AccountId = value; }
        }
        public int BankId
        {
            get { return _BankId; }
            set { _BankId = value; }
        }
        public string BranchName
        {
            get { return _BranchName; }
            set { _BranchName = value; }
        }
        public string BranchNumber
        {
            get { return _BranchNumber; }
            set { _BranchNumber = value; }
        }
        public int CustomerId
        {
            get { return _CustomerId; }
            set { _CustomerId = value; }
        }
        public string AccountNumber
        {
            get { return _AccountNumber; }
            set { _AccountNumber = value; }
        }
 

        public string Col_Code
        {
            get { return _Col_Code; }
            set { _Col_Code = value; }
        }
        public string Moien_Code
        {
            get { return _Moien_Code; }
            set { _Moien_Code = value; }
        }
        public string Tafzili_Code
        {
            get { return _Tafzili_Code; }
            set { _Tafzili_Code = value; }
        }


        public bool Jari_Hasaneh
        {
            get { return _Jari_Hasaneh; }
            set { _Jari_Hasaneh = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public bool Pos_Connected
        {
            get { return _Pos_Connected; }
            set { _Pos_Connected = value; }
        }

        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }

        }

        public string CartNumber
        {
            get { return _CartNumber; }
            set { _CartNumber = value; }
        }
        public string SahebHesab
        {
            get { return _SahebHesab; }
            set { _SahebHesab = value; }
        }

        public bool HasShaba
        {
            get { return _HasShaba; }
            set { _HasShaba = value; }
        }
        public string Shaba
        {
            get 
            {
                // The first read of a null Shaba stores "" in the field, so callers always get a
                // string back. Assigning null later is accepted and turns back into "" on the next
                // read. The other string properties can still return null.
                if (_Shaba == null)
                    _Shaba = "";  
                return _Shaba; 
            }
            set { _Shaba = value; }
        }
    }
}

/*
 * Plain data holder for one Kalam entry: an integer NUM plus the Kalam and SahabKalam strings.
 * Each is a get/set property over a private field, with no checks.
 */
namespace WebService1.DATA
{
    public class KalamDATA
    {
        private int _NUM;

        public int NUM
        {
            get { return _NUM; }
            set { _NUM = value; }
        }
        private string _Kalam;

        public string Kalam
        {
            get { return _Kalam; }
            set { _Kalam = value; }
        }
        private string _SahabKalam;

        public string SahabKalam
        {
            get { return _SahabKalam; }
            set { _SahabKalam = value; }
        }
    }
}

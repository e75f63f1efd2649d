/*
 * Holds one Anbar record as three properties: AnbarId, AnbarName and Description.
 */
using System.Web;

namespace WebService1.DATA
{
    public class AnbarDATA
    {
        private int _AnbarId;

        public int AnbarId
        {
            get { return _AnbarId; }
            set { _AnbarId = value; }
        }
        private string _AnbarName;

        public string AnbarName
        {
            get { return _AnbarName; }
            set { _AnbarName = value; }
        }
        private string _Description;

        public string Description
        {
            get
            {
                // Description never returns null: a null backing value is replaced with an empty
                // string on first read and stored.
                if (this._Description == null)
                    this._Description = "";
                return _Description;
            }
            set { _Description = value; }
        }

    }
}

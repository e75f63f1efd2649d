/*
 * Carries a printer name and a paper name as two independent strings, both null until set.
 */
namespace WebService1.DTO

{
    public class ChangePlaceNameDTO
    {
        string _PrinterName;

        public string PrinterName
        {
            get { return _PrinterName; }
            set { _PrinterName = value; }
        }
        string _PaperName;

        public string PaperName
        {
            get { return _PaperName; }
            set { _PaperName = value; }
        }
 


    }
}

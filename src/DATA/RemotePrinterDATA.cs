/*
 * Carries five remote printer settings as plain get/set properties with no validation, so the ints
 * start at 0 and the strings at null until assigned.
 */
using System.Web;
using WebService1.DTO;

namespace WebService1.DATA
{
    public class RemotePrinterDATA
    {
        private int _RemotePrinterId;
        private string _RemotePrinterName;
        private string _PrinterName;
        private string _PaperName;
        /// <summary>
        /// FewPrint is stored as given; nothing here rejects zero or negative values.
        /// </summary>
        private int _FewPrint;

        public int RemotePrinterId
        {
            set { _RemotePrinterId = value; }
            get { return _RemotePrinterId; }
        }


        public string RemotePrinterName
        {
            set { _RemotePrinterName = value; }
            get { return _RemotePrinterName; }
        }

        public string PrinterName
        {
            set { _PrinterName = value; }
            get { return _PrinterName; }
        }

        public string PaperName
        {
            set { _PaperName = value; }
            get { return _PaperName; }
        }

        public int FewPrint
        {
            set { _FewPrint = value; }
            get { return _FewPrint; }
        }

    }
}

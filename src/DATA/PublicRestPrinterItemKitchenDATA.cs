/*
 * Pairs a PublicRestPrinterId with a KitchenId and holds the printer name, paper name, a FewPrint
 * count and a PrintTypeInPublicRestPrinter code, all as plain stored values.
 */
namespace WebService1.DATA
{
    public class PublicRestPrinterItemKitchenDATA
    {
        int _PublicRestPrinterId;
        int _KitchenId;
        string _PublicRestPrinterName;
        string _PrinterName;
        string _PaperName;
        /// <summary>
        /// FewPrint and PrintTypeInPublicRestPrinter are plain ints with no range check, and they
        /// read zero until set.
        /// </summary>
        int _FewPrint;
        int _PrintTypeInPublicRestPrinter;

        public int PublicRestPrinterId { get { return _PublicRestPrinterId; } set { _PublicRestPrinterId = value; } }
        public int KitchenId { get { return _KitchenId; } set { _KitchenId = value; } }
        public string PublicRestPrinterName { get { return _PublicRestPrinterName; } set { _PublicRestPrinterName = value; } }
        public string PrinterName { get { return _PrinterName; } set { _PrinterName = value; } }
        public string PaperName { get { return _PaperName; } set { _PaperName = value; } }
        public int FewPrint { get { return _FewPrint; } set { _FewPrint = value; } }
        public int PrintTypeInPublicRestPrinter { get { return _PrintTypeInPublicRestPrinter; } set { _PrintTypeInPublicRestPrinter = value; } }

    }
}

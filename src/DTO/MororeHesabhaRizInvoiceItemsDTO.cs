/*
 * Flattens one invoice item, together with its invoice id and number, into plain values: AnbarId,
 * product id, code and name, Few, UOMName, Price and TotalPrice. It holds no logic.
 */
namespace WebService1.DTO
{
    public class MororeHesabhaRizInvoiceItemsDTO
    {
        int _InvoiceId;
        int _InvoiceNumber;

        int _AnbarId;
        int _ProductId;
        string _ProductCode;
        string _ProductName;
        decimal _Few;
        /// <summary>
        /// The unit is held by its name rather than by an id.
        /// </summary>
        string _UOMName;
        decimal _Price;
        /// <summary>
        /// TotalPrice is stored as given; it is not computed here from Few and Price.
        /// </summary>
        decimal _TotalPrice;


        public int InvoiceId { get { return _InvoiceId; } set { _InvoiceId = value; } }
        public int InvoiceNumber { get { return _InvoiceNumber; } set { _InvoiceNumber = value; } }
        public int AnbarId { get { return _AnbarId; } set { _AnbarId = value; } }
        public int ProductId { get { return _ProductId; } set { _ProductId = value; } }
        public string ProductCode { get { return _ProductCode; } set { _ProductCode = value; } }
        public string ProductName { get { return _ProductName; } set { _ProductName = value; } }
        public decimal Few { get { return _Few; } set { _Few = value; } }
        public string UOMName { get { return _UOMName; } set { _UOMName = value; } }
        public decimal Price { get { return _Price; } set { _Price = value; } }
        public decimal TotalPrice { get { return _TotalPrice; } set { _TotalPrice = value; } }




    }
}

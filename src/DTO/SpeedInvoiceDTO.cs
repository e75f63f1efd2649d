/*
 * Carries a summary of one SpeedInvoice: its id, the customer and location names, the desk number,
 * the total price and an Outer_Order flag.
 */
using System.Web;

namespace WebService1.DTO
{
    public class SpeedInvoiceDTO
    {
        private int _SpeedInvoiceId;

        public int SpeedInvoiceId
        {
            get { return _SpeedInvoiceId; }
            set { _SpeedInvoiceId = value; }
        }
        private string _CustomerName;

        public string CustomerName
        {
            get { return _CustomerName; }
            set { _CustomerName = value; }
        }
        private string _LocationName;

        public string LocationName
        {
            get { return _LocationName; }
            set { _LocationName = value; }
        }
        /// <summary>
        /// DeskNumber is a decimal rather than an int, so a non-whole value such as 3.5 is kept as
        /// given.
        /// </summary>
        private decimal _DeskNumber;

        public decimal DeskNumber
        {
            get { return _DeskNumber; }
            set { _DeskNumber = value; }
        }
        private decimal _TotalPrice;

        public decimal TotalPrice
        {
            get { return _TotalPrice; }
            set { _TotalPrice = value; }
        }
        private bool _Outer_Order;

        public bool Outer_Order
        {
            get { return _Outer_Order; }
            set { _Outer_Order = value; }
        }


    }
}

/*
 * Holds one flat record that combines an invoice id, a title, a product with its name and Few
 * amount, and a location. It also carries customer and user names, a desk number, a place and a
 * kitchen. Every property simply reads or writes its private field with no checks or conversions.
 * A value never assigned stays at its type default: 0 for numbers, null for strings, false for
 * Outer_Order and DateTime.MinValue for StartDate.
 */
namespace WebService1.DATA
{
    using System;
    public class RestEditedTMPDATA
        {

            private int _SpeedInvoiceId;
            private int _TitleId;
            private string _TitleName;
            private int _ProductId;
            private string _ProductName;
            /// <summary>
            /// Few is a decimal, so fractional amounts survive, while FewGuest below is a whole
            /// int.
            /// </summary>
            private decimal _Few;
            private string _Description;
            private string _LocationName;
            private int _FewGuest;
            /// <summary>
            /// The date and time are kept apart. StartDate is a DateTime and StartTime is free
            /// text, and nothing keeps the two consistent.
            /// </summary>
            private DateTime _StartDate;
            private string _StartTime;
            private string _CustomerName;
            private string _UserName;
            private string _ItemDescription;
            /// <summary>
            /// DeskNumber is a decimal, as it is in SpeedInvoiceDATA, so a value such as 12.5 is
            /// held exactly.
            /// </summary>
            private decimal _DeskNumber;
            private int _PlaceId;
            private bool _Outer_Order;
            /// <summary>
            /// KitchenId, PlaceId and the other ids are plain ints; nothing here loads or checks
            /// the rows they name.
            /// </summary>
            private int _KitchenId;

            public int SpeedInvoiceId
            {
                get { return _SpeedInvoiceId; }
                set { _SpeedInvoiceId = value; }
            }
            public int TitleId
            {
                get { return _TitleId; }
                set { _TitleId = value; }
            }
            public string TitleName
            {
                get { return _TitleName; }
                set { _TitleName = value; }
            }
            public int ProductId
            {
                get { return _ProductId; }
                set { _ProductId = value; }
            }
            public string ProductName
            {
                get { return _ProductName; }
                set { _ProductName = value; }
            }
            public decimal Few
            {
                get { return _Few; }
                set { _Few = value; }
            }
            public string Description
            {
                get { return _Description; }
                set { _Description = value; }
            }
            public string LocationName
            {
                get { return _LocationName; }
                set { _LocationName = value; }
            }
            public int FewGuest
            {
                get { return _FewGuest; }
                set { _FewGuest = value; }
            }
            public DateTime StartDate
            {
                get { return _StartDate; }
                set { _StartDate = value; }
            }
            public string StartTime
            {
                get { return _StartTime; }
                set { _StartTime = value; }
            }
            public string CustomerName
            {
                get { return _CustomerName; }
                set { _CustomerName = value; }
            }
            public string UserName
            {
                get { return _UserName; }
                set { _UserName = value; }
            }
            public string ItemDescription
            {
                get { return _ItemDescription; }
                set { _ItemDescription = value; }
            }
            public decimal DeskNumber
            {
                get { return _DeskNumber; }
                set { _DeskNumber = value; }
            }
            public int PlaceId
            {
                get { return _PlaceId; }
                set { _PlaceId = value; }
            }
            public bool Outer_Order
            {
                get { return _Outer_Order; }
                set { _Outer_Order = value; }
            }
            public int KitchenId
            {
                get { return _KitchenId; }
                set { _KitchenId = value; }
            }
        }
}

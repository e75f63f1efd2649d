/*
 * Holds one adjustment on a SpeedInvoice, linked by AdjustmentId and SpeedInvoiceId, with a
 * percent flag, a base value, an amount and a comment line.
 */
namespace WebService1.DATA
{
    public class SpeedInvoiceAdjustmentDATA
    {
        int _SpeedInvoiceAdjustmentId;
        int _AdjustmentId;
        int _SpeedInvoiceId;
        /// <summary>
        /// Ispercent only records a flag: nothing here computes Amount from BaseValue, so the
        /// caller must set both.
        /// </summary>
        bool _Ispercent;
        decimal _BaseValue;
        decimal _Amount;
        string _CommentLine;
    

        public int SpeedInvoiceAdjustmentId { get { return _SpeedInvoiceAdjustmentId; } set { _SpeedInvoiceAdjustmentId = value; } }
        public int AdjustmentId { get { return _AdjustmentId; } set { _AdjustmentId = value; } }
        public int SpeedInvoiceId { get { return _SpeedInvoiceId; } set { _SpeedInvoiceId = value; } }
        public bool Ispercent { get { return _Ispercent; } set { _Ispercent = value; } }
        public decimal BaseValue { get { return _BaseValue; } set { _BaseValue = value; } }
        public decimal Amount { get { return _Amount; } set { _Amount = value; } }
        public string CommentLine { get { return _CommentLine; } set { _CommentLine = value; } }
        
    }
}

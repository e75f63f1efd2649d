/*
 * Holds one SpeedInvoiceDeletedAdjustment record as plain read/write properties over private
 * fields. The two ids are 64-bit longs, while AdjustmentId is an int. Nothing here computes Amount
 * from BaseValue or Ispercent, so whoever fills the object must supply consistent values. A new
 * instance has zeros, false and a null CommentLine.
 */
using System;

namespace WebService1.DATA
{
    /// <summary>
    /// Type definition for SpeedInvoiceDeletedAdjustment
    /// </summary>
    public class SpeedInvoiceDeletedAdjustmentDATA
    {
        #region MemberVariables
            /// <summary>
            /// These two ids are long, so they can hold values beyond the Int32 range that the int
            /// properties elsewhere are limited to.
            /// </summary>
            private long _SpeedInvoiceDeletedAdjustmentId;
            private long _SpeedInvoiceDeletedId;
            private int _AdjustmentId;
            /// <summary>
            /// This is a plain flag with default false; no member of this class reads it.
            /// </summary>
            private bool _Ispercent;
            private decimal _BaseValue;
            private decimal _Amount;
            /// <summary>
            /// Null until assigned, so readers must handle a missing comment.
            /// </summary>
            private string _CommentLine;
        #endregion
        #region get set

        public long SpeedInvoiceDeletedAdjustmentId
        {
            get { return _SpeedInvoiceDeletedAdjustmentId; }
            set { _SpeedInvoiceDeletedAdjustmentId = value; }
        }
        public long SpeedInvoiceDeletedId
        {
            get { return _SpeedInvoiceDeletedId; }
            set { _SpeedInvoiceDeletedId = value; }
        }
        public int AdjustmentId
        {
            get { return _AdjustmentId; }
            set { _AdjustmentId = value; }
        }
        public bool Ispercent
        {
            get { return _Ispercent; }
            set { _Ispercent = value; }
        }
        public decimal BaseValue
        {
            get { return _BaseValue; }
            set { _BaseValue = value; }
        }
        public decimal Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }
        public string CommentLine
        {
            get { return _CommentLine; }
            set { _CommentLine = value; }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// The Constructor for SpeedInvoiceDeletedAdjustmentDATA
        /// </summary>
        public SpeedInvoiceDeletedAdjustmentDATA()
        {

        }
        #endregion
    }
}

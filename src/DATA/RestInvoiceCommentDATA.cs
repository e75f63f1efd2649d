/*
 * Holds one invoice comment, its id, its text and a decimal PriceAddedValue, as plain properties
 * without checks.
 */
using System.Web;
using WebService1.DTO;

namespace WebService1.DATA
{
    public class RestInvoiceCommentDATA
    {
        private int _RestInvoiceCommentId;
        private string _RestInvoiceComment;
        /// <summary>
        /// PriceAddedValue defaults to 0 and may be negative, since nothing here constrains it.
        /// </summary>
        private decimal _PriceAddedValue;

        public int RestInvoiceCommentId
        {
            get { return _RestInvoiceCommentId; }
            set { _RestInvoiceCommentId = value; }
        }

        public string RestInvoiceComment
        {
            get { return _RestInvoiceComment; }
            set { _RestInvoiceComment = value; }
        }

        public decimal PriceAddedValue
        {
            get { return _PriceAddedValue; }
            set { _PriceAddedValue = value; }
        }

    }
}

/*
 * Describes one comment menu tab with an id, a tab name, a TabOrder, an active flag and a Shenaseh
 * value, all plain properties.
 */
namespace WebService1.DTO
{
    public class RestInvoiceCommentMenuDTO
    {
        private int _RestInvoiceCommentMenuId;
        private string _TabName;
        /// <summary>
        /// TabOrder is only stored; sorting tabs by it, and handling equal values, is left to
        /// whoever reads the list.
        /// </summary>
        private int _TabOrder;
        private bool _IsActive;
        private int _Shenaseh;

        public int RestInvoiceCommentMenuId
        {
            get { return _RestInvoiceCommentMenuId; }
            set { _RestInvoiceCommentMenuId = value; }
        }

        public string TabName
        {
            get { return _TabName; }
            set { _TabName = value; }
        }

        public int TabOrder
        {
            get { return _TabOrder; }
            set { _TabOrder = value; }
        }

        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }

        public int Shenaseh
        {
            get { return _Shenaseh; }
            set { _Shenaseh = value; }
        }


    }
}

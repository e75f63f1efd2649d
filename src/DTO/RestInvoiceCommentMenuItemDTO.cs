/*
 * Carries one comment menu button: the item id, its menu, its ButtonNo, the RestInvoiceCommentId
 * it points to, a CommentMinName and an active flag, all as plain get/set properties with no
 * checks.
 */
namespace WebService1.DTO
{
   public class RestInvoiceCommentMenuItemDTO
    {

        int _RestInvoiceCommentMenuItemId;
       public  int RestInvoiceCommentMenuItemId { get { return _RestInvoiceCommentMenuItemId; } set { _RestInvoiceCommentMenuItemId = value; } }
        int _RestInvoiceCommentMenuId;
       public  int RestInvoiceCommentMenuId { get { return _RestInvoiceCommentMenuId; } set { _RestInvoiceCommentMenuId = value; } }
        int _ButtonNo;
       public  int ButtonNo { get { return _ButtonNo; } set { _ButtonNo = value; } }
        int _RestInvoiceCommentId;
       public  int RestInvoiceCommentId { get { return _RestInvoiceCommentId; } set { _RestInvoiceCommentId = value; } }

        string _CommentMinName;
        public string CommentMinName { get { return _CommentMinName; } set { _CommentMinName = value; } }

        bool _IsActive;
        public bool  IsActive { get { return _IsActive; } set { _IsActive = value; } }



        
    }
}

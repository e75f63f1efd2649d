/*
 * Holds one menu tab record: its id, tab name, display order, active flag, Shenaseh and
 * PPC_ProductMenuCategoryId. Each value is stored and returned unchanged with no validation.
 */
namespace WebService1.DATA
{
    public class Rest_ProductMenuDATA
    {
             private int    _Rest_ProductMenuId;
             private string _TabName;
             private int    _TabOrder;
             private bool   _IsActive;
             private int    _Shenaseh ;
             /// <summary>
             /// Compared with ProductMenuDTO, this class adds PPC_ProductMenuCategoryId and names
             /// its id Rest_ProductMenuId instead of ProductMenuId. Copying between the two classes
             /// therefore needs an explicit mapping.
             /// </summary>
             private int    _PPC_ProductMenuCategoryId;


             public int Rest_ProductMenuId
             {
                 get { return _Rest_ProductMenuId; }
                 set { _Rest_ProductMenuId = value; }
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
             public int PPC_ProductMenuCategoryId
             {
                 get { return _PPC_ProductMenuCategoryId; }
                 set { _PPC_ProductMenuCategoryId = value; }
             }

    }
}

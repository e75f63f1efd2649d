/*
 * Holds a product subgroup's id and name, together with the ProductMainGroupId it sits under; only
 * that id is stored, not a main group object.
 */
using System.Web;

namespace WebService1.DATA
{
    public class ProductSubGroupDATA
    {
        private int _ProductMainGroupId;

        public int ProductMainGroupId
        {
            get { return _ProductMainGroupId; }
            set { _ProductMainGroupId = value; }
        }

        private int _ProductSubGroupId;

        public int ProductSubGroupId
        {
            get { return _ProductSubGroupId; }
            set { _ProductSubGroupId = value; }
        }
        private string _ProductSubGroupName;

        public string ProductSubGroupName
        {
            get { return _ProductSubGroupName; }
            set { _ProductSubGroupName = value; }
        }



    }
}

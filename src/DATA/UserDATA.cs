/*
 * Holds one user's id, name, password string and five boolean flags: SuperVisor, IsActive,
 * FewGuest, NoLessInEdit and NoDelInEdit.
 */
using System.Web;

namespace WebService1.DATA
{
    public class UserDATA
    {
        private int _UserId;

        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private string _UserName;

        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        /// <summary>
        /// Returned exactly as assigned, with no change made in the getter or the setter.
        /// </summary>
        private string _UserPassword;

        public string UserPassword
        {
            get { return _UserPassword; }
            set { _UserPassword = value; }
        }

        /// <summary>
        /// Each flag is a plain bool with no initializer, so a new UserDATA has all five set to
        /// false until a caller assigns them.
        /// </summary>
        private bool _SuperVisor;

        public bool SuperVisor
        {
            get { return _SuperVisor; }
            set { _SuperVisor = value; }
        }

        private bool _IsActive;

        public bool IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }

        private bool _FewGuest;

        public bool FewGuest
        {
            get { return _FewGuest; }
            set { _FewGuest = value; }
        }

        private bool _NoLessInEdit;

        public bool NoLessInEdit
        {
            get { return _NoLessInEdit; }
            set { _NoLessInEdit = value; }
        }

        private bool _NoDelInEdit;

        public bool NoDelInEdit
        {
            get { return _NoDelInEdit; }
            set { _NoDelInEdit = value; }
        }


    }
}

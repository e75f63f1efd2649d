/*
 * Joins a Room_CustomerId to a CustomerId and carries a CustomerDATA object alongside them.
 */
using System.Web;

namespace WebService1.DATA
{
    public class Room_CustomerDATA
    {
        private int _Room_CustomerId;

        public int Room_CustomerId
        {
            get { return _Room_CustomerId; }
            set { _Room_CustomerId = value; }
        }

        private int _CustomerId;

        public int CustomerId
        {
            get { return _CustomerId; }
            set { _CustomerId = value; }
        }

        private CustomerDATA _theCustomer;

        /// <summary>
        /// Creates an empty CustomerDATA on first read, so this getter never returns null; setting
        /// null only makes the next read create a fresh one.
        /// </summary>
        public CustomerDATA TheCustomer
        {
            get
            {
                if (_theCustomer == null)
                    _theCustomer = new CustomerDATA();
                return _theCustomer;
            }
            set { _theCustomer = value; }
        }
    }
}

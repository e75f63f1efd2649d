/*
 * Holds a RoomNumber and the Room_CustomerId linked to it.
 */
using System.Web;

namespace WebService1.DATA
{
    public class RoomDATA
    {
        private int _RoomNumber;

        public int RoomNumber
        {
            get { return _RoomNumber; }
            set { _RoomNumber = value; }
        }


        /// <summary>
        /// 0, the int default, until a Room_CustomerId is assigned.
        /// </summary>
        private int _Room_CustomerId;

        public int Room_CustomerId
        {
            get { return _Room_CustomerId; }
            set { _Room_CustomerId = value; }
        }
    }
}

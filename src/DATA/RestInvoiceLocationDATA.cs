/*
 * Holds one location's id, its name and a byte-array timestamp in plain get/set properties. None
 * of the setters validate the values they are given.
 */
namespace WebService1.DATA
{
    public class RestInvoiceLocationDATA
    {
        private int _LocationId;
        private string _LocationName;
        private byte[] _myTimeStamp;

        public int LocationId
        {
            get { return _LocationId; }
            set { _LocationId = value; }
        }
        public string LocationName
        {
            get { return _LocationName; }
            set { _LocationName = value; }
        }
        public byte[] MyTimeStamp
        {
            get { return _myTimeStamp; }
            set { _myTimeStamp = value; }
        }

    }
}

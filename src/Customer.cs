using System;

namespace WebService1
{
    /// <summary>
    /// Struct to hold the needed information that a Customer will relay to the Server
    /// </summary>
    public struct Customer
    {
        //First & Last Name
        public string FirstName, LastName;

        //Phone Number
        public string PhoneNum;

        //Street Address, City, State Abbr., and Zip
        public string StreetAddress;
        public string City;
        public string State;
        public string ZIP;

        //Abbreviations for products, comma seperated. Example "SOFA,BED,TABLE"
        public string ProductsOrdered;

        //Unique ID assigned to a given customer
        public string ID;

        /// <summary>
        /// Constructor that takes first and last name separately along with the remaining customer details
        /// </summary>
        public Customer(string fname, string sname, string pnum, string saddr, string city, string state, string zip, string prodOrd, string custID)
        {
            // All fields are assigned as given, with no trimming or checks, so null or empty
            // values are stored unchanged.
            FirstName = fname;
            LastName = sname;
            PhoneNum = pnum;
            StreetAddress = saddr;
            City = city;
            State = state;
            ZIP = zip;
            // ProductsOrdered is kept as one comma separated string and is never split here.
            ProductsOrdered = prodOrd;
            ID = custID;
        }

        /// <summary>
        /// Constructor that splits a full name in the form "Last, First" along with the remaining customer details
        /// </summary>
        /// <param name="name"></param>
        public Customer(string name, string pnum, string saddr, string city, string state, string zip, string prodOrd, string custID)
        {
            // Everything after the first space becomes the first name, so "Smith, John" gives
            // "John" and "Smith, Mary Ann" gives "Mary Ann". With no space, IndexOf returns -1 and
            // the whole string becomes the first name.
            FirstName = name.Substring(name.IndexOf(' ') + 1);
            // The last name is everything before the first comma, so "Smith, John" gives "Smith".
            // A name without a comma makes IndexOf return -1, and Substring then throws
            // ArgumentOutOfRangeException.
            LastName = name.Substring(0, name.IndexOf(','));
            PhoneNum = pnum;
            StreetAddress = saddr;
            City = city;
            State = state;
            ZIP = zip;
            ProductsOrdered = prodOrd;
            ID = custID;
        }
    }
}

namespace WebService1
{
    /// <summary>
    /// Struct to hold information on all the possible products of this type
    /// </summary>
    public struct OrderType
    {
        //Code that will be sent to the server
        public string Code;

        //Plain English name ("HC" as Code, "Hall Cabinet" as Desc)
        public string Desc;

        /// <summary>
        /// Constructor that takes the code and description of a product available on the server
        /// </summary>
        /// <param name="code"></param>
        /// <param name="desc"></param>
        public OrderType(string code, string desc)
        {
            // Code and Desc are stored as given, and nothing here checks that a code is unique or
            // not empty.
            Code = code;
            Desc = desc;
        }
    }
}

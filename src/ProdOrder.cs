using System;

namespace WebService1
{
    /// <summary>
    /// Struct to hold information that needs to be delivered from the Client to the Server
    /// </summary>
    public struct ProdOrder
    {
        //Unique identifier for given order
        public string OrderNum;

        //Unique identifier for given customer (relation to other structs)
        public string CustomerID;

        //Type of order (Example: sofa is "A100" as defined in the orderType struct)
        public string OrderType;

        //Respective cost of said order
        public string Cost;

        /// <summary>
        /// Constructor that takes the needed information to create a complete ProdOrder
        /// </summary>
        public ProdOrder(string orderid, string custID, string oType, string cost)
        {
            // Every value is stored as a string, including Cost, so no number format or range is
            // checked when an order is built.
            OrderNum = orderid;
            CustomerID = custID;
            // The "this." prefix has no effect here, since no parameter shares the field's name.
            this.OrderType = oType;
            Cost = cost;
        }
    }
}

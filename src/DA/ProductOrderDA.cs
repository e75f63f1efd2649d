/*
 * Inserts one order header into ProductOrder and returns the identity value the database assigns
 * to it. Each call opens its own connection inside using blocks, so calls share no state.
 */
using System;

using System.Data;

using System.Data.SqlClient;
using WebService1.DATA;

using System.Configuration;
using WebService1.DTO;

namespace WebService1.DA
{
    public class ProductOrderDA
    {

        private string _ConSTR;



        public ProductOrderDA()
        {

            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;

        }


        /// <summary>
        /// The batch runs the INSERT and then SELECT scope_identity() in the same scope, so the
        /// first value ExecuteScalar returns is the new row's id, converted to int. Any exception,
        /// from opening the connection through the insert itself, is swallowed and the method
        /// returns 0. A return of 0 is therefore the only failure signal and carries no cause.
        /// </summary>
        public Int32 Insert(ProductOrderDATA ProductOrder_Data)
        {
            int Done = 0;

            using (SqlConnection MyConnection1 = new SqlConnection(_ConSTR))
            {
                using (SqlCommand MySqlCommand = new SqlCommand())
                {
                    MySqlCommand.Connection = MyConnection1;
                    MySqlCommand.CommandType = CommandType.Text;

                    MySqlCommand.CommandText = " Insert Into ProductOrder " +
                                               "  (OrderNumber,OrderDate,OrderTime,OrderType, CustomerId, UserId, Description )  values " +
                                               " (@OrderNumber,@OrderDate,@OrderTime,@OrderType,@CustomerId, @UserId, @Description) " +
                                               "  select scope_identity() as ProductOrderId ";

                    MySqlCommand.Parameters.Clear();

                    MySqlCommand.Parameters.AddWithValue("@OrderNumber", ProductOrder_Data.OrderNumber);

                    MySqlCommand.Parameters.AddWithValue("@OrderDate", ProductOrder_Data.OrderDate);
                    MySqlCommand.Parameters.AddWithValue("@OrderTime", ProductOrder_Data.OrderTime);
                    MySqlCommand.Parameters.AddWithValue("@CustomerId", ProductOrder_Data.CustomerId);
                    MySqlCommand.Parameters.AddWithValue("@UserId", ProductOrder_Data.UserId);
                    MySqlCommand.Parameters.AddWithValue("@OrderType", ProductOrder_Data.OrderType);
                    // @OrderType is added after @UserId, but parameters bind by name, so the order
                    // of these calls does not matter.
                    MySqlCommand.Parameters.AddWithValue("@Description", ProductOrder_Data.Description);

                    try
                    {
                        MyConnection1.Open();
                        Done = Convert.ToInt32(MySqlCommand.ExecuteScalar());
                    }
                    catch (Exception Ex)
                    {
                        Done = 0;
                    }
                }
            }
            return Done;


        }//public Int32 Insert(ProductOrderDATA ProductOrder_Data)

    }//public class ProductOrderDA
}

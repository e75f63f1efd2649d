/*
 * Writes one order line to the ProductOrderItem table. Insert builds its own connection from the
 * MyConstring connection string stored by the constructor, binds every field of a
 * ProductOrderItemDATA to a named parameter, runs the INSERT, and lets the using blocks dispose
 * the command and connection. No state is shared between calls, so calls need no particular order.
 */
using System;
using System.Configuration;
using WebService1.DATA;
using System.Data;
using System.Data.SqlClient;
namespace WebService1.DA
{
    public class ProductOrderItemDA
    {
        /// <summary>
        /// Connection string captured once at construction; if the MyConstring entry is absent from
        /// configuration the indexer yields null and the constructor throws a
        /// NullReferenceException before any query runs.
        /// </summary>
        string _ConSTR;
        public ProductOrderItemDA()
        {

            _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;

        }

        /// <summary>
        /// Inserts all eighteen columns in one statement and returns nothing; the key of the new
        /// row is not read back.
        /// </summary>
        public void Insert(ProductOrderItemDATA ProductOrderItem_Data)
        {
            using (SqlConnection conn = new SqlConnection(_ConSTR))
            {
                using (SqlCommand command = new SqlCommand())
                {
                    command.Connection = conn;
                    command.CommandType = CommandType.Text;
                    // The column list and the VALUES list pair up by position, so a new column
                    // must go at the same place in both and get a matching AddWithValue call
                    // below; otherwise the statement fails or a value lands in the wrong column.
                    command.CommandText = @" Insert Into ProductOrderItem  (ProductOrderId,AnbarId,ProductId,ProductCode,ProductFanniCode,Few,
                             BaseUOMId,UOMId,FewInUOM,Price,SubTotalPrice,DiscountPercent,DiscountValue,
                             Maliat,Avarez,TotalPrice,Description,FewBox) 
                    
  values                             (@ProductOrderId,@AnbarId,@ProductId,@ProductCode,@ProductFanniCode,@Few,
                             @BaseUOMId,@UOMId,@FewInUOM,@Price,@SubTotalPrice,@DiscountPercent,@DiscountValue,
                             @Maliat,@Avarez,@TotalPrice,@Description,@FewBox) 

";
                    command.Parameters.Clear();

                    // Parameters bind by name, so these calls need not follow the column order;
                    // AddWithValue takes each SQL type from the .NET type of the property.
                    command.Parameters.AddWithValue("@ProductOrderId", ProductOrderItem_Data.ProductOrderId);

                    command.Parameters.AddWithValue("@AnbarId", ProductOrderItem_Data.AnbarId);
                    command.Parameters.AddWithValue("@ProductId", ProductOrderItem_Data.ProductId);
                    command.Parameters.AddWithValue("@ProductCode", ProductOrderItem_Data.ProductCode);
                    command.Parameters.AddWithValue("@ProductFanniCode", ProductOrderItem_Data.ProductFanniCode);
                    command.Parameters.AddWithValue("@Few", ProductOrderItem_Data.Few);
                    command.Parameters.AddWithValue("@BaseUOMId", ProductOrderItem_Data.BaseUOMId);
                    command.Parameters.AddWithValue("@UOMId", ProductOrderItem_Data.UOMId);
                    command.Parameters.AddWithValue("@FewInUOM", ProductOrderItem_Data.FewInUOM);
                    command.Parameters.AddWithValue("@Price", ProductOrderItem_Data.Price);
                    command.Parameters.AddWithValue("@SubTotalPrice", ProductOrderItem_Data.SubTotalPrice);
                    command.Parameters.AddWithValue("@DiscountPercent", ProductOrderItem_Data.DiscountPercent);
                    command.Parameters.AddWithValue("@DiscountValue", ProductOrderItem_Data.DiscountValue);
                    command.Parameters.AddWithValue("@Maliat", ProductOrderItem_Data.Maliat);
                    command.Parameters.AddWithValue("@Avarez", ProductOrderItem_Data.Avarez);
                    command.Parameters.AddWithValue("@TotalPrice", ProductOrderItem_Data.TotalPrice);
                    command.Parameters.AddWithValue("@Description", ProductOrderItem_Data.Description);
                    command.Parameters.AddWithValue("@FewBox", ProductOrderItem_Data.FewBox);

                    // The rethrow keeps the original exception and stack trace, so a failure such
                    // as a constraint violation reaches the caller unchanged while the using
                    // blocks still close the connection.
                    try
                    {
                        conn.Open();
                        command.ExecuteNonQuery();

                    }
                    catch (Exception ex)
                    {
                        throw;
                    }
                }
            }
        }
    }
}

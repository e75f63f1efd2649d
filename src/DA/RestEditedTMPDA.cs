/*
 * Writes and removes rows of the RestEditedTMP table over the MyConstring connection. Insert
 * copies eighteen properties of a RestEditedTMPDATA into same-named parameters of one INSERT, and
 * Delete removes every row sharing a SpeedInvoiceId. Both reuse one SqlCommand and SqlConnection
 * built in the constructor and open and close the connection around a single ExecuteNonQuery, so
 * an instance serves one call at a time.
 */
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Configuration;
using WebService1.DATA;

namespace WebService1.DA
{
    public class RestEditedTMPDA
    {
        SqlCommand m_sqlcommand;
        SqlConnection m_sqlconn;

        public RestEditedTMPDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();

            m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            m_sqlcommand.CommandTimeout = 1800;
        }

        public void Insert(RestEditedTMPDATA myData)
        {
            m_sqlcommand.CommandType = CommandType.Text;

            // The column list and the values list must keep the same order and length; adding a
            // column means adding it to both and adding a matching AddWithValue below.
            m_sqlcommand.CommandText = "Insert Into RestEditedTMP  " +
            " (SpeedInvoiceId,TitleId,TitleName,ProductId,ProductName,Few,Description, LocationName,FewGuest,StartDate,StartTime,CustomerName,UserName,ItemDescription, DeskNumber,PlaceId,Outer_Order,KitchenId) " +
            "  values  " +
            "    (@SpeedInvoiceId,@TitleId,@TitleName,@ProductId,@ProductName,@Few,@Description, @LocationName,@FewGuest,@StartDate,@StartTime,@CustomerName,@UserName,@ItemDescription, @DeskNumber,@PlaceId,@Outer_Order,@KitchenId) ";


            m_sqlcommand.Parameters.Clear();
            // AddWithValue infers each SQL type from the runtime value, and a property that is C#
            // null leaves its parameter without a value, which SqlClient rejects when the command
            // runs; DBNull.Value is what sends SQL NULL.
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", myData.SpeedInvoiceId);
            m_sqlcommand.Parameters.AddWithValue("@TitleId", myData.TitleId);
            m_sqlcommand.Parameters.AddWithValue("@TitleName", myData.TitleName);
            m_sqlcommand.Parameters.AddWithValue("@ProductId", myData.ProductId);
            m_sqlcommand.Parameters.AddWithValue("@ProductName", myData.ProductName);
            m_sqlcommand.Parameters.AddWithValue("@Few", myData.Few);
            m_sqlcommand.Parameters.AddWithValue("@Description", myData.Description);
            m_sqlcommand.Parameters.AddWithValue("@LocationName", myData.LocationName);
            m_sqlcommand.Parameters.AddWithValue("@FewGuest", myData.FewGuest);
            m_sqlcommand.Parameters.AddWithValue("@StartDate", myData.StartDate);
            m_sqlcommand.Parameters.AddWithValue("@StartTime", myData.StartTime);
            m_sqlcommand.Parameters.AddWithValue("@CustomerName", myData.CustomerName);
            m_sqlcommand.Parameters.AddWithValue("@UserName", myData.UserName);
            m_sqlcommand.Parameters.AddWithValue("@ItemDescription", myData.ItemDescription);
            m_sqlcommand.Parameters.AddWithValue("@DeskNumber", myData.DeskNumber);
            m_sqlcommand.Parameters.AddWithValue("@PlaceId", myData.PlaceId);
            m_sqlcommand.Parameters.AddWithValue("@Outer_Order", myData.Outer_Order);
            m_sqlcommand.Parameters.AddWithValue("@KitchenId", myData.KitchenId);

            m_sqlconn.Open();
            m_sqlcommand.ExecuteNonQuery();
            m_sqlconn.Close();
        }

        public void Delete(int SpeedInvoiceId)
        {
            m_sqlcommand.CommandType = CommandType.Text;

            // Every row with the given SpeedInvoiceId is removed; an id with no rows deletes
            // nothing and raises no error.
            m_sqlcommand.CommandText = "Delete From RestEditedTMP  Where (SpeedInvoiceId=@SpeedInvoiceId)";

            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoiceId);
            
            m_sqlconn.Open();
            m_sqlcommand.ExecuteNonQuery();
            m_sqlconn.Close();
        }
    }
}

/*
 * Loads one Customer row by id over the connection string named MyConstring and maps it into a
 * CustomerDATA. The constructor builds one SqlConnection and one SqlCommand that every call
 * reuses, opening and closing the connection per call, so one instance must not serve two calls at
 * once. Query failures propagate to the caller, while read or mapping failures return null.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Configuration;
using WebService1.DATA;


namespace WebService1.DA
{
    public class CustomerDA
    {
        SqlCommand m_sqlcommand;
        SqlConnection m_sqlconn;

        public CustomerDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();

            m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            // CommandTimeout is in seconds, so 1800 lets a query run up to 30 minutes before
            // SqlClient aborts it.
            m_sqlcommand.CommandTimeout = 1800;
        }


        public CustomerDATA GetById(int CustomerId)
        {
            CustomerDATA myData = new CustomerDATA();
            m_sqlcommand.CommandType = CommandType.Text;
            // If FirstName or LastName is NULL, SQL Server's + yields NULL under default settings,
            // so CustomerName is then left unset rather than half-filled.
            m_sqlcommand.CommandText = "select CustomerId,FirstName + ' ' + LastName AS CustomerName, CustomerCode, Address,PrintCode,PrintAddress,OfficeTel,OfficeMobile  from Customer  where CustomerId=@CustomerId";

            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@CustomerId", CustomerId);

            m_sqlconn.Open();
            SqlDataReader dr;
            try { dr = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                // The result of Read is ignored: when no row matches, GetOrdinal still works from
                // the schema but the first IsDBNull throws, and the catch below turns that into a
                // null return.
                dr.Read();
                int i_CustomerId = dr.GetOrdinal("CustomerId");
                int i_CustomerName = dr.GetOrdinal("CustomerName");
                int i_CustomerCode = dr.GetOrdinal("CustomerCode");
                int i_Address = dr.GetOrdinal("Address");
                int i_PrintCode = dr.GetOrdinal("PrintCode");
                int i_PrintAddress = dr.GetOrdinal("PrintAddress");
                int i_OfficeTel = dr.GetOrdinal("OfficeTel");
                int i_OfficeMobile = dr.GetOrdinal("OfficeMobile");

                myData.CustomerId = CustomerId;
                if (!dr.IsDBNull(i_CustomerName)) myData.CustomerName = dr.GetString(i_CustomerName);
                if (!dr.IsDBNull(i_CustomerCode)) myData.CustomerCode = dr.GetString(i_CustomerCode);
                if (!dr.IsDBNull(i_Address)) myData.Address = dr.GetString(i_Address);
                // Convert.ToBoolean accepts a bit, a number or "True"/"False" text, so 1 maps to
                // true and 0 to false.
                if (!dr.IsDBNull(i_PrintCode)) myData.PrintCode = System.Convert.ToBoolean(dr[i_PrintCode]);
                if (!dr.IsDBNull(i_PrintAddress)) myData.PrintAddress = System.Convert.ToBoolean(dr[i_PrintAddress]);
                if (!dr.IsDBNull(i_OfficeTel)) myData.OfficeTel = dr.GetString(i_OfficeTel);
                if (!dr.IsDBNull(i_OfficeMobile)) myData.OfficeMobile = dr.GetString(i_OfficeMobile);
            

                dr.Close();
            }
            catch (System.Exception)
            {
                dr.Close();
                myData = null;
            }
            finally
            {
                m_sqlconn.Close();
            }

            return myData;
        }

    }
}

/*
 * Reads every row of the ProductMainGroup table, optionally filtered, into a list of
 * ProductMainGroupDATA objects. The constructor builds one command tied to one connection, and the
 * finder reuses both on every call. Each call resets the SQL text and parameters, opens the
 * connection, streams rows through a data reader and closes the connection in a finally block.
 * Because the command and connection belong to the instance, calls on one instance must not
 * overlap.
 */
using System;
using System.Data.SqlClient;
using System.Configuration;
using System.Data;
using System.Collections.Generic;
using WebService1.DATA;

namespace WebService1.DA
{
    public class ProductMainGroupDA
    {
        SqlCommand m_sqlcommand;
        SqlConnection m_sqlconn;
        public ProductMainGroupDA()
        {
             m_sqlcommand = new SqlCommand();
             m_sqlconn = new SqlConnection();
            // Needs a connection string named MyConstring in the application config; if it is
            // missing, the indexer returns null and reading ConnectionString throws here.
            m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            // CommandTimeout is in seconds, so 1800 lets a query run for up to 30 minutes.
            m_sqlcommand.CommandTimeout = 1800;
        }

        public List<ProductMainGroupDATA> FindAllProductMainGroup(string Criteria)
        {
            List<ProductMainGroupDATA> rtn = new List<ProductMainGroupDATA>();
            m_sqlcommand.CommandType = CommandType.Text;
            // Criteria is appended verbatim after the table name, so it must be empty or start
            // with a space and its own keyword; for example " WHERE ProductMainGroupId > 5"
            // returns only those groups. TOP (100) PERCENT keeps every row.
            m_sqlcommand.CommandText = " SELECT     TOP (100) PERCENT ProductMainGroupId, ProductMainGroupName " +
                                       "  FROM         dbo.ProductMainGroup " + Criteria ;

            // Clears parameters left by earlier use of the shared command, since this query binds
            // none.
            m_sqlcommand.Parameters.Clear();
            m_sqlconn.Open();
            SqlDataReader TheDataReader;
            // If execution fails, the connection is closed here before rethrowing, because the
            // finally below only guards the reading phase.
            try { TheDataReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                while (TheDataReader.Read())
                {
                    ProductMainGroupDATA  Maindata = new ProductMainGroupDATA();
                    int ProductMainGroupId = TheDataReader.GetOrdinal("ProductMainGroupId");
                    int ProductMainGroupName = TheDataReader.GetOrdinal("ProductMainGroupName");
                    // A NULL column is skipped and keeps its default: 0 for the id, null for the
                    // name.
                    if (!TheDataReader.IsDBNull(ProductMainGroupId)) Maindata.ProductMainGroupId =Convert.ToInt32(TheDataReader[ProductMainGroupId]);
                    if (!TheDataReader.IsDBNull(ProductMainGroupName)) Maindata.ProductMainGroupName = TheDataReader[ProductMainGroupName].ToString();
                    rtn.Add(Maindata);
                }
                TheDataReader.Close();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                // Runs on both success and failure, so the connection opened above is closed
                // before the method returns or throws.
                m_sqlconn.Close();
            }
            return rtn;
        }
    }
}

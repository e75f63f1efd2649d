/*
 * Loads rows of dbo.ProductSubGroup into ProductSubGroupDATA objects; each row links a sub-group
 * id and name to its ProductMainGroupId. FindAllProductSubGroup appends the caller's Criteria to a
 * fixed SELECT and runs it on the command and connection created once per instance. The connection
 * is closed in a finally block. No order is imposed, so rows come back in whatever order the
 * server chooses unless Criteria adds an ORDER BY.
 */
namespace WebService1.DA
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Data;
    using System.Configuration;
    using WebService1.DATA;
    public class ProductSubGroupDA
    {
        private SqlCommand m_sqlcommand;
        private SqlConnection m_sqlconn;

        public ProductSubGroupDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            m_sqlcommand.CommandTimeout = 1800;
        }
        public List< ProductSubGroupDATA > FindAllProductSubGroup(string  Criteria)
        {
            List< ProductSubGroupDATA > list = new List< ProductSubGroupDATA >();
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = " SELECT     TOP (100) PERCENT ProductMainGroupId, ProductSubGroupId , ProductSubGroupName "+
                                       " FROM         dbo.ProductSubGroup ";
            // Criteria follows the FROM clause directly, so it must be empty or begin with a
            // clause such as WHERE. Its text becomes part of the query exactly as given.
            m_sqlcommand.CommandText += Criteria;
            m_sqlcommand.Parameters.Clear();

            m_sqlconn.Open();
            try
            {
                // ExecuteReader sits inside the try here, so a failed query still reaches the
                // finally block that closes the connection.
                SqlDataReader datareader = m_sqlcommand.ExecuteReader();
                while (datareader.Read())
                {
                    ProductSubGroupDATA _ProductSubGroupDATA = new ProductSubGroupDATA();
                    int ixProductMainGroupId = datareader.GetOrdinal("ProductMainGroupId");
                    int ixProductSubGroupId = datareader.GetOrdinal("ProductSubGroupId");
                    int ixProductSubGroupName = datareader.GetOrdinal("ProductSubGroupName");


                    if (!datareader.IsDBNull(ixProductMainGroupId)) _ProductSubGroupDATA.ProductMainGroupId = Convert.ToInt32(datareader[ixProductMainGroupId]); 
                    if (!datareader.IsDBNull(ixProductSubGroupId)) _ProductSubGroupDATA.ProductSubGroupId = Convert.ToInt32(datareader[ixProductSubGroupId]); 
                    // A NULL name leaves ProductSubGroupName null rather than setting an empty
                    // string.
                    if (!datareader.IsDBNull(ixProductSubGroupName)) _ProductSubGroupDATA.ProductSubGroupName = datareader[ixProductSubGroupName].ToString ();

                    list.Add(_ProductSubGroupDATA);
                }
                datareader.Close();
            }
            catch (Exception  ex)
            {
                throw;
            }
            finally
            {
                 m_sqlconn.Close();

            }

            return list;
        
        }


       

    }

}

/*
 * Loads rows of dbo.Pro_SellType into Pro_SellTypeDATA objects; each row pairs a ProductId and a
 * SellTypeId with a Price. FindAllPro_SellType appends the caller's Criteria text to a fixed
 * SELECT and runs it on the instance's shared command and connection. The connection is closed in
 * a finally block, so calls on one instance must run one at a time.
 */
namespace WebService1.DA
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Data;
    using System.Configuration;
    using WebService1.DATA;
    public class Pro_SellTypeDA
    {
        private SqlCommand m_sqlcommand;
        private SqlConnection m_sqlconn;

        public Pro_SellTypeDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            m_sqlcommand.CommandTimeout = 1800;
        }
        public List< Pro_SellTypeDATA > FindAllPro_SellType(string  Criteria)
        {
            List< Pro_SellTypeDATA > list = new List< Pro_SellTypeDATA >();
            m_sqlcommand.CommandType = CommandType.Text;
            // TOP (100) PERCENT returns every row that Criteria lets through.
            m_sqlcommand.CommandText = " SELECT     TOP (100) PERCENT Pro_SellTypeId, ProductId , SellTypeId , Price  "+
                                        " FROM         dbo.Pro_SellType " ;


            // Criteria is appended exactly as given after the FROM clause, which ends in a space.
            // It must be empty or valid SQL such as "WHERE ProductId = 5", which gives "... FROM
            // dbo.Pro_SellType WHERE ProductId = 5".
            m_sqlcommand.CommandText += Criteria;
            // Cleared because the shared command may still hold parameters from an earlier call,
            // and this query takes none.
            m_sqlcommand.Parameters.Clear();
            m_sqlconn.Open();
            SqlDataReader datareader;
            try { datareader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                while (datareader.Read())
                {
                    Pro_SellTypeDATA _Pro_SellTypeDATA = new Pro_SellTypeDATA();
                    int ixPro_SellTypeId = datareader.GetOrdinal("Pro_SellTypeId");
                    int ixProductId = datareader.GetOrdinal("ProductId");
                    int ixSellTypeId = datareader.GetOrdinal("SellTypeId");
                    int ixPrice = datareader.GetOrdinal("Price");


                    if (!datareader.IsDBNull(ixPro_SellTypeId)) _Pro_SellTypeDATA.Pro_SellTypeId = Convert.ToInt32(datareader[ixPro_SellTypeId]); 
                    if (!datareader.IsDBNull(ixProductId)) _Pro_SellTypeDATA.ProductId = Convert.ToInt32(datareader[ixProductId]); 
                    if (!datareader.IsDBNull(ixSellTypeId)) _Pro_SellTypeDATA.SellTypeId = Convert.ToInt32(datareader[ixSellTypeId]); 
                    // Price goes through Convert.ToDecimal, which keeps any fraction that
                    // Convert.ToInt32 would round away on the id columns.
                    if (!datareader.IsDBNull(ixPrice)) _Pro_SellTypeDATA.Price = Convert.ToDecimal(datareader[ixPrice]); 

                    list.Add(_Pro_SellTypeDATA);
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

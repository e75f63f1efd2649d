/*
 * Reads rows of the ProductCodes table over the MyConstring connection, either one row by exact
 * product code or a list filtered by SQL text from the caller. Both methods share one
 * SqlConnection and SqlCommand built in the constructor, clearing parameters and opening and
 * closing the connection per call, so an instance serves one call at a time.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Configuration;
using WebService1.DATA;

namespace WebService1.DA
{
    public class ProductCodeDA
    {
        SqlCommand m_sqlcommand;
        SqlConnection m_sqlconn;

        public ProductCodeDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();

            m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            m_sqlcommand.CommandTimeout = 1800;
        }

        public ProductCodeDATA GetByCode(string ProCode)
        {
            ProductCodeDATA myData = new ProductCodeDATA();
            m_sqlcommand.CommandType = CommandType.Text;
            // SELECT * is read by column name, so extra columns are ignored, but renaming
            // ProductCodeId, AnbarId or ProductId makes GetOrdinal throw and the method return
            // null.
            m_sqlcommand.CommandText = "SELECT * From ProductCodes  where ProductCode=@ProductCode";

            m_sqlcommand.Parameters.Clear();
            // A null code is sent as DBNull; ProductCode = NULL matches no row under standard null
            // comparison, so that case ends in a null result.
            m_sqlcommand.Parameters.AddWithValue("@ProductCode", (object)ProCode ?? System.DBNull.Value);

            m_sqlconn.Open();
            SqlDataReader dr;
            try { dr = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                // When Read finds no row the first IsDBNull throws and the catch turns that into
                // null; the same happens if a column is not exactly int, since the (int) unboxing
                // casts below do not convert.
                dr.Read();
                int i_ProductCodeId = dr.GetOrdinal("ProductCodeId");
                int i_AnbarId = dr.GetOrdinal("AnbarId");
                int i_ProductId = dr.GetOrdinal("ProductId");

                myData.ProductCode = ProCode;

                if (!dr.IsDBNull(i_AnbarId)) myData.AnbarId = (int)dr[i_AnbarId];
                if (!dr.IsDBNull(i_ProductCodeId)) myData.ProductCodeId = (int)dr[i_ProductCodeId];
                if (!dr.IsDBNull(i_ProductId)) myData.ProductId = (int)dr[i_ProductId];

            }
            catch (System.Exception ex)
            {
                System.Exception ex2 = ex;
                myData = null;
            }
            finally
            {
                dr.Close();
                m_sqlconn.Close();
            }
            return myData;
        }

        public List<ProductCodeDATA> FindAllProductCodes(string Criteria)
        {
            List<ProductCodeDATA> myData = new List<ProductCodeDATA>();
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = " SELECT     TOP (100) PERCENT ProductCodeId, ProductId , AnbarId , ProductCode  " +
                                         " FROM         dbo.ProductCodes ";
            // Criteria is appended right after the FROM clause, which ends with a space, so it can
            // be empty to return every row or begin with a clause such as WHERE or ORDER BY.
            m_sqlcommand.CommandText += Criteria;

            m_sqlcommand.Parameters.Clear();

            m_sqlconn.Open();

            SqlDataReader dr;
            try { dr = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {

                // No matching rows give an empty list, never null; read errors here are rethrown
                // after the connection closes, unlike GetByCode.
                while (dr.Read())
                {
                    ProductCodeDATA myUser = new ProductCodeDATA();


                    int i_ProductCodeId = dr.GetOrdinal("ProductCodeId");
                    int i_AnbarId = dr.GetOrdinal("AnbarId");
                    int i_ProductId = dr.GetOrdinal("ProductId");
                    int i_ProductCode = dr.GetOrdinal("ProductCode");

                                        
                    // Convert.ToInt32 accepts any numeric column type, so a smallint or bigint id
                    // still maps, unlike the casts in GetByCode.
                    if (!dr.IsDBNull(i_ProductCodeId)) myUser.ProductCodeId = System.Convert.ToInt32(dr[i_ProductCodeId]);
                    if (!dr.IsDBNull(i_AnbarId)) myUser.AnbarId = System.Convert.ToInt32(dr[i_AnbarId]);
                    if (!dr.IsDBNull(i_ProductId)) myUser.ProductId = System.Convert.ToInt32(dr[i_ProductId]);
                    if (!dr.IsDBNull(i_ProductCode)) myUser.ProductCode = dr[i_ProductCode].ToString();
                    myData.Add(myUser);
                }

                dr.Close();
            }
            catch (System.Exception ex)
            {
                System.Exception ex2 = ex;
                throw;
            }
            finally
            {
                m_sqlconn.Close();
            }

            return myData;
        }

    }
}

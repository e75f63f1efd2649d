/*
 * Reads product stock rows from dbo.Product_Anbar and computes an adjusted stock figure that takes
 * in quantities from open invoices. Row queries run through one SqlCommand and SqlConnection
 * shared by the instance, opened and closed within each method, while the two invoice sums open
 * their own connections from _ConSTR. GetExistByAnbarIdProductId also uses the shared connection,
 * so the public finders close it first and only then overwrite Exist with
 * GetRealExistOfProductInAnbar and load the related product through ProductDA. Most lookups turn
 * failures into null or 0 rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Configuration;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace WebService1.DA
{
    /// <summary>
    /// Summary description for Product_AnbarDA
    /// </summary>
    public class Product_AnbarDA
    {
         /// <summary>
         /// Shared by FindAllProduct_Anbar, GetById, GetByAnbarIdProductId and
         /// GetExistByAnbarIdProductId, so none of them may run while another holds the connection
         /// open on the same instance.
         /// </summary>
         private System.Data.SqlClient.SqlCommand m_sqlcommand;
         private System.Data.SqlClient.SqlConnection m_sqlconn;

        #region  [- Constructor -]
        public Product_AnbarDA()
        {
            m_sqlcommand = new System.Data.SqlClient.SqlCommand();
            m_sqlconn = new System.Data.SqlClient.SqlConnection();
            m_sqlconn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            // Copied so the invoice sums can build independent connections without touching the
            // shared one.
            _ConSTR = m_sqlconn.ConnectionString ;
            m_sqlcommand.Connection = m_sqlconn;
            // The timeout is in seconds and applies only to the shared command, not to the
            // commands built in the sum methods.
            m_sqlcommand.CommandTimeout = 1800;
        }
        #endregion

        #region [- Find -]
        #region  [- FindAllProduct_Anbar -]

        public List<DATA.Product_AnbarDATA> FindAllProduct_Anbar(string Criteria)
        {
            List<DATA.Product_AnbarDATA> TheCollection = new List<DATA.Product_AnbarDATA>();
           
            m_sqlcommand.CommandType = CommandType.Text;
            // Criteria is appended verbatim after the table name, so the caller supplies the whole
            // trailing clause, such as a WHERE condition. An empty or null string selects every
            // row.
            m_sqlcommand.CommandText = "SELECT    Product_AnbarID, ProductId, " +
                                       "      AnbarId, Exist " +
                                       "  FROM         dbo.Product_Anbar  " +
                                       Criteria + "";
        
            // Clears parameters left by an earlier call, so Criteria cannot refer to any
            // parameter.
            m_sqlcommand.Parameters.Clear();

            // The connection is opened outside any try, so a failure to open propagates straight
            // to the caller.
            m_sqlconn.Open();
            System.Data.SqlClient.SqlDataReader sqlReader;
            try { sqlReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }

            try
            {
                while (sqlReader.Read())
                {
                    DATA.Product_AnbarDATA _Product_AnbarDATA = new DATA.Product_AnbarDATA();
                    // There are no NULL checks here. Convert.ToInt32 and Convert.ToDecimal throw
                    // on DBNull, and the catch closes the reader and rethrows, so one NULL column
                    // fails the whole call.
                    _Product_AnbarDATA.Product_AnbarId = Convert.ToInt32(sqlReader["Product_AnbarID"]);
                    
                    _Product_AnbarDATA.ProductId = Convert.ToInt32(sqlReader["ProductId"]);
                   
                    _Product_AnbarDATA.AnbarId = Convert.ToInt32(sqlReader["AnbarId"]);
                   
                    _Product_AnbarDATA.Exist = Convert.ToDecimal(sqlReader["Exist"]);
                   
                 
                    TheCollection.Add(_Product_AnbarDATA);
                }
                sqlReader.Close();
            }
            catch (Exception ex)
            {
                sqlReader.Close();
                throw;
            }
            finally
            {
                m_sqlconn.Close();
            }

            // This runs after the finally has closed the shared connection, which
            // GetExistByAnbarIdProductId needs to reopen. Each row then costs three more queries,
            // and the computed figure replaces the stored Exist read above.
            for (int i = 0; i < TheCollection.Count; i++)
            {
                TheCollection[i].Exist = GetRealExistOfProductInAnbar(TheCollection[i].AnbarId, TheCollection[i].ProductId);
            }
            return TheCollection;
        }
        #endregion
        #endregion

        #region [- GetById -]
        #region [- GetById -]


        public DATA.Product_AnbarDATA GetById(int Product_AnbarId)
        {
            DATA.Product_AnbarDATA _Product_AnbarDATA = new DATA.Product_AnbarDATA();

            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "SELECT    Product_AnbarId, AnbarId, ProductId, Exist " +
                                       "  FROM         dbo.Product_Anbar " +
                                       "  Where Product_AnbarId=@Product_AnbarId ";

            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@Product_AnbarId", Product_AnbarId);
           

            m_sqlconn.Open();
            System.Data.SqlClient.SqlDataReader sqlReader;
            try { sqlReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                // The Read result is not checked, so if no row has this id, reading a column
                // throws and the catch sets the result to null.
                sqlReader.Read();
                int AnbarId_index = sqlReader.GetOrdinal("AnbarId");
                int ProductId_index = sqlReader.GetOrdinal("ProductId");
                
                int Exist_index = sqlReader.GetOrdinal("Exist");

               
                // The id comes from the argument, not from the row.
                _Product_AnbarDATA.Product_AnbarId = Product_AnbarId;

                if (!sqlReader.IsDBNull(AnbarId_index))
                    _Product_AnbarDATA.AnbarId = Convert.ToInt32(sqlReader[AnbarId_index]);
                if (!sqlReader.IsDBNull(ProductId_index))
                    _Product_AnbarDATA.ProductId = Convert.ToInt32(sqlReader[ProductId_index]);


                
                if (!sqlReader.IsDBNull(Exist_index))
                    _Product_AnbarDATA.Exist = Convert.ToDecimal(sqlReader[Exist_index]);
              
                sqlReader.Close();
            }
            catch (Exception ex)
            {
                sqlReader.Close();
                _Product_AnbarDATA = null;
            }
            finally
            {
                m_sqlconn.Close();
                // The product is loaded only after the shared connection is closed. A failure
                // there also makes the whole result null, so callers see null both for a missing
                // row and for a missing product.
                if (_Product_AnbarDATA != null)
                {
                    try
                    {

                        ProductDA _ProductDA = new ProductDA();
                        _Product_AnbarDATA.TheProduct = _ProductDA.GetById(_Product_AnbarDATA.ProductId);


                    }
                    catch (Exception ex)
                    {
                        _Product_AnbarDATA = null;
                    }
                }

            }
               
            return _Product_AnbarDATA;
        }
        #endregion
        #endregion

        #region [- GetByAnbarIdProductId -]
   
        /// <summary>
        /// Returns the row matching both ids, with Exist replaced by the computed stock and
        /// TheProduct loaded. It returns null when no row matches or when any step fails.
        /// </summary>
        public DATA.Product_AnbarDATA GetByAnbarIdProductId(int _AnbarId, int _ProductId)
        {
            DATA.Product_AnbarDATA _Product_AnbarDATA = new DATA.Product_AnbarDATA();

            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "SELECT      Product_AnbarId, AnbarId, ProductId, Exist " +
                                       "  FROM         dbo.Product_Anbar " +
                                       "  Where ProductId=@ProductId " +
                                        " AND AnbarId=@AnbarId ";

            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@ProductId", _ProductId);
            m_sqlcommand.Parameters.AddWithValue("@AnbarId", _AnbarId);
          
            m_sqlconn.Open();
            System.Data.SqlClient.SqlDataReader sqlReader;
            try { sqlReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                // When no row matches, the column reads below throw and the catch yields null, so
                // the adjusted stock is never computed for a pair that has no Product_Anbar row.
                sqlReader.Read();

                int Product_AnbarId_index = sqlReader.GetOrdinal("Product_AnbarID");
                int Exist_index = sqlReader.GetOrdinal("Exist");

                _Product_AnbarDATA.ProductId = _ProductId;
                _Product_AnbarDATA.AnbarId = _AnbarId;

               
                if (!sqlReader.IsDBNull(Product_AnbarId_index))
                    _Product_AnbarDATA.Product_AnbarId = (int)sqlReader[Product_AnbarId_index];
                if (!sqlReader.IsDBNull(Exist_index))
                    _Product_AnbarDATA.Exist = Convert.ToDecimal(sqlReader[Exist_index]);

                sqlReader.Close();
            }
            catch (Exception ex)
            {
                _Product_AnbarDATA = null;
                sqlReader.Close();
      

            }
            finally
            {
                m_sqlconn.Close();


                if (_Product_AnbarDATA != null)
                {
                    try
                    {

                        // Recomputed here, after the Close in the finally block, because
                        // GetRealExistOfProductInAnbar reopens the shared connection. The stored
                        // Exist read above is overwritten.
                        _Product_AnbarDATA.Exist = GetRealExistOfProductInAnbar(_AnbarId, _ProductId);

                        ProductDA _ProductDA = new ProductDA();
                        _Product_AnbarDATA.TheProduct = _ProductDA.GetById(_Product_AnbarDATA.ProductId);


                    }
                    catch (Exception ex)
                    {
                        _Product_AnbarDATA = null;
                    }
                }
            }

            return _Product_AnbarDATA;
        }
        /// <summary>
        /// Returns the stored Exist for the pair. NULL, a missing row and any read error all give
        /// 0, so a missing row cannot be told apart from zero stock.
        /// </summary>
        private decimal GetExistByAnbarIdProductId(int _AnbarId, int _ProductId)
        {

            decimal _sqlexecute = 0;


            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "SELECT   Exist " +
                                       "  FROM         dbo.Product_Anbar " +
                                       "  Where ProductId=@ProductId " +
                                        " AND AnbarId=@AnbarId ";

            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@ProductId", _ProductId);
            m_sqlcommand.Parameters.AddWithValue("@AnbarId", _AnbarId);

            m_sqlconn.Open();
            System.Data.SqlClient.SqlDataReader sqlReader;
            try { sqlReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                sqlReader.Read();

                int Exist_index = sqlReader.GetOrdinal("Exist");
                if (!sqlReader.IsDBNull(Exist_index))
                    _sqlexecute = Convert.ToDecimal(sqlReader[Exist_index]);

                sqlReader.Close();
            }
            catch (Exception ex)
            {
                sqlReader.Close();
                _sqlexecute = 0;

            }
            finally
            {
                m_sqlconn.Close();

            }
                return _sqlexecute;
        }
        #endregion


        #region [- تعداد موجودي -]

        /// <summary>
        /// Set in the constructor from the shared connection's string, and used only to build the
        /// short-lived connections in the sum methods.
        /// </summary>
        string _ConSTR;
 


        /// <summary>
        /// Sums converted quantities, Few times FewInUOM cast to decimal(18,6), over items of
        /// invoices with type S or D and StatusId 1 for this store and product. For example, items
        /// of 2 times 1.5 and 1 times 3 give 6. ISNULL makes no match give 0, and every error,
        /// including a failed connection, also returns 0.
        /// </summary>
        private decimal SumFewInForiSD(int _AnbarId, int _ProductId)
        {

            decimal _sqlexecute = 0;
            using (System.Data.SqlClient.SqlConnection _MyConnection = new System.Data.SqlClient.SqlConnection(_ConSTR))
            {

                using (System.Data.SqlClient.SqlCommand _MySqlcommand = new System.Data.SqlClient.SqlCommand())
                {
                    _MySqlcommand.Connection = _MyConnection;
                    _MySqlcommand.CommandType = CommandType.Text;

                    _MySqlcommand.CommandText = "SELECT     ISNULL(SUM(CAST((dbo.SpeedInvoiceItem.Few * dbo.SpeedInvoiceItem.FewInUOM) as decimal(18,6))), 0) AS Few " +
                                                "  FROM         dbo.SpeedInvoice INNER JOIN " +
                                                "              dbo.SpeedInvoiceItem ON dbo.SpeedInvoice.SpeedInvoiceId = " +
                                                "                                      dbo.SpeedInvoiceItem.SpeedInvoiceId " +
                                                "  WHERE     (dbo.SpeedInvoice.InvoiceType = 'S' OR dbo.SpeedInvoice.InvoiceType = 'D' ) AND (dbo.SpeedInvoice.StatusId = 1 AND " +
                                                "              AnbarId = @AnbarId AND ProductId = @ProductId)";

                    _MySqlcommand.Parameters.Clear();
                    _MySqlcommand.Parameters.AddWithValue("AnbarId", _AnbarId);
                    _MySqlcommand.Parameters.AddWithValue("ProductId", _ProductId);
                

                    try
                    {
                        _MyConnection.Open();
                        using (System.Data.SqlClient.SqlDataReader sqlReader = _MySqlcommand.ExecuteReader())
                        {

                            try
                            {
                                sqlReader.Read();
                                int bedehkar_index = sqlReader.GetOrdinal("Few");
                                if (!sqlReader.IsDBNull(bedehkar_index))
                                    _sqlexecute = Convert.ToDecimal(sqlReader[bedehkar_index]);
                            }
                            catch (Exception ex)
                            {
                                _sqlexecute = 0;
                            }


                        }
                    }
                    catch (Exception ex)
                    {
                        _sqlexecute = 0;
                    }
                }

            }
            return _sqlexecute;
        }

        /// <summary>
        /// Computes the same sum as SumFewInForiSD but over invoices of type W. The result is added
        /// to stock rather than subtracted, and failures likewise return 0.
        /// </summary>
        private decimal SumFewInForiW(int _AnbarId, int _ProductId)
        {

            decimal _sqlexecute = 0;
            using (System.Data.SqlClient.SqlConnection _MyConnection = new System.Data.SqlClient.SqlConnection(_ConSTR))
            {

                using (System.Data.SqlClient.SqlCommand _MySqlcommand = new System.Data.SqlClient.SqlCommand())
                {
                    _MySqlcommand.Connection = _MyConnection;
                    _MySqlcommand.CommandType = CommandType.Text;

                    _MySqlcommand.CommandText = "SELECT     ISNULL(SUM(CAST((dbo.SpeedInvoiceItem.Few * dbo.SpeedInvoiceItem.FewInUOM) as decimal(18,6))), 0) AS Few " +
                                                "  FROM         dbo.SpeedInvoice INNER JOIN " +
                                                "              dbo.SpeedInvoiceItem ON dbo.SpeedInvoice.SpeedInvoiceId = " +
                                                "                                      dbo.SpeedInvoiceItem.SpeedInvoiceId " +
                                                "  WHERE     (dbo.SpeedInvoice.InvoiceType = 'W')  " +
                                                "         AND (dbo.SpeedInvoice.StatusId = 1) AND " +
                                                "              (AnbarId = @AnbarId) AND (ProductId = @ProductId)";

                    _MySqlcommand.Parameters.Clear();
                    _MySqlcommand.Parameters.AddWithValue("AnbarId", _AnbarId);
                    _MySqlcommand.Parameters.AddWithValue("ProductId", _ProductId);


                    try
                    {
                        _MyConnection.Open();
                        using (System.Data.SqlClient.SqlDataReader sqlReader = _MySqlcommand.ExecuteReader())
                        {

                            try
                            {
                                sqlReader.Read();
                                int bedehkar_index = sqlReader.GetOrdinal("Few");
                                if (!sqlReader.IsDBNull(bedehkar_index))
                                    _sqlexecute = Convert.ToDecimal(sqlReader[bedehkar_index]);
                            }
                            catch (Exception ex)
                            {
                                _sqlexecute = 0;
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        _sqlexecute = 0;
                    }
                }

            }
            return _sqlexecute;
        }

        /// <summary>
        /// Combines the three reads as the stored Exist minus the S/D sum plus the W sum. For
        /// example, Exist 10 with an S/D sum of 3 and a W sum of 4 gives 10 - 3 + 4 = 11.
        /// </summary>
        public decimal GetRealExistOfProductInAnbar(int _AnbarId, int _ProductId)
        {
            decimal RealExist = 0;

            // The two sums use their own connections, but GetExistByAnbarIdProductId opens the
            // shared one, so that connection must already be closed when this method is called.
            decimal KhorojHaSumFewInForiSD = SumFewInForiSD(_AnbarId, _ProductId);
            decimal VorodHaSumFewInForiW = SumFewInForiW(_AnbarId, _ProductId);
            decimal ExistInProduct_Anbar = GetExistByAnbarIdProductId(_AnbarId, _ProductId);

            // Each part falls back to 0 on error, so a failed query silently changes the result
            // instead of raising an exception.
            RealExist = ExistInProduct_Anbar - KhorojHaSumFewInForiSD + VorodHaSumFewInForiW;

            return RealExist;
        }
        #endregion




    }

}

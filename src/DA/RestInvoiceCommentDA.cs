/*
 * Loads every row of dbo.RestInvoiceComment into a list of RestInvoiceCommentDATA objects, each
 * holding an id, the comment text and a PriceAddedValue. Each call builds a fresh connection and
 * command inside using blocks, so only the connection string is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Configuration;
using System.Web.Configuration;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace WebService1.DA
{
    /// <summary>
    /// Summary description for RestInvoiceCommentDA
    /// </summary>
    public class RestInvoiceCommentDA
    {
        /// <summary>
        /// Read once in the constructor, so a missing "MyConstring" entry makes construction throw.
        /// </summary>
        private string _ConSTR;
        public RestInvoiceCommentDA()
        {
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;

        }

        public List<WebService1.DATA.RestInvoiceCommentDATA> FindAllRestInvoiceComment()
        {
            List<WebService1.DATA.RestInvoiceCommentDATA> TheCollection = new List<WebService1.DATA.RestInvoiceCommentDATA>();

            using (System.Data.SqlClient.SqlConnection _MyConnection = new System.Data.SqlClient.SqlConnection(_ConSTR))
            {

                using (System.Data.SqlClient.SqlCommand _MySqlcommand = new System.Data.SqlClient.SqlCommand())
                {
                    _MySqlcommand.Connection = _MyConnection;
                    _MySqlcommand.CommandType = CommandType.Text;

                    // There is no WHERE or ORDER BY, so every row comes back in whatever order the
                    // server chooses, and an empty table gives an empty list.
                    _MySqlcommand.CommandText = "SELECT   RestInvoiceCommentId,  RestInvoiceComment, PriceAddedValue " +
                                                        " FROM  dbo.RestInvoiceComment  ";
                    _MySqlcommand.Parameters.Clear();
                    try
                    {
                        _MyConnection.Open();
                        using (System.Data.SqlClient.SqlDataReader sqlReader = _MySqlcommand.ExecuteReader())
                        {

                            while (sqlReader.Read())
                            {

                                WebService1.DATA.RestInvoiceCommentDATA _RestInvoiceCommentDATA = new WebService1.DATA.RestInvoiceCommentDATA();

                                // There are no NULL checks. A NULL id or PriceAddedValue makes
                                // Convert throw, and the exception propagates and discards the
                                // rows read so far. A NULL comment becomes an empty string through
                                // DBNull.ToString.
                                _RestInvoiceCommentDATA.RestInvoiceCommentId = Convert.ToInt32(sqlReader["RestInvoiceCommentId"]);
                                _RestInvoiceCommentDATA.RestInvoiceComment = sqlReader["RestInvoiceComment"].ToString();
                                _RestInvoiceCommentDATA.PriceAddedValue = Convert.ToDecimal(sqlReader["PriceAddedValue"]);

                                TheCollection.Add(_RestInvoiceCommentDATA);
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        // The rethrow keeps the original stack trace, and the using blocks still
                        // dispose the reader, command and connection.
                        throw;
                    }
                }

            }
            return TheCollection;
        }
    }

}

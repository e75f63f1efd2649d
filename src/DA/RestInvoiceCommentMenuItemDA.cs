/*
 * Reads menu-item rows from the RestInvoiceCommentMenuItem table and maps each row to a
 * RestInvoiceCommentMenuItemDTO. Both finders share one SqlCommand and one SqlConnection, both
 * built in the constructor. Each call rewrites the command text, clears parameters, opens the
 * connection and streams rows through a SqlDataReader. It closes the reader and the connection
 * before it returns or rethrows. FindDTO narrows a joined query with caller-supplied SQL, while
 * FindAllRestInvoiceCommentMenuItem reads the table alone with no joins.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using WebService1.DATA;
using WebService1.DTO;

namespace WebService1.DA
{
    public class RestInvoiceCommentMenuItemDA
    {
        /// <summary>
        /// Both finders use this command and overwrite its CommandText, so one instance must not
        /// run two queries at once; a second Open on the already open connection would throw.
        /// </summary>
        SqlCommand m_sqlcommand;
        SqlConnection m_sqlconn;


        public RestInvoiceCommentMenuItemDA()
		{

            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            // The connection string comes from the MyConstring entry in the application
            // configuration. If that entry is absent the indexer yields null and this line throws,
            // so the object cannot be built.
            m_sqlconn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            // The timeout is in seconds, so 1800 lets a single query run for up to 30 minutes.
            m_sqlcommand.CommandTimeout = 1800;
		}



        /// <summary>
        /// Criteria is appended verbatim as SQL text after the joins, so it must be a complete
        /// clause that starts with a keyword, e.g. "WHERE dbo.RestInvoiceCommentMenuItem.IsActive =
        /// 1". An empty string returns every joined row.
        /// </summary>
        public List<RestInvoiceCommentMenuItemDTO> FindDTO(string Criteria)
        {

            List<RestInvoiceCommentMenuItemDTO> Tb = new List<RestInvoiceCommentMenuItemDTO>();

            m_sqlcommand.CommandType = CommandType.Text;
            // The inner joins drop any menu item whose menu row or comment row is missing. Columns
            // are table-qualified because the joined tables share key column names.
            m_sqlcommand.CommandText =
                 "SELECT     dbo.RestInvoiceCommentMenuItem.RestInvoiceCommentMenuItemId, dbo.RestInvoiceCommentMenuItem.RestInvoiceCommentMenuId, " + 
                "            dbo.RestInvoiceCommentMenuItem.ButtonNo, dbo.RestInvoiceCommentMenuItem.RestInvoiceCommentId, " +
                "             dbo.RestInvoiceCommentMenuItem.CommentMinName, dbo.RestInvoiceCommentMenuItem.IsActive " +
                "  FROM         dbo.RestInvoiceCommentMenuItem INNER JOIN " +
                    "             dbo.RestInvoiceCommentMenu ON " +
                    "              dbo.RestInvoiceCommentMenuItem.RestInvoiceCommentMenuId = dbo.RestInvoiceCommentMenu.RestInvoiceCommentMenuId INNER JOIN " +
                    "             dbo.RestInvoiceComment ON dbo.RestInvoiceCommentMenuItem.RestInvoiceCommentId = dbo.RestInvoiceComment.RestInvoiceCommentId ";

            // Clears parameters left by an earlier call on this shared command; this query itself
            // takes none.
            m_sqlcommand.Parameters.Clear();

            m_sqlcommand.CommandText += Criteria;

 
            m_sqlconn.Open();

            SqlDataReader reader;
            // If execution fails the connection is closed here, because the finally block further
            // down does not cover this step.
            try { reader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            
            try
            {             
                while (reader.Read())
                {
                    RestInvoiceCommentMenuItemDTO DataObject = new RestInvoiceCommentMenuItemDTO();

                    // Convert.ToInt32 and Convert.ToBoolean throw on a DBNull column, which aborts
                    // the whole read. CommentMinName instead becomes an empty string when the
                    // column is NULL.
                    DataObject.RestInvoiceCommentMenuItemId = Convert.ToInt32(reader["RestInvoiceCommentMenuItemId"]);
                    DataObject.RestInvoiceCommentMenuId = Convert.ToInt32(reader["RestInvoiceCommentMenuId"]);
                    DataObject.ButtonNo = Convert.ToInt32(reader["ButtonNo"]);

                    DataObject.RestInvoiceCommentId = Convert.ToInt32(reader["RestInvoiceCommentId"]);
                    DataObject.CommentMinName = reader["CommentMinName"].ToString();
                    DataObject.IsActive = Convert.ToBoolean(reader["IsActive"]);
                 
                    Tb.Add(DataObject);
                }

                reader.Close();


            }
            catch (Exception ex)
            {
                reader.Close();
                // Rethrows after closing the reader, and the finally block still closes the
                // connection, so no partial list is ever returned.
                throw;
            }
            finally
            {
                m_sqlconn.Close();
            }
            return Tb;

        }

        /// <summary>
        /// Uses the same mapping as FindDTO but no joins, so items are returned even when their
        /// menu or comment row does not exist.
        /// </summary>
        public List<RestInvoiceCommentMenuItemDTO> FindAllRestInvoiceCommentMenuItem()
        {

            List<RestInvoiceCommentMenuItemDTO> Tb = new List<RestInvoiceCommentMenuItemDTO>();

            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText =
                  "SELECT    RestInvoiceCommentMenuItemId, RestInvoiceCommentMenuId, " +
                 "     ButtonNo, RestInvoiceCommentId,  " +
                 "          CommentMinName, IsActive " +
                  " FROM         dbo.RestInvoiceCommentMenuItem " ;
                    
            m_sqlcommand.Parameters.Clear();


            m_sqlconn.Open();

            SqlDataReader reader;
            try { reader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
			
            try
            {
                while (reader.Read())
                {
                    RestInvoiceCommentMenuItemDTO DataObject = new RestInvoiceCommentMenuItemDTO();

                    DataObject.RestInvoiceCommentMenuItemId = Convert.ToInt32(reader["RestInvoiceCommentMenuItemId"]);
                    DataObject.RestInvoiceCommentMenuId = Convert.ToInt32(reader["RestInvoiceCommentMenuId"]); ;
                    DataObject.ButtonNo = Convert.ToInt32(reader["ButtonNo"]);
                    DataObject.RestInvoiceCommentId = Convert.ToInt32(reader["RestInvoiceCommentId"]);
                    DataObject.CommentMinName = reader["CommentMinName"].ToString();
                    DataObject.IsActive = Convert.ToBoolean(reader["IsActive"]);


                    Tb.Add(DataObject);
                }

                reader.Close();


            }
            catch (Exception ex)
            {
                reader.Close();
                throw;
            }
            finally
            {
                // Runs on success and on failure, leaving the shared connection closed so the next
                // call can open it again.
                m_sqlconn.Close();
            }
            return Tb;

        }

           

    }
}

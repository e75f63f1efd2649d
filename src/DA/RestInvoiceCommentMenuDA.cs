/*
 * Reads RestInvoiceCommentMenu rows into RestInvoiceCommentMenuDTO objects through one SqlCommand
 * and one SqlConnection created in the constructor. Both methods run the same SELECT. FindDTO
 * appends caller-supplied SQL after it, while FindAllRestInvoiceCommentMenu returns every row.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlTypes;
using WebService1.DTO;


namespace WebService1.DA
{
    public class RestInvoiceCommentMenuDA
    {
        private SqlCommand m_sqlcommand;

        private SqlConnection m_sqlconn;

        public RestInvoiceCommentMenuDA()
        {
            this.m_sqlcommand = new SqlCommand();
            this.m_sqlconn = new SqlConnection();
            this.m_sqlconn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            this.m_sqlcommand.Connection = this.m_sqlconn;
            this.m_sqlcommand.CommandTimeout = 1800;
        }




        /// <summary>
        /// Criteria is appended verbatim to the SELECT, which ends with a space, so a caller passes
        /// text such as WHERE IsActive = 1 ORDER BY TabOrder. An empty string returns all rows, the
        /// same as FindAllRestInvoiceCommentMenu.
        /// </summary>
        public List<RestInvoiceCommentMenuDTO> FindDTO(string Criteria)
        {
            List<RestInvoiceCommentMenuDTO> _Tab = new List<RestInvoiceCommentMenuDTO>();
            this.m_sqlcommand.CommandType = CommandType.Text;
            // ISNULL maps a NULL Shenaseh to 0, so Convert.ToInt32 below never sees DBNull for it.
            // A NULL id, TabOrder or IsActive makes Convert throw, and that exception is rethrown
            // after the reader and the connection close.
            this.m_sqlcommand.CommandText = @"SELECT  RestInvoiceCommentMenuId,TabName,TabOrder,IsActive, ISNULL(Shenaseh, 0) AS Shenaseh  FROM   dbo.RestInvoiceCommentMenu ";
            this.m_sqlcommand.CommandText += Criteria;
            this.m_sqlconn.Open();
            SqlDataReader dr;
            try { dr = this.m_sqlcommand.ExecuteReader(); }
            catch { this.m_sqlconn.Close(); throw; }
            try
            {
                while (dr.Read())
                {
                    RestInvoiceCommentMenuDTO _tab = new RestInvoiceCommentMenuDTO();
                    _tab.RestInvoiceCommentMenuId = Convert.ToInt32(dr["RestInvoiceCommentMenuId"]);
                    _tab.TabName = dr["TabName"].ToString();
                    _tab.TabOrder = Convert.ToInt32(dr["TabOrder"]);
                    _tab.IsActive = Convert.ToBoolean(dr["IsActive"]);
                    _tab.Shenaseh = Convert.ToInt32(dr["Shenaseh"]);
                    _Tab.Add(_tab);
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                dr.Close();
                throw;
            }
            finally
            {
                this.m_sqlconn.Close();
            }
            return _Tab;
        }

        /// <summary>
        /// Returns every comment menu row, unfiltered and in server order; an empty table gives an
        /// empty list.
        /// </summary>
        public List<RestInvoiceCommentMenuDTO> FindAllRestInvoiceCommentMenu()
        {
            List<RestInvoiceCommentMenuDTO> _Tab = new List<RestInvoiceCommentMenuDTO>();
            this.m_sqlcommand.CommandType = CommandType.Text;
            this.m_sqlcommand.CommandText = @"SELECT  RestInvoiceCommentMenuId,TabName,TabOrder,IsActive, ISNULL(Shenaseh, 0) AS Shenaseh  FROM   dbo.RestInvoiceCommentMenu ";
            this.m_sqlconn.Open();
            SqlDataReader dr;
            try { dr = this.m_sqlcommand.ExecuteReader(); }
            catch { this.m_sqlconn.Close(); throw; }
            try
            {
                while (dr.Read())
                {
                    RestInvoiceCommentMenuDTO _tab = new RestInvoiceCommentMenuDTO();
                    _tab.RestInvoiceCommentMenuId = Convert.ToInt32(dr["RestInvoiceCommentMenuId"]);
                    _tab.TabName = dr["TabName"].ToString();
                    _tab.TabOrder = Convert.ToInt32(dr["TabOrder"]);
                    _tab.IsActive = Convert.ToBoolean(dr["IsActive"]);
                    _tab.Shenaseh = Convert.ToInt32(dr["Shenaseh"]);
                    _Tab.Add(_tab);
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                dr.Close();
                throw;
            }
            finally
            {
                this.m_sqlconn.Close();
            }
            return _Tab;
        }


    }
}

/*
 * Reads adjustment types from dbo.AdjustmentType through one SqlCommand and one SqlConnection,
 * both created in the constructor and shared by every method. Each method rewrites the command
 * text and parameters, opens the shared connection, reads, and then closes it, so calls on one
 * instance must run one at a time and never overlap. GetById returns a single filled object or
 * null, while FindAllAdjustmentType returns every row and lets database errors propagate.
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
namespace WebService1.DA {
/// <summary>
/// Summary description for AdjustmentTypeDA
/// </summary>
public class AdjustmentTypeDA
{
    /// <summary>
    /// Reused by every query, since CommandText and Parameters are overwritten on each call.
    /// </summary>
    private System.Data.SqlClient.SqlCommand m_sqlcommand;
    private System.Data.SqlClient.SqlConnection m_sqlconn;

        public AdjustmentTypeDA()
        {
            m_sqlcommand = new System.Data.SqlClient.SqlCommand();
            m_sqlconn = new System.Data.SqlClient.SqlConnection();
            // A missing "MyConstring" entry makes the indexer return null and this line throw, so
            // construction fails before any query runs.
            m_sqlconn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            // The timeout is in seconds, so 1800 lets one query run for up to thirty minutes.
            m_sqlcommand.CommandTimeout = 1800;
        }

 

        public DATA.AdjustmentTypeDATA GetById(int AdjustmentType_Id)
        {
            DATA.AdjustmentTypeDATA _AdjustmentTypeDATA = new DATA.AdjustmentTypeDATA();

            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "SELECT     AdjustmentTypeName " +
                                       " FROM         dbo.AdjustmentType " +
                                       " where AdjustmentTypeId=@AdjustmentTypeId";

            // Clearing first stops parameters left from an earlier call on this shared command
            // from being sent with this one.
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@AdjustmentTypeId", AdjustmentType_Id);

            m_sqlconn.Open();
            System.Data.SqlClient.SqlDataReader sqlReader;
            // If ExecuteReader fails, the connection is closed here before rethrowing, because the
            // later finally block does not cover this statement.
            try { sqlReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                // The result of Read is ignored, so when no row has the id, reading the column
                // below throws and the catch returns null instead of an empty object.
                sqlReader.Read();
               
                int AdjustmentTypeName_index = sqlReader.GetOrdinal("AdjustmentTypeName");

                // The id is copied from the argument, not read back from the row.
                _AdjustmentTypeDATA.AdjustmentTypeId = AdjustmentType_Id;
                if (!sqlReader.IsDBNull(AdjustmentTypeName_index))
                    _AdjustmentTypeDATA.AdjustmentTypeName = sqlReader.GetString(AdjustmentTypeName_index);

                sqlReader.Close();
            }
            catch (Exception ex)
            {
                sqlReader.Close();
                // Any read failure, including a missing row, reaches the caller as null rather
                // than as an exception.
                _AdjustmentTypeDATA = null;
            }
            finally
            {
                m_sqlconn.Close();
            }
            return _AdjustmentTypeDATA;
        }



        public List<DATA.AdjustmentTypeDATA> FindAllAdjustmentType()
        {
            List<DATA.AdjustmentTypeDATA> TheCollection = new List<DATA.AdjustmentTypeDATA>();

            DataSet MyDataSet = new DataSet();
            System.Data.SqlClient.SqlDataAdapter MyDataAdapter = new System.Data.SqlClient.SqlDataAdapter();

            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = " SELECT    AdjustmentTypeId, AdjustmentTypeName " +
                                       " FROM         dbo.AdjustmentType ";

            m_sqlcommand.Parameters.Clear();

            m_sqlconn.Open();
            System.Data.SqlClient.SqlDataReader sqlReader;
            try { sqlReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
       
            try
            {
                int AdjustmentTypeId_index = sqlReader.GetOrdinal("AdjustmentTypeId");
                int AdjustmentTypeName_index = sqlReader.GetOrdinal("AdjustmentTypeName");

                while (sqlReader.Read())
                {
                    DATA.AdjustmentTypeDATA _AdjustmentTypeDATA = new DATA.AdjustmentTypeDATA();
                    // A NULL column leaves the property at its default rather than failing the
                    // whole list.
                    if (!sqlReader.IsDBNull(AdjustmentTypeId_index))
                        _AdjustmentTypeDATA.AdjustmentTypeId = Convert.ToInt32(sqlReader[AdjustmentTypeId_index]);


                    if (!sqlReader.IsDBNull(AdjustmentTypeName_index))
                        _AdjustmentTypeDATA.AdjustmentTypeName = Convert.ToString(sqlReader[AdjustmentTypeName_index]);


                    TheCollection.Add(_AdjustmentTypeDATA);
                }
                sqlReader.Close();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                m_sqlconn.Close();
            }

            return TheCollection;
        }
}
}

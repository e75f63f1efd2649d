/*
 * Loads every row of the Status table into a list of StatusDATA. It uses one command and
 * connection created in the constructor and reused by each call. The connection is opened for each
 * call and closed in a finally block, and the reader is closed before any exception is rethrown.
 */
namespace WebService1.DA
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using WebService1.DATA;

    /// <summary>
    /// Summary description for StatusDA.
    /// </summary>
    public class StatusDA
    {
        SqlCommand m_sqlcommand;
        SqlConnection m_sqlconn;
        public StatusDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            m_sqlconn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            m_sqlcommand.CommandTimeout = 1800;
        }


        public List<StatusDATA> FindAllStatus()
        {
            List<StatusDATA> myStatusDATA_list = new List<StatusDATA>();
            DataSet myStatusDS = new DataSet();
            SqlDataAdapter myStatusDataAdapter = new SqlDataAdapter();

            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText =
@" SELECT    StatusId, StatusName 

FROM         dbo.Status ";

            m_sqlcommand.Parameters.Clear();
 
            m_sqlconn.Open();
            SqlDataReader myReader;
            // If ExecuteReader throws, the connection is closed here before rethrowing, because
            // the finally below is not reached.
            try { myReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                // Ordinals can be looked up before the first Read because the column layout is
                // known once ExecuteReader returns, and every row then reuses them.
                int StatusId = myReader.GetOrdinal("StatusId");
                int StatusName = myReader.GetOrdinal("StatusName");
                
                while (myReader.Read())
                {
                    StatusDATA myStatusDATA = new StatusDATA();
                    // A NULL id leaves StatusId at 0 and a NULL name leaves StatusName null,
                    // instead of failing the whole read.
                    if (!myReader.IsDBNull(StatusId))
                        myStatusDATA.StatusId = Convert.ToInt32(myReader[StatusId]);
                    if (!myReader.IsDBNull(StatusName))
                        myStatusDATA.StatusName = Convert.ToString(myReader[StatusName]);
                
                    myStatusDATA_list.Add(myStatusDATA);
                }
                myReader.Close();
            }//End try
            catch (Exception MyException)
            {
                myReader.Close();
                throw;
            }//End catch
            finally
            {
                m_sqlconn.Close();
            }//End finally

            return myStatusDATA_list;
        }

       
     }
}

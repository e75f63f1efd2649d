/*
 * Reads every row of dbo.Anbar into a list of AnbarDATA objects. The constructor builds one
 * connection from the "MyConstring" connection string and one command bound to it, and keeps both
 * in fields. Each call to FindAllAnbar reuses that pair: it resets the command text and
 * parameters, opens the connection, reads all rows, and closes the connection in a finally block.
 * Because the connection is shared, a second call on the same instance while the first still has
 * it open fails at Open.
 */
using System;
using System.Data;
using System.Xml.XPath;
using System.Data.SqlClient;
using System.Collections.Generic;

using WebService1.DATA;

namespace WebService1.DA
{
    public class AnbarDA
    {
        private SqlCommand m_sqlcommand;
        private SqlConnection m_sqlconn;

        public AnbarDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            m_sqlconn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            //assign connection object to command object
            m_sqlcommand.Connection = m_sqlconn;
            // CommandTimeout is in seconds, so 30 * 60 gives a 1800-second (30-minute) limit.
            m_sqlcommand.CommandTimeout = 30 * 60;
        }

        public List<AnbarDATA> FindAllAnbar()
        {
            List<AnbarDATA> ret = new List<AnbarDATA>();
            //CommandType:Text
            m_sqlcommand.CommandType = CommandType.Text;

            //select query
            m_sqlcommand.CommandText =
               @" SELECT     TOP (100) PERCENT AnbarId, AnbarName , Description " +
               " FROM         dbo.Anbar ";

            m_sqlcommand.Parameters.Clear();
            //open connection
            m_sqlconn.Open();
            SqlDataReader DataReader;
            // The finally block below covers only reading, so a failure in ExecuteReader must
            // close the connection here before rethrowing.
            try { DataReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                while (DataReader.Read())
                {
                    AnbarDATA RetDATA = new AnbarDATA();

                    // Ordinals are looked up again for every row; a NULL column leaves the
                    // property at its default value.
                    int XAnbarId = DataReader.GetOrdinal("AnbarId");
                    int XAnbarName = DataReader.GetOrdinal("AnbarName");
                    int XDescription = DataReader.GetOrdinal("Description");

                    if (!DataReader.IsDBNull(XAnbarId)) RetDATA.AnbarId = Convert.ToInt32(DataReader[XAnbarId]);
                    if (!DataReader.IsDBNull(XAnbarName)) RetDATA.AnbarName = DataReader[XAnbarName].ToString();
                    if (!DataReader.IsDBNull(XDescription)) RetDATA.Description = DataReader[XDescription].ToString();

                    ret.Add(RetDATA);
                }

                DataReader.Close();
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                m_sqlconn.Close();
            }
            return ret;
        }
    }
}

/*
 * Reads one user's saved print layout for a report. Every row of dbo.AdvancedPrintSetup that
 * matches the user id, report key and per-user report name becomes one AdvancedPrintSetupDATA, and
 * the list comes back ordered by Col. The constructor builds one command and one connection from
 * the MyConstring connection string, and GetByName reuses both. Each call opens the connection at
 * its start and closes it in a finally block, so calls on one instance must not overlap.
 */
namespace WebService1.DA
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Data;
    using System.Configuration;
    using WebService1.DTO;
    using WebService1.DATA;

    public class AdvancedPrintSetupDA
    {
        /// <summary>
        /// Shared by every call on this instance: GetByName replaces its text and parameters each
        /// time instead of building a new command.
        /// </summary>
        private SqlCommand m_sqlcommand;
        private SqlConnection m_sqlconn;

        public AdvancedPrintSetupDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            // CommandTimeout is in seconds, so a query may run for up to 30 minutes before the
            // client gives up.
            m_sqlcommand.CommandTimeout = 1800;
        }

        public IList< AdvancedPrintSetupDATA> GetByName(int UserId,string ReportKey,string ReportNameOfUser)
        {
            IList < AdvancedPrintSetupDATA> _PrintSetupDATA = new List< AdvancedPrintSetupDATA>();

            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "SELECT     FieldName, ColName, OnvaneTitr, Namayesh, Col, GhalamName, GhalamSize, GhalamForeColorCode, GhalamStyle, JahateNamayesh, Pahna " +
                                       " FROM         dbo.AdvancedPrintSetup where UserId=@UserId  AND  ReportKey=@ReportKey AND ReportNameOfUser=@ReportNameOfUser"
                                       + " Order By Col";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@UserId", UserId);
            m_sqlcommand.Parameters.AddWithValue("@ReportKey", ReportKey);
            // A null report name is sent as an empty string, so it matches rows whose
            // ReportNameOfUser is '' and not rows holding NULL. The returned items still carry the
            // original null.
            m_sqlcommand.Parameters.AddWithValue("@ReportNameOfUser", (object)ReportNameOfUser ?? string.Empty);
            m_sqlconn.Open();
            SqlDataReader datareader;
            // If execution fails, the connection is closed here because the later try/finally has
            // not started yet. The exception is then rethrown unchanged.
            try { datareader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }

            try
            {
                while (datareader.Read())
                {
                    AdvancedPrintSetupDATA AdvancedPrintSetup_Data = new AdvancedPrintSetupDATA();
                    // Ordinals are looked up by name, so the column order in the SELECT text can
                    // change without breaking this mapping.
                    int ixFieldName = datareader.GetOrdinal("FieldName");
                    int ixColName = datareader.GetOrdinal("ColName");
                    int ixOnvaneTitr = datareader.GetOrdinal("OnvaneTitr");
                    int ixNamayesh = datareader.GetOrdinal("Namayesh");
                    int ixCol = datareader.GetOrdinal("Col");
                    int ixGhalamName = datareader.GetOrdinal("GhalamName");
                    int ixGhalamSize = datareader.GetOrdinal("GhalamSize");
                    int ixGhalamForeColorCode = datareader.GetOrdinal("GhalamForeColorCode");
                    int ixGhalamStyle = datareader.GetOrdinal("GhalamStyle");
                    int ixJahateNamayesh = datareader.GetOrdinal("JahateNamayesh");
                    int ixPahna = datareader.GetOrdinal("Pahna");

                    // The three key values are copied from the arguments because the query does
                    // not select them.
                    AdvancedPrintSetup_Data.UserId = UserId;
                    AdvancedPrintSetup_Data.ReportKey = ReportKey;
                    AdvancedPrintSetup_Data.ReportNameOfUser = ReportNameOfUser;

                    // A NULL column is skipped, which leaves the property at its default (null, 0
                    // or false).
                    if (!datareader.IsDBNull(ixFieldName)) AdvancedPrintSetup_Data.FieldName = datareader[ixFieldName].ToString();
                    if (!datareader.IsDBNull(ixColName)) AdvancedPrintSetup_Data.ColName = datareader[ixColName].ToString();
                    if (!datareader.IsDBNull(ixOnvaneTitr)) AdvancedPrintSetup_Data.OnvaneTitr = datareader[ixOnvaneTitr].ToString();
                    if (!datareader.IsDBNull(ixNamayesh)) AdvancedPrintSetup_Data.Namayesh = Convert.ToBoolean(datareader[ixNamayesh]);
                    if (!datareader.IsDBNull(ixCol)) AdvancedPrintSetup_Data.Col = Convert.ToInt32(datareader[ixCol]);
                    if (!datareader.IsDBNull(ixGhalamName)) AdvancedPrintSetup_Data.GhalamName = datareader[ixGhalamName].ToString();
                    if (!datareader.IsDBNull(ixGhalamSize)) AdvancedPrintSetup_Data.GhalamSize = Convert.ToInt32(datareader[ixGhalamSize]);
                    if (!datareader.IsDBNull(ixGhalamForeColorCode)) AdvancedPrintSetup_Data.GhalamForeColorCode = Convert.ToInt32(datareader[ixGhalamForeColorCode]);
                    if (!datareader.IsDBNull(ixGhalamStyle)) AdvancedPrintSetup_Data.GhalamStyle = datareader[ixGhalamStyle].ToString();
                    if (!datareader.IsDBNull(ixJahateNamayesh)) AdvancedPrintSetup_Data.JahateNamayesh = Convert.ToInt32(datareader[ixJahateNamayesh]);
                    if (!datareader.IsDBNull(ixPahna)) AdvancedPrintSetup_Data.Pahna = Convert.ToInt32(datareader[ixPahna]);



                    _PrintSetupDATA.Add(AdvancedPrintSetup_Data);

                }
                datareader.Close();
            }
            catch (Exception ex)
            {
                // A read or conversion failure, such as a non-numeric value reaching
                // Convert.ToInt32, closes the reader and rethrows. The finally block still closes
                // the connection.
                datareader.Close();
                throw;
            }
            finally
            {
                m_sqlconn.Close();
            }

            // An empty list means no row matched. Errors never turn into an empty list, because
            // they propagate to the caller.
            return _PrintSetupDATA;
        }
    }
}

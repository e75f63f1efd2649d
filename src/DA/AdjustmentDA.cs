/*
 * Reads adjustment records from dbo.Adjustment using one SqlCommand and one SqlConnection that
 * each instance creates. GetById fills a single AdjustmentDATA, including its timestamp bytes, and
 * returns null when the row cannot be read. FindAllAdjustment maps every row into a list and
 * leaves out the timestamp. Each method resets the command's type, text and parameters, and opens
 * and closes the shared connection itself. Calls on one instance must therefore run one at a time,
 * never while another reader is open.
 */
using System;

using System.Data;

using System.Data.SqlClient;
using WebService1.DATA;
using System.Configuration;
using System.Collections.Generic;
using WebService1.DTO;

namespace WebService1.DA
{
    public class AdjustmentDA
    {
        /// <summary>
        /// Every method shares this command and overwrites its CommandType, CommandText and
        /// Parameters, which is why each method clears the parameters before adding its own.
        /// </summary>
        SqlCommand m_sqlcommand;
        SqlConnection m_sqlconn;

        public AdjustmentDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            // CommandTimeout is in seconds, so a query may run for up to 30 minutes before it
            // fails.
            m_sqlcommand.CommandTimeout = 1800;
          
        }

        /// <summary>
        /// AdjustmentId is taken from the argument, not from the result. If no row matches, Read
        /// returns false and the first IsDBNull call throws. The catch then closes the reader and
        /// the method returns null instead of raising.
        /// </summary>
        public AdjustmentDATA GetById(int Adjustment_Id)
        {
            AdjustmentDATA AdjustmentData = new AdjustmentDATA();
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "SELECT      AdjustmentTypeId, SarfaslId, AdjustmentName,AdjustmentAliasName  , IsPercent , BaseValue, myTimeStamp " +
                                               " FROM         dbo.Adjustment " +
                                               " WHERE     (AdjustmentId = @AdjustmentId)";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@AdjustmentId", Adjustment_Id);
            m_sqlconn.Open();
            SqlDataReader DR;
            // If ExecuteReader fails, the connection is closed here before rethrowing, because the
            // try/finally below has not started yet.
            try { DR = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            int ColumnIndex;
            try
            {
                DR.Read();

                ColumnIndex = DR.GetOrdinal("AdjustmentTypeId");
                int ColumnIndex1 = DR.GetOrdinal("SarfaslId");
                int ColumnIndex2 = DR.GetOrdinal("AdjustmentName");
                int ColumnIndex3 = DR.GetOrdinal("AdjustmentAliasName");
                int ColumnIndex4 = DR.GetOrdinal("IsPercent");
                int ColumnIndex5 = DR.GetOrdinal("BaseValue");
                int ColumnIndex6 = DR.GetOrdinal("myTimeStamp");

                AdjustmentData.AdjustmentId = Adjustment_Id;
                // A column is copied only when it is not NULL, so a NULL leaves the property at
                // whatever a new AdjustmentDATA holds.
                if (!DR.IsDBNull(ColumnIndex))
                    AdjustmentData.AdjustmentTypeId = Convert.ToInt32(DR[ColumnIndex]);
                if (!DR.IsDBNull(ColumnIndex1))
                    AdjustmentData.SarfaslId = Convert.ToInt32(DR[ColumnIndex1]);
                if (!DR.IsDBNull(ColumnIndex2))
                    AdjustmentData.AdjustmentName = Convert.ToString(DR[ColumnIndex2]);
                if (!DR.IsDBNull(ColumnIndex3))
                    AdjustmentData.AdjustmentAliasName = Convert.ToString(DR[ColumnIndex3]);
                if (!DR.IsDBNull(ColumnIndex4))
                    AdjustmentData.IsPercent = Convert.ToBoolean(DR[ColumnIndex4]);
                if (!DR.IsDBNull(ColumnIndex5))
                    AdjustmentData.BaseValue = Convert.ToDecimal(DR[ColumnIndex5]);

                if (!DR.IsDBNull(ColumnIndex6))
                    AdjustmentData.MyTimeStamp = (Byte[])DR[ColumnIndex6];

                DR.Close();
            }
            catch (Exception Ex)
            {
                DR.Close();
                AdjustmentData = null;
            }
            finally
            {
                m_sqlconn.Close();
            }
            return AdjustmentData;
        }

        /// <summary>
        /// Column ordinals are looked up once, before the loop, and reused for every row.
        /// myTimeStamp is not selected, so the listed items never carry timestamp bytes. An empty
        /// table yields an empty list. Any read error is rethrown, and finally still closes the
        /// connection.
        /// </summary>
        public List<AdjustmentDATA> FindAllAdjustment()
        {
            List<AdjustmentDATA> AdjustmentDataList = new List<AdjustmentDATA>();

            DataSet ds = new DataSet();
            SqlDataAdapter da = new SqlDataAdapter();
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "SELECT     AdjustmentId, AdjustmentTypeId, SarfaslId, AdjustmentName,AdjustmentAliasName  , IsPercent , BaseValue " +
                                               " FROM         dbo.Adjustment";

            m_sqlcommand.Parameters.Clear();
            m_sqlconn.Open();
            SqlDataReader DR;
            try { DR = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }

            int ColumnIndex;
            try
            {
                ColumnIndex = DR.GetOrdinal("AdjustmentId");
                int ColumnIndex1 = DR.GetOrdinal("AdjustmentTypeId");
                int ColumnIndex2 = DR.GetOrdinal("SarfaslId");
                int ColumnIndex3 = DR.GetOrdinal("AdjustmentName");
                int ColumnIndex4 = DR.GetOrdinal("AdjustmentAliasName");
                int ColumnIndex5 = DR.GetOrdinal("IsPercent");
                int ColumnIndex6 = DR.GetOrdinal("BaseValue");


                while (DR.Read())
                {

                    AdjustmentDATA AdjustmentData = new AdjustmentDATA();
                    if (!DR.IsDBNull(ColumnIndex))
                        AdjustmentData.AdjustmentId = Convert.ToInt32(DR[ColumnIndex]);
                    if (!DR.IsDBNull(ColumnIndex1))
                        AdjustmentData.AdjustmentTypeId = Convert.ToInt32(DR[ColumnIndex1]);
                    if (!DR.IsDBNull(ColumnIndex2))
                        AdjustmentData.SarfaslId = Convert.ToInt32(DR[ColumnIndex2]);
                    if (!DR.IsDBNull(ColumnIndex3))
                        AdjustmentData.AdjustmentName = Convert.ToString(DR[ColumnIndex3]);
                    if (!DR.IsDBNull(ColumnIndex4))
                        AdjustmentData.AdjustmentAliasName = Convert.ToString(DR[ColumnIndex4]);
                    if (!DR.IsDBNull(ColumnIndex5))
                        AdjustmentData.IsPercent = Convert.ToBoolean(DR[ColumnIndex5]);
                    if (!DR.IsDBNull(ColumnIndex6))
                        AdjustmentData.BaseValue = Convert.ToDecimal(DR[ColumnIndex6]);

                    AdjustmentDataList.Add(AdjustmentData);
                }
                DR.Close();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally { m_sqlconn.Close(); }


            return AdjustmentDataList;
        }

    }
}

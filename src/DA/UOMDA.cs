/*
 * Reads units of measure from dbo.UOM, either one by id or all of them. Both methods reuse the
 * instance's command and connection: they reset the command text and parameters, and open and
 * close the connection around each query. One instance therefore serves one call at a time.
 */
using System;

using System.Data;

using System.Data.SqlClient;
using System.Collections.Generic;
using WebService1.DATA;
using System.Configuration;
namespace WebService1.DA
{
    public class UOMDA
    {
        SqlCommand m_sqlcommand;
        /// <summary>
        /// This second command is bound to the same connection as m_sqlcommand and has the same
        /// 1800-second timeout.
        /// </summary>
        SqlCommand m_sqlcommand2;
        SqlConnection m_sqlconn;

        public UOMDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlcommand2 = new SqlCommand();

            m_sqlconn = new SqlConnection();
            m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            m_sqlcommand2.Connection = m_sqlconn;

            m_sqlcommand.CommandTimeout = 1800;
            m_sqlcommand2.CommandTimeout = 1800;
        }

        /// <summary>
        /// Selects every column but reads only UOMName, and UOMId is set from the argument. When no
        /// row matches, IsDBNull on the empty reader throws and the catch returns null rather than
        /// raising.
        /// </summary>
        public UOMData GetById(int UOM_Id)
        {
           
                UOMData UOMData = new UOMData();
                m_sqlcommand.CommandType = CommandType.Text;
                m_sqlcommand.CommandText = "select * from UOM where UOMId=@id";
                m_sqlcommand.Parameters.Clear();
                m_sqlcommand.Parameters.AddWithValue("@id", UOM_Id);
                m_sqlconn.Open();
                SqlDataReader DR;
                // On an ExecuteReader failure the connection is closed before the exception
                // continues, because the try/finally below has not started yet.
                try { DR = m_sqlcommand.ExecuteReader(); }
                catch { m_sqlconn.Close(); throw; }
                int ColumnIndex;
                try
                {
                    DR.Read();
                    ColumnIndex = DR.GetOrdinal("UOMName");
                    UOMData.UOMId = UOM_Id;
                    if (!DR.IsDBNull(ColumnIndex))
                        UOMData.UOMName = DR[ColumnIndex].ToString();
                    DR.Close();
                }
                catch (Exception Ex)
                {
                    DR.Close();
                    UOMData = null;
                }
                finally
                {
                    m_sqlconn.Close();
                }
                return UOMData;
           
        }

        /// <summary>
        /// Ordinals are resolved once, before the loop. A NULL field leaves that property unset,
        /// and an empty table gives an empty list. On a read error the catch closes the reader and
        /// rethrows, and finally closes the connection.
        /// </summary>
        public List<UOMData> FindAllUOM()
        {
         
                List<UOMData> GLData = new List<UOMData>();
                DataSet ds = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter();
                m_sqlcommand.CommandType = CommandType.Text;
                m_sqlcommand.CommandText = " SELECT    UOMId, UOMName  FROM         dbo.UOM ";
                m_sqlcommand.Parameters.Clear();
                m_sqlconn.Open();
                SqlDataReader DR;
                try { DR = m_sqlcommand.ExecuteReader(); }
                catch { m_sqlconn.Close(); throw; }

             int ColumnIndex;
                try
                {
                    ColumnIndex = DR.GetOrdinal("UOMId");
                    int  ColumnIndex1 = DR.GetOrdinal("UOMName");
                  


                    while (DR.Read())
                    {
                        UOMData GlData2 = new UOMData();
                        if (!DR.IsDBNull(ColumnIndex))
                            GlData2.UOMId = Convert.ToInt32(DR[ColumnIndex]);
                        if (!DR.IsDBNull(ColumnIndex1))
                            GlData2.UOMName = Convert.ToString(DR[ColumnIndex1]);

                        GLData.Add(GlData2);
                    }
                    DR.Close();
                }
                catch (Exception ex)
                {
                    DR.Close();
                    throw;
                }
                finally { m_sqlconn.Close(); }
                return GLData;
            
        }


    }
}

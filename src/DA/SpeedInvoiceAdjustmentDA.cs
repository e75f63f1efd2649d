/*
 * Reads, inserts and deletes rows of SpeedInvoiceAdjustment, the adjustments that belong to one
 * SpeedInvoiceId. Methods that take a SqlCommand run on the caller's command and open connection,
 * so they join the caller's wider unit of work. The ForAndroid methods and the reader use the
 * instance's own command and connection instead, opening and closing it on each call. Both insert
 * paths call the same InsertToSpeedInvoiceAdjustment stored procedure with the same six
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using WebService1.DATA;
using System.Data;
using System.Configuration;
namespace WebService1.DA
{
  public  class SpeedInvoiceAdjustmentDA
    {
        private SqlCommand m_sqlcommand;
        private SqlConnection m_sqlconn;

        public SpeedInvoiceAdjustmentDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            m_sqlcommand.CommandTimeout = 1800;
        }


      /// <summary>
      /// Returns every adjustment of the invoice, or an empty list when there are none;
      /// SpeedInvoiceId is copied from the argument, not selected. A NULL CommentLine becomes an
      /// empty string through Convert.ToString, while a NULL in any other column throws, and the
      /// finally still closes the reader and the connection.
      /// </summary>
      public  List<SpeedInvoiceAdjustmentDATA> GetSpeedInvoiceAdjustmentBySpeedInvoiceId(int SpeedInvoiceId)
        {
            List<SpeedInvoiceAdjustmentDATA> m_List = new List<SpeedInvoiceAdjustmentDATA>();

            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = @"SELECT     SpeedInvoiceAdjustmentId, AdjustmentId, IsPercent, BaseValue, Amount, CommentLine 
  FROM         dbo.SpeedInvoiceAdjustment  Where SpeedInvoiceId=@SpeedInvoiceId";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoiceId);


            m_sqlconn.Open();
            SqlDataReader reader;
            try { reader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                while (reader.Read())
                {
                    SpeedInvoiceAdjustmentDATA aSpeedInvoiceAdjustmentDATA = new SpeedInvoiceAdjustmentDATA();

                    aSpeedInvoiceAdjustmentDATA.SpeedInvoiceAdjustmentId = Convert.ToInt32(reader["SpeedInvoiceAdjustmentId"]);
                    aSpeedInvoiceAdjustmentDATA.AdjustmentId = Convert.ToInt32(reader["AdjustmentId"]);
                    aSpeedInvoiceAdjustmentDATA.SpeedInvoiceId = SpeedInvoiceId;
                    aSpeedInvoiceAdjustmentDATA.Ispercent = Convert.ToBoolean(reader["IsPercent"]);
                    aSpeedInvoiceAdjustmentDATA.BaseValue = Convert.ToDecimal(reader["BaseValue"]);
                    aSpeedInvoiceAdjustmentDATA.Amount = Convert.ToDecimal(reader["Amount"]);
                    aSpeedInvoiceAdjustmentDATA.CommentLine = Convert.ToString(reader["CommentLine"]);

                    m_List.Add(aSpeedInvoiceAdjustmentDATA);
                }
            }
            finally
            {
                reader.Close();
                m_sqlconn.Close();
            }

            return m_List;
        }

   

        /// <summary>
        /// Switches the caller's command to StoredProcedure and leaves it that way, so code that
        /// later reuses the command for text SQL must set CommandType back. The parameter names
        /// must match the ones the procedure declares.
        /// </summary>
        public void Insert(SpeedInvoiceAdjustmentDATA SpeedInvoiceAdjustment_Data, SqlCommand theCommand)
      {
          theCommand.CommandType = CommandType.StoredProcedure;
          theCommand.CommandText = "InsertToSpeedInvoiceAdjustment";
          theCommand.Parameters.Clear();
      
theCommand.Parameters.AddWithValue("@SpeedInvoiceId",SpeedInvoiceAdjustment_Data.SpeedInvoiceId);
theCommand.Parameters.AddWithValue("@AdjustmentId",SpeedInvoiceAdjustment_Data.AdjustmentId);
theCommand.Parameters.AddWithValue("@Ispercent",SpeedInvoiceAdjustment_Data.Ispercent);
theCommand.Parameters.AddWithValue("@BaseValue",SpeedInvoiceAdjustment_Data.BaseValue);
theCommand.Parameters.AddWithValue("@Amount",SpeedInvoiceAdjustment_Data.Amount);
theCommand.Parameters.AddWithValue("@CommentLine",SpeedInvoiceAdjustment_Data.CommentLine);

          
                theCommand.ExecuteNonQuery();

      
      }

        /// <summary>
        /// Standalone form of Insert; the try/finally closes the shared connection even when the
        /// procedure fails.
        /// </summary>
        public void InsertForAndroid(SpeedInvoiceAdjustmentDATA SpeedInvoiceAdjustment_Data)
        {
            m_sqlcommand.CommandType = CommandType.StoredProcedure;
            m_sqlcommand.CommandText = "InsertToSpeedInvoiceAdjustment";
            m_sqlcommand.Parameters.Clear();

            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoiceAdjustment_Data.SpeedInvoiceId);
            m_sqlcommand.Parameters.AddWithValue("@AdjustmentId", SpeedInvoiceAdjustment_Data.AdjustmentId);
            m_sqlcommand.Parameters.AddWithValue("@Ispercent", SpeedInvoiceAdjustment_Data.Ispercent);
            m_sqlcommand.Parameters.AddWithValue("@BaseValue", SpeedInvoiceAdjustment_Data.BaseValue);
            m_sqlcommand.Parameters.AddWithValue("@Amount", SpeedInvoiceAdjustment_Data.Amount);
            m_sqlcommand.Parameters.AddWithValue("@CommentLine", SpeedInvoiceAdjustment_Data.CommentLine);


            m_sqlconn.Open();
            try { m_sqlcommand.ExecuteNonQuery(); }
            finally { m_sqlconn.Close(); }

        }
        /// <summary>
        /// Removes all adjustments of the invoice on the instance's own connection; having no
        /// matching rows is not an error.
        /// </summary>
        public void DeleteForAndroid(int SpeedInvoiceId)
        {
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "delete from SpeedInvoiceAdjustment  where SpeedInvoiceId=@SpeedInvoiceId";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoiceId);
            m_sqlconn.Open();
            m_sqlcommand.ExecuteNonQuery();
            m_sqlconn.Close();
        }

        /// <summary>
        /// Same delete run on the caller's command, which it leaves with CommandType Text; opening,
        /// closing and any transaction stay with the caller.
        /// </summary>
        public void Delete(int SpeedInvoice_Id, SqlCommand theCommand)
      {
          theCommand.CommandType = CommandType.Text;
          theCommand.CommandText = "delete from SpeedInvoiceAdjustment where SpeedInvoiceId=@SpeedInvoiceId";
          theCommand.Parameters.Clear();

          theCommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoice_Id);

                theCommand.ExecuteNonQuery();

      }
        

    }
}

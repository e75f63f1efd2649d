/*
 * Reads and writes per-PC settings in the MyPcDefault table, where each row is keyed by a PcName
 * and Name pair and can hold a string, boolean or integer value. The constructor builds one
 * SqlCommand and one SqlConnection, and every method reuses them: it resets the command text and
 * parameters, opens the connection, and closes it again before returning. Because they share that
 * command and connection, calls on one instance must not overlap. The getters return a default
 * instead of failing when the row or value is absent. UpdateString runs a select followed by an
 * update or an insert inside one transaction.
 */
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System;

namespace WebService1.DA
{
    public class MyPcDefaultDA
    {
        #region Constructor
        /// <summary>
        /// Shared by every method. Each method overwrites CommandType, CommandText and Parameters
        /// before using it, so only Connection and CommandTimeout are meant to carry over between
        /// calls.
        /// </summary>
        private SqlCommand m_sqlcommand;
        private SqlConnection m_sqlconn;

        public MyPcDefaultDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            // If configuration has no "MyConstring" entry, the indexer returns null and this line
            // throws, so the object cannot be built without that entry.
            m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            this.m_sqlcommand.Connection = this.m_sqlconn;
            // The value is in seconds, so 1800 lets one statement run for up to 30 minutes before
            // it times out.
            this.m_sqlcommand.CommandTimeout = 1800;
        }
        #endregion
        #region GetStringByName
        /// <summary>
        /// Returns the StringValue of the first row that matches both keys. It returns an empty
        /// string when no row matches or the column is NULL.
        /// </summary>
        public string GetStringByName(string PcName, string Name)
        {
            string str = ""; this.m_sqlcommand.CommandType = CommandType.Text; this.m_sqlcommand.CommandText = "select * from MyPcDefault  where  PcName=@PcName AND Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@PcName", PcName);
            m_sqlcommand.Parameters.AddWithValue("@Name", Name);
            // Only a failure to execute the query is rethrown, after the connection is closed.
            // Failures while reading are absorbed by the catch below.
            this.m_sqlconn.Open(); SqlDataReader reader; try { reader = this.m_sqlcommand.ExecuteReader(); } catch { this.m_sqlconn.Close(); throw; } try
            {
                // When no row matches, Read returns false and the column access that follows
                // throws. The catch then closes the reader and the method returns the empty-string
                // default.
                reader.Read();
                int ordinal = reader.GetOrdinal("StringValue");
                if (!reader.IsDBNull(ordinal))
                    str = reader[ordinal].ToString();
                reader.Close();
            }
            catch (Exception)
            {
                reader.Close();
            }
            finally
            {
                // Runs on every path, so the connection is closed before the next method opens it
                // again.
                this.m_sqlconn.Close();
            }
            return str;
        }
        #endregion
        #region UpdateString
        /// <summary>
        /// Stores mystr as the StringValue for the PcName and Name pair. It updates an existing row
        /// or inserts a new one, with both paths inside one transaction. A null mystr is stored as
        /// an empty string.
        /// </summary>
        public void UpdateString(string PcName, string Name, string mystr)
        {
            this.m_sqlcommand.CommandType = CommandType.Text; this.m_sqlcommand.CommandText = "select * from MyPcDefault  where  PcName=@PcName  AND Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@PcName", PcName);
            m_sqlcommand.Parameters.AddWithValue("@Name", Name);
            // The command has to be enlisted in the transaction, because SqlClient will not run a
            // command on a connection with a pending local transaction unless the command's
            // Transaction is set.
            this.m_sqlconn.Open(); SqlTransaction transaction = this.m_sqlconn.BeginTransaction(); this.m_sqlcommand.Transaction = transaction; try
            {
                // HasRows is true when the select found at least one row. If several rows share
                // the pair, the update below changes all of them.
                SqlDataReader reader = this.m_sqlcommand.ExecuteReader(); reader.Read(); if (reader.HasRows)
                {
                    // The reader must be closed before the same connection can run another
                    // command.
                    reader.Close();
                    this.m_sqlcommand.CommandType = CommandType.Text; this.m_sqlcommand.CommandText = "update MyPcDefault set StringValue=@StringValue  where  PcName=@PcName  AND Name=@Name";
                    m_sqlcommand.Parameters.Clear();
                    m_sqlcommand.Parameters.AddWithValue("@PcName", PcName);
                    m_sqlcommand.Parameters.AddWithValue("@Name", Name);
                    if (mystr == null) mystr = "";
                    m_sqlcommand.Parameters.AddWithValue("@StringValue", mystr);
                    this.m_sqlcommand.ExecuteNonQuery();
                }
                else
                {
                    reader.Close();
                    // Passes the shared command so the insert runs on the already open connection,
                    // inside the same transaction.
                    this.InsertString(PcName, Name, mystr, this.m_sqlcommand);
                }
                transaction.Commit();
            }
            catch (Exception)
            {
                // A failure in the select, the update, the insert or the commit rolls everything
                // back. The exception is not rethrown, so the caller gets no sign that the value
                // was not saved.
                transaction.Rollback();
            }
            finally
            {
                this.m_sqlcommand.Dispose();
                this.m_sqlconn.Close();
            }
        }
        #endregion
        #region InsertString
        /// <summary>
        /// Inserts one row through the caller's command. That command must already have an open
        /// connection and, if a transaction is pending, be enlisted in it. CommandType is not set
        /// here, so the command's current type is used, and a null stringValue is stored as an
        /// empty string.
        /// </summary>
        public void InsertString(string PcName, string Name, string stringValue, SqlCommand theCommand)
        {
            theCommand.CommandText = "Insert Into MyPcDefault  (PcName,Name,StringValue ) Values  (@PcName,@Name,@StringValue)";
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@PcName", PcName);
            theCommand.Parameters.AddWithValue("@Name", Name);
            if (stringValue == null) stringValue = "";
            theCommand.Parameters.AddWithValue("@stringValue", stringValue);
            theCommand.ExecuteNonQuery();
        }
        #endregion




        #region GetBoolByName
        /// <summary>
        /// Returns the BooleanValue of the first matching row, converted with Convert.ToBoolean. A
        /// missing row, a NULL value or any read failure gives false.
        /// </summary>
        public bool GetBoolByName(string PcName, string Name)
        {
            bool mybool = false; this.m_sqlcommand.CommandType = CommandType.Text; this.m_sqlcommand.CommandText = "select * from MyPcDefault  where  PcName=@PcName AND Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@PcName", PcName);
            m_sqlcommand.Parameters.AddWithValue("@Name", Name);
            this.m_sqlconn.Open(); SqlDataReader reader; try { reader = this.m_sqlcommand.ExecuteReader(); } catch { this.m_sqlconn.Close(); throw; } try
            {
                reader.Read();
                int ordinal = reader.GetOrdinal("BooleanValue");
                if (!reader.IsDBNull(ordinal))
                    mybool = Convert.ToBoolean(reader[ordinal]);
                reader.Close();
            }
            catch (Exception)
            {
                reader.Close();
            }
            finally
            {
                this.m_sqlconn.Close();
            }
            return mybool;
        }
        #endregion
        #region GetIdByName
        /// <summary>
        /// Returns the IntegerValue of the first matching row. A missing row, a NULL, or a value
        /// that Convert.ToInt32 rejects (the catch below absorbs that error) gives 0. A stored 7
        /// returns 7.
        /// </summary>
        public int GetIdByName(string PcName, string Name)
        {
            int myint = 0; this.m_sqlcommand.CommandType = CommandType.Text; this.m_sqlcommand.CommandText = "select * from MyPcDefault  where  PcName=@PcName AND Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@PcName", PcName);
            m_sqlcommand.Parameters.AddWithValue("@Name", Name);
            this.m_sqlconn.Open(); SqlDataReader reader; try { reader = this.m_sqlcommand.ExecuteReader(); } catch { this.m_sqlconn.Close(); throw; } try
            {
                reader.Read();
                int ordinal = reader.GetOrdinal("IntegerValue");
                if (!reader.IsDBNull(ordinal))
                    myint = Convert.ToInt32(reader[ordinal]);
                reader.Close();
            }
            catch (Exception)
            {
                reader.Close();
            }
            finally
            {
                this.m_sqlconn.Close();
            }
            return myint;
        }
        #endregion
    }
}

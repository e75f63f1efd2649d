/*
 * Looks up one setting row in the SetupNet table by user id and name, and returns one typed column
 * from it: StringValue, IntegerValue or BooleanValue. Each getter overwrites the shared command's
 * text and parameters, opens the connection, reads only the first matching row and closes the
 * connection, so calls on one instance must run one after another. When no row matches, each
 * getter returns its starting value: an empty string, 0 or false.
 */
using System;
using System.Data.SqlClient;
using System.Configuration;
using System.Data;

namespace WebService1.DA
{
    public class SetupNetDA
    {
        SqlCommand m_sqlcommand;
        SqlConnection m_sqlconn;
        public SetupNetDA()
        {

            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            // Timeout is in seconds: 1800 is 30 minutes.
            m_sqlcommand.CommandTimeout = 1800;
        }


        public string GetStringByName(int UserId,string Setup1Name)
        {
            string rtn = "";
            m_sqlcommand.CommandType = CommandType.Text;
            // UserId and Name are bound as parameters rather than concatenated into the SQL text,
            // and only the first row found is used when several match.
            m_sqlcommand.CommandText = "select * from SetupNet  where  UserId=@UserId AND Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@UserId", UserId);
            m_sqlcommand.Parameters.AddWithValue("@Name", Setup1Name);
            m_sqlconn.Open();
            SqlDataReader TheDataReader;
            try { TheDataReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                // The result of Read is not checked. If no row matches, GetOrdinal still succeeds
                // from the schema, but IsDBNull then throws and the catch below returns the
                // initial rtn.
                TheDataReader.Read();
                int StringValue = TheDataReader.GetOrdinal("StringValue");

                if (!TheDataReader.IsDBNull(StringValue)) rtn = TheDataReader[StringValue].ToString();
             
                TheDataReader.Close();
            }
            catch (Exception ex)
            {
                // Any failure while reading ends up here, which closes the reader and leaves rtn
                // unchanged, so once the query has run this method returns instead of throwing.
                TheDataReader.Close();
            }
            finally
            {
                m_sqlconn.Close();
            }
            return rtn;


        }

        public int GetIdByName(int UserId, string Setup1Name)
        {
            int rtn = 0;
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "select * from SetupNet  where  UserId=@UserId AND Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@UserId", UserId);
            m_sqlcommand.Parameters.AddWithValue("@Name", Setup1Name);
            m_sqlconn.Open();
            SqlDataReader TheDataReader = m_sqlcommand.ExecuteReader();
            TheDataReader.Read();
            // HasRows is true when the query returned any row, so the column is read only after
            // Read has moved to the first one; with no match the method returns 0.
            if (TheDataReader.HasRows)
            {
                int IntegerValue = TheDataReader.GetOrdinal("IntegerValue");

                // The direct cast needs the column to hold a SQL int; a bigint or decimal column
                // throws InvalidCastException.
                if (!TheDataReader.IsDBNull(IntegerValue)) rtn = (int)TheDataReader[IntegerValue];
            }
            TheDataReader.Close();
            m_sqlconn.Close();
            return rtn;


        }

        public bool GetBoolByName(int UserId, string Setup1Name)
        {
            bool rtn = false;
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "select * from SetupNet  where  UserId=@UserId  AND Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@UserId", UserId);
            m_sqlcommand.Parameters.AddWithValue("@Name", Setup1Name);
            m_sqlconn.Open();
            SqlDataReader TheDataReader = m_sqlcommand.ExecuteReader();
            TheDataReader.Read();
            if (TheDataReader.HasRows)
            {
                int BooleanValue = TheDataReader.GetOrdinal("BooleanValue");

                // Convert.ToBoolean turns a bit column into its value and any nonzero number into
                // true, so 1 gives true and 0 gives false; NULL leaves false.
                if (!TheDataReader.IsDBNull(BooleanValue)) rtn = Convert.ToBoolean(TheDataReader[BooleanValue]);
            }
            TheDataReader.Close();
            m_sqlconn.Close();
            return rtn;


        }
    }
}

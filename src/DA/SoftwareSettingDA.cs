/*
 * Stores and reads named settings in the Setup1 table, where each row has a Name and separate
 * typed columns: IntegerValue, DecimalValue, BooleanValue, DateValue and StringValue. The Update
 * and Get methods share the one command and connection built in the constructor and open and close
 * it on each call, so calls on one instance must not overlap. The Insert methods run on a command
 * the caller supplies, whose connection must already be open, so several inserts can share the
 * caller's connection or transaction. Each typed method reads or writes only its own column.
 */
using System;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using WebService1.DATA;

namespace WebService1.DA
{
   public class SoftwareSettingDA
    {

       /// <summary>
       /// Reused by every Update and Get call; each call replaces CommandText and the parameters,
       /// so no query state carries over.
       /// </summary>
       private SqlCommand m_sqlcommand;
       private SqlConnection m_sqlconn;

       public SoftwareSettingDA()
       {
           m_sqlcommand = new SqlCommand();
           m_sqlconn = new SqlConnection();
           m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
           m_sqlcommand.Connection = m_sqlconn;
           m_sqlcommand.CommandTimeout = 1800;
       }

       /// <summary>
       /// Sets IntegerValue on every row with this Name; if no row has the name, zero rows change
       /// and nothing is reported, so the setting must first be created with InsertInteger.
       /// </summary>
       public void UpdateId(string Name, int Id)
       {
           m_sqlcommand.CommandType = CommandType.Text;
           m_sqlcommand.CommandText = "update Setup1 set IntegerValue=@IntegerValue  where Name=@Name";
           m_sqlcommand.Parameters.Clear();
           m_sqlcommand.Parameters.AddWithValue("@Name", Name);
           m_sqlcommand.Parameters.AddWithValue("@IntegerValue", Id);
           m_sqlconn.Open();
           m_sqlcommand.ExecuteNonQuery();
           m_sqlconn.Close();

       }
       /// <summary>
       /// Same pattern as UpdateId but for DecimalValue; the row's other value columns are left as
       /// they are.
       /// </summary>
       public void UpdateDecimal(string Name, decimal decimalval)
       {
           m_sqlcommand.CommandType = CommandType.Text;
           m_sqlcommand.CommandText = "update Setup1 set DecimalValue=@DecimalValue  where Name=@Name";
           m_sqlcommand.Parameters.Clear();
           m_sqlcommand.Parameters.AddWithValue("@Name", Name);
           m_sqlcommand.Parameters.AddWithValue("@DecimalValue", decimalval);
           m_sqlconn.Open();
           m_sqlcommand.ExecuteNonQuery();
           m_sqlconn.Close();
       }
       public void UpdateBool(string Name, bool BoolValue)
       {
           m_sqlcommand.CommandType = CommandType.Text;
           m_sqlcommand.CommandText = "update Setup1 set BooleanValue=@BooleanValue  where Name=@Name";
           m_sqlcommand.Parameters.Clear();
           m_sqlcommand.Parameters.AddWithValue("@Name", Name);
           m_sqlcommand.Parameters.AddWithValue("@BooleanValue", BoolValue);
           m_sqlconn.Open();
           m_sqlcommand.ExecuteNonQuery();
           m_sqlconn.Close();
       }
       public void UpdateDate(string Name, DateTime myDate)
       {
           m_sqlcommand.CommandType = CommandType.Text;
           m_sqlcommand.CommandText = "update Setup1 set DateValue=@DateValue  where Name=@Name";
           m_sqlcommand.Parameters.Clear();
           m_sqlcommand.Parameters.AddWithValue("@Name", Name);
           m_sqlcommand.Parameters.AddWithValue("@DateValue", myDate);
           m_sqlconn.Open();
           m_sqlcommand.ExecuteNonQuery();
           m_sqlconn.Close();
       }
       public void UpdateString(string Name, string mystr)
       {
           m_sqlcommand.CommandType = CommandType.Text;
           m_sqlcommand.CommandText = "update Setup1 set StringValue=@StringValue  where Name=@Name";
           m_sqlcommand.Parameters.Clear();
           m_sqlcommand.Parameters.AddWithValue("@Name", Name);
           // Null is written as an empty string, so GetStringByName returns "" whether the text
           // was null or empty.
           if (mystr == null) mystr = "";
           m_sqlcommand.Parameters.AddWithValue("@StringValue", mystr);
           m_sqlconn.Open();
           m_sqlcommand.ExecuteNonQuery();
           m_sqlconn.Close();
       }
       /// <summary>
       /// Uses the caller's command and its connection, which must already be open; CommandType is
       /// not set here, so the caller must leave it as Text. This method never opens or closes the
       /// connection, which leaves transaction control with the caller.
       /// </summary>
       public void InsertInteger(string Name, int IntegerValue, SqlCommand theCommand)
       {
           theCommand.CommandText = "Insert Into Setup1  (Name,IntegerValue ) Values  (@Name,@IntegerValue)";
           theCommand.Parameters.Clear();
           theCommand.Parameters.AddWithValue("@Name", Name);
           theCommand.Parameters.AddWithValue("@IntegerValue", IntegerValue);
           theCommand.ExecuteNonQuery();

       }


       /// <summary>
       /// Returns IntegerValue from the first row named Setup1Name, or 0 when that value is NULL or
       /// no row has the name. In the no-row case Read returns false and IsDBNull throws, and the
       /// catch absorbs that. When a name appears more than once, only the first row returned is
       /// read.
       /// </summary>
       public int GetIdByName(string Setup1Name)
       {
           int Result = 0;
           m_sqlcommand.CommandType = CommandType.Text;
           m_sqlcommand.CommandText = "select * from Setup1 where Name=@Name";
           m_sqlcommand.Parameters.Clear();
           m_sqlcommand.Parameters.AddWithValue("@Name", Setup1Name);
           // Open sits outside the try blocks, so a failure to connect goes straight to the
           // caller; a failed ExecuteReader closes the connection and rethrows.
           m_sqlconn.Open();
           SqlDataReader reader;
           try { reader = m_sqlcommand.ExecuteReader(); }
           catch { m_sqlconn.Close(); throw; }
           try
           {
               reader.Read();
               int IdOrdinal = reader.GetOrdinal("IntegerValue");
               if (!reader.IsDBNull(IdOrdinal))
                   Result = Convert.ToInt32(reader[IdOrdinal]);
               reader.Close();

           }
           catch (Exception ex)
           {
               reader.Close();
           }
           finally
           {
               m_sqlcommand.Dispose();
               m_sqlconn.Close();
           }

           return Result;
       }
       /// <summary>
       /// Same contract as InsertInteger; the new row's other value columns get no value from this
       /// call.
       /// </summary>
       public void InsertDecimal(string Name, decimal DecimalValue, SqlCommand theCommand)
       {
           theCommand.CommandText = "Insert Into Setup1  (Name,DecimalValue ) Values  (@Name,@DecimalValue)";
           theCommand.Parameters.Clear();
           theCommand.Parameters.AddWithValue("@Name", Name);
           theCommand.Parameters.AddWithValue("@DecimalValue", DecimalValue);
           theCommand.ExecuteNonQuery();

       }

       /// <summary>
       /// Same lookup as GetIdByName against DecimalValue; 0 stands for a missing row, a NULL value
       /// and a stored 0 alike, and callers cannot tell them apart.
       /// </summary>
       public decimal GetDecimalByName(string Setup1Name)
       {
           decimal Result = 0;
           m_sqlcommand.CommandType = CommandType.Text;
           m_sqlcommand.CommandText = "select * from Setup1 where Name=@Name";
           m_sqlcommand.Parameters.Clear();
           m_sqlcommand.Parameters.AddWithValue("@Name", Setup1Name);
           m_sqlconn.Open();
           SqlDataReader reader;
           try { reader = m_sqlcommand.ExecuteReader(); }
           catch { m_sqlconn.Close(); throw; }
           try
           {
               reader.Read();
               int DecimalValueOrdinal = reader.GetOrdinal("DecimalValue");
               if (!reader.IsDBNull(DecimalValueOrdinal))
                   Result = Convert.ToDecimal(reader[DecimalValueOrdinal]);
               reader.Close();

           }
           catch (Exception ex)
           {
               reader.Close();
           }
           finally
           {
               m_sqlcommand.Dispose();
               m_sqlconn.Close();
           }

           return Result;
       }

       public void InsertString(string Name, string StringValue, SqlCommand theCommand)
       {
           theCommand.CommandText = "Insert Into Setup1  (Name,StringValue ) Values  (@Name,@StringValue)";
           theCommand.Parameters.Clear();
           theCommand.Parameters.AddWithValue("@Name", Name);
           theCommand.Parameters.AddWithValue("@StringValue", StringValue);
           theCommand.ExecuteNonQuery();

       }


       /// <summary>
       /// Returns "" for a missing name or a NULL StringValue, which matches what UpdateString
       /// stores for null.
       /// </summary>
       public string GetStringByName(string Setup1Name)
       {
           string Result = "";
           m_sqlcommand.CommandType = CommandType.Text;
           m_sqlcommand.CommandText = "select * from Setup1 where Name=@Name";
           m_sqlcommand.Parameters.Clear();
           m_sqlcommand.Parameters.AddWithValue("@Name", Setup1Name);
           m_sqlconn.Open();
           SqlDataReader reader;
           try { reader = m_sqlcommand.ExecuteReader(); }
           catch { m_sqlconn.Close(); throw; }
           try
           {
               reader.Read();
               int StringValueOrdinal = reader.GetOrdinal("StringValue");
               if (!reader.IsDBNull(StringValueOrdinal))
                   Result = Convert.ToString(reader[StringValueOrdinal]);
               reader.Close();

           }
           catch (Exception ex)
           {
               reader.Close();
           }
           finally
           {
               m_sqlcommand.Dispose();
               m_sqlconn.Close();
           }

           return Result;
       }
        public void InsertDate(string Name, DateTime DateValue, SqlCommand theCommand)
       {
           theCommand.CommandText = "Insert Into Setup1  (Name,DateValue ) Values  (@Name,@DateValue)";
           theCommand.Parameters.Clear();
           theCommand.Parameters.AddWithValue("@Name", Name);
           theCommand.Parameters.AddWithValue("@DateValue", DateValue);
           theCommand.ExecuteNonQuery();

       }

       /// <summary>
       /// The fallback is DateTime.Now, taken when the call starts, so a missing name or a NULL
       /// DateValue gives the current time instead of an error, and two calls on a missing setting
       /// return different values.
       /// </summary>
       public DateTime GetDateByName(string Setup1Name)
       {
           DateTime Result = DateTime.Now;
           m_sqlcommand.CommandType = CommandType.Text;
           m_sqlcommand.CommandText = "select * from Setup1 where Name=@Name";
           m_sqlcommand.Parameters.Clear();
           m_sqlcommand.Parameters.AddWithValue("@Name", Setup1Name);
           m_sqlconn.Open();
           SqlDataReader reader;
           try { reader = m_sqlcommand.ExecuteReader(); }
           catch { m_sqlconn.Close(); throw; }
           try
           {
               reader.Read();
               int DateValueOrdinal = reader.GetOrdinal("DateValue");
               if (!reader.IsDBNull(DateValueOrdinal))
                   Result = Convert.ToDateTime(reader[DateValueOrdinal]);
               reader.Close();

           }
           catch (Exception ex)
           {
               reader.Close();
           }
           finally
           {
               m_sqlcommand.Dispose();
               m_sqlconn.Close();
           }

           return Result;
       }
       public void InsertBoolean(string Name, bool BooleanValue, SqlCommand theCommand)
       {
           theCommand.CommandText = "Insert Into Setup1  (Name,BooleanValue ) Values  (@Name,@BooleanValue)";
           theCommand.Parameters.Clear();
           theCommand.Parameters.AddWithValue("@Name", Name);
           theCommand.Parameters.AddWithValue("@BooleanValue", BooleanValue);
           theCommand.ExecuteNonQuery();

       }
       /// <summary>
       /// Returns false when the row is missing or BooleanValue is NULL, so an absent setting reads
       /// the same as one stored as false.
       /// </summary>
       public bool GetBoolByName(string Setup1Name)
       {
           bool Result = false;
           m_sqlcommand.CommandType = CommandType.Text;
           m_sqlcommand.CommandText = "select * from Setup1 where Name=@Name";
           m_sqlcommand.Parameters.Clear();
           m_sqlcommand.Parameters.AddWithValue("@Name", Setup1Name);
           m_sqlconn.Open();
           SqlDataReader reader;
           try { reader = m_sqlcommand.ExecuteReader(); }
           catch { m_sqlconn.Close(); throw; }
           try
           {
               reader.Read();
               int BooleanValueOrdinal = reader.GetOrdinal("BooleanValue");
               if (!reader.IsDBNull(BooleanValueOrdinal))
                   Result = Convert.ToBoolean(reader[BooleanValueOrdinal]);
               reader.Close();

           }
           catch (Exception ex)
           {
               reader.Close();
           }
           finally
           {
               m_sqlcommand.Dispose();
               m_sqlconn.Close();
           }

           return Result;
       }

    }
}

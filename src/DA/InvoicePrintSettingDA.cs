/*
 * Keeps invoice print settings as named rows in InvoicePrintSetup, each row holding its value in
 * one typed column (integer, decimal, boolean, float, date, short or long string), and keeps one
 * binary image in InvoiceArm. Every method uses the single connection and commands built in the
 * constructor, opening the connection at the start and closing it before it returns, so calls on
 * one instance must not overlap. The Get…ByName methods read the first row with a name and, when
 * none exists, insert that name with the type's default through the matching Insert… method. That
 * insert is what later Update… calls rely on, because an Update… for an unknown name changes
 * nothing.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using WebService1.DATA;
using System.Data;

namespace WebService1.DA
{
    public class InvoicePrintSettingDA
    {
        /// <summary>
        /// Shared by every method of the class; each method sets its own CommandType and
        /// CommandText before executing.
        /// </summary>
        private SqlCommand m_sqlcommand;
        /// <summary>
        /// Used only by UpdateArm, for the insert that must run inside the same transaction as the
        /// delete issued on m_sqlcommand.
        /// </summary>
        private SqlCommand m_sqlcommand2;
        private SqlConnection m_sqlconn;



        public InvoicePrintSettingDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlcommand2 = new SqlCommand();
            m_sqlconn = new SqlConnection();
            m_sqlconn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            m_sqlcommand2.Connection = m_sqlconn;
            // Both commands allow 1800 seconds, that is 30 minutes, per statement before timing
            // out.
            m_sqlcommand.CommandTimeout = 1800;
            m_sqlcommand2.CommandTimeout = 1800;
        }

        /// <summary>
        /// With myType 1, every InvoiceArm row is deleted and myBuffer is inserted as the only row,
        /// both in one transaction, so a failed insert also restores the deleted rows. With myType
        /// 2 the rows are only deleted, after which GetArm returns null. Any other value does
        /// nothing.
        /// </summary>
        public void UpdateArm(byte[] myBuffer, int myType)
        {
            if (myType == 1)
            {
                m_sqlcommand.CommandType = CommandType.Text;
                m_sqlcommand.CommandText = "Delete  From InvoiceArm";
                m_sqlconn.Open();
                SqlTransaction mytran = m_sqlconn.BeginTransaction();
                // A command that runs on a connection with an open local transaction must carry
                // that transaction or ExecuteNonQuery throws, which is why m_sqlcommand2 is
                // assigned the same transaction below.
                m_sqlcommand.Transaction = mytran;

                try
                {
                    m_sqlcommand.ExecuteNonQuery();


                    m_sqlcommand2.CommandType = CommandType.Text;
                    m_sqlcommand2.CommandText = "Insert Into InvoiceArm(InvoiceArm) Values(@myArm)";
                    m_sqlcommand2.Parameters.Clear();
                    // The explicit Image type sends the byte array as binary data instead of
                    // leaving the type to inference.
                    m_sqlcommand2.Parameters.Add(new SqlParameter("@myArm", SqlDbType.Image)).Value = myBuffer;
                    m_sqlcommand2.Transaction = mytran;
                    m_sqlcommand2.ExecuteNonQuery();

                    mytran.Commit();
                }
                catch (Exception ex)
                {
                    // Rolling back undoes the delete as well, so the previous image survives any
                    // failure, and the finally block closes the connection on every path.
                    mytran.Rollback();
                    throw;
                }
                finally
                {
                    m_sqlconn.Close();
                }
            }
            else if (myType == 2)
            {
                m_sqlcommand.CommandType = CommandType.Text;
                m_sqlcommand.CommandText = "Delete  From InvoiceArm";
                m_sqlconn.Open();
                m_sqlcommand.ExecuteNonQuery();
                m_sqlconn.Close();
            }
        }
        /// <summary>
        /// Sets IntegerValue on every row named Name and leaves that row's other value columns
        /// untouched. For an unknown name the UPDATE affects zero rows without raising an error, so
        /// the row has to be created first, which GetIdByName does.
        /// </summary>
        public void UpdateId(string Name, int Id)
        {
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "update InvoicePrintSetup set IntegerValue=@IntegerValue " +
                                       " where Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@Name", Name);
            m_sqlcommand.Parameters.AddWithValue("@IntegerValue", Id);
            m_sqlconn.Open();
            m_sqlcommand.ExecuteNonQuery();
            m_sqlconn.Close();
        }

        /// <summary>
        /// Same pattern as UpdateId, writing DecimalValue; no row is created for an unknown name.
        /// </summary>
        public void UpdateDecimal(string Name, decimal decimalval)
        {
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "update InvoicePrintSetup set DecimalValue=@DecimalValue " +
                                       " where Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@Name", Name);
            m_sqlcommand.Parameters.AddWithValue("@DecimalValue", decimalval);
            m_sqlconn.Open();
            m_sqlcommand.ExecuteNonQuery();
            m_sqlconn.Close();
        }
        /// <summary>
        /// Same pattern for BooleanValue; a bool parameter is sent as SQL bit.
        /// </summary>
        public void UpdateBool(string Name, bool BoolValue)
        {
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "update InvoicePrintSetup set BooleanValue=@BooleanValue " +
                                       " where Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@Name", Name);
            m_sqlcommand.Parameters.AddWithValue("@BooleanValue", BoolValue);
            m_sqlconn.Open();
            m_sqlcommand.ExecuteNonQuery();
            m_sqlconn.Close();
        }
        /// <summary>
        /// Same pattern for FloatValue; a float parameter is inferred as SQL real.
        /// </summary>
        public void UpdateFloat(string Name, float FloatValue)
        {
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "update InvoicePrintSetup set FloatValue=@FloatValue " +
                                       " where Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@Name", Name);
            m_sqlcommand.Parameters.AddWithValue("@FloatValue", FloatValue);
            m_sqlconn.Open();
            m_sqlcommand.ExecuteNonQuery();
            m_sqlconn.Close();
        }
        /// <summary>
        /// Same pattern for DateValue; AddWithValue maps DateTime to SQL datetime, whose range
        /// starts in 1753, so passing default(DateTime) makes the call throw instead of storing it.
        /// </summary>
        public void UpdateDate(string Name, DateTime myDate)
        {
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "update InvoicePrintSetup set DateValue=@DateValue " +
                                       " where Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@Name", Name);
            m_sqlcommand.Parameters.AddWithValue("@DateValue", myDate);
            m_sqlconn.Open();
            m_sqlcommand.ExecuteNonQuery();
            m_sqlconn.Close();
        }
        public void UpdateStringLow(string Name, string mystr)
        {
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "update InvoicePrintSetup set StringValueLow=@StringValueLow " +
                                       " where Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@Name", Name);
            // A null string becomes empty before binding, because a parameter added with a null
            // value is treated as not supplied and the UPDATE would fail; the column therefore
            // receives an empty string rather than NULL.
            if (mystr == null)
                mystr = "";
            m_sqlcommand.Parameters.AddWithValue("@StringValueLow", mystr);
            m_sqlconn.Open();
            m_sqlcommand.ExecuteNonQuery();
            m_sqlconn.Close();
        }
        public void UpdateStringBig(string Name, string mystr)
        {
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "update InvoicePrintSetup set StringValueBig=@StringValueBig " +
                                       " where Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@Name", Name);
            // Same null-to-empty substitution as UpdateStringLow, for the same reason.
            if (mystr == null)
                mystr = "";
            m_sqlcommand.Parameters.AddWithValue("@StringValueBig", mystr);
            m_sqlconn.Open();
            m_sqlcommand.ExecuteNonQuery();
            m_sqlconn.Close();
        }

        /// <summary>
        /// Returns the InvoiceArm value of the first row read, or null when the table is empty or
        /// that value is NULL; after UpdateArm with myType 1 the table holds exactly one row.
        /// </summary>
        public byte[] GetArm()
        {
            byte[] myBuffer = null;


            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "select InvoiceArm from InvoiceArm";
            m_sqlconn.Open();

            SqlDataReader m_SqlDataReader = m_sqlcommand.ExecuteReader();
            if (m_SqlDataReader.Read())
            {
                int ord1 = m_SqlDataReader.GetOrdinal("InvoiceArm");
                if (!m_SqlDataReader.IsDBNull(ord1))
                    myBuffer = (byte[])m_SqlDataReader[ord1];
            }
            m_SqlDataReader.Close();
            m_sqlconn.Close();
            return myBuffer;
        }


        /// <summary>
        /// Expects theCommand to be on an already open connection with no open reader and a
        /// CommandType of Text; the caller keeps ownership of both. Only Name and IntegerValue are
        /// supplied, so the row's other value columns are not set by this statement.
        /// </summary>
        public void InsertInteger(string Name, int IntegerValue, SqlCommand theCommand)
        {

            theCommand.CommandText = "Insert Into InvoicePrintSetup  " +
                                     " (Name,IntegerValue ) " +
                                     " Values  " +
                                     " (@Name,@IntegerValue)";
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@Name", Name);
            theCommand.Parameters.AddWithValue("@IntegerValue", IntegerValue);
            theCommand.ExecuteNonQuery();
        }




        /// <summary>
        /// Returns the IntegerValue of the first row named Setup1Name, or 0 when that value is
        /// NULL. If no row exists, it inserts the name with 0 and returns 0; for example
        /// GetIdByName("X") on an empty table inserts (X, 0) and returns 0, and later calls find
        /// that row.
        /// </summary>
        public int GetIdByName(string Setup1Name)
        {
            int Setup1Value = 0;
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "select * from InvoicePrintSetup  where Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@Name", Setup1Name);



            m_sqlconn.Open();
            SqlDataReader m_SqlDataReader;
            // If ExecuteReader throws, no reader exists, so this inner catch closes the connection
            // itself before rethrowing; the try block that follows only covers code that has a
            // reader to close.
            try { m_SqlDataReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                // Read's return value is ignored and HasRows decides instead. When several rows
                // share the name, only the first one returned is used.
                m_SqlDataReader.Read();
                if (m_SqlDataReader.HasRows)
                {
                    int ord1 = m_SqlDataReader.GetOrdinal("IntegerValue");
                    if (!m_SqlDataReader.IsDBNull(ord1))
                        Setup1Value = Convert.ToInt32(m_SqlDataReader[ord1]);
                    m_SqlDataReader.Close();
                }
                else
                {
                    // The reader is closed before the insert because the connection cannot run
                    // another command on m_sqlcommand while a reader is still open on it.
                    m_SqlDataReader.Close();
                    InsertInteger(Setup1Name, Setup1Value, m_sqlcommand);
                }
            }
            catch (Exception ex)
            {
                m_SqlDataReader.Close();
                throw;
            }
            finally
            {
                m_sqlcommand.Dispose();
                m_sqlconn.Close();
            }

            return Setup1Value;
        }


        /// <summary>
        /// Same contract as InsertInteger, but it supplies only Name and DecimalValue.
        /// </summary>
        public void InsertDecimal(string Name, decimal DecimalValue, SqlCommand theCommand)
        {

            theCommand.CommandText = "Insert Into InvoicePrintSetup  " +
                                     " (Name,DecimalValue ) " +
                                     " Values  " +
                                     " (@Name,@DecimalValue)";
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@Name", Name);
            theCommand.Parameters.AddWithValue("@DecimalValue", DecimalValue);
            theCommand.ExecuteNonQuery();
        }




        /// <summary>
        /// Same read-or-create flow as GetIdByName for DecimalValue; a NULL value and a missing row
        /// both give 0, and only a missing row causes an insert.
        /// </summary>
        public decimal GetDecimalByName(string Setup1Name)
        {
            decimal Setup1Value = 0;
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "select * from InvoicePrintSetup  where Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@Name", Setup1Name);



            m_sqlconn.Open();
            SqlDataReader m_SqlDataReader;
            try { m_SqlDataReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                m_SqlDataReader.Read();
                if (m_SqlDataReader.HasRows)
                {
                    int ord1 = m_SqlDataReader.GetOrdinal("DecimalValue");
                    if (!m_SqlDataReader.IsDBNull(ord1))
                        Setup1Value = Convert.ToDecimal(m_SqlDataReader[ord1]);
                    m_SqlDataReader.Close();
                }
                else
                {
                    m_SqlDataReader.Close();
                    InsertDecimal(Setup1Name, Setup1Value, m_sqlcommand);
                }
            }
            catch (Exception ex)
            {
                m_SqlDataReader.Close();
                throw;
            }
            finally
            {
                m_sqlcommand.Dispose();
                m_sqlconn.Close();
            }

            return Setup1Value;
        }




        /// <summary>
        /// Same contract as InsertInteger, but it supplies only Name and DateValue.
        /// </summary>
        public void InsertDate(string Name, DateTime DateValue, SqlCommand theCommand)
        {

            theCommand.CommandText = "Insert Into InvoicePrintSetup  " +
                                     " (Name,DateValue ) " +
                                     " Values  " +
                                     " (@Name,@DateValue)";
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@Name", Name);
            theCommand.Parameters.AddWithValue("@DateValue", DateValue);
            theCommand.ExecuteNonQuery();
        }



        /// <summary>
        /// The default is the local time at the call, so a missing row is created holding that
        /// moment and the same moment is returned. A NULL DateValue also returns the current time,
        /// so repeated calls return different values for that row.
        /// </summary>
        public DateTime GetDateByName(string Setup1Name)
        {
            DateTime Setup1Value = DateTime.Now;
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "select * from InvoicePrintSetup  where Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@Name", Setup1Name);



            m_sqlconn.Open();
            SqlDataReader m_SqlDataReader;
            try { m_SqlDataReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                m_SqlDataReader.Read();
                if (m_SqlDataReader.HasRows)
                {
                    int ord1 = m_SqlDataReader.GetOrdinal("DateValue");
                    if (!m_SqlDataReader.IsDBNull(ord1))
                        Setup1Value = Convert.ToDateTime(m_SqlDataReader[ord1]);
                    m_SqlDataReader.Close();
                }
                else
                {
                    m_SqlDataReader.Close();
                    InsertDate(Setup1Name, Setup1Value, m_sqlcommand);
                }
            }
            catch (Exception ex)
            {
                m_SqlDataReader.Close();
                throw;
            }
            finally
            {
                m_sqlcommand.Dispose();
                m_sqlconn.Close();
            }

            return Setup1Value;
        }


        /// <summary>
        /// Same contract as InsertInteger, but it supplies only Name and BooleanValue.
        /// </summary>
        public void InsertBoolean(string Name, bool BooleanValue, SqlCommand theCommand)
        {

            theCommand.CommandText = "Insert Into InvoicePrintSetup  " +
                                     " (Name,BooleanValue ) " +
                                     " Values  " +
                                     " (@Name,@BooleanValue)";
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@Name", Name);
            theCommand.Parameters.AddWithValue("@BooleanValue", BooleanValue);
            theCommand.ExecuteNonQuery();
        }




        /// <summary>
        /// Same read-or-create flow for BooleanValue, with false as the default for both a NULL
        /// value and a missing row.
        /// </summary>
        public bool GetBoolByName(string Setup1Name)
        {
            bool Setup1Value = false;
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "select * from InvoicePrintSetup  where Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@Name", Setup1Name);



            m_sqlconn.Open();
            SqlDataReader m_SqlDataReader;
            try { m_SqlDataReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                m_SqlDataReader.Read();
                if (m_SqlDataReader.HasRows)
                {
                    int ord1 = m_SqlDataReader.GetOrdinal("BooleanValue");
                    if (!m_SqlDataReader.IsDBNull(ord1))
                        Setup1Value = Convert.ToBoolean(m_SqlDataReader[ord1]);
                    m_SqlDataReader.Close();
                }
                else
                {
                    m_SqlDataReader.Close();
                    InsertBoolean(Setup1Name, Setup1Value, m_sqlcommand);
                }
            }
            catch (Exception ex)
            {
                m_SqlDataReader.Close();
                throw;
            }
            finally
            {
                m_sqlcommand.Dispose();
                m_sqlconn.Close();
            }

            return Setup1Value;
        }


        /// <summary>
        /// Same contract as InsertInteger, but it supplies only Name and FloatValue.
        /// </summary>
        public void InsertFloat(string Name, float FloatValue, SqlCommand theCommand)
        {

            theCommand.CommandText = "Insert Into InvoicePrintSetup  " +
                                     " (Name,FloatValue ) " +
                                     " Values  " +
                                     " (@Name,@FloatValue)";
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@Name", Name);
            theCommand.Parameters.AddWithValue("@FloatValue", FloatValue);
            theCommand.ExecuteNonQuery();
        }


        /// <summary>
        /// The defaults differ by case: a missing row is inserted with 0 and returns 0, but an
        /// existing row whose FloatValue is NULL returns 10 and nothing is written back.
        /// </summary>
        public float GetFloatByName(string Setup1Name)
        {
            float Setup1Value = (float)0;
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "select * from InvoicePrintSetup  where Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@Name", Setup1Name);



            m_sqlconn.Open();
            SqlDataReader m_SqlDataReader;
            try { m_SqlDataReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                m_SqlDataReader.Read();
                if (m_SqlDataReader.HasRows)
                {
                    // The value passes through its string form, and ToString and Convert.ToSingle
                    // both use the current culture, so a stored 2.5 becomes "2.5" or "2,5" and
                    // parses back to 2.5; a NULL keeps "10", which gives 10.
                    string myval = "10";
                    int ord1 = m_SqlDataReader.GetOrdinal("FloatValue");
                    if (!m_SqlDataReader.IsDBNull(ord1))
                        myval = m_SqlDataReader[ord1].ToString();
                    Setup1Value = Convert.ToSingle(myval);
                    m_SqlDataReader.Close();
                }
                else
                {
                    m_SqlDataReader.Close();
                    InsertFloat(Setup1Name, Setup1Value, m_sqlcommand);
                }
            }
            catch (Exception ex)
            {
                m_SqlDataReader.Close();
                throw;
            }
            finally
            {
                m_sqlcommand.Dispose();
                m_sqlconn.Close();
            }

            return Setup1Value;
        }




        /// <summary>
        /// Same contract as InsertInteger for StringValueLow; GetStringLowByName always passes an
        /// empty string here, never null.
        /// </summary>
        public void InsertStringLow(string Name, string StringValueLow, SqlCommand theCommand)
        {

            theCommand.CommandText = "Insert Into InvoicePrintSetup  " +
                                     " (Name,StringValueLow ) " +
                                     " Values  " +
                                     " (@Name,@StringValueLow)";
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@Name", Name);
            theCommand.Parameters.AddWithValue("@StringValueLow", StringValueLow);
            theCommand.ExecuteNonQuery();
        }


        /// <summary>
        /// Same read-or-create flow for StringValueLow: a NULL value or a missing row gives an
        /// empty string, and only a missing row inserts the name with an empty string.
        /// </summary>
        public string GetStringLowByName(string Setup1Name)
        {
            string Setup1Value = "";
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "select * from InvoicePrintSetup  where Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@Name", Setup1Name);



            m_sqlconn.Open();
            SqlDataReader m_SqlDataReader;
            try { m_SqlDataReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                m_SqlDataReader.Read();
                if (m_SqlDataReader.HasRows)
                {
                    int ord1 = m_SqlDataReader.GetOrdinal("StringValueLow");
                    if (!m_SqlDataReader.IsDBNull(ord1))
                        Setup1Value = Convert.ToString(m_SqlDataReader[ord1]);
                    m_SqlDataReader.Close();
                }
                else
                {
                    m_SqlDataReader.Close();
                    InsertStringLow(Setup1Name, Setup1Value, m_sqlcommand);
                }
            }
            catch (Exception ex)
            {
                m_SqlDataReader.Close();
                throw;
            }
            finally
            {
                m_sqlcommand.Dispose();
                m_sqlconn.Close();
            }

            return Setup1Value;
        }


        /// <summary>
        /// Same contract as InsertInteger for StringValueBig; GetStringBigByName always passes an
        /// empty string here.
        /// </summary>
        public void InsertStringBig(string Name, string StringValueBig, SqlCommand theCommand)
        {

            theCommand.CommandText = "Insert Into InvoicePrintSetup  " +
                                     " (Name,StringValueBig ) " +
                                     " Values  " +
                                     " (@Name,@StringValueBig)";
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@Name", Name);
            theCommand.Parameters.AddWithValue("@StringValueBig", StringValueBig);
            theCommand.ExecuteNonQuery();
        }


        /// <summary>
        /// Same as GetStringLowByName, but it reads and creates the StringValueBig column.
        /// </summary>
        public string GetStringBigByName(string Setup1Name)
        {
            string Setup1Value = "";
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = "select * from InvoicePrintSetup  where Name=@Name";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@Name", Setup1Name);



            m_sqlconn.Open();
            SqlDataReader m_SqlDataReader;
            try { m_SqlDataReader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                m_SqlDataReader.Read();
                if (m_SqlDataReader.HasRows)
                {
                    int ord1 = m_SqlDataReader.GetOrdinal("StringValueBig");
                    if (!m_SqlDataReader.IsDBNull(ord1))
                        Setup1Value = Convert.ToString(m_SqlDataReader[ord1]);
                    m_SqlDataReader.Close();
                }
                else
                {
                    m_SqlDataReader.Close();
                    InsertStringBig(Setup1Name, Setup1Value, m_sqlcommand);
                }
            }
            catch (Exception ex)
            {
                m_SqlDataReader.Close();
                throw;
            }
            finally
            {
                m_sqlcommand.Dispose();
                m_sqlconn.Close();
            }

            return Setup1Value;
        }
    }
}

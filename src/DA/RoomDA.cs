/*
 * Looks up rooms in the Room table through one SqlCommand and one SqlConnection that the
 * constructor creates and every call reuses. Each method replaces the command text and parameters,
 * opens the shared connection, reads, and closes it in finally. Calls on one instance must
 * therefore run one at a time, because opening a connection that is already open throws.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Configuration;
using System.Data.SqlClient;
using WebService1.DATA;



namespace WebService1.DA
{
    public class RoomDA
    {

        /// <summary>
        /// Shared by both methods; the 1800-second timeout is set once and kept for every query.
        /// </summary>
        private SqlCommand m_sqlcommand;
        private SqlConnection m_sqlconn;


        public RoomDA()
        {
            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            m_sqlconn.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            m_sqlcommand.CommandTimeout = 1800;

        }

        /// <summary>
        /// Returns a RoomDATA with the room number and its Room_CustomerId, or null when no room
        /// matches: Read returns false, IsDBNull then throws on the empty reader, and the catch
        /// turns that into a null result. For example, an unknown number 999 gives null, while a
        /// room whose Room_CustomerId is NULL gives an object with that field left at its default.
        /// </summary>
        public RoomDATA GetRoomByRoomNumber(int RoomNumber)
        {
            RoomDATA Result = new RoomDATA();
            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = @" SELECT   Room_CustomerId 
  FROM    dbo.Room  Where RoomNumber=@RoomNumber ";
            m_sqlcommand.Parameters.Clear();
            m_sqlcommand.Parameters.AddWithValue("@RoomNumber", RoomNumber);
            m_sqlconn.Open();

            SqlDataReader reader;
            try { reader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }

            try
            {
                reader.Read();
                int Room_CustomerIdOrdinal = reader.GetOrdinal("Room_CustomerId");
                Result.RoomNumber = RoomNumber;
                if (!reader.IsDBNull(Room_CustomerIdOrdinal))
                    Result.Room_CustomerId = Convert.ToInt32(reader[Room_CustomerIdOrdinal]);
                reader.Close();

            }
            catch (Exception ex)
            {
                reader.Close();
                Result = null;
            }
            finally
            {
                m_sqlconn.Close();
            }

            return Result;
        }
        /// <summary>
        /// Lists only rooms with RoomStatus = 1, each RoomDATA carrying just RoomNumber, which
        /// stays at its default when the column is NULL; TOP (100) PERCENT keeps every matching row
        /// and sets no order.
        /// </summary>
        public List<RoomDATA> GetAllRoom()
        {

            List<RoomDATA> Result = new List<RoomDATA>();

            DataSet theData = new DataSet();
            SqlDataAdapter myda = new SqlDataAdapter();
            m_sqlcommand.CommandType = CommandType.Text;

            m_sqlcommand.CommandText = @" SELECT     TOP (100) PERCENT RoomNumber 
  FROM    dbo.Room 
 WHERE     (RoomStatus = 1) ";

            m_sqlcommand.Parameters.Clear();

            m_sqlconn.Open();

            SqlDataReader reader;
            try { reader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }



            try
            {
                while (reader.Read())
                {
                    RoomDATA aRoomDATA = new RoomDATA();

                    int RoomNumberOrdinal = reader.GetOrdinal("RoomNumber");
                    if (!reader.IsDBNull(RoomNumberOrdinal))
                        aRoomDATA.RoomNumber = Convert.ToInt32(reader[RoomNumberOrdinal]);

                    Result.Add(aRoomDATA);
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                m_sqlconn.Close();
            }

            return Result;
        }

    }
}

/*
 * Loads one Room_Customer row by its id and attaches the customer it points to. The query reads
 * only CustomerId; once the connection is closed, a separate CustomerDA fetches the customer.
 * Failures while opening the connection or executing the query are rethrown. Failures while
 * reading the row or fetching the customer are swallowed and yield null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using WebService1.DATA;
using WebService1.DTO;

namespace WebService1.DA
{
    public class Room_CustomerDA
    {
        SqlCommand m_sqlcommand;
        SqlConnection m_sqlconn;


        public Room_CustomerDA()
		{

            m_sqlcommand = new SqlCommand();
            m_sqlconn = new SqlConnection();
            m_sqlconn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            m_sqlcommand.Connection = m_sqlconn;
            m_sqlcommand.CommandTimeout = 1800;
		}


        /// <summary>
        /// Returns null when no row matches. The result of Read is ignored, so IsDBNull then throws
        /// on the empty reader and the catch clears DataObject.
        /// </summary>
        public Room_CustomerDATA GetRoom_CustomerByRoom_CustomerId(int Room_CustomerId)
        {

            Room_CustomerDATA DataObject = new Room_CustomerDATA();

            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText =
                  " SELECT   CustomerId " +
                  " FROM    dbo.Room_Customer " +
                  " Where Room_CustomerId=@Room_CustomerId ";

            m_sqlcommand.Parameters.Clear();

            m_sqlcommand.Parameters.AddWithValue("@Room_CustomerId", Room_CustomerId);

            m_sqlconn.Open();

            SqlDataReader reader;
            try { reader = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }

            try
            {
                reader.Read();

                int pos = reader.GetOrdinal("CustomerId");

                DataObject.Room_CustomerId = Room_CustomerId;

                // A NULL CustomerId leaves the property as it was constructed, and the customer
                // lookup below still runs with that value.
                if (!reader.IsDBNull(pos))
                    DataObject.CustomerId = Convert.ToInt32(reader[pos]);

                reader.Close();

            }
            catch (Exception ex )
            {
                reader.Close();
                DataObject = null;
            }
            finally
            {

                // The connection is closed before the customer lookup, so it is not held open
                // while CustomerDA runs its own query.
                m_sqlconn.Close();
 
                if (DataObject != null)
                {
                    try
                    {
                        CustomerDA da = new CustomerDA();
                        DataObject.TheCustomer = da.GetById(DataObject.CustomerId);
                    }
                    catch (Exception ex2)
                    {
                        DataObject = null;
                    }

                  }
            }

            return DataObject;

        }

    }
}

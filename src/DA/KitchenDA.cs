/*
 * Reads kitchen rows from the Kitchen table and maps them into KitchenDATA objects. The
 * constructor builds one SqlCommand and one SqlConnection, and every method shares them: each call
 * rewrites the command text and parameters, opens the connection, reads with a SqlDataReader and
 * closes the connection before returning. Open throws on a connection that is already open, so
 * calls on one instance must not overlap.
 */
using System.Data.SqlClient;
using System.Data;
using System;
using System.Configuration;
using System.Collections.Generic;
using WebService1.DATA;

namespace WebService1.DA
{
    public class KitchenDA
    {
        private SqlCommand m_sqlcommand;
        private SqlConnection m_sqlconn;

        public KitchenDA()
        {
            this.m_sqlcommand = new SqlCommand();
            this.m_sqlconn = new SqlConnection();
            this.m_sqlconn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            this.m_sqlcommand.Connection = this.m_sqlconn;
            // CommandTimeout is in seconds, so 1800 lets a query run for up to 30 minutes before
            // it fails.
            this.m_sqlcommand.CommandTimeout = 1800;
        }

        /// <summary>
        /// Returns the kitchen with the given id, or null when the row cannot be read. If no row
        /// matches, Read returns false and the first IsDBNull call throws, which the catch turns
        /// into a null result. KitchenId is copied from the argument rather than read back.
        /// </summary>
        public KitchenDATA GetById(int Kitchen_Id)
        {
            KitchenDATA _Kitchen = new KitchenDATA();

            this.m_sqlcommand.CommandType = CommandType.Text;
            this.m_sqlcommand.CommandText = "select * from Kitchen where KitchenId=@KitchenId";
            this.m_sqlcommand.Parameters.Clear();
            this.m_sqlcommand.Parameters.AddWithValue("@KitchenId", Kitchen_Id);

            this.m_sqlconn.Open();
            SqlDataReader dr;
            // This catch handles only a failure to start the reader; once the reader exists, the
            // finally block below closes the connection.
            try { dr = this.m_sqlcommand.ExecuteReader(); }
            catch { this.m_sqlconn.Close(); throw; }
            try
            {
                dr.Read();

                int column;

                column = dr.GetOrdinal("KitchenName");
                int column2;
                column2 = dr.GetOrdinal("Description");
                int column3;
                column3 = dr.GetOrdinal("PrinterName");
                int column4;
                column4 = dr.GetOrdinal("PaperName");
                int column5;
                column5 = dr.GetOrdinal("FewPrint");
                int column_1;
                column_1 = dr.GetOrdinal("myTimeStamp");
                int column6;
                column6 = dr.GetOrdinal("PrintOtherOrder");
                _Kitchen.KitchenId = Kitchen_Id;

                if (!dr.IsDBNull(column))
                    _Kitchen.KitchenName = dr.GetString(column);
                if (!dr.IsDBNull(column2))
                    _Kitchen.Description = dr.GetString(column2);
                if (!dr.IsDBNull(column3))
                    _Kitchen.PrinterName = dr.GetString(column3);
                if (!dr.IsDBNull(column4))
                    _Kitchen.PaperName = dr.GetString(column4);
                // FewPrint and PrintOtherOrder go through Convert, so any numeric column type is
                // accepted, for example a smallint FewPrint of 2 still becomes 2.
                if (!dr.IsDBNull(column5))
                    _Kitchen.FewPrint = Convert.ToInt32(dr[column5]);
                if (!dr.IsDBNull(column_1))
                    _Kitchen.MyTimeStamp = (byte[])dr[column_1];
                if (!dr.IsDBNull(column6))

                    _Kitchen.PrintOtherOrder = Convert.ToBoolean(dr[column6]);
                dr.Close();

            }
            catch (Exception ex)
            {
                dr.Close();
                _Kitchen = null;
            }
            finally
            {
                this.m_sqlconn.Close();
            }
            return _Kitchen;
        }

        /// <summary>
        /// Returns every kitchen with only KitchenId and KitchenName filled, leaving the other
        /// KitchenDATA properties at their defaults. An empty table gives an empty list, and any
        /// read error is rethrown after the finally closes the connection.
        /// </summary>
        public List<KitchenDATA> FindAllKitchen()
        {
            List<KitchenDATA> _Kitchen = new List<KitchenDATA>();
            DataSet aTable = new DataSet();
            SqlDataAdapter adapter = new SqlDataAdapter();

            this.m_sqlcommand.CommandType = CommandType.Text;
            // TOP (100) PERCENT returns all rows, and with no ORDER BY the list comes back in
            // whatever order the server gives.
            this.m_sqlcommand.CommandText = @" SELECT     TOP (100) PERCENT KitchenId, KitchenName
                                                FROM         dbo.Kitchen ";
            this.m_sqlcommand.Parameters.Clear();

            this.m_sqlconn.Open();

            SqlDataReader dr;
            try { dr = this.m_sqlcommand.ExecuteReader(); }
            catch { this.m_sqlconn.Close(); throw; }
            try
            {
                while (dr.Read())
                {
                    KitchenDATA _kitch = new KitchenDATA();

                    int column;
                    column = dr.GetOrdinal("KitchenId");
                    int column2;
                    column2 = dr.GetOrdinal("KitchenName");
                    if (!dr.IsDBNull(column))
                        _kitch.KitchenId = Convert.ToInt32(dr[column]);
                    if (!dr.IsDBNull(column2))
                        _kitch.KitchenName = dr[column2].ToString();

                    _Kitchen.Add(_kitch);

                }
                dr.Close();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                this.m_sqlconn.Close();
            }

            return _Kitchen;
        }
    }
}

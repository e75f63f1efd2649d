/*
 * Reads RestInvoiceLocation rows, either as a DataSet or as RestInvoiceLocationDATA objects, and
 * fetches a single location by id. One SqlCommand and one SqlConnection, made in the constructor
 * with a 1800-second timeout, are shared by all three methods. Each method sets its own command
 * text, opens the connection and closes it before returning.
 */
using System.Data.SqlClient;
using System.Data;
using System;
using System.Configuration;
using System.Collections.Generic;
using WebService1.DATA;

namespace WebService1.DA
{
    public class RestInvoiceLocationDA
    {
        private SqlCommand m_sqlcommand;
        private SqlConnection m_sqlconn;

        public RestInvoiceLocationDA()
        {
            this.m_sqlcommand = new SqlCommand();
            this.m_sqlconn = new SqlConnection();
            this.m_sqlconn.ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            this.m_sqlcommand.Connection = this.m_sqlconn;
            this.m_sqlcommand.CommandTimeout = 1800;

        }

        /// <summary>
        /// Returns a DataSet holding one table named RestInvoiceLocation, with the LocationId and
        /// LocationName columns.
        /// </summary>
        public DataSet FindAllLocationDS()
        {

            DataSet aTable = new DataSet();
            SqlDataAdapter adapter = new SqlDataAdapter();

            this.m_sqlcommand.CommandType = CommandType.Text;
            this.m_sqlcommand.CommandText = @" SELECT     TOP (100) PERCENT LocationId, LocationName
                                                FROM         dbo.RestInvoiceLocation ";
            this.m_sqlcommand.Parameters.Clear();
            adapter.SelectCommand = this.m_sqlcommand;
            // The connection is opened before Fill, and Fill leaves an already-open connection
            // open, so the finally block is what closes it, even when Fill throws.
            this.m_sqlconn.Open();
            try { adapter.Fill(aTable, "RestInvoiceLocation"); }
            finally { this.m_sqlconn.Close(); }
            return aTable;
        }

        /// <summary>
        /// Runs the same query as FindAllLocationDS but maps the rows to RestInvoiceLocationDATA
        /// objects. An empty table gives an empty list, and read errors are rethrown after the
        /// connection closes.
        /// </summary>
        public List<RestInvoiceLocationDATA> FindAllLocation()
        {
            List<RestInvoiceLocationDATA> _Locations = new List<RestInvoiceLocationDATA>();
            DataSet aTable = new DataSet();
            SqlDataAdapter adapter = new SqlDataAdapter();

            m_sqlcommand.CommandType = CommandType.Text;
            m_sqlcommand.CommandText = @" SELECT     TOP (100) PERCENT LocationId, LocationName
                                                FROM         dbo.RestInvoiceLocation ";
            m_sqlcommand.Parameters.Clear();

            m_sqlconn.Open();

            SqlDataReader dr;
            try { dr = m_sqlcommand.ExecuteReader(); }
            catch { m_sqlconn.Close(); throw; }
            try
            {
                while (dr.Read())
                {
                    RestInvoiceLocationDATA _Location = new RestInvoiceLocationDATA();

                    int column;
                    column = dr.GetOrdinal("LocationId");
                    int column2;
                    column2 = dr.GetOrdinal("LocationName");
                    if (!dr.IsDBNull(column))
                        _Location.LocationId = Convert.ToInt32(dr[column]);
                    if (!dr.IsDBNull(column2))
                        _Location.LocationName = dr[column2].ToString();

                    _Locations.Add(_Location);

                }
                dr.Close();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                m_sqlconn.Close();
            }

            return _Locations;
        }


        /// <summary>
        /// Returns the location with the given id, or null when no row matches or a column cannot
        /// be read. The SELECT * result must include LocationName and myTimeStamp, because
        /// GetOrdinal throws for a missing column and that also yields null.
        /// </summary>
        public RestInvoiceLocationDATA GetById(int Location_Id)
        {
            RestInvoiceLocationDATA _RestLocation = new RestInvoiceLocationDATA();

            this.m_sqlcommand.CommandType = CommandType.Text;
            this.m_sqlcommand.CommandText = "select * from RestInvoiceLocation where LocationId=@LocationId";
            this.m_sqlcommand.Parameters.Clear();
            this.m_sqlcommand.Parameters.AddWithValue("@LocationId", Location_Id);

            this.m_sqlconn.Open();
            SqlDataReader dr;
            try { dr = this.m_sqlcommand.ExecuteReader(); }
            catch { this.m_sqlconn.Close(); throw; }
            try
            {
                dr.Read();

                int column;

                column = dr.GetOrdinal("LocationName");
                int column_1;
                column_1 = dr.GetOrdinal("myTimeStamp");

                _RestLocation.LocationId = Location_Id;

                // GetString needs a character column. LocationId is copied from the argument, and
                // MyTimeStamp keeps the raw byte array.
                if (!dr.IsDBNull(column))
                    _RestLocation.LocationName = dr.GetString(column);
                if (!dr.IsDBNull(column_1))
                    _RestLocation.MyTimeStamp = (byte[])dr[column_1];

                dr.Close();

            }
            catch (Exception ex)
            {
                dr.Close();
                _RestLocation = null;
            }
            finally
            {
                this.m_sqlconn.Close();
            }
            return _RestLocation;
        }

    }
}

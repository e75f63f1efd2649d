/*
 * Reads and deletes SpeedInvoiceVaseteh rows belonging to one SpeedInvoiceId. The read opens a
 * fresh connection and command for each call inside using blocks, so both are disposed even when
 * the query throws, and no command state carries between calls. The delete instead runs on a
 * command the caller supplies.
 */
namespace WebService1.DA
{
    using System.Collections.Generic;
    using System;
    using WebService1.DATA;
    using System.Data;
    using System.Data.SqlClient;


    public class SpeedInvoiceVasetehDA
    {

        /// <summary>
        /// Only the connection string, taken from the "MyConstring" configuration entry, is kept
        /// between calls.
        /// </summary>
        string _ConSTR;
        public SpeedInvoiceVasetehDA()
        {
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        /// <summary>
        /// Returns every row for the invoice, each with SpeedInvoiceId set from the argument; no
        /// match gives an empty list. A NULL in any column read below makes Convert throw, and the
        /// exception leaves the method after the using blocks dispose the reader, command and
        /// connection.
        /// </summary>
        public List<SpeedInvoiceVasetehDATA> GetSpeedInvoiceVasetehBySpeedInvoiceId(int SpeedInvoiceId)
        {
            List<SpeedInvoiceVasetehDATA> myDATAlst = new List<SpeedInvoiceVasetehDATA>();
            using (SqlConnection Conn = new SqlConnection(_ConSTR))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.Connection = Conn;
                    cmd.CommandType = CommandType.Text;

                    #region Query
                    string strQuery = @"SELECT     SpeedInvoiceVasetehId, SanadId, VasetehId, Darsad_Porsant, Price, Value_Porsant " +
                                        " FROM         dbo.SpeedInvoiceVaseteh " +
                                        " Where SpeedInvoiceId=@SpeedInvoiceId";
                    #endregion
                    cmd.CommandText = strQuery;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoiceId);
                    try
                    {
                        Conn.Open();
                        using (SqlDataReader myReader = cmd.ExecuteReader())
                        {
                            while (myReader.Read())
                            {
                                SpeedInvoiceVasetehDATA myDATA = new SpeedInvoiceVasetehDATA();
                                myDATA.SpeedInvoiceVasetehId = Convert.ToInt32(myReader["SpeedInvoiceVasetehId"]);
                                myDATA.SanadId = Convert.ToInt32(myReader["SanadId"]);
                                myDATA.VasetehId = Convert.ToInt32(myReader["VasetehId"]);
                                myDATA.SpeedInvoiceId = SpeedInvoiceId;
                                
                                myDATA.Darsad_Porsant = Convert.ToDecimal(myReader["Darsad_Porsant"]);
                                myDATA.Price = Convert.ToDecimal(myReader["Price"]);
                                myDATA.Value_Porsant = Convert.ToDecimal(myReader["Value_Porsant"]);
                                myDATAlst.Add(myDATA);
                            }
                        }//using(..
                    }
                    catch (Exception MyException)
                    {
                        throw;
                    }
                }//using(..
            }//using(..
            return myDATAlst;
        }


        /// <summary>
        /// Deletes all rows of the invoice using the caller's command, whose connection must
        /// already be open. The command's previous text and parameters are replaced.
        /// </summary>
        public void Delete(int SpeedInvoiceId, SqlCommand theCommand)
        {
            theCommand.CommandType = CommandType.Text;
            theCommand.CommandText = "delete  From SpeedInvoiceVaseteh where SpeedInvoiceId=@SpeedInvoiceId";
            theCommand.Parameters.Clear();
            theCommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoiceId);
            theCommand.ExecuteNonQuery();
        }

    }
}

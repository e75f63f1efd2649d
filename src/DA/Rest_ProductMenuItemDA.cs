/*
 * Loads rows of dbo.Rest_ProductMenuItem into Rest_ProductMenuItemDATA objects, with an optional
 * SQL tail supplied by the caller. Only the connection string is kept on the instance. Each call
 * creates its own connection and command inside using blocks, so both are disposed whether the
 * method returns or throws, and separate calls share no open state. The Criteria text is appended
 * straight after the table name. It therefore has to be SQL that can legally follow a FROM clause,
 * such as a WHERE or ORDER BY clause.
 */
using System;
using System.Data;
using System.Xml.XPath;
using System.Data.SqlClient;
using System.Collections.Generic;

using WebService1.DATA;

namespace WebService1.DA
{
    public class Rest_ProductMenuItemDA
    {
        /// <summary>
        /// Read once in the constructor and reused for every connection this instance opens.
        /// </summary>
        private string _ConSTR;

        public Rest_ProductMenuItemDA()
        {
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        public List<Rest_ProductMenuItemDATA> FindAllRest_ProductMenuItem(string Criteria)
        {
            List<Rest_ProductMenuItemDATA> ret = new List<Rest_ProductMenuItemDATA>();

            using (SqlConnection Conn = new SqlConnection(_ConSTR))
            {
                using (SqlCommand Comm = new SqlCommand())
                {
                    Comm.Connection = Conn;
                    Comm.CommandType = CommandType.Text;
                    Comm.CommandText =
                    @"SELECT  TOP (100) PERCENT Rest_ProductMenuItemId, Rest_ProductMenuId, 
                           ButtonNo, Product_AnbarID, ProductCode,IsActive, ProductMinName, 
                           HasOtherKitchen 
                      FROM  dbo.Rest_ProductMenuItem ";
                    // The base text ends in a space, so Criteria needs no leading one. For
                    // example, "WHERE Rest_ProductMenuId = 5" yields "... FROM
                    // dbo.Rest_ProductMenuItem WHERE Rest_ProductMenuId = 5". A null Criteria adds
                    // nothing.
                    Comm.CommandText += Criteria;
                    Comm.Parameters.Clear();

                    try
                    {

                        Conn.Open();
                        SqlDataReader DataReader = Comm.ExecuteReader();

                        // Column positions are fixed for the whole result, so they are resolved
                        // once before the loop. A misspelled or missing column throws here, before
                        // any row is read.
                        int XRest_ProductMenuItemId = DataReader.GetOrdinal("Rest_ProductMenuItemId");
                        int XRest_ProductMenuId = DataReader.GetOrdinal("Rest_ProductMenuId");
                        int XButtonNo = DataReader.GetOrdinal("ButtonNo");
                        int XProduct_AnbarID = DataReader.GetOrdinal("Product_AnbarID");
                        int XProductCode = DataReader.GetOrdinal("ProductCode");
                        int XIsActive = DataReader.GetOrdinal("IsActive");
                        int XProductMinName = DataReader.GetOrdinal("ProductMinName");
                        int XHasOtherKitchen = DataReader.GetOrdinal("HasOtherKitchen");

                        while (DataReader.Read())
                        {
                            Rest_ProductMenuItemDATA RetDATA = new Rest_ProductMenuItemDATA();
                            // Each column is read only when it is not NULL. Skipped columns leave
                            // their defaults: 0 for ints, null for strings, false for the flags.
                            if (!DataReader.IsDBNull(XRest_ProductMenuItemId))
                                RetDATA.Rest_ProductMenuItemId = Convert.ToInt32(DataReader[XRest_ProductMenuItemId]);
                            if (!DataReader.IsDBNull(XRest_ProductMenuId))
                                RetDATA.Rest_ProductMenuId = Convert.ToInt32(DataReader[XRest_ProductMenuId]);
                            if (!DataReader.IsDBNull(XButtonNo))
                                RetDATA.ButtonNo = Convert.ToInt32(DataReader[XButtonNo]);
                            if (!DataReader.IsDBNull(XProduct_AnbarID))
                                RetDATA.Product_AnbarID = Convert.ToInt32(DataReader[XProduct_AnbarID]);
                            if (!DataReader.IsDBNull(XProductCode))
                                RetDATA.ProductCode = Convert.ToString(DataReader[XProductCode]);
                            // Convert.ToBoolean accepts the bit value the reader returns as bool,
                            // and also numeric values, where non-zero means true.
                            if (!DataReader.IsDBNull(XIsActive))
                                RetDATA.IsActive = Convert.ToBoolean(DataReader[XIsActive]);
                            if (!DataReader.IsDBNull(XProductMinName))
                                RetDATA.ProductMinName = Convert.ToString(DataReader[XProductMinName]);
                            if (!DataReader.IsDBNull(XHasOtherKitchen))
                                RetDATA.HasOtherKitchen = Convert.ToBoolean(DataReader[XHasOtherKitchen]);
                            ret.Add(RetDATA);
                        }

                        DataReader.Close();
                    }
                    catch (Exception e)
                    {
                        throw;
                    }
                }
            }
            return ret;
        }
    }
}

/*
 * Lists, for one kitchen, the PublicRestPrinter entries linked to it through
 * PublicRestPrinterItem, as PublicRestPrinterItemKitchenDATA objects. This class keeps only the
 * connection string. Each call creates, opens and disposes its own connection, command and reader
 * inside using blocks, so calls share no ADO.NET state.
 */
using System;
using System.Data.SqlClient;
using System.Configuration;
using System.Collections.Generic;
using System.Web;
using WebService1.DATA;

namespace WebService1.DA
{
    public class PublicRestPrinterItemDA
    {
        #region Member Variables
        /// <summary>
        /// Read once in the constructor; every query builds a fresh SqlConnection from it.
        /// </summary>
        private string _ConSTR;
        #endregion
        #region Contractors
        public PublicRestPrinterItemDA()
        {
            _ConSTR = System.Configuration.ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
        }

        /// <summary>
        /// Returns one item per distinct printer row joined to the kitchen, only where FewPrint is
        /// greater than 0. A NULL FewPrint also fails that test, so the printer is left out. No
        /// match gives an empty list. Errors are rethrown, and the using blocks close the reader
        /// and the connection in every case.
        /// </summary>
        public IList<PublicRestPrinterItemKitchenDATA> FindAllPublicRestPrinterItemByKitchenId(int KitchenId)
        {
            IList<PublicRestPrinterItemKitchenDATA> _PublicRestPrinterItem = new List<PublicRestPrinterItemKitchenDATA>();
            using (SqlConnection cn = new SqlConnection(_ConSTR))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.Connection = cn;
                    cmd.CommandType = System.Data.CommandType.Text;
                    // DISTINCT collapses duplicate links: if the same printer is linked to the
                    // kitchen twice, the joined rows are identical and only one item comes back.
                    cmd.CommandText ="SELECT DISTINCT   dbo.PublicRestPrinterItem.PublicRestPrinterId, dbo.PublicRestPrinterItem.KitchenId, dbo.PublicRestPrinter.PublicRestPrinterName, " +
                     " dbo.PublicRestPrinter.PrinterName, dbo.PublicRestPrinter.PaperName, dbo.PublicRestPrinter.FewPrint,  " +
                     "dbo.PublicRestPrinter.PrintTypeInPublicRestPrinter  " +
                     "FROM         dbo.PublicRestPrinterItem INNER JOIN " +
                     " dbo.PublicRestPrinter ON dbo.PublicRestPrinterItem.PublicRestPrinterId = dbo.PublicRestPrinter.PublicRestPrinterId " +
                     " WHERE     (dbo.PublicRestPrinterItem.KitchenId = @KitchenId) " +
                     " AND (dbo.PublicRestPrinter.FewPrint > 0) ";

                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@KitchenId", KitchenId);

                    try
                    {
                        cn.Open();
                        using (SqlDataReader dr = cmd.ExecuteReader())
                        {
                            // Ordinals are taken once, before the loop, because the column set is
                            // fixed for the whole result.
                            int column1;
                            column1 = dr.GetOrdinal("PublicRestPrinterId");
                            int column2;
                            column2 = dr.GetOrdinal("KitchenId");
                            int column3;
                            column3 = dr.GetOrdinal("PublicRestPrinterName");
                            int column4;
                            column4 = dr.GetOrdinal("PrinterName");
                            int column5;
                            column5 = dr.GetOrdinal("PaperName");
                            int column6;
                            column6 = dr.GetOrdinal("FewPrint");
                            int column7;
                            column7 = dr.GetOrdinal("PrintTypeInPublicRestPrinter");
                            while (dr.Read())
                            {

                                
                                PublicRestPrinterItemKitchenDATA _PublicRestPrintItem = new PublicRestPrinterItemKitchenDATA();


                                // KitchenId comes from the argument; the WHERE clause makes every
                                // row carry that value, so the KitchenId column is not read.
                                _PublicRestPrintItem.KitchenId = KitchenId;

                                if (!dr.IsDBNull(column1))
                                    _PublicRestPrintItem.PublicRestPrinterId = Convert.ToInt32(dr[column1]);
                                if (!dr.IsDBNull(column3))
                                    _PublicRestPrintItem.PublicRestPrinterName = Convert.ToString(dr[column3]);
                                if (!dr.IsDBNull(column4))
                                    _PublicRestPrintItem.PrinterName = Convert.ToString(dr[column4]);
                                if (!dr.IsDBNull(column5))
                                    _PublicRestPrintItem.PaperName = Convert.ToString(dr[column5]);
                                if (!dr.IsDBNull(column6))
                                    _PublicRestPrintItem.FewPrint = Convert.ToInt32(dr[column6]);
                                if (!dr.IsDBNull(column7))
                                    _PublicRestPrintItem.PrintTypeInPublicRestPrinter = Convert.ToInt32(dr[column7]);
                                _PublicRestPrinterItem.Add(_PublicRestPrintItem);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw;
                    }
                }
            }
            return _PublicRestPrinterItem;
        }
        #endregion
    }
}

/*
 * Reads the line items of invoices that are linked through SanadIndex to at least one Sanad with
 * StatusId = 1. Each item is joined with its product name and unit name, and the results form one
 * flat, ordered list. The caller's Criteria is spliced into the innermost subquery, so it narrows
 * which Sanad rows qualify. The method uses its own connection per call; only the connection
 * string is stored on the instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace WebService1.DA
{
   public class InvoiceItemsDA
    {
        /// <summary>
        /// Starts as an empty string and is replaced by the configured connection string in the
        /// constructor; every query uses it to open a new connection.
        /// </summary>
        string _ConSTR = "";
        public InvoiceItemsDA()
        {

             // Throws during construction if no connection string named MyConstring is configured,
             // because the lookup returns null.
             _ConSTR = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;            
        }
        /// <summary>
        /// Returns an empty list when no invoice qualifies. A NULL in any numeric column makes the
        /// whole call throw, because the columns are converted without null checks.
        /// </summary>
        public List<WebService1.DTO.MororeHesabhaRizInvoiceItemsDTO> FindMororeHesabHaRizInvoiceItemsList(string Criteria)
        {
            List<WebService1.DTO.MororeHesabhaRizInvoiceItemsDTO> Output = new List<WebService1.DTO.MororeHesabhaRizInvoiceItemsDTO>();

            using (SqlConnection theSqlConnection = new SqlConnection(_ConSTR))
            {
                using (SqlCommand theSqlCommand = new SqlCommand())
                {
                    theSqlCommand.Connection = theSqlConnection;
                    theSqlCommand.CommandType = CommandType.Text;
                    // The query works from the inside out. The innermost SELECT picks SanadId
                    // values from Sanad joined to SanadDetail where StatusId = 1, plus Criteria.
                    // The middle SELECT maps those ids to InvoiceId values through SanadIndex. The
                    // outer query returns the items of those invoices. Criteria must start with
                    // AND and can use Sanad and SanadDetail columns. IN ignores duplicates, so a
                    // Sanad with several detail rows does not repeat items. The INNER JOINs drop
                    // any item whose product or unit has no matching row.
                    theSqlCommand.CommandText = "SELECT     dbo.Invoice.InvoiceId, dbo.Invoice.InvoiceNumber,  dbo.InvoiceItem.AnbarId, dbo.InvoiceItem.ProductId, dbo.InvoiceItem.ProductCode,  dbo.Product.ProductName, dbo.InvoiceItem.Few, dbo.UOM.UOMName, dbo.InvoiceItem.Price,  dbo.InvoiceItem.TotalPrice  FROM         dbo.Invoice INNER JOIN  dbo.InvoiceItem ON dbo.Invoice.InvoiceId = dbo.InvoiceItem.InvoiceId INNER JOIN  dbo.Product ON dbo.InvoiceItem.ProductId = dbo.Product.ProductId INNER JOIN  dbo.UOM ON dbo.InvoiceItem.UOMId = dbo.UOM.UOMId  WHERE     (dbo.Invoice.InvoiceId IN   (SELECT     InvoiceId      FROM         dbo.SanadIndex      WHERE     (SanadId IN          (SELECT     TOP (100) PERCENT dbo.Sanad.SanadId               FROM         dbo.Sanad INNER JOIN               dbo.SanadDetail ON dbo.Sanad.SanadId = dbo.SanadDetail.SanadId               WHERE     (dbo.Sanad.StatusId = 1) " + Criteria + ")))) ORDER BY dbo.Invoice.InvoiceId ";
                    // The command has no parameters, so values in Criteria must appear as literals
                    // in the SQL text.
                    theSqlCommand.Parameters.Clear();

                    try
                    {
                        theSqlConnection.Open();
                        using (SqlDataReader resultSet = theSqlCommand.ExecuteReader())
                        {
                            // Columns are read by name on every row, with no IsDBNull checks.
                            while (resultSet.Read())
                            {
                                WebService1.DTO.MororeHesabhaRizInvoiceItemsDTO theMororeHesabhaRizInvoiceItemsDTO = new WebService1.DTO.MororeHesabhaRizInvoiceItemsDTO();
                                // Convert.ToInt32 throws InvalidCastException on DBNull, so a NULL
                                // InvoiceNumber or AnbarId stops the whole call.
                                theMororeHesabhaRizInvoiceItemsDTO.InvoiceId =  Convert.ToInt32(resultSet["InvoiceId"]);
                                theMororeHesabhaRizInvoiceItemsDTO.InvoiceNumber = Convert.ToInt32(resultSet["InvoiceNumber"]);
                                theMororeHesabhaRizInvoiceItemsDTO.AnbarId =   Convert.ToInt32(resultSet["AnbarId"]);
                                theMororeHesabhaRizInvoiceItemsDTO.ProductId = Convert.ToInt32(resultSet["ProductId"]);
                                // Convert.ToString turns DBNull into an empty string, so text
                                // columns never throw here.
                                theMororeHesabhaRizInvoiceItemsDTO.ProductCode =  Convert.ToString(resultSet["ProductCode"]);
                                theMororeHesabhaRizInvoiceItemsDTO.ProductName =  Convert.ToString(resultSet["ProductName"]);
                                theMororeHesabhaRizInvoiceItemsDTO.Few = Convert.ToDecimal(resultSet["Few"]);
                                theMororeHesabhaRizInvoiceItemsDTO.UOMName = Convert.ToString(resultSet["UOMName"]);
                                theMororeHesabhaRizInvoiceItemsDTO.Price =  Convert.ToDecimal(resultSet["Price"]);
                                // TotalPrice is taken from the stored column as is; it is not
                                // recomputed from Few times Price, so the two can differ if the
                                // data does.
                                theMororeHesabhaRizInvoiceItemsDTO.TotalPrice = Convert.ToDecimal(resultSet["TotalPrice"]);
                                
                                // Items arrive sorted by InvoiceId, so all items of one invoice
                                // are adjacent in the list; the order within an invoice is not
                                // fixed.
                                Output.Add(theMororeHesabhaRizInvoiceItemsDTO);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }
          

            
            return Output;
        }
    }
}

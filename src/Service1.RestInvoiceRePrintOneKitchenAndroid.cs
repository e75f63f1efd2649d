/*
 * Re-prints the lines of one invoice that belong to one kitchen. It loads the invoice rows whose
 * products are assigned to the given kitchen, fills blank cells with placeholders, and reads the
 * user's header-font and grid-line settings and print layout. It then passes the filled dataset to
 * SetPrintAndroid with that kitchen's printer, paper and name. The typed dataset is the data
 * carried from step to step, and if no rows match the method returns without calling
 * SetPrintAndroid.
 */
using System;
using System.Web;
using System.Web.Services;
using WebService1.DA;
using WebService1.DATA;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Data.SqlTypes;
using System.Drawing;
using System.Configuration;
using System.Drawing.Drawing2D;

namespace WebService1
{
    public partial class Service1 : System.Web.Services.WebService
    {
        /// <summary>
        /// Exposed as a web service operation; it returns nothing, so callers get no result or
        /// error code for an empty match.
        /// </summary>
        [WebMethod]
        public void RestInvoiceRePrintOneKitchenAndroid(int SpeedInvoiceId, int UserId, int KitchenId)
        {
            SqlCommand sqlCommand = new SqlCommand();
            SqlConnection sqlConnection = new SqlConnection();
            // If no "MyConstring" entry exists in the configuration, the indexer yields null and
            // reading ConnectionString throws.
            sqlConnection.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            string ServerName = ConfigurationManager.AppSettings["ServerName"].ToString().ToLower();


            sqlCommand.Connection = sqlConnection;
            // The inner joins drop any item that lacks a matching stock row, unit, base unit,
            // product group, customer or user, while the two left joins keep rows with no location
            // or intermediary customer; ISNULL turns a missing intermediary name into an empty
            // string.
            sqlCommand.CommandText = 
                "SELECT     dbo.SpeedInvoice.SpeedInvoiceId, dbo.SpeedInvoice.StartDate, dbo.SpeedInvoice.StartTime, dbo.Customer.CustomerCode,  " +
                "  dbo.Customer.FirstName + ' ' + dbo.Customer.LastName AS CustomerName, dbo.Customer.Address, dbo.Users.UserName,  " +
                "  ISNULL(Customer_1.FirstName + ' ' + Customer_1.LastName, '') AS PeikName, dbo.Product.ProductName,  " +
                "  dbo.SpeedInvoiceItem.Few, dbo.UOM.UOMName, dbo.SpeedInvoiceItem.Price, dbo.SpeedInvoiceItem.TotalPrice, dbo.SpeedInvoice.FNaghd,  " +
                "  dbo.SpeedInvoice.FNesieh, dbo.SpeedInvoice.SubTotalPrice, dbo.SpeedInvoice.TotalDiscount, dbo.SpeedInvoice.TotalCharge, dbo.SpeedInvoice.Description,  " +
                "  dbo.SpeedInvoice.DeskNumber,dbo.SpeedInvoice.Outer_Order ,  Product.PlaceId, Product.KitchenId ,dbo.SpeedInvoiceItem.Description as ItemDescription,  dbo.SpeedInvoice.InvoiceType, dbo.RestInvoiceLocation.LocationName,dbo.SpeedInvoice.FewGuest " +
                " FROM         dbo.SpeedInvoice INNER JOIN " +
                " dbo.SpeedInvoiceItem ON dbo.SpeedInvoice.SpeedInvoiceId = dbo.SpeedInvoiceItem.SpeedInvoiceId INNER JOIN " +
                " dbo.Product_Anbar ON dbo.SpeedInvoiceItem.AnbarId = dbo.Product_Anbar.AnbarId AND " +
                " dbo.SpeedInvoiceItem.ProductId = dbo.Product_Anbar.ProductId INNER JOIN     " +
                " dbo.Product ON dbo.Product_Anbar.ProductId = dbo.Product.ProductId INNER JOIN    " +
                " dbo.Anbar ON dbo.Product_Anbar.AnbarId = dbo.Anbar.AnbarId INNER JOIN    " +
                " dbo.UOM ON dbo.SpeedInvoiceItem.UOMId = dbo.UOM.UOMId INNER JOIN   " +
                " dbo.ProductSubGroup ON dbo.Product.ProductSubGroupId = dbo.ProductSubGroup.ProductSubGroupId INNER JOIN    " +
                " dbo.ProductMainGroup ON dbo.ProductSubGroup.ProductMainGroupId = dbo.ProductMainGroup.ProductMainGroupId INNER JOIN    " +
                " dbo.UOM AS UOM_1 ON dbo.SpeedInvoiceItem.BaseUOMId = UOM_1.UOMId INNER JOIN    " +
                " dbo.Customer ON dbo.SpeedInvoice.CustomerId = dbo.Customer.CustomerId INNER JOIN    " +
                " dbo.Users ON dbo.SpeedInvoice.UserId = dbo.Users.UserId LEFT OUTER JOIN    " +
                " dbo.RestInvoiceLocation ON dbo.SpeedInvoice.LocationId = dbo.RestInvoiceLocation.LocationId LEFT OUTER JOIN    " +
                " dbo.Customer AS Customer_1 ON dbo.SpeedInvoice.InvoiceVasetehId = Customer_1.CustomerId " +
                " WHERE     (dbo.SpeedInvoice.SpeedInvoiceId = @SpeedInvoiceId)  AND (Product.KitchenId = @KitchenId) " +
                " ORDER BY Product.PlaceId  , Product.KitchenId ";
            // Both ids go in as parameters, so the filter values never become part of the SQL
            // text.
            sqlCommand.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoiceId);
            sqlCommand.Parameters.AddWithValue("@KitchenId", KitchenId);


            // The typed dataset's SpeedInvoiceDT table defines the column types that the
            // blank-filling loop below relies on.
            SpeedInvoice_DataSet MyDataSet = new SpeedInvoice_DataSet();

            // Because the connection is opened here, Fill leaves it open, which is why the finally
            // block must close it even when Fill throws.
            sqlConnection.Open();
            SqlDataAdapter da = new SqlDataAdapter(sqlCommand);
            try { da.Fill(MyDataSet.Tables["SpeedInvoiceDT"]); }
            finally { sqlConnection.Close(); }
            // Returning here also guards the Rows[0] read further down, which would throw on an
            // empty table.
            if (MyDataSet.Tables["SpeedInvoiceDT"].Rows.Count == 0)
                return;


            // A database null reads as an empty string through ToString, so null cells are caught
            // along with whitespace-only ones.
            for (int i = 0; i < MyDataSet.Tables["SpeedInvoiceDT"].Rows.Count; i++)
                for (int j = 0; j < MyDataSet.Tables["SpeedInvoiceDT"].Columns.Count; j++)
                    if (MyDataSet.Tables["SpeedInvoiceDT"].Rows[i][j].ToString().Trim() == "")
                    {
                        // Blank string cells become "---" and blank decimal cells become 0, so a
                        // null ItemDescription prints as "---"; columns of other types keep their
                        // blank value.
                        if (MyDataSet.Tables["SpeedInvoiceDT"].Columns[j].DataType == typeof(string))
                            MyDataSet.Tables["SpeedInvoiceDT"].Rows[i][j] = "---";
                        if (MyDataSet.Tables["SpeedInvoiceDT"].Columns[j].DataType == typeof(decimal))
                            MyDataSet.Tables["SpeedInvoiceDT"].Rows[i][j] = 0;
                    }
            SetupNetDA setupNetDA = new SetupNetDA();
            AdvancedPrintSetupDA advancedPrintSetupDA = new AdvancedPrintSetupDA();
            SoftwareSettingDA softwareSettingDA = new SoftwareSettingDA();
            MyPcDefaultDA myPcDefaultDA = new MyPcDefaultDA();
            KitchenDA kitchenDA = new KitchenDA();

            // Header font settings and grid-line flags are read per user by setting name.
            string SpeedInvoiceSarbarg1FontName = setupNetDA.GetStringByName(UserId, "SpeedInvoiceSarbarg1FontName");
            string SpeedInvoiceSarbarg1FontStyle = setupNetDA.GetStringByName(UserId, "SpeedInvoiceSarbarg1FontStyle");
            int SpeedInvoiceSarbarg1FontSize = setupNetDA.GetIdByName(UserId, "SpeedInvoiceSarbarg1FontSize");
            int SpeedInvoiceSarbarg1ForeColorCode = setupNetDA.GetIdByName(UserId, "SpeedInvoiceSarbarg1ForeColorCode");
            Boolean KitchenInvoiceRepBorder = setupNetDA.GetBoolByName(UserId, "KitchenInvoiceRepBorder");
            Boolean KitchenInvoiceHorLine = setupNetDA.GetBoolByName(UserId, "KitchenInvoiceHorLine");
            Boolean KitchenInvoiceVerLine = setupNetDA.GetBoolByName(UserId, "KitchenInvoiceVerLine");
            int KitchenInvoiceRight = setupNetDA.GetIdByName(UserId, "KitchenInvoiceRight");


            // The layout name stored for this user selects which saved column layout to load.
            string OriginalName = setupNetDA.GetStringByName(UserId, "KitchenInvoiceRepDefaultName");
            IList<AdvancedPrintSetupDATA> AdvancedPrintSetupDATAList = advancedPrintSetupDA.GetByName(UserId, "KitchenInvoiceSetting", OriginalName);

            // When no saved layout exists, a three-column default is built: product name, quantity
            // and item description.
            if (AdvancedPrintSetupDATAList.Count == 0)
            {
                AdvancedPrintSetupDATAList = new List<AdvancedPrintSetupDATA>();
                int Col = 1;
                // Col++ hands out column positions 1, 2 and 3 in the order of these three calls.
                AdvancedPrintSetupDATAList.Add(new AdvancedPrintSetupDATA("ProductName", "نام کالا", "نام کالا", true, Col++, "B Tehran", 11, Color.Black.ToArgb(), "Bold", 1, 30));
                AdvancedPrintSetupDATAList.Add(new AdvancedPrintSetupDATA("Few", "تعداد", "تعداد", true, Col++, "B Nazanin", 11, Color.Black.ToArgb(), "Bold", 2, 7));
                AdvancedPrintSetupDATAList.Add(new AdvancedPrintSetupDATA("ItemDescription", "توضيحات", "توضيحات", true, Col++, "B Tehran", 10, Color.Black.ToArgb(), "Bold", 2, 20));
            }

            // Every row repeats the same invoice header fields because of the join, so the first
            // row's flag stands for the whole invoice.
            Boolean Outer_Order = Convert.ToBoolean(MyDataSet.Tables["SpeedInvoiceDT"].Rows[0]["Outer_Order"]);

            // The kitchen record supplies the printer name, paper name and kitchen name used for
            // the printout.
            KitchenDATA kitchenDATA = kitchenDA.GetById(KitchenId);

            // Passes the filled dataset, the kitchen's printer and paper, the outer-order flag and
            // the header and grid settings read above, in the order SetPrintAndroid declares them.
            this.SetPrintAndroid(MyDataSet, 2, kitchenDATA.PrinterName, kitchenDATA.PaperName, kitchenDATA.KitchenName, Outer_Order, UserId, false, SpeedInvoiceSarbarg1FontName, SpeedInvoiceSarbarg1FontStyle, SpeedInvoiceSarbarg1FontSize, SpeedInvoiceSarbarg1ForeColorCode, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight, true);
            MyDataSet = null;
            AdvancedPrintSetupDATAList = null;
        }
    }
}

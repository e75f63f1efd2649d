/*
 * Prints an invoice for the Android client. It loads the invoice's item rows once, normalises
 * blank cells, then fans copies out to the customer, Boofeh, kitchen, manager and other printers
 * named in per-machine and per-user settings. The SQL orders rows by PlaceId and then KitchenId,
 * and every later pass depends on that: PlaceId 1 rows are taken first, then PlaceId 2 rows
 * grouped by kitchen, then PlaceId 3 rows, with each scan stopping at the first row of another
 * place. Each group is copied into a fresh SpeedInvoice_DataSet and handed to SetPrintAndroid or
 * SetPrintForBack, along with header font and line settings read once up front. A final pass uses
 * Kitchen_ProductDA to build extra slips, so products can also print in kitchens other than their
 * own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Linq;
using System.Data.SqlClient;
using System.Web;
using System.Web.Services;
using System.Configuration;
using WebService1.DA;
using WebService1.DATA;
using System.Web.Configuration;

namespace WebService1
{
    public partial class Service1 : System.Web.Services.WebService
    {

        #region "Android"
        /// <summary>
        /// NewMode gates the customer-paper print, while RePrint is only forwarded to every
        /// SetPrintAndroid call. The method returns nothing and reports no failure to the client.
        /// An unknown kitchen id makes it return early, and any copies already sent stay printed.
        /// </summary>
        [WebMethod]
        public void RestInvoicePrintAndroid(int SpeedInvoiceId, int UserId, bool NewMode, bool RePrint)
        {
            // The command object only carries the SQL text; the adapter below is built from that
            // text and the connection, not from this command.
            SqlCommand command = new SqlCommand();
            SqlConnection connection = new SqlConnection();
            // Reads the MyConstring connection string. Every DA class used later opens its own
            // connections, so only the invoice query runs on this one.
            connection.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            // Lower-cased machine key used for every MyPcDefaultDA lookup below. It is built the
            // same way as in the GetMyPcDefault*ByName web methods, so both read the same machine
            // defaults.
            string SelectedServerName = ConfigurationManager.AppSettings["ServerName"].ToString().ToLower();
            command.Connection = connection;


            // Returns one row per invoice item, with header fields such as customer, totals, desk
            // and location repeated on every row. The inner joins drop any item whose
            // Product_Anbar, product group, either UOM, customer or user row is missing, so such
            // items never print. Only the PeikName customer and the location are outer-joined, and
            // PeikName falls back to an empty string. ORDER BY PlaceId, KitchenId is what lets the
            // later passes read each place and kitchen as one contiguous run. SpeedInvoiceId is an
            // int, so the concatenated literal holds only its digits.
            command.CommandText = @"SELECT     dbo.SpeedInvoice.SpeedInvoiceId, dbo.SpeedInvoice.StartDate, dbo.SpeedInvoice.StartTime, dbo.Customer.CustomerCode, 
                      dbo.Customer.FirstName + ' ' + dbo.Customer.LastName AS CustomerName, dbo.Customer.Address, dbo.Users.UserName, 
                      ISNULL(Customer_1.FirstName + ' ' + Customer_1.LastName, '') AS PeikName, dbo.Product.ProductName, 
                      dbo.SpeedInvoiceItem.Few, dbo.UOM.UOMName, dbo.SpeedInvoiceItem.Price, dbo.SpeedInvoiceItem.TotalPrice, dbo.SpeedInvoice.FNaghd, 
                      dbo.SpeedInvoice.FNesieh, dbo.SpeedInvoice.SubTotalPrice, dbo.SpeedInvoice.TotalDiscount, dbo.SpeedInvoice.TotalCharge, dbo.SpeedInvoice.Description, 
                      dbo.SpeedInvoice.DeskNumber,dbo.SpeedInvoice.Outer_Order , 
                      Product.PlaceId, SpeedInvoiceItem.KitchenId ,dbo.SpeedInvoiceItem.Description as ItemDescription, 
                       dbo.SpeedInvoice.InvoiceType, dbo.RestInvoiceLocation.LocationName,dbo.SpeedInvoice.FewGuest,dbo.SpeedInvoiceItem.ProductId
FROM         dbo.SpeedInvoice INNER JOIN 
                      dbo.SpeedInvoiceItem ON dbo.SpeedInvoice.SpeedInvoiceId = dbo.SpeedInvoiceItem.SpeedInvoiceId INNER JOIN 
                      dbo.Product_Anbar ON dbo.SpeedInvoiceItem.AnbarId = dbo.Product_Anbar.AnbarId AND 
                      dbo.SpeedInvoiceItem.ProductId = dbo.Product_Anbar.ProductId INNER JOIN
                      dbo.Product ON dbo.Product_Anbar.ProductId = dbo.Product.ProductId INNER JOIN
                      dbo.Anbar ON dbo.Product_Anbar.AnbarId = dbo.Anbar.AnbarId INNER JOIN
                     dbo.UOM ON dbo.SpeedInvoiceItem.UOMId = dbo.UOM.UOMId INNER JOIN
                      dbo.ProductSubGroup ON dbo.Product.ProductSubGroupId = dbo.ProductSubGroup.ProductSubGroupId INNER JOIN
                     dbo.ProductMainGroup ON dbo.ProductSubGroup.ProductMainGroupId = dbo.ProductMainGroup.ProductMainGroupId INNER JOIN
                      dbo.UOM AS UOM_1 ON dbo.SpeedInvoiceItem.BaseUOMId = UOM_1.UOMId INNER JOIN
                      dbo.Customer ON dbo.SpeedInvoice.CustomerId = dbo.Customer.CustomerId INNER JOIN
                      dbo.Users ON dbo.SpeedInvoice.UserId = dbo.Users.UserId LEFT OUTER JOIN
                      dbo.RestInvoiceLocation ON dbo.SpeedInvoice.LocationId = dbo.RestInvoiceLocation.LocationId LEFT OUTER JOIN
                      dbo.Customer AS Customer_1 ON dbo.SpeedInvoice.InvoiceVasetehId = Customer_1.CustomerId 
WHERE     (dbo.SpeedInvoice.SpeedInvoiceId = '" + SpeedInvoiceId + @"') 
ORDER BY Product.PlaceId  , SpeedInvoiceItem.KitchenId";


            // The typed dataset supplies the SpeedInvoiceDT table that the adapter fills. Its
            // column names and types decide how the query results are stored and which names the
            // copies below can use.
            SpeedInvoice_DataSet mySpeedInvoice_DataSet = new SpeedInvoice_DataSet();
            // The connection is opened explicitly and closed in finally, so it is released even if
            // Fill throws. The exception itself still propagates, and in that case nothing is
            // printed.
            connection.Open();
            SqlDataAdapter dataAdapter = new SqlDataAdapter(command.CommandText, connection);
            try { dataAdapter.Fill(mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"]); }
            finally { connection.Close(); }

            // Rows are copied column by column into a second typed dataset. Every later step reads
            // from this copy, MySpeedInvoice_DataSetNew, never from the filled table.
            SpeedInvoice_DataSet MySpeedInvoice_DataSetNew = new SpeedInvoice_DataSet();
            // An invoice id with no rows leaves the copy empty. Every print section below is then
            // skipped by its row-count check, and only the customer paper can still print.
            for (int i = 0; i < mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows.Count; i++)
            {
                System.Data.DataRow myRow;
                myRow = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].NewRow();
                myRow["SpeedInvoiceId"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["SpeedInvoiceId"];
                myRow["StartDate"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["StartDate"];
                myRow["StartTime"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["StartTime"];
                myRow["CustomerCode"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["CustomerCode"];
                myRow["CustomerName"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["CustomerName"];
                myRow["Address"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["Address"];
                myRow["UserName"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["UserName"];
                myRow["PeikName"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["PeikName"];
                myRow["ProductName"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["ProductName"];
                string ProductName = myRow["ProductName"].ToString();
                myRow["Few"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["Few"];
                myRow["UOMName"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["UOMName"];
                myRow["Price"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["Price"];
                myRow["TotalPrice"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["TotalPrice"];
                myRow["FNaghd"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["FNaghd"];
                myRow["FNesieh"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["FNesieh"];
                myRow["SubTotalPrice"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["SubTotalPrice"];
                myRow["TotalDiscount"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["TotalDiscount"];
                myRow["TotalCharge"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["TotalCharge"];
                myRow["Description"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["Description"];
                myRow["DeskNumber"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["DeskNumber"];
                myRow["Outer_Order"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["Outer_Order"];
                myRow["PlaceId"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["PlaceId"];
                myRow["KitchenId"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["KitchenId"];
                myRow["ItemDescription"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["ItemDescription"];
                myRow["InvoiceType"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["InvoiceType"];
                myRow["LocationName"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["LocationName"];
                myRow["FewGuest"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["FewGuest"];
                myRow["OfficeTel"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["OfficeTel"];
                myRow["OfficeMobile"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["OfficeMobile"];
                myRow["ProductId"] = mySpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["ProductId"];
                // Rows are added in query order, so the PlaceId and KitchenId sort is preserved
                // for the passes below.
                MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows.Add(myRow);

            }


            // پركردن خاليها
            int RowIndex = 0;

            // Walks every cell of every row. A cell whose text is blank or whitespace, including
            // DBNull, which converts to an empty string, becomes "---" in a string column or 0 in
            // a decimal column. Columns of other types keep their blank value. For example, an
            // order with no PeikName, which the query turns into an empty string, prints "---".
            while (RowIndex < MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows.Count)
            {
                int z = 0;

                for (; z < MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Columns.Count; z++)
                {
                    if (MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[RowIndex][z].ToString().Trim() == "")
                    {
                        // Only the column's declared DataType decides the filler, so an int or
                        // date column that is blank is left as it is.
                        if (MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Columns[z].DataType == typeof(String))
                            MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[RowIndex][z] = "---";


                        if (MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Columns[z].DataType == typeof(decimal))
                            MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[RowIndex][z] = 0;


                    }
                }
                RowIndex = RowIndex + 1;
            }

            // Created once and reused for every settings lookup in the rest of the method.
            SetupNetDA SetupNetDA = new SetupNetDA();
            AdvancedPrintSetupDA AdvancedPrintSetupDA = new AdvancedPrintSetupDA();
            SoftwareSettingDA SoftwareSettingDA = new SoftwareSettingDA();

            MyPcDefaultDA MyPcDefaultDA = new MyPcDefaultDA();

            // چاپ برگه صورت حساب براي فاکتور شخصي
            if (NewMode == true)
            {
                // Customer paper prints only for new orders and only when the global
                // DoPrintOfCustomerPaper setting is on.
                if (SoftwareSettingDA.GetBoolByName("DoPrintOfCustomerPaper"))
                {
                    // The number of copies comes from FewPrintOfCustomerPaper, so a value of 0 or
                    // less prints none.
                    int FewPrintOfCustomerPaper = SoftwareSettingDA.GetIdByName("FewPrintOfCustomerPaper");



                    // PrintPaperOfCustomer receives only the invoice and user ids, not the dataset
                    // built above, and runs before any kitchen or Boofeh slip.
                    for (int k = 0; k < FewPrintOfCustomerPaper; k++)
                        PrintPaperOfCustomer(SpeedInvoiceId, UserId);
                }

            }

            // Header font name, style, size and colour code are read per user once and passed
            // unchanged to every SetPrintAndroid call below.
            string FontNameOfSarbarg1 = SetupNetDA.GetStringByName(UserId, "SpeedInvoiceSarbarg1FontName");
            string FontStyleOfSarbarg1 = SetupNetDA.GetStringByName(UserId, "SpeedInvoiceSarbarg1FontStyle");
            int FontSizeOfSarbarg1 = SetupNetDA.GetIdByName(UserId, "SpeedInvoiceSarbarg1FontSize");
            int FontColorOfSarbarg1 = SetupNetDA.GetIdByName(UserId, "SpeedInvoiceSarbarg1ForeColorCode");



            // Border and line flags and the right margin are used for every SetPrintAndroid slip.
            // KitchenInvoiceHorLine and KitchenInvoiceVerLine also go to SetPrintForBack.
            bool KitchenInvoiceRepBorder = SetupNetDA.GetBoolByName(UserId, "KitchenInvoiceRepBorder");
            bool KitchenInvoiceHorLine = SetupNetDA.GetBoolByName(UserId, "KitchenInvoiceHorLine");
            bool KitchenInvoiceVerLine = SetupNetDA.GetBoolByName(UserId, "KitchenInvoiceVerLine");

            int KitchenInvoiceRight = SetupNetDA.GetIdByName(UserId, "KitchenInvoiceRight");
            // The user's default report name selects which saved column layout is loaded for
            // KitchenInvoiceSetting.
            string KitchenInvoiceRepDefaultName = SetupNetDA.GetStringByName(UserId, "KitchenInvoiceRepDefaultName");
            IList<AdvancedPrintSetupDATA> ColumnList = AdvancedPrintSetupDA.GetByName(UserId, "KitchenInvoiceSetting", KitchenInvoiceRepDefaultName);
            // When no layout is stored, a three-column default is built in memory, and Col++
            // numbers the columns 1, 2 and 3 in the order they are added. This default is not
            // saved back.
            if (ColumnList.Count == 0)
            {
                ColumnList = new List<AdvancedPrintSetupDATA>();
                int Col = 1;

                ColumnList.Add(new AdvancedPrintSetupDATA("ProductName", "نام کالا", "نام کالا", true, Col++, "B Tehran", 11, Color.Black.ToArgb(), "Bold", 1, 30));
                ColumnList.Add(new AdvancedPrintSetupDATA("Few", "تعداد", "تعداد", true, Col++, "B Nazanin", 11, Color.Black.ToArgb(), "Bold", 2, 7));
                ColumnList.Add(new AdvancedPrintSetupDATA("ItemDescription", "توضيحات", "توضيحات", true, Col++, "B Tehran", 10, Color.Black.ToArgb(), "Bold", 2, 20));

            }



            // Outer_Order is read from the first row only. It comes from the invoice header, so
            // every row carries the same value. The Count check keeps an empty invoice from
            // indexing row 0.
            bool Outer_OrderInvoice = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows.Count > 0 && Convert.ToBoolean(MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[0]["Outer_Order"]);
            // When RestFoodTafkik is off for this machine, the whole invoice goes to the customer
            // printer as one slip, and none of the place or kitchen splitting below runs.
            if (!MyPcDefaultDA.GetBoolByName(SelectedServerName, "RestFoodTafkik"))
            {

                // FOOD بود
                if (MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows.Count > 0)
                {
                    // FewPrintCustomer sets the number of copies, and a value of 0 prints nothing.
                    int FewPrintCustomer = MyPcDefaultDA.GetIdByName(SelectedServerName, "FewPrintCustomer");

                    for (int i = 0; i < FewPrintCustomer; i++)
                    {
                        // Passes the literal names DefaultRestCustPrinterName and
                        // DefaultRestCustPaperSize, whereas the split path below passes printer
                        // and paper values already read from MyPcDefaultDA.
                        SetPrintAndroid(MySpeedInvoice_DataSetNew, 3, "DefaultRestCustPrinterName", "DefaultRestCustPaperSize", "  صندوق", Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                    }
                }

            }




            else
            {




                // With PrintAllOrderInBack on, the whole invoice is also printed through
                // SetPrintForBack, before the per-place slips and regardless of them.
                if (MyPcDefaultDA.GetBoolByName(SelectedServerName, "PrintAllOrderInBack"))
                {

                    if (MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows.Count > 0)
                    {

                        int FewPrintBoofeh = MyPcDefaultDA.GetIdByName(SelectedServerName, "FewPrintBoofeh");

                        // These margins are read for user id 1 rather than the caller's UserId, so
                        // every user gets the same back-slip margins.
                        int RightMargin = SetupNetDA.GetIdByName(1, "KitchenInvoiceRight");
                        int LeftMargin = SetupNetDA.GetIdByName(1, "KitchenInvoiceLeft");

                        for (int i = 0; i < FewPrintBoofeh; i++)
                        {
                            // The printer and paper are also passed as setting names, and the copy
                            // count comes from FewPrintBoofeh, the same setting that governs the
                            // Boofeh slips.
                            SetPrintForBack(MySpeedInvoice_DataSetNew, "DefaultRestBoofPrinterName", "DefaultRestBoofPaperSize", " سفارشات مشتری ", Outer_OrderInvoice, UserId, NewMode, KitchenInvoiceHorLine, KitchenInvoiceVerLine, LeftMargin, RightMargin);
                        }
                    }
                }
                //***Bofe
                SpeedInvoice_DataSet NewBofeData = new SpeedInvoice_DataSet();
                // FindBofeh is declared outside the loop because its final value, the index of the
                // first row whose PlaceId is not 1, is where the kitchen scan starts.
                int FindBofeh = 0;
                for (FindBofeh = 0; FindBofeh < MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows.Count; FindBofeh++)
                {
                    #region
                    // Because rows are sorted by PlaceId, PlaceId 1 rows form a leading run, and
                    // the first row with any other value ends the scan through the else break. If
                    // row 0 is not PlaceId 1, nothing is collected and FindBofeh stays 0.
                    if (MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["PlaceId"].ToString() == "1")
                    {


                        System.Data.DataRow myRow;
                        myRow = NewBofeData.Tables["SpeedInvoiceDT"].NewRow();
                        myRow["SpeedInvoiceId"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["SpeedInvoiceId"];
                        myRow["StartDate"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["StartDate"];
                        myRow["StartTime"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["StartTime"];
                        myRow["CustomerCode"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["CustomerCode"];
                        myRow["CustomerName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["CustomerName"];
                        myRow["Address"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["Address"];
                        myRow["UserName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["UserName"];
                        myRow["PeikName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["PeikName"];
                        myRow["ProductName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["ProductName"];
                        myRow["Few"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["Few"];
                        myRow["UOMName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["UOMName"];
                        myRow["Price"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["Price"];
                        myRow["TotalPrice"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["TotalPrice"];
                        myRow["FNaghd"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["FNaghd"];
                        myRow["FNesieh"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["FNesieh"];
                        myRow["SubTotalPrice"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["SubTotalPrice"];
                        myRow["TotalDiscount"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["TotalDiscount"];
                        myRow["TotalCharge"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["TotalCharge"];
                        myRow["Description"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["Description"];
                        myRow["DeskNumber"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["DeskNumber"];
                        myRow["Outer_Order"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["Outer_Order"];
                        myRow["PlaceId"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["PlaceId"];
                        myRow["KitchenId"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["KitchenId"];
                        myRow["ItemDescription"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["ItemDescription"];
                        myRow["InvoiceType"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["InvoiceType"];
                        myRow["LocationName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["LocationName"];
                        myRow["FewGuest"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["FewGuest"];
                        myRow["OfficeTel"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["OfficeTel"];
                        myRow["OfficeMobile"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindBofeh]["OfficeMobile"];

                        // The Boofeh buffer gets a full copy of each row, so the source table is
                        // never changed by the print passes.
                        NewBofeData.Tables["SpeedInvoiceDT"].Rows.Add(myRow);
                    }
                    #endregion
                    else
                        break;

                }





                // Boofeh printing needs both a printer and a paper name for this machine. If
                // either is empty, no Boofeh copy and no manager copy is printed for these rows.
                if (NewBofeData.Tables["SpeedInvoiceDT"].Rows.Count > 0)
                {
                    int FewPrintBoofeh = MyPcDefaultDA.GetIdByName(SelectedServerName, "FewPrintBoofeh");
                    string Boofeh_PrinterName = MyPcDefaultDA.GetStringByName(SelectedServerName, "DefaultRestBoofPrinterName");
                    string Boofeh_PaperName = MyPcDefaultDA.GetStringByName(SelectedServerName, "DefaultRestBoofPaperSize");
                    if (Boofeh_PrinterName == "" || Boofeh_PaperName == "")
                    {

                    }
                    else
                    {
                        for (int i = 0; i < FewPrintBoofeh; i++)
                        {
                            // Prints FewPrintBoofeh copies of the PlaceId 1 rows, with " بوفه" as
                            // the slip title.
                            SetPrintAndroid(NewBofeData, 2, Boofeh_PrinterName, Boofeh_PaperName, " بوفه", Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                        }


                        // When PrintKitchenForModir is on, a manager copy of the same Boofeh rows
                        // goes to the manager printer FewPrintModir times.
                        bool PrintKitchenForModir = MyPcDefaultDA.GetBoolByName(SelectedServerName, "PrintKitchenForModir");

                        if (PrintKitchenForModir)
                        {

                            // Reuses the Boofeh_PrinterName and Boofeh_PaperName locals to hold
                            // the manager printer. The manager names are not checked for emptiness
                            // before printing.
                            Boofeh_PrinterName = MyPcDefaultDA.GetStringByName(SelectedServerName, "DefaultRestModirPrinterName");
                            Boofeh_PaperName = MyPcDefaultDA.GetStringByName(SelectedServerName, "DefaultRestModirPaperSize");
                            int FewPrintModir = MyPcDefaultDA.GetIdByName(SelectedServerName, "FewPrintModir");



                            for (int i = 0; i < FewPrintModir; i++)
                            {
                                SetPrintAndroid(NewBofeData, 2, Boofeh_PrinterName, Boofeh_PaperName, " بوفه", Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                            }
                        }


                    }


                    // NewBofeData is reused as the collection buffer for each kitchen group, so it
                    // is emptied before the kitchen scan.
                    NewBofeData = new SpeedInvoice_DataSet();
                }

                KitchenDA KitchenDA = new KitchenDA();
                PublicRestPrinterItemDA PublicRestPrinterItemDA = new PublicRestPrinterItemDA();
                // Refilled for each kitchen that prints. It is declared here only so all three
                // print blocks below can share it.
                IList<PublicRestPrinterItemKitchenDATA> PublicRestPrinterList = new List<PublicRestPrinterItemKitchenDATA>();
                int FindKitchen = 0;
                int FindEqualKitchen = 0;
                // The kitchen scan resumes at the first row after the Boofeh run.
                FindKitchen = FindBofeh;
                for (; FindKitchen < MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows.Count; FindKitchen++)
                {
                    #region
                    // Only PlaceId 2 rows are grouped by kitchen. The first row with another
                    // PlaceId ends the scan and leaves FindKitchen on that row for the PlaceId 3
                    // pass.
                    if (MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["PlaceId"].ToString() == "2")
                    {


                        // Convert.ToInt32 throws if KitchenId is blank, because the blank-filling
                        // step only replaces string and decimal columns.
                        int KitchenId = Convert.ToInt32(MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["KitchenId"]);
                        // An unknown KitchenId aborts the whole method, so the PlaceId 3 slips and
                        // the extra kitchen slips are skipped, while slips already sent stay
                        // printed.
                        KitchenDATA myKitchen = KitchenDA.GetById(KitchenId);
                        if (myKitchen == null)
                        {
                            return;
                        }

                        // The first row of a kitchen group is always added. The inner loop then
                        // extends the group over following rows with the same KitchenId.
                        System.Data.DataRow myRow;
                        myRow = NewBofeData.Tables["SpeedInvoiceDT"].NewRow();
                        myRow["SpeedInvoiceId"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["SpeedInvoiceId"];
                        myRow["StartDate"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["StartDate"];
                        myRow["StartTime"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["StartTime"];
                        myRow["CustomerCode"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["CustomerCode"];
                        myRow["CustomerName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["CustomerName"];
                        myRow["Address"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["Address"];
                        myRow["UserName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["UserName"];
                        myRow["PeikName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["PeikName"];
                        myRow["ProductName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["ProductName"];
                        myRow["Few"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["Few"];
                        myRow["UOMName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["UOMName"];
                        myRow["Price"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["Price"];
                        myRow["TotalPrice"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["TotalPrice"];
                        myRow["FNaghd"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["FNaghd"];
                        myRow["FNesieh"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["FNesieh"];
                        myRow["SubTotalPrice"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["SubTotalPrice"];
                        myRow["TotalDiscount"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["TotalDiscount"];
                        myRow["TotalCharge"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["TotalCharge"];
                        myRow["Description"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["Description"];
                        myRow["DeskNumber"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["DeskNumber"];
                        myRow["Outer_Order"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["Outer_Order"];
                        myRow["PlaceId"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["PlaceId"];
                        myRow["KitchenId"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["KitchenId"];
                        myRow["ItemDescription"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["ItemDescription"];
                        myRow["InvoiceType"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["InvoiceType"];
                        myRow["LocationName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["LocationName"];
                        myRow["FewGuest"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["FewGuest"];
                        myRow["OfficeTel"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["OfficeTel"];
                        myRow["OfficeMobile"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindKitchen]["OfficeMobile"];

                        NewBofeData.Tables["SpeedInvoiceDT"].Rows.Add(myRow);



                        // Scans forward from the next row. The group ends at the first row with a
                        // different KitchenId or a different PlaceId, and that row's index stays
                        // in FindEqualKitchen so the outer loop can resume there. Example: for
                        // rows (2,K5),(2,K5),(2,K7) starting at index 0, rows 0 and 1 are
                        // collected, K5 prints when index 2 is reached, and the outer loop
                        // continues at 2 with K7.
                        for (FindEqualKitchen = FindKitchen + 1; FindEqualKitchen < MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows.Count; FindEqualKitchen++)
                        {
                            if (MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["PlaceId"].ToString() == "2")
                            {
                                int ThisKitchenId = Convert.ToInt32(MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["KitchenId"]);
                                // A matching kitchen appends the row and keeps scanning. Because
                                // of the KitchenId sort, a kitchen's rows are always adjacent.
                                if (ThisKitchenId == KitchenId)
                                {
                                    myRow = NewBofeData.Tables["SpeedInvoiceDT"].NewRow();
                                    myRow["SpeedInvoiceId"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["SpeedInvoiceId"];
                                    myRow["StartDate"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["StartDate"];
                                    myRow["StartTime"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["StartTime"];
                                    myRow["CustomerCode"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["CustomerCode"];
                                    myRow["CustomerName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["CustomerName"];
                                    myRow["Address"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["Address"];
                                    myRow["UserName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["UserName"];
                                    myRow["PeikName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["PeikName"];
                                    myRow["ProductName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["ProductName"];
                                    myRow["Few"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["Few"];
                                    myRow["UOMName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["UOMName"];
                                    myRow["Price"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["Price"];
                                    myRow["TotalPrice"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["TotalPrice"];
                                    myRow["FNaghd"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["FNaghd"];
                                    myRow["FNesieh"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["FNesieh"];
                                    myRow["SubTotalPrice"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["SubTotalPrice"];
                                    myRow["TotalDiscount"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["TotalDiscount"];
                                    myRow["TotalCharge"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["TotalCharge"];
                                    myRow["Description"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["Description"];
                                    myRow["DeskNumber"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["DeskNumber"];
                                    myRow["Outer_Order"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["Outer_Order"];
                                    myRow["PlaceId"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["PlaceId"];
                                    myRow["KitchenId"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["KitchenId"];
                                    myRow["ItemDescription"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["ItemDescription"];
                                    myRow["InvoiceType"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["InvoiceType"];
                                    myRow["LocationName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["LocationName"];
                                    myRow["FewGuest"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["FewGuest"];
                                    myRow["OfficeTel"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["OfficeTel"];
                                    myRow["OfficeMobile"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[FindEqualKitchen]["OfficeMobile"];
                                    NewBofeData.Tables["SpeedInvoiceDT"].Rows.Add(myRow);

                                }
                                #region ...
                                else if (NewBofeData.Tables["SpeedInvoiceDT"].Rows.Count > 0)
                                {
                                    // A kitchen without both a printer and a paper name prints
                                    // nothing for this group, including its public printer,
                                    // PrintOtherOrder and manager copies.
                                    if (myKitchen.PrinterName == "" || myKitchen.PaperName == "")
                                    {

                                    }
                                    else
                                    {
                                        //چاپ مخصوص کاری
                                        PublicRestPrinterList = PublicRestPrinterItemDA.FindAllPublicRestPrinterItemByKitchenId(myKitchen.KitchenId);
                                        // Each public printer item linked to this kitchen prints
                                        // FewPrint copies. Type 0 prints only this kitchen's rows,
                                        // and any other type prints the whole invoice.
                                        for (int i = 0; i < PublicRestPrinterList.Count; i++)
                                        {
                                            if (PublicRestPrinterList[i].PrintTypeInPublicRestPrinter == 0)
                                            {
                                                for (int j = 0; j < PublicRestPrinterList[i].FewPrint; j++)
                                                {
                                                    SetPrintAndroid(NewBofeData, 2, PublicRestPrinterList[i].PrinterName, PublicRestPrinterList[i].PaperName, PublicRestPrinterList[i].PublicRestPrinterName, Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                                                }
                                            }
                                            else
                                            {
                                                for (int j = 0; j < PublicRestPrinterList[i].FewPrint; j++)
                                                {
                                                    SetPrintAndroid(MySpeedInvoice_DataSetNew, 2, PublicRestPrinterList[i].PrinterName, PublicRestPrinterList[i].PaperName, PublicRestPrinterList[i].PublicRestPrinterName, Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                                                }

                                            }
                                        }

                                        //                           چاپ آشپزخانه 
                                        for (int i = 0; i < myKitchen.FewPrint; i++)
                                        {
                                            // Prints myKitchen.FewPrint copies of this kitchen's
                                            // group, titled with the kitchen name; a FewPrint of 0
                                            // prints none.
                                            SetPrintAndroid(NewBofeData, 2, myKitchen.PrinterName, myKitchen.PaperName, myKitchen.KitchenName, Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                                        }

                                        //چاپ همه آیتم های سفارش در آشپزخانه مربوطه
                                        if (myKitchen.PrintOtherOrder)
                                            SetPrintAndroid(MySpeedInvoice_DataSetNew, 2, myKitchen.PrinterName, myKitchen.PaperName, myKitchen.KitchenName, Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);

                                        //                 چاپ مديريت
                                        bool PrintKitchenForModir = MyPcDefaultDA.GetBoolByName(SelectedServerName, "PrintKitchenForModir");

                                        // The manager setting is read again for every group
                                        // printed, so each kitchen group uses the current stored
                                        // value.
                                        if (PrintKitchenForModir)
                                        {
                                            string Modir_PrinterName = MyPcDefaultDA.GetStringByName(SelectedServerName, "DefaultRestModirPrinterName");
                                            string Modir_PaperName = MyPcDefaultDA.GetStringByName(SelectedServerName, "DefaultRestModirPaperSize");
                                            int FewPrintModir = MyPcDefaultDA.GetIdByName(SelectedServerName, "FewPrintModir");



                                            for (int i = 0; i < FewPrintModir; i++)
                                            {
                                                // The manager copy carries this kitchen's rows and
                                                // name but goes to the machine's manager printer.
                                                SetPrintAndroid(NewBofeData, 2, Modir_PrinterName, Modir_PaperName, myKitchen.KitchenName, Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                                            }
                                        }
                                    }

                                    // Emptying the buffer and breaking hands control back to the
                                    // outer loop, which resumes at FindEqualKitchen.
                                    NewBofeData = new SpeedInvoice_DataSet();
                                    break;
                                }
                                #endregion
                            }
                            else if (NewBofeData.Tables["SpeedInvoiceDT"].Rows.Count > 0)
                            {
                                // Same printing sequence, taken when the group ends because the
                                // next row's PlaceId is not 2 rather than because its kitchen
                                // changed.
                                if (myKitchen.PrinterName == "" || myKitchen.PaperName == "")
                                {

                                }
                                else
                                {
                                    //چاپ مخصوص کاری
                                    PublicRestPrinterList = PublicRestPrinterItemDA.FindAllPublicRestPrinterItemByKitchenId(myKitchen.KitchenId);
                                    // Public printer items are looked up again for this kitchen,
                                    // with the same type 0 versus whole-invoice rule.
                                    for (int i = 0; i < PublicRestPrinterList.Count; i++)
                                    {
                                        if (PublicRestPrinterList[i].PrintTypeInPublicRestPrinter == 0)
                                        {
                                            for (int j = 0; j < PublicRestPrinterList[i].FewPrint; j++)
                                            {
                                                SetPrintAndroid(NewBofeData, 2, PublicRestPrinterList[i].PrinterName, PublicRestPrinterList[i].PaperName, PublicRestPrinterList[i].PublicRestPrinterName, Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                                            }
                                        }
                                        else
                                        {
                                            for (int j = 0; j < PublicRestPrinterList[i].FewPrint; j++)
                                            {
                                                SetPrintAndroid(MySpeedInvoice_DataSetNew, 2, PublicRestPrinterList[i].PrinterName, PublicRestPrinterList[i].PaperName, PublicRestPrinterList[i].PublicRestPrinterName, Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                                            }

                                        }
                                    }

                                    //                           چاپ آشپزخانه 
                                    for (int i = 0; i < myKitchen.FewPrint; i++)
                                    {
                                        SetPrintAndroid(NewBofeData, 2, myKitchen.PrinterName, myKitchen.PaperName, myKitchen.KitchenName, Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                                    }

                                    //چاپ همه آیتم های سفارش در آشپزخانه مربوطه
                                    if (myKitchen.PrintOtherOrder)
                                        SetPrintAndroid(MySpeedInvoice_DataSetNew, 2, myKitchen.PrinterName, myKitchen.PaperName, myKitchen.KitchenName, Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);

                                    //                 چاپ مديريت
                                    bool PrintKitchenForModir = MyPcDefaultDA.GetBoolByName(SelectedServerName, "PrintKitchenForModir");

                                    if (PrintKitchenForModir)
                                    {
                                        string Modir_PrinterName = MyPcDefaultDA.GetStringByName(SelectedServerName, "DefaultRestModirPrinterName");
                                        string Modir_PaperName = MyPcDefaultDA.GetStringByName(SelectedServerName, "DefaultRestModirPaperSize");
                                        int FewPrintModir = MyPcDefaultDA.GetIdByName(SelectedServerName, "FewPrintModir");



                                        for (int i = 0; i < FewPrintModir; i++)
                                        {
                                            SetPrintAndroid(NewBofeData, 2, Modir_PrinterName, Modir_PaperName, myKitchen.KitchenName, Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                                        }
                                    }
                                }

                                // The buffer is emptied here so the check after the inner loop
                                // does not print this group a second time.
                                NewBofeData = new SpeedInvoice_DataSet();
                                break;
                            }

                        }
                        // Rows are still buffered here only when the inner loop ran off the end of
                        // the table, or never ran because this was the last row. The invoice's
                        // last kitchen group is therefore printed here with the same sequence.
                        if (NewBofeData.Tables["SpeedInvoiceDT"].Rows.Count > 0)
                        {
                            if (myKitchen.PrinterName == "" || myKitchen.PaperName == "")
                            {

                            }
                            else
                            {
                                //چاپ مخصوص کاری
                                PublicRestPrinterList = PublicRestPrinterItemDA.FindAllPublicRestPrinterItemByKitchenId(myKitchen.KitchenId);
                                // Same public printer handling as in the two blocks above, applied
                                // to the last kitchen group.
                                for (int i = 0; i < PublicRestPrinterList.Count; i++)
                                {
                                    if (PublicRestPrinterList[i].PrintTypeInPublicRestPrinter == 0)
                                    {
                                        for (int j = 0; j < PublicRestPrinterList[i].FewPrint; j++)
                                        {
                                            SetPrintAndroid(NewBofeData, 2, PublicRestPrinterList[i].PrinterName, PublicRestPrinterList[i].PaperName, PublicRestPrinterList[i].PublicRestPrinterName, Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                                        }
                                    }
                                    else
                                    {
                                        for (int j = 0; j < PublicRestPrinterList[i].FewPrint; j++)
                                        {

                                            SetPrintAndroid(MySpeedInvoice_DataSetNew, 2, PublicRestPrinterList[i].PrinterName, PublicRestPrinterList[i].PaperName, PublicRestPrinterList[i].PublicRestPrinterName, Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                                        }
                                    }


                                }

                                //                           چاپ آشپزخانه 
                                for (int i = 0; i < myKitchen.FewPrint; i++)
                                {
                                    SetPrintAndroid(NewBofeData, 2, myKitchen.PrinterName, myKitchen.PaperName, myKitchen.KitchenName, Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                                }


                                //چاپ همه آیتم های سفارش در آشپزخانه مربوطه
                                if (myKitchen.PrintOtherOrder)
                                    SetPrintAndroid(MySpeedInvoice_DataSetNew, 2, myKitchen.PrinterName, myKitchen.PaperName, myKitchen.KitchenName, Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);


                                //                 چاپ مديريت
                                bool PrintKitchenForModir = MyPcDefaultDA.GetBoolByName(SelectedServerName, "PrintKitchenForModir");

                                if (PrintKitchenForModir)
                                {
                                    string Modir_PrinterName = MyPcDefaultDA.GetStringByName(SelectedServerName, "DefaultRestModirPrinterName");
                                    string Modir_PaperName = MyPcDefaultDA.GetStringByName(SelectedServerName, "DefaultRestModirPaperSize");
                                    int FewPrintModir = MyPcDefaultDA.GetIdByName(SelectedServerName, "FewPrintModir");



                                    for (int i = 0; i < FewPrintModir; i++)
                                    {
                                        SetPrintAndroid(NewBofeData, 2, Modir_PrinterName, Modir_PaperName, myKitchen.KitchenName, Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                                    }
                                }
                            }

                        }



                        // FindKitchen is set one before FindEqualKitchen because the for
                        // statement's increment moves it onto that row next. When the inner loop
                        // ran to the end, FindEqualKitchen equals the row count and the outer loop
                        // stops.
                        NewBofeData = new SpeedInvoice_DataSet();
                        FindKitchen = FindEqualKitchen - 1;
                        #endregion
                    }
                    else
                        break;
                }
                // The buffer is reset again for the PlaceId 3 pass.
                NewBofeData = new SpeedInvoice_DataSet();


                // Starts at the row where the kitchen scan stopped, which is row 0 when the
                // invoice has no PlaceId 1 or 2 rows.
                int Find_NoKitchen_NoBofeh = FindKitchen;
                for (Find_NoKitchen_NoBofeh = FindKitchen; Find_NoKitchen_NoBofeh < MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows.Count; Find_NoKitchen_NoBofeh++)
                {
                    #region
                    // Collects the leading PlaceId 3 run. A row with another PlaceId ends the
                    // scan, and that row and any after it are not printed in this pass.
                    if (MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["PlaceId"].ToString() == "3")
                    {


                        System.Data.DataRow myRow;
                        myRow = NewBofeData.Tables["SpeedInvoiceDT"].NewRow();
                        myRow["SpeedInvoiceId"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["SpeedInvoiceId"];
                        myRow["StartDate"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["StartDate"];
                        myRow["StartTime"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["StartTime"];
                        myRow["CustomerCode"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["CustomerCode"];
                        myRow["CustomerName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["CustomerName"];
                        myRow["Address"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["Address"];
                        myRow["UserName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["UserName"];
                        myRow["PeikName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["PeikName"];
                        myRow["ProductName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["ProductName"];
                        myRow["Few"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["Few"];
                        myRow["UOMName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["UOMName"];
                        myRow["Price"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["Price"];
                        myRow["TotalPrice"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["TotalPrice"];
                        myRow["FNaghd"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["FNaghd"];
                        myRow["FNesieh"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["FNesieh"];
                        myRow["SubTotalPrice"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["SubTotalPrice"];
                        myRow["TotalDiscount"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["TotalDiscount"];
                        myRow["TotalCharge"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["TotalCharge"];
                        myRow["Description"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["Description"];
                        myRow["DeskNumber"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["DeskNumber"];
                        myRow["Outer_Order"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["Outer_Order"];
                        myRow["PlaceId"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["PlaceId"];
                        myRow["KitchenId"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["KitchenId"];
                        myRow["ItemDescription"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["ItemDescription"];
                        myRow["InvoiceType"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["InvoiceType"];
                        myRow["LocationName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["LocationName"];
                        myRow["FewGuest"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["FewGuest"];
                        myRow["OfficeTel"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["OfficeTel"];
                        myRow["OfficeMobile"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[Find_NoKitchen_NoBofeh]["OfficeMobile"];

                        NewBofeData.Tables["SpeedInvoiceDT"].Rows.Add(myRow);

                    }
                    #endregion
                    else
                        break;
                }





                // PlaceId 3 rows print on this machine's NoBoofehAndKitchen printer
                // FewPrintNoBoofAndKitchen times, with a manager copy when PrintKitchenForModir is
                // on. An empty printer or paper name skips both.
                if (NewBofeData.Tables["SpeedInvoiceDT"].Rows.Count > 0)
                {
                    int FewPrintNoBofeh = MyPcDefaultDA.GetIdByName(SelectedServerName, "FewPrintNoBoofAndKitchen");
                    string PrinterName = MyPcDefaultDA.GetStringByName(SelectedServerName, "DefaultRestNoBoofehAndKitchenPrinterName");
                    string PaperName = MyPcDefaultDA.GetStringByName(SelectedServerName, "DefaultRestNoBoofehAndKitchenPaperSize");
                    if (PrinterName == "" || PaperName == "")
                    {

                    }
                    else
                    {
                        for (int i = 0; i < FewPrintNoBofeh; i++)
                        {
                            SetPrintAndroid(NewBofeData, 2, PrinterName, PaperName, " صندوق ", Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                        }
                        bool PrintKitchenForModir = MyPcDefaultDA.GetBoolByName(SelectedServerName, "PrintKitchenForModir");

                        if (PrintKitchenForModir)
                        {

                            // The PrinterName and PaperName locals are overwritten with the
                            // manager printer, so the manager copy goes there with the same "
                            // صندوق " title.
                            PrinterName = MyPcDefaultDA.GetStringByName(SelectedServerName, "DefaultRestModirPrinterName");
                            PaperName = MyPcDefaultDA.GetStringByName(SelectedServerName, "DefaultRestModirPaperSize");
                            int FewPrintModir = MyPcDefaultDA.GetIdByName(SelectedServerName, "FewPrintModir");



                            for (int i = 0; i < FewPrintModir; i++)
                            {
                                SetPrintAndroid(NewBofeData, 2, PrinterName, PaperName, " صندوق ", Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                            }
                        }
                    }


                    NewBofeData = new SpeedInvoice_DataSet();
                }



                //چاپ مجزاي  سفارش وآشپزخانه بدون بوفه

                Kitchen_ProductDA Kitchen_ProductDA = new Kitchen_ProductDA();
                // The extra-kitchen pass runs over every row regardless of PlaceId. It gathers
                // into TempSpeedInvoice_DataSet one row per product and per target kitchen
                // returned by GetKitchenIdListForReprinting.
                SpeedInvoice_DataSet TempSpeedInvoice_DataSet = new SpeedInvoice_DataSet();
                // When ReprintInKitchenIfOtherExist is on, a product is copied to another kitchen
                // only if the invoice already has at least one row for that kitchen.
                bool ReprintInKitchenIfOtherExist = SoftwareSettingDA.GetBoolByName("ReprintInKitchenIfOtherExist");
                for (int i = 0; i < MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows.Count; i++)
                {
                    int KitchenId = Convert.ToInt32(MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[i]["KitchenId"]);
                    int ProductId = Convert.ToInt32(MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[i]["ProductId"]);

                    // The list comes from Kitchen_ProductDA for this product and its own kitchen.
                    // An empty list means the row has no extra kitchens and is skipped.
                    List<int> KitchenIdList = Kitchen_ProductDA.GetKitchenIdListForReprinting(ProductId, KitchenId);

                    if (KitchenIdList.Count == 0) continue;

                    for (int j = 0; j < KitchenIdList.Count; j++)
                    {
                        bool DoContains = false;
                        // Searches for a row with the same ProductId. Row i itself always matches,
                        // so when the setting is off the first row of that product is always
                        // copied.
                        for (int x = 0; x < MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows.Count; x++)
                        {
                            if (Convert.ToInt32(MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["ProductId"]) != ProductId) continue;

                            bool isthisproductexist = true;
                            if (ReprintInKitchenIfOtherExist)
                            {
                                // isthisproductexist ends true as soon as any row's KitchenId
                                // equals the target kitchen, and false only when no row matches.
                                // Example: target kitchen 7 with rows in kitchens 5 and 7 gives
                                // false at the first row, then true and a break at the second.
                                for (int f = 0; f < MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows.Count; f++)
                                {
                                    int KitchenIdCheck = Convert.ToInt32(MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[f]["KitchenId"]);
                                    if (KitchenIdList[j] == KitchenIdCheck)
                                    {
                                        isthisproductexist = true;
                                        break;
                                    }
                                    else
                                    {
                                        isthisproductexist = false;
                                        continue;
                                    }
                                }
                            }
                            // The copied row is relabelled PlaceId 2 with the target KitchenId, so
                            // the grouping below treats it as a slip for that kitchen. Only the
                            // first matching row is copied before the loop breaks.
                            if (isthisproductexist)
                            {
                                DoContains = true;
                                System.Data.DataRow myRow;

                                myRow = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].NewRow();
                                myRow["SpeedInvoiceId"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["SpeedInvoiceId"];
                                myRow["StartDate"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["StartDate"];
                                myRow["StartTime"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["StartTime"];
                                myRow["CustomerCode"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["CustomerCode"];
                                myRow["CustomerName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["CustomerName"];
                                myRow["Address"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["Address"];
                                myRow["UserName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["UserName"];
                                myRow["PeikName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["PeikName"];
                                myRow["ProductName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["ProductName"];
                                myRow["Few"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["Few"];
                                myRow["UOMName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["UOMName"];
                                myRow["Price"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["Price"];
                                myRow["TotalPrice"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["TotalPrice"];
                                myRow["FNaghd"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["FNaghd"];
                                myRow["FNesieh"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["FNesieh"];
                                myRow["SubTotalPrice"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["SubTotalPrice"];
                                myRow["TotalDiscount"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["TotalDiscount"];
                                myRow["TotalCharge"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["TotalCharge"];
                                myRow["Description"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["Description"];
                                myRow["DeskNumber"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["DeskNumber"];
                                myRow["Outer_Order"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["Outer_Order"];
                                myRow["PlaceId"] = 2;
                                myRow["KitchenId"] = KitchenIdList[j];
                                myRow["ItemDescription"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["ItemDescription"];
                                myRow["InvoiceType"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["InvoiceType"];
                                myRow["LocationName"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["LocationName"];
                                myRow["FewGuest"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["FewGuest"];
                                myRow["OfficeTel"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["OfficeTel"];
                                myRow["OfficeMobile"] = MySpeedInvoice_DataSetNew.Tables["SpeedInvoiceDT"].Rows[x]["OfficeMobile"];

                                TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows.Add(myRow);
                                break;
                            }
                        }

                        // A target kitchen that received no row is removed from the local list,
                        // and j is stepped back so the next entry, which shifts into position j,
                        // is not skipped. The removal only affects this loop.
                        if (!DoContains)
                        {
                            KitchenIdList.RemoveAt(j);
                            j--;
                        }
                    }
                }

                if (TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows.Count > 0)
                {

                    // Sorting by KitchenId makes each kitchen's rows contiguous. ToTable(true)
                    // also drops rows that are identical in every column. When a product appears
                    // on two invoice rows, both produce the same copy of its first row, so only
                    // one survives.
                    DataView view = new DataView(TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"]);
                    DataTable distinctValues = new DataTable("SpeedInvoiceDT");
                    view.Sort = " KitchenId ASC ";
                    distinctValues = view.ToTable(true).Copy();
                    // The sorted, distinct table replaces the original in the dataset under the
                    // same name, so the loops below read it as SpeedInvoiceDT.
                    if (TempSpeedInvoice_DataSet.Tables.Contains("SpeedInvoiceDT"))
                        TempSpeedInvoice_DataSet.Tables.Remove("SpeedInvoiceDT");

                    TempSpeedInvoice_DataSet.Tables.Add(distinctValues);
                    SpeedInvoice_DataSet Final_SpeedInvoice_DataSet = new SpeedInvoice_DataSet();


                    for (int i = 0; i < TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows.Count; i++)
                    {
                        int KitchenId = Convert.ToInt32(TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["KitchenId"]);
                        // As in the kitchen scan, an unknown kitchen ends the method, and groups
                        // printed before it stay printed.
                        KitchenDATA myKitchen = KitchenDA.GetById(KitchenId);
                        if (myKitchen == null)
                        {
                            return;
                        }

                        // Final_SpeedInvoice_DataSet collects one kitchen's rows before they are
                        // sent to that kitchen's printer.
                        System.Data.DataRow myRow;
                        myRow = Final_SpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].NewRow();
                        myRow["SpeedInvoiceId"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["SpeedInvoiceId"];
                        myRow["StartDate"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["StartDate"];
                        myRow["StartTime"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["StartTime"];
                        myRow["CustomerCode"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["CustomerCode"];
                        myRow["CustomerName"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["CustomerName"];
                        myRow["Address"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["Address"];
                        myRow["UserName"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["UserName"];
                        myRow["PeikName"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["PeikName"];
                        myRow["ProductName"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["ProductName"];
                        myRow["Few"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["Few"];
                        myRow["UOMName"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["UOMName"];
                        myRow["Price"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["Price"];
                        myRow["TotalPrice"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["TotalPrice"];
                        myRow["FNaghd"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["FNaghd"];
                        myRow["FNesieh"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["FNesieh"];
                        myRow["SubTotalPrice"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["SubTotalPrice"];
                        myRow["TotalDiscount"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["TotalDiscount"];
                        myRow["TotalCharge"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["TotalCharge"];
                        myRow["Description"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["Description"];
                        myRow["DeskNumber"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["DeskNumber"];
                        myRow["Outer_Order"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["Outer_Order"];
                        myRow["PlaceId"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["PlaceId"];
                        myRow["KitchenId"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["KitchenId"];
                        myRow["ItemDescription"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["ItemDescription"];
                        myRow["InvoiceType"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["InvoiceType"];
                        myRow["LocationName"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["LocationName"];
                        myRow["FewGuest"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i]["FewGuest"];
                        Final_SpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows.Add(myRow);

                        // Extends the group over following rows with the same KitchenId. i
                        // advances with each one, so after the group the outer i++ lands on the
                        // first row of the next kitchen.
                        for (int j = i + 1; j < TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows.Count; j++)
                        {
                            int NextKitchenId = Convert.ToInt32(TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["KitchenId"]);
                            if (NextKitchenId == KitchenId)
                            {
                                myRow = Final_SpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].NewRow();
                                myRow["SpeedInvoiceId"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["SpeedInvoiceId"];
                                myRow["StartDate"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["StartDate"];
                                myRow["StartTime"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["StartTime"];
                                myRow["CustomerCode"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["CustomerCode"];
                                myRow["CustomerName"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["CustomerName"];
                                myRow["Address"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["Address"];
                                myRow["UserName"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["UserName"];
                                myRow["PeikName"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["PeikName"];
                                myRow["ProductName"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["ProductName"];
                                myRow["Few"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["Few"];
                                myRow["UOMName"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["UOMName"];
                                myRow["Price"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["Price"];
                                myRow["TotalPrice"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["TotalPrice"];
                                myRow["FNaghd"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["FNaghd"];
                                myRow["FNesieh"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["FNesieh"];
                                myRow["SubTotalPrice"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["SubTotalPrice"];
                                myRow["TotalDiscount"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["TotalDiscount"];
                                myRow["TotalCharge"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["TotalCharge"];
                                myRow["Description"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["Description"];
                                myRow["DeskNumber"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["DeskNumber"];
                                myRow["Outer_Order"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["Outer_Order"];
                                myRow["PlaceId"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["PlaceId"];
                                myRow["KitchenId"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["KitchenId"];
                                myRow["ItemDescription"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["ItemDescription"];
                                myRow["InvoiceType"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["InvoiceType"];
                                myRow["LocationName"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["LocationName"];
                                myRow["FewGuest"] = TempSpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[j]["FewGuest"];

                                Final_SpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows.Add(myRow);
                                i++;
                            }
                            else if (Final_SpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows.Count > 0)
                            {
                                // A different KitchenId ends the group. It is printed once on this
                                // kitchen's printer, regardless of myKitchen.FewPrint, then the
                                // buffer is emptied and the inner loop stops so the outer loop can
                                // start the next group.
                                SetPrintAndroid(Final_SpeedInvoice_DataSet, 2, myKitchen.PrinterName, myKitchen.PaperName, myKitchen.KitchenName, Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                                Final_SpeedInvoice_DataSet = new SpeedInvoice_DataSet();
                                break;
                            }


                        }
                        // Rows remain here only when the group ran to the end of the table, so
                        // this is the last kitchen; it is printed and the outer loop ends.
                        // Example: sorted kitchens 5, 5, 7 give a two-row slip for kitchen 5 at
                        // the kitchen-7 row, then a one-row slip for kitchen 7 printed here.
                        if (Final_SpeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows.Count > 0)
                        {
                            SetPrintAndroid(Final_SpeedInvoice_DataSet, 2, myKitchen.PrinterName, myKitchen.PaperName, myKitchen.KitchenName, Outer_OrderInvoice, UserId, NewMode, FontNameOfSarbarg1, FontStyleOfSarbarg1, FontSizeOfSarbarg1, FontColorOfSarbarg1, KitchenInvoiceRepBorder, KitchenInvoiceHorLine, KitchenInvoiceVerLine, KitchenInvoiceRight,RePrint);
                            Final_SpeedInvoice_DataSet = new SpeedInvoice_DataSet();
                            break;
                        }


                    }
                }



            }


        }



        #endregion
    }
}

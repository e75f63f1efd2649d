/*
 * Turns one invoice's staged edit rows into printed slips for the restaurant's stations, then adds
 * reprint slips for extra kitchens. The rows are read from RestEditedTMP into a typed dataset,
 * copied, and their blank cells filled. After that, per-user layout values and per-server printer
 * settings steer every print call. In split mode three loops run in sequence over rows sorted by
 * PlaceId and KitchenId, and share one running position (i1, then i2), so each starts exactly
 * where the previous one stopped. One buffer dataset is refilled and reset between groups, every
 * slip is rendered by SetEditedPrintAndroid, SetPrintForBack or SetPrintAndroid, and the last
 * stage rereads the saved invoice through a second query to group reprint rows by kitchen.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web.Services;
using WebService1.DA;
using WebService1.DATA;
using System.Collections.Generic;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;
using System.Drawing;
using System.Data.SqlTypes;

namespace WebService1
{
    public partial class Service1 : System.Web.Services.WebService
    {
        /// <summary>
        /// Prints an edited order from the rows staged in RestEditedTMP for SpeedInvoiceId. When
        /// the per-PC setting RestFoodTafkik is off, the whole order prints at the cash desk.
        /// Otherwise rows are split by PlaceId: 1 goes to the buffet, 2 to each kitchen, 3 to the
        /// "other items" printer, with optional copies for the manager. After that, extra kitchen
        /// slips are printed for products marked for reprinting. The method returns without
        /// printing anything if nothing is staged.
        /// </summary>
        [WebMethod]
        public void RestEditedInvoicePrintAndroid(int SpeedInvoiceId,int UserId,bool NewMode)
        {

            // Created up front but used only in the last stage, where it returns, for each product
            // and its usual kitchen, the list of extra kitchens that should also receive that
            // product.
            Kitchen_ProductDA kitchen_ProductDA = new Kitchen_ProductDA();
            // The lowercased ServerName is the key for every myPcDefaultDA lookup below. The same
            // setting can therefore differ between machines, and the stored key must match in
            // lower case.
            string ServerName = ConfigurationManager.AppSettings["ServerName"].ToString().ToLower();
            // The same connection string serves both the staged-row query here and the
            // full-invoice reload near the end. If the MyConstring entry is missing, the indexer
            // yields null and this line throws before anything is read.
            string conStr = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
            // The typed dataset supplies the KitchenEditedDT table. Fill below writes into it,
            // matching the query's result columns to that table's columns by name.
            DATA.KitchenEdited_DataSet kitchenEdited_DataSet = new DATA.KitchenEdited_DataSet();
            // The using blocks release the connection and the command on every exit, including the
            // rethrow below, so a failed query does not leave a connection open.
            using (SqlConnection con = new SqlConnection(conStr))
            {
                // The command is built empty and wired up field by field: connection, command type
                // and text, then the single parameter.
                using (SqlCommand cmd = new SqlCommand())
                {

                    cmd.Connection = con;
                    cmd.CommandType = CommandType.Text;
                    // The ORDER BY PlaceId, KitchenId is load-bearing. The splitting loops further
                    // down walk the rows once and stop at the first row whose PlaceId or KitchenId
                    // changes. Without this order, rows for one printer would be split into
                    // several slips or skipped.
                    cmd.CommandText =
                        "SELECT     TOP (100) PERCENT SpeedInvoiceId, TitleId, TitleName,  ProductId, ProductName, Few, Description, LocationName, FewGuest, StartDate, " +
                        " StartTime, CustomerName, UserName, ItemDescription, DeskNumber, PlaceId, Outer_Order, KitchenId  " +
                        "FROM         dbo.RestEditedTMP  " +
                        "WHERE     (SpeedInvoiceId = @SpeedInvoiceId )  " +
                        "ORDER BY PlaceId, KitchenId ";

                    cmd.Parameters.Clear();
                    // The invoice id travels as a parameter value and is never spliced into the
                    // SQL text. AddWithValue takes the parameter's type from the int it is given.
                    cmd.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoiceId);
                    try
                    {
                        // The connection is opened explicitly. Fill leaves an already open
                        // connection open, and the enclosing using closes it afterwards.
                        con.Open();
                        // The adapter is built around cmd, so the next line assigns the same
                        // command again. The zero timeout set after it therefore applies to the
                        // query that Fill runs.
                        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                        {
                            da.SelectCommand = cmd;
                            // A CommandTimeout of 0 means the query waits without limit.
                            da.SelectCommand.CommandTimeout = 0;
                            // Any exception from Open or Fill is passed on to the caller.
                            da.Fill(kitchenEdited_DataSet.Tables["KitchenEditedDT"]);
                        }

                    }
                    catch (Exception ex)
                    {
                        // A bare throw rethrows the same exception with its original stack trace,
                        // so the web method call fails and none of the printing below runs.
                        throw;
                    }

                }
            }
            // No staged rows for this invoice means nothing is printed at all, including the extra
            // kitchen slips at the end.
            if (kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Count == 0)
                return;

            // Copies every row into a fresh dataset in the query's order, so the PlaceId/KitchenId
            // sort is kept. All later steps read this copy.
            DATA.KitchenEdited_DataSet sortedkitchenEdited_DataSet = new DATA.KitchenEdited_DataSet();
            // Walks the rows by index from 0 to Count, so the copy keeps the fill order. Only the
            // seventeen columns named below are transferred, and ProductId, which the query also
            // selects, is not among them.
            for (int i = 0; i < kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Count; i++)
            {
                // NewRow builds a detached row with the sorted table's schema. The row joins the
                // table only at the Rows.Add at the end of this pass.
                DataRow newRow = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].NewRow();
                newRow["SpeedInvoiceId"] = kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i]["SpeedInvoiceId"];
                newRow["TitleId"] = kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i]["TitleId"];
                newRow["TitleName"] = kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i]["TitleName"];
                newRow["StartDate"] = kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i]["StartDate"];
                newRow["StartTime"] = kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i]["StartTime"];
                newRow["CustomerName"] = kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i]["CustomerName"];
                newRow["UserName"] = kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i]["UserName"];
                newRow["ProductName"] = kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i]["ProductName"];
                newRow["Few"] = kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i]["Few"];
                newRow["Description"] = kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i]["Description"];
                newRow["DeskNumber"] = kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i]["DeskNumber"];
                newRow["Outer_Order"] = kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i]["Outer_Order"];
                newRow["PlaceId"] = kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i]["PlaceId"];
                newRow["KitchenId"] = kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i]["KitchenId"];
                newRow["ItemDescription"] = kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i]["ItemDescription"];
                newRow["LocationName"] = kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i]["LocationName"];
                newRow["FewGuest"] = kitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i]["FewGuest"];
                // Rows.Add appends at the end, which is what keeps the PlaceId/KitchenId order of
                // the query in the copy.
                sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Add(newRow);
            }

            /////----------------------------------------تبدیل نال به خالی------------------------------
            for (int i = 0; i < sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Count; i++)
            {
                // Blank or whitespace-only cells are replaced so the report shows something.
                // Strings become "---" and decimals become 0. Columns of other types, such as
                // dates or ints, keep their DBNull or blank value.
                for (int j = 0; j < sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Columns.Count; j++)
                {
                    // DBNull.Value.ToString() yields an empty string, so database nulls take this
                    // branch as well as empty or space-only text.
                    if (sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i][j].ToString().Trim() == "")
                    {
                        // The two type checks exclude each other, so at most one replacement
                        // happens per cell, and columns of any other type fall through both
                        // untouched.
                        if (sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Columns[j].DataType == typeof (string))
                            sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i][j] = "---";
                        // The int literal 0 is converted to the column's decimal type when it is
                        // stored in the row.
                        if (sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Columns[j].DataType == typeof(decimal))
                            sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i][j] = 0;
                    }
                }
            }

            //-----------------------------------بدست آوردن تنظیمات چاپ----------------
            SetupNetDA setupNetDA = new SetupNetDA();
            // The four data-access objects are keyed differently: setupNetDA by UserId,
            // myPcDefaultDA by the server name, softwareSettingDA by setting name alone, and
            // advancedPrintSetupDA by user, setting and report name.
            AdvancedPrintSetupDA advancedPrintSetupDA = new AdvancedPrintSetupDA();
            SoftwareSettingDA softwareSettingDA = new SoftwareSettingDA();
            MyPcDefaultDA myPcDefaultDA = new MyPcDefaultDA();
            ///------------------------بدست آوردن تنظیمات -------------------------
            string FontName = setupNetDA.GetStringByName(UserId, "SpeedInvoiceSarbarg1FontName");
            // The font name, style and size of the Sarbarg1 header are read per UserId and handed
            // unchanged to every SetEditedPrintAndroid and SetPrintAndroid call in this method.
            string FontStyle = setupNetDA.GetStringByName(UserId, "SpeedInvoiceSarbarg1FontStyle");
            int FontSize = setupNetDA.GetIdByName(UserId, "SpeedInvoiceSarbarg1FontSize");
            // The colour is kept as an int code and forwarded as it is. It is not turned into a
            // Color here.
            int ForeColorCode = setupNetDA.GetIdByName(UserId, "SpeedInvoiceSarbarg1ForeColorCode");
            // The border switch goes to the per-station calls only. The two line switches are also
            // passed to SetPrintForBack in the back-print branch.
            bool RepBorder = setupNetDA.GetBoolByName(UserId, "KitchenInvoiceRepBorder");
            bool HorLines = setupNetDA.GetBoolByName(UserId, "KitchenInvoiceHorLine");
            bool VerLines = setupNetDA.GetBoolByName(UserId, "KitchenInvoiceVerLine");
            // Only the right-side value of the kitchen margin is read for this user. It becomes
            // the Right argument of the per-station calls, while the back print reads both sides
            // separately for user 1.
            int Right = setupNetDA.GetIdByName(UserId, "KitchenInvoiceRight");
            // RepName chooses which of this user's saved layouts the column lookup below returns.
            // A name with no stored layout leads to the built-in default.
            string RepName = setupNetDA.GetStringByName(UserId, "KitchenInvoiceRepDefaultName");
            // The saved column layout is looked up by the report name stored for this user under
            // KitchenInvoiceRepDefaultName.
            IList<DATA.AdvancedPrintSetupDATA> ColumnList = advancedPrintSetupDA.GetByName(UserId, "KitchenInvoiceSetting", RepName);
            // When the user has no saved layout, a default of three columns is built: product
            // name, quantity and item description, numbered in order 1, 2, 3 by myOrder.
            if (ColumnList.Count == 0)
            {
                // The returned list is replaced rather than added to, so the three defaults exist
                // only for this request and are not written back.
                ColumnList = new List<DATA.AdvancedPrintSetupDATA>();
                // myOrder++ hands out the current value and then increments, so the three entries
                // receive 1, 2 and 3 in the order they are added.
                int myOrder = 1;
                // The colour argument is the packed ARGB integer of black. The font and size
                // values follow the same positional layout in all three entries.
                ColumnList.Add(
                    new DATA.AdvancedPrintSetupDATA("ProductName", "نام کالا", "نام کالا", true, myOrder++, "B Tehran", 11,
                        Color.Black.ToArgb(), "Bold", 1, 30));

                // Only the quantity entry uses a different font family from the other two
                // defaults.
                ColumnList.Add(
                    new DATA.AdvancedPrintSetupDATA("Few", "تعداد", "تعداد", true, myOrder++, "B Nazanin", 11,
                        Color.Black.ToArgb(), "Bold", 2, 7));

                ColumnList.Add(
                    new DATA.AdvancedPrintSetupDATA("ItemDescription", "توضيحات", "توضيحات", true, myOrder++, "B Tehran", 10,
                        Color.Black.ToArgb(), "Bold", 2, 20));
            }

            // Outer_Order is read from the first row only and applied to every slip in this call.
            // It is an invoice-level column, repeated on each row by the query.
            bool outerOrder = Convert.ToBoolean(sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[0]["Outer_Order"]);
            ///-----------------تفکیک نوع پرینت ----------
            if (myPcDefaultDA.GetBoolByName(ServerName, "RestFoodTafkik") == false)
            {
                //-----------پرینت صندوق -که همه غذا در صندوق پرینت میشوند-------------
                if (sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Count > 0)
                {
                    // FewPrintCustomer is the number of cash desk copies. Zero or a negative value
                    // prints nothing.
                    int FewPrintCustomer = myPcDefaultDA.GetIdByName(ServerName, "FewPrintCustomer");
                    // In cash-desk mode this is the only printing. The buffet, kitchen,
                    // other-items and extra-kitchen stages all sit inside the else branch below,
                    // so none of them run in this mode.
                    for (int j = 0; j < FewPrintCustomer; j++)
                    {
                         // The whole sorted table goes onto one slip. Unlike the split-mode calls,
                         // this one passes the setting keys DefaultRestCustPrinterName and
                         // DefaultRestCustPaperSize rather than names already looked up from
                         // myPcDefaultDA, and passes 3 rather than 2 as the second argument.
                         SetEditedPrintAndroid(sortedkitchenEdited_DataSet, 3, "DefaultRestCustPrinterName",
                             "DefaultRestCustPaperSize", "  صندوق", outerOrder, UserId, NewMode, FontName, FontStyle, FontSize,
                             ForeColorCode, RepBorder, HorLines, VerLines, Right);
                    }
                }
            }
            else
            {
                // PrintAllOrderInBack prints the complete invoice at the buffet printer. It
                // reloads the invoice through SpeedInvoiceDA, so every item is included, not only
                // the edited rows. This happens before the normal buffet and kitchen split.
                if(myPcDefaultDA.GetBoolByName(ServerName, "PrintAllOrderInBack"))
                {
                    //--------------پرینت همه محصولات در بوفه
                    int FewPrintBoofeh = myPcDefaultDA.GetIdByName(ServerName, "FewPrintBoofeh");
                    // Zero buffet copies skips the reload entirely.
                    if (FewPrintBoofeh > 0)
                    {
                        // A separate SpeedInvoice_DataSet is built here because the full invoice
                        // uses the SpeedInvoiceDT schema, not the staged KitchenEditedDT rows.
                        SpeedInvoice_DataSet speedInvoice_DataSet = new SpeedInvoice_DataSet();
                        // The invoice id is taken from the staged rows rather than the parameter.
                        // Both hold the same value because of the WHERE clause.
                        int speedInvoiceId = Convert.ToInt32(sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[0]["SpeedInvoiceId"]);
                        SpeedInvoiceDA speedInvoiceDA = new SpeedInvoiceDA();
                        // GetById returns the invoice with its items, customer, user and location
                        // as objects. The loop below flattens them into one table row per item.
                        SpeedInvoiceDATA speedInvoiceDATA = speedInvoiceDA.GetById(speedInvoiceId);
                        // Invoice-level values such as date, time, customer, desk and location are
                        // repeated on every item row, so each row stands alone for the report.
                        for (int i = 0; i < speedInvoiceDATA.theSpeedInvoiceItem.Count; i++)
                        {
                            System.Data.DataRow speedInvoiceRow = speedInvoice_DataSet.Tables["SpeedInvoiceDT"].NewRow();
                            speedInvoiceRow["SpeedInvoiceId"] = speedInvoiceId;
                            speedInvoiceRow["StartDate"] = speedInvoiceDATA.StartDate;
                            speedInvoiceRow["StartTime"] = speedInvoiceDATA.StartTime;
                            speedInvoiceRow["CustomerName"] = speedInvoiceDATA.TheCustomer.CustomerName;
                            speedInvoiceRow["UserName"] = speedInvoiceDATA.TheUser.UserName;
                            speedInvoiceRow["ProductName"] = speedInvoiceDATA.theSpeedInvoiceItem[i].TheProduct.ProductName;
                            speedInvoiceRow["Few"] = speedInvoiceDATA.theSpeedInvoiceItem[i].Few;
                            // Description is the invoice's note, while ItemDescription a few lines
                            // down is the note of the single item.
                            speedInvoiceRow["Description"] = speedInvoiceDATA.Description;
                            speedInvoiceRow["DeskNumber"] = speedInvoiceDATA.DeskNumber;
                            speedInvoiceRow["Outer_Order"] = speedInvoiceDATA.Outer_Order;
                            // PlaceId and KitchenId here come from the product record. The reload
                            // query near the end instead takes KitchenId from the invoice item.
                            speedInvoiceRow["PlaceId"] = speedInvoiceDATA.theSpeedInvoiceItem[i].TheProduct.PlaceId;
                            speedInvoiceRow["KitchenId"] = speedInvoiceDATA.theSpeedInvoiceItem[i].TheProduct.KitchenId;
                            speedInvoiceRow["ItemDescription"] = speedInvoiceDATA.theSpeedInvoiceItem[i].Description;
                            speedInvoiceRow["LocationName"] = speedInvoiceDATA.TheLocation.LocationName;
                            // FewGuest is stored as text here.
                            speedInvoiceRow["FewGuest"] = speedInvoiceDATA.FewGuest.ToString();
                            // Rows are added in item order. The sort further down is what groups
                            // them by place and kitchen.
                            speedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows.Add(speedInvoiceRow);

                        }
                        // Sorts the rebuilt rows by PlaceId and then KitchenId, the same order the
                        // staged query uses. The table is swapped in under the same name
                        // SpeedInvoiceDT because the later code and the report look it up by that
                        // name.
                        DataView dv = new DataView(speedInvoice_DataSet.Tables["SpeedInvoiceDT"]);
                        DataTable sortedDT = new DataTable("SpeedInvoiceDT");
                        // PlaceId is listed first so all buffet rows precede kitchen rows, and
                        // KitchenId second so each kitchen's rows sit next to each other.
                        dv.Sort = " PlaceId  ASC , KitchenId ASC ";
                        // ToTable returns a new table in the view's sort order and keeps the
                        // source table's name, SpeedInvoiceDT. Copy then makes an independent
                        // duplicate, so the result no longer depends on the view.
                        sortedDT = dv.ToTable().Copy();
                        // A DataSet cannot hold two tables with the same name, so the unsorted
                        // table is removed first. Otherwise the Add on the next lines would throw.
                        if (speedInvoice_DataSet.Tables.Contains("SpeedInvoiceDT"))
                            speedInvoice_DataSet.Tables.Remove("SpeedInvoiceDT");
                        speedInvoice_DataSet.Tables.Add(sortedDT);
                        /////----------------------------------------تبدیل نال به خالی------------------------------
                        for (int i = 0; i < speedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows.Count; i++)
                        {
                            // This normalization runs on the swapped-in sorted table, because the
                            // unsorted table object is no longer part of the dataset.
                            for (int j = 0; j < speedInvoice_DataSet.Tables["SpeedInvoiceDT"].Columns.Count; j++)
                            {
                                if (speedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i][j].ToString().Trim() == "")
                                {
                                    if (speedInvoice_DataSet.Tables["SpeedInvoiceDT"].Columns[j].DataType == typeof(string))
                                        speedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i][j] = "---";
                                    if (speedInvoice_DataSet.Tables["SpeedInvoiceDT"].Columns[j].DataType == typeof(decimal))
                                        speedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows[i][j] = 0;
                                }
                            }
                        }
                        // An invoice with no items leaves the table empty. In that case no back
                        // print is made, even when FewPrintBoofeh is positive.
                        if (speedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows.Count > 0)
                        {
                            // These two margins are read for user id 1, not for UserId, so every
                            // caller gets the same values here.
                            int RightMargin = setupNetDA.GetIdByName(1, "KitchenInvoiceRight");
                            int LeftMargin = setupNetDA.GetIdByName(1, "KitchenInvoiceLeft");
                            // Each pass renders the same dataset again, so a FewPrintBoofeh of 2
                            // gives two identical full-order slips.
                            for (int j = 0; j < FewPrintBoofeh; j++)
                            {
                                // The buffet printer and paper are named here by their setting
                                // keys, and the margins are passed left first, then right.
                                SetPrintForBack(speedInvoice_DataSet, "DefaultRestBoofPrinterName", "DefaultRestBoofPaperSize", " سفارشات مشتری ", outerOrder, UserId, NewMode, HorLines, VerLines, LeftMargin, RightMargin);
                            }
                        }

                    }
                }

                //-----------پرینت بوفه------
                DATA.KitchenEdited_DataSet boofehKitchenEdited_DataSet = new DATA.KitchenEdited_DataSet();
                // Declared outside the loop so its final value, the index of the first row that is
                // not PlaceId 1, survives into the kitchen stage.
                int i1 = 0;
                // Only a leading run of PlaceId 1 rows is collected. If the first sorted row has
                // any other PlaceId, for example a null that the database sorts first, this loop
                // stops at once, and so do the kitchen and PlaceId 3 loops. None of the three
                // station stages then prints anything.
                for (i1 = 0; i1 < sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Count; i1++)
                {
                    // PlaceId is compared as text, so a stored value must convert to exactly "1".
                    if (sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["PlaceId"].ToString() == "1")
                    {
                        // Each buffet row is copied column by column into the buffer, with the
                        // same seventeen columns as the first copy.
                        DataRow newRow = boofehKitchenEdited_DataSet.Tables["KitchenEditedDT"].NewRow();
                        newRow["SpeedInvoiceId"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["SpeedInvoiceId"];
                        newRow["TitleId"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["TitleId"];
                        newRow["TitleName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["TitleName"];
                        newRow["StartDate"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["StartDate"];
                        newRow["StartTime"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["StartTime"];
                        newRow["CustomerName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["CustomerName"];
                        newRow["UserName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["UserName"];
                        newRow["ProductName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["ProductName"];
                        newRow["Few"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["Few"];
                        newRow["Description"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["Description"];
                        newRow["DeskNumber"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["DeskNumber"];
                        newRow["Outer_Order"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["Outer_Order"];
                        newRow["PlaceId"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["PlaceId"];
                        newRow["KitchenId"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["KitchenId"];
                        newRow["ItemDescription"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["ItemDescription"];
                        newRow["LocationName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["LocationName"];
                        newRow["FewGuest"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i1]["FewGuest"];
                        boofehKitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Add(newRow);
                    }
                    else
                    {
                        // Breaking here leaves i1 on the first row that belongs to a later stage.
                        // The loop's increment does not run after a break.
                        break;
                    }
                }
                // With no buffet rows, none of the buffet settings are read and no buffet or
                // manager slip is made for this stage.
                if (boofehKitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Count > 0)
                {
                    // Copy count, printer and paper for the buffet come from this server's stored
                    // defaults, not from the user's settings.
                    int FewPrintBoofeh = myPcDefaultDA.GetIdByName(ServerName, "FewPrintBoofeh");
                    string PrinterName = myPcDefaultDA.GetStringByName(ServerName, "DefaultRestBoofPrinterName");
                    string PaperName = myPcDefaultDA.GetStringByName(ServerName, "DefaultRestBoofPaperSize");

                    // An empty printer or paper name skips both the buffet copies and the manager
                    // copies for these rows.
                    if (PrinterName != "" && PaperName != "")
                    {
                        // A FewPrintBoofeh of 0 or less prints no buffet copy, but the manager
                        // copies below can still print.
                        for (int j = 0; j < FewPrintBoofeh; j++)
                        {

                            // The buffet rows print under the buffet title, with the buffet
                            // printer and paper already looked up.
                            SetEditedPrintAndroid(boofehKitchenEdited_DataSet, 2, PrinterName, PaperName, " بوفه",
                                outerOrder, UserId, NewMode, FontName, FontStyle, FontSize, ForeColorCode, RepBorder,
                                HorLines, VerLines, Right);

                        }
                        // The manager copies are printed only when the buffet printer itself is
                        // configured, because this check sits inside that branch.
                        bool PrintKitchenForModir = myPcDefaultDA.GetBoolByName(ServerName, "PrintKitchenForModir");
                        if (PrintKitchenForModir)
                        {
                            // The manager printer and paper overwrite the buffet values. They are
                            // used without the empty-name test that guards the buffet printer.
                            PrinterName = myPcDefaultDA.GetStringByName(ServerName, "DefaultRestModirPrinterName");
                            PaperName = myPcDefaultDA.GetStringByName(ServerName, "DefaultRestModirPaperSize");
                            // FewPrintModir is the number of manager copies. Zero or a negative
                            // value prints none.
                            int FewPrintModir = myPcDefaultDA.GetIdByName(ServerName, "FewPrintModir");
                            for (int j = 0; j < FewPrintModir; j++) // پرینت سفارشات در مدیر
                            {
                                // Each manager copy shows the same buffet rows under the buffet
                                // title.
                                SetEditedPrintAndroid(boofehKitchenEdited_DataSet, 2, PrinterName, PaperName, " بوفه",
                                    outerOrder, UserId, NewMode, FontName, FontStyle, FontSize, ForeColorCode,
                                    RepBorder, HorLines, VerLines, Right);
                            }
                        }
                    }

                    // Reset so the kitchen loop below starts with an empty buffer. That loop
                    // reuses this same variable.
                    boofehKitchenEdited_DataSet = new DATA.KitchenEdited_DataSet();
                }
                ///------------  پرینت آشپزخانه --------------------
                KitchenDA kitchenDA = new KitchenDA();
                // i3 lives outside the inner loop, so after the scan its value tells where the
                // next group starts.
                int i2 = 0;
                int i3 = 0;

                // The kitchen loop starts where the buffet loop stopped. If there were no buffet
                // rows, i1 is 0.
                i2 = i1;
                // When the buffet loop used up every row, i1 equals Count and this loop does not
                // run. i2 then stays at Count, so the PlaceId 3 loop is skipped as well.
                for (i2 = i1; i2 < sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Count; i2++)
                {
                    // Each pass takes one kitchen group: the row at i2 plus the consecutive
                    // PlaceId 2 rows with the same KitchenId. That group is printed to that
                    // kitchen's printer. Example: with KitchenIds 4,4,7 the first pass prints the
                    // two rows for kitchen 4, and the next pass starts at kitchen 7.
                    if (sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["PlaceId"].ToString() == "2")
                    {
                        // Convert.ToInt32 throws on a DBNull KitchenId, so a kitchen row with no
                        // kitchen id ends the request with an exception at this point.
                        int KitchenId=Convert.ToInt32(sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["KitchenId"]);
                        // The kitchen record is fetched once per group. It supplies the printer,
                        // paper, copy count, PrintOtherOrder flag and slip title for that group's
                        // flush.
                        KitchenDATA kitchenDATA = kitchenDA.GetById(KitchenId);
                        // An unknown KitchenId ends the whole method. Later kitchen groups, the
                        // PlaceId 3 rows and the extra kitchen slips are then not printed.
                        if (kitchenDATA ==null)
                        {
                            return;
                        }

                        // The buffer is empty here, because it is reset after the buffet stage and
                        // after each earlier group.
                        DataRow newRow = boofehKitchenEdited_DataSet.Tables["KitchenEditedDT"].NewRow();
                        newRow["SpeedInvoiceId"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["SpeedInvoiceId"];
                        newRow["TitleId"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["TitleId"];
                        newRow["TitleName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["TitleName"];
                        newRow["StartDate"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["StartDate"];
                        newRow["StartTime"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["StartTime"];
                        newRow["CustomerName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["CustomerName"];
                        newRow["UserName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["UserName"];
                        newRow["ProductName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["ProductName"];
                        newRow["Few"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["Few"];
                        newRow["Description"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["Description"];
                        newRow["DeskNumber"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["DeskNumber"];
                        newRow["Outer_Order"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["Outer_Order"];
                        newRow["PlaceId"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["PlaceId"];
                        newRow["KitchenId"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["KitchenId"];
                        newRow["ItemDescription"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["ItemDescription"];
                        newRow["LocationName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["LocationName"];
                        newRow["FewGuest"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["FewGuest"];
                        boofehKitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Add(newRow);

                        // Scans forward from the row after i2. Each matching row is added to the
                        // group. A different KitchenId or a non-kitchen row flushes the group and
                        // stops the scan at i3.
                        for (i3 = i2+1; i3 < sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Count; i3++)
                        {
                            // A row with another PlaceId ends the group even if its KitchenId
                            // happens to match, because kitchen rows are contiguous only within
                            // PlaceId 2.
                            if (sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["PlaceId"].ToString() == "2")
                            {
                                int KitchenId1 = Convert.ToInt32(sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["KitchenId"]);
                                // KitchenId is compared as an int here, unlike PlaceId, which is
                                // compared as text.
                                if (KitchenId1 == KitchenId)
                                {
                                    // A matching row joins the same buffer, so the whole group
                                    // prints on one slip.
                                    newRow = boofehKitchenEdited_DataSet.Tables["KitchenEditedDT"].NewRow();
                                    newRow["SpeedInvoiceId"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["SpeedInvoiceId"];
                                    newRow["TitleId"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["TitleId"];
                                    newRow["TitleName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["TitleName"];
                                    newRow["StartDate"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["StartDate"];
                                    newRow["StartTime"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["StartTime"];
                                    newRow["CustomerName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["CustomerName"];
                                    newRow["UserName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["UserName"];
                                    newRow["ProductName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["ProductName"];
                                    newRow["Few"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["Few"];
                                    newRow["Description"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["Description"];
                                    newRow["DeskNumber"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["DeskNumber"];
                                    newRow["Outer_Order"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["Outer_Order"];
                                    newRow["PlaceId"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["PlaceId"];
                                    newRow["KitchenId"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["KitchenId"];
                                    newRow["ItemDescription"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["ItemDescription"];
                                    newRow["LocationName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["LocationName"];
                                    newRow["FewGuest"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i3]["FewGuest"];
                                    boofehKitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Add(newRow);
                                }
                                else
                                {
                                    // Flush when the next kitchen row belongs to a different
                                    // kitchen. The group is printed FewPrint times on the
                                    // kitchen's printer.
                                    if (boofehKitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Count > 0)
                                    {
                                        // Printer and paper come from the kitchen record, not from
                                        // the per-server defaults used by the buffet and the
                                        // other-items stage.
                                        string PrinterName = kitchenDATA.PrinterName;
                                        string PaperName = kitchenDATA.PaperName;

                                        // An empty printer or paper name skips this group's
                                        // copies, its whole-order copy and its manager copies. The
                                        // group's rows are still consumed and are not printed
                                        // anywhere.
                                        if (PrinterName != "" && PaperName != "")
                                        {
                                            // A FewPrint of 0 prints no kitchen copy, while the
                                            // whole-order copy and the manager copies below are
                                            // still attempted.
                                            for (int j = 0; j < kitchenDATA.FewPrint; j++)
                                            {
                                                // The kitchen's own name is the slip title, so each
                                                // slip shows which kitchen it belongs to.
                                                SetEditedPrintAndroid(boofehKitchenEdited_DataSet, 2, PrinterName, PaperName,
                                                    kitchenDATA.KitchenName, outerOrder, UserId, NewMode, FontName, FontStyle,
                                                    FontSize, ForeColorCode, RepBorder, HorLines, VerLines, Right);
                                            }

                                            // PrintOtherOrder sends the whole edited order once to
                                            // this kitchen's printer, not only this kitchen's
                                            // items. This is not multiplied by FewPrint.
                                            if (kitchenDATA.PrintOtherOrder)
                                                SetEditedPrintAndroid(sortedkitchenEdited_DataSet, 2, PrinterName, PaperName,
                                                    kitchenDATA.KitchenName, outerOrder, UserId, NewMode, FontName, FontStyle,
                                                    FontSize, ForeColorCode, RepBorder, HorLines, VerLines, Right);

                                            // Manager copies are printed per kitchen group, so one
                                            // edited order can produce several manager slips.
                                            bool PrintKitchenForModir =
                                                myPcDefaultDA.GetBoolByName(ServerName, "PrintKitchenForModir");
                                            if (PrintKitchenForModir)
                                            {
                                                // As in the buffet stage, the manager printer and
                                                // paper overwrite the kitchen values for the rest of
                                                // this flush.
                                                PrinterName = myPcDefaultDA.GetStringByName(ServerName,
                                                    "DefaultRestModirPrinterName");
                                                PaperName = myPcDefaultDA.GetStringByName(ServerName,
                                                    "DefaultRestModirPaperSize");
                                                int FewPrintModir = myPcDefaultDA.GetIdByName(ServerName, "FewPrintModir");
                                                for (int j = 0; j < FewPrintModir; j++) // پرینت سفارشات در مدیر
                                                {
                                                    // Each manager copy carries only this kitchen's
                                                    // rows, under the kitchen's name.
                                                    SetEditedPrintAndroid(boofehKitchenEdited_DataSet, 2, PrinterName, PaperName,
                                                        kitchenDATA.KitchenName, outerOrder, UserId, NewMode, FontName, FontStyle,
                                                        FontSize, ForeColorCode, RepBorder, HorLines, VerLines, Right);
                                                }
                                            }
                                        }
                                    }
                                    // Clearing the buffer before break keeps the check after the
                                    // loop from printing the same group a second time.
                                    boofehKitchenEdited_DataSet = new DATA.KitchenEdited_DataSet();
                                    // Breaking with i3 on the first row of the next kitchen lets
                                    // the later i2 = i3-1 step hand that row to the next pass of
                                    // the outer loop.
                                    break;
                                }
                            }
                            else
                            {
                                // The next row is no longer a kitchen row. The current group is
                                // flushed here with the same printing rules as above, and the scan
                                // stops.
                                if (boofehKitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Count > 0)
                                {
                                    // This flush repeats the different-kitchen flush step for
                                    // step: kitchen printer, FewPrint copies, optional whole-order
                                    // copy and optional manager copies.
                                    string PrinterName = kitchenDATA.PrinterName;
                                    string PaperName = kitchenDATA.PaperName;

                                    if (PrinterName != "" && PaperName != "")
                                    {
                                        for (int j = 0; j < kitchenDATA.FewPrint; j++)
                                        {
                                            SetEditedPrintAndroid(boofehKitchenEdited_DataSet, 2, PrinterName, PaperName,
                                                kitchenDATA.KitchenName, outerOrder, UserId, NewMode, FontName, FontStyle,
                                                FontSize, ForeColorCode, RepBorder, HorLines, VerLines, Right);
                                        }

                                        // The whole-order copy passes sortedkitchenEdited_DataSet,
                                        // so it lists buffet, kitchen and other-item rows
                                        // together.
                                        if (kitchenDATA.PrintOtherOrder)
                                            SetEditedPrintAndroid(sortedkitchenEdited_DataSet, 2, PrinterName, PaperName,
                                                kitchenDATA.KitchenName, outerOrder, UserId, NewMode, FontName, FontStyle,
                                                FontSize, ForeColorCode, RepBorder, HorLines, VerLines, Right);

                                        bool PrintKitchenForModir =
                                            myPcDefaultDA.GetBoolByName(ServerName, "PrintKitchenForModir");
                                        if (PrintKitchenForModir)
                                        {
                                            PrinterName = myPcDefaultDA.GetStringByName(ServerName,
                                                "DefaultRestModirPrinterName");
                                            PaperName = myPcDefaultDA.GetStringByName(ServerName,
                                                "DefaultRestModirPaperSize");
                                            int FewPrintModir = myPcDefaultDA.GetIdByName(ServerName, "FewPrintModir");
                                            for (int j = 0; j < FewPrintModir; j++) // پرینت سفارشات در مدیر
                                            {
                                                SetEditedPrintAndroid(boofehKitchenEdited_DataSet, 2, PrinterName, PaperName,
                                                    kitchenDATA.KitchenName, outerOrder, UserId, NewMode, FontName, FontStyle,
                                                    FontSize, ForeColorCode, RepBorder, HorLines, VerLines, Right);
                                            }
                                        }
                                    }
                                }
                                // The reset runs whether or not the group was printed, so nothing
                                // carries over into the trailing check after the scan.
                                boofehKitchenEdited_DataSet = new DATA.KitchenEdited_DataSet();
                                // i3 now points at the first non-kitchen row. After i2 = i3-1 and
                                // the loop's increment, the outer loop sees that row and breaks to
                                // the PlaceId 3 stage.
                                break;
                            }
                        }
                        // Reached only when the scan ran off the end of the table without
                        // flushing. The buffer is non-empty then, and this is the last kitchen
                        // group.
                        if (boofehKitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Count > 0)
                        {
                            // Uses the same printing rules as the two flushes inside the scan,
                            // here for the group that ends at the last row of the table.
                            string PrinterName = kitchenDATA.PrinterName;
                            string PaperName = kitchenDATA.PaperName;

                            if (PrinterName != "" && PaperName != "")
                            {
                                for (int j = 0; j < kitchenDATA.FewPrint; j++)
                                {
                                    SetEditedPrintAndroid(boofehKitchenEdited_DataSet, 2, PrinterName, PaperName,
                                        kitchenDATA.KitchenName, outerOrder, UserId, NewMode, FontName, FontStyle,
                                        FontSize, ForeColorCode, RepBorder, HorLines, VerLines, Right);
                                }

                                // Even for the last group, the whole-order copy prints at most
                                // once on this kitchen's printer.
                                if (kitchenDATA.PrintOtherOrder)
                                    SetEditedPrintAndroid(sortedkitchenEdited_DataSet, 2, PrinterName, PaperName,
                                        kitchenDATA.KitchenName, outerOrder, UserId, NewMode, FontName, FontStyle,
                                        FontSize, ForeColorCode, RepBorder, HorLines, VerLines, Right);

                                bool PrintKitchenForModir =
                                    myPcDefaultDA.GetBoolByName(ServerName, "PrintKitchenForModir");
                                if (PrintKitchenForModir)
                                {
                                    PrinterName = myPcDefaultDA.GetStringByName(ServerName,
                                        "DefaultRestModirPrinterName");
                                    PaperName = myPcDefaultDA.GetStringByName(ServerName,
                                        "DefaultRestModirPaperSize");
                                    // The manager copy count is read again for each flush, so
                                    // every kitchen group that prints also produces its own
                                    // manager copies.
                                    int FewPrintModir = myPcDefaultDA.GetIdByName(ServerName, "FewPrintModir");
                                    for (int j = 0; j < FewPrintModir; j++) // پرینت سفارشات در مدیر
                                    {
                                        SetEditedPrintAndroid(boofehKitchenEdited_DataSet, 2, PrinterName, PaperName,
                                            kitchenDATA.KitchenName, outerOrder, UserId, NewMode, FontName, FontStyle,
                                            FontSize, ForeColorCode, RepBorder, HorLines, VerLines, Right);
                                    }
                                }
                            }
                        }
                        // Prepares an empty buffer for the next group. After a flush inside the
                        // scan the buffer is already empty, and this only replaces it.
                        boofehKitchenEdited_DataSet = new DATA.KitchenEdited_DataSet();

                        // i3 is the first row after the group. Setting i2 to i3-1 lets the loop's
                        // i2++ land on it. When the scan reached the end, i3 equals Count and the
                        // loop exits.
                        i2 = i3-1;
                    }
                    else
                    {
                        // The first non-kitchen row ends the kitchen part. i2 keeps pointing at it
                        // for the PlaceId 3 loop below.
                        break;
                    }
                }
                /// ---پرینت غذاهای گرم که نه در صندوق  پرینت می شود و نه در بوفه   
                boofehKitchenEdited_DataSet = new DATA.KitchenEdited_DataSet();

                // bind data to .................begin.............

                for (; i2 < sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Count; i2++)
                {
                    // Collects only a leading run of PlaceId 3 rows from i2. A row with a PlaceId
                    // above 3 sorts after these and is never printed by any stage.
                    if (sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["PlaceId"].ToString() == "3")
                    {
                        // Each PlaceId 3 row is copied into the freshly reset buffer in the same
                        // column set as the other stages.
                        DataRow newRow = boofehKitchenEdited_DataSet.Tables["KitchenEditedDT"].NewRow();
                        newRow["SpeedInvoiceId"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["SpeedInvoiceId"];
                        newRow["TitleId"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["TitleId"];
                        newRow["TitleName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["TitleName"];
                        newRow["StartDate"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["StartDate"];
                        newRow["StartTime"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["StartTime"];
                        newRow["CustomerName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["CustomerName"];
                        newRow["UserName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["UserName"];
                        newRow["ProductName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["ProductName"];
                        newRow["Few"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["Few"];
                        newRow["Description"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["Description"];
                        newRow["DeskNumber"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["DeskNumber"];
                        newRow["Outer_Order"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["Outer_Order"];
                        newRow["PlaceId"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["PlaceId"];
                        newRow["KitchenId"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["KitchenId"];
                        newRow["ItemDescription"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["ItemDescription"];
                        newRow["LocationName"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["LocationName"];
                        newRow["FewGuest"] = sortedkitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows[i2]["FewGuest"];
                        boofehKitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Add(newRow);
                    }
                    else
                    {
                        break;
                    }

                }
                // bind data to .................end.............

                if (boofehKitchenEdited_DataSet.Tables["KitchenEditedDT"].Rows.Count > 0)
                {
                    // Copy count and printer come from their own settings,
                    // FewPrintNoBoofAndKitchen and DefaultRestNoBoofehAndKitchen*, despite the
                    // variable's name.
                    int FewPrintBoofeh = myPcDefaultDA.GetIdByName(ServerName, "FewPrintNoBoofAndKitchen");
                    // Printer and paper for these rows come from their own per-server keys,
                    // separate from the cash-desk keys of the non-split mode.
                    string PrinterName = myPcDefaultDA.GetStringByName(ServerName, "DefaultRestNoBoofehAndKitchenPrinterName");
                    string PaperName = myPcDefaultDA.GetStringByName(ServerName, "DefaultRestNoBoofehAndKitchenPaperSize");

                    // As with the buffet, an empty printer or paper name drops both this stage's
                    // copies and its manager copies.
                    if (PrinterName != "" && PaperName != "")
                    {
                        for (int j = 0; j < FewPrintBoofeh; j++)
                        {
                            // These rows print under the cash-desk title, with 2 as the second
                            // argument like the other split-mode calls.
                            SetEditedPrintAndroid(boofehKitchenEdited_DataSet, 2, PrinterName, PaperName, " صندوق ", outerOrder, UserId, NewMode, FontName, FontStyle, FontSize, ForeColorCode, RepBorder, HorLines, VerLines, Right);

                        }
                        bool PrintKitchenForModir = myPcDefaultDA.GetBoolByName(ServerName, "PrintKitchenForModir");
                        if (PrintKitchenForModir)
                        {
                            // The manager printer and paper overwrite this stage's values, again
                            // without the empty-name test.
                            PrinterName = myPcDefaultDA.GetStringByName(ServerName, "DefaultRestModirPrinterName");
                            PaperName = myPcDefaultDA.GetStringByName(ServerName, "DefaultRestModirPaperSize");
                            int FewPrintModir = myPcDefaultDA.GetIdByName(ServerName, "FewPrintModir");
                            for (int j = 0; j < FewPrintModir; j++) // پرینت سفارشات در مدیر
                            {
                                // Manager copies of this stage carry only the PlaceId 3 rows.
                                SetEditedPrintAndroid(boofehKitchenEdited_DataSet, 2, PrinterName, PaperName, " صندوق ", outerOrder, UserId, NewMode, FontName, FontStyle, FontSize, ForeColorCode, RepBorder, HorLines, VerLines, Right);
                            }
                        }
                    }

                    boofehKitchenEdited_DataSet = new DATA.KitchenEdited_DataSet();
                }

                // Reloads the full saved invoice with prices, customer and units, not the edited
                // staging rows. The extra kitchen slips below are therefore built from every item
                // on the invoice.
                SpeedInvoice_DataSet speedInvoice_DataSet2 = new SpeedInvoice_DataSet();

                // A new connection is opened for the reload, because the first one was closed and
                // disposed when its using block ended.
                using (SqlConnection con = new SqlConnection(conStr))
                {
                    using (SqlCommand cmd = new SqlCommand())
                    {

                        cmd.Connection = con;
                        cmd.CommandType = CommandType.Text;
                        // The joins to product, stock, warehouse, both units, subgroup, main
                        // group, customer and user are all INNER, so an item missing any of those
                        // rows is left out of the reload and gets no extra slip. Location and
                        // courier are LEFT joins. PeikName falls back to an empty string through
                        // ISNULL, while CustomerName is not wrapped and, under SQL Server's
                        // default null-concatenation setting, becomes NULL when either name part
                        // is NULL.
                        cmd.CommandText =
                            "SELECT     dbo.SpeedInvoice.SpeedInvoiceId, dbo.SpeedInvoice.StartDate, dbo.SpeedInvoice.StartTime, dbo.Customer.CustomerCode,  " +
                            "dbo.Customer.FirstName + ' ' + dbo.Customer.LastName AS CustomerName, dbo.Customer.Address, dbo.Users.UserName,  " +
                            "ISNULL(Customer_1.FirstName + ' ' + Customer_1.LastName, '') AS PeikName, dbo.Product.ProductName,  " +
                            "dbo.SpeedInvoiceItem.Few, dbo.UOM.UOMName, dbo.SpeedInvoiceItem.Price, dbo.SpeedInvoiceItem.TotalPrice, dbo.SpeedInvoice.FNaghd,  " +
                            "dbo.SpeedInvoice.FNesieh, dbo.SpeedInvoice.SubTotalPrice, dbo.SpeedInvoice.TotalDiscount, dbo.SpeedInvoice.TotalCharge, dbo.SpeedInvoice.Description, " +
                            " dbo.SpeedInvoice.DeskNumber,dbo.SpeedInvoice.Outer_Order ,  Product.PlaceId, SpeedInvoiceItem.KitchenId " +
                            ",dbo.SpeedInvoiceItem.Description as ItemDescription,  dbo.SpeedInvoice.InvoiceType, dbo.RestInvoiceLocation.LocationName," +
                            "dbo.SpeedInvoice.FewGuest,dbo.SpeedInvoiceItem.ProductId " +
                            " FROM         dbo.SpeedInvoice INNER JOIN  dbo.SpeedInvoiceItem ON dbo.SpeedInvoice.SpeedInvoiceId = dbo.SpeedInvoiceItem.SpeedInvoiceId INNER JOIN " +
                            " dbo.Product_Anbar ON dbo.SpeedInvoiceItem.AnbarId = dbo.Product_Anbar.AnbarId AND " +
                            " dbo.SpeedInvoiceItem.ProductId = dbo.Product_Anbar.ProductId INNER JOIN     dbo.Product ON dbo.Product_Anbar.ProductId = dbo.Product.ProductId INNER JOIN   " +
                            "  dbo.Anbar ON dbo.Product_Anbar.AnbarId = dbo.Anbar.AnbarId INNER JOIN   dbo.UOM ON dbo.SpeedInvoiceItem.UOMId = dbo.UOM.UOMId INNER JOIN  " +
                            " dbo.ProductSubGroup ON dbo.Product.ProductSubGroupId = dbo.ProductSubGroup.ProductSubGroupId INNER JOIN   dbo.ProductMainGroup ON  " +
                            "dbo.ProductSubGroup.ProductMainGroupId = dbo.ProductMainGroup.ProductMainGroupId INNER JOIN   dbo.UOM AS UOM_1 ON dbo.SpeedInvoiceItem.BaseUOMId = UOM_1.UOMId INNER JOIN   dbo.Customer  " +
                            "ON dbo.SpeedInvoice.CustomerId = dbo.Customer.CustomerId INNER JOIN   dbo.Users ON dbo.SpeedInvoice.UserId = dbo.Users.UserId LEFT OUTER JOIN   dbo.RestInvoiceLocation  " +
                            "ON dbo.SpeedInvoice.LocationId = dbo.RestInvoiceLocation.LocationId LEFT OUTER JOIN    dbo.Customer AS Customer_1 ON dbo.SpeedInvoice.InvoiceVasetehId = Customer_1.CustomerId  " +
                            "WHERE     (dbo.SpeedInvoice.SpeedInvoiceId = @SpeedInvoiceId )  ORDER BY Product.PlaceId  , SpeedInvoiceItem.KitchenId ";

                        cmd.Parameters.Clear();
                        // The same invoice id binds this query as it did the staged-row query.
                        cmd.Parameters.AddWithValue("@SpeedInvoiceId", SpeedInvoiceId);
                        try
                        {
                            con.Open();
                            // Fill fills the SpeedInvoiceDT table of the typed dataset, matching
                            // result columns by name.
                            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                            {
                                da.SelectCommand = cmd;
                                da.SelectCommand.CommandTimeout = 0;
                                // Failures are swallowed here too. An empty result simply produces
                                // no extra kitchen slips.
                                da.Fill(speedInvoice_DataSet2.Tables["SpeedInvoiceDT"]);
                            }

                        }
                        catch (Exception ex)
                        {

                        }

                    }
                }

                // Collects one row per product per extra kitchen. These rows are sorted and
                // printed per kitchen afterwards.
                SpeedInvoice_DataSet speedinvoiceKitchenDS = new SpeedInvoice_DataSet();
                // With ReprintInKitchenIfOtherExist on, a product is reprinted in an extra kitchen
                // only if some item on this invoice already goes to that kitchen.
                bool ReprintInKitchenIfOtherExist = softwareSettingDA.GetBoolByName("ReprintInKitchenIfOtherExist");
                // condition2 is always true for the SetPrintAndroid calls below.
                bool condition2 = true;
                // Every reloaded row is visited, including rows whose product appears more than
                // once on the invoice.
                for (int i = 0; i < speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows.Count; i++)
                {
                    // KitchenId is the item's kitchen from the reload query. It tells the lookup
                    // which kitchen the product already prints in.
                    int KitchenId = Convert.ToInt32(speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[i]["KitchenId"]);
                    int ProductId = Convert.ToInt32(speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[i]["ProductId"]);
                    // Returns the extra kitchens where this product, normally printed in
                    // KitchenId, must also appear. An empty list adds nothing.
                    var listKitchenRePrint = kitchen_ProductDA.GetKitchenIdListForReprinting(ProductId, KitchenId);
                    //-Start------------بدست آوردن شماره آشپزخانه هایی که محصزل باید در آن پرینت شود---------
                    if (listKitchenRePrint.Count == 0)
                    {

                    }
                    else
                    {
                        // j walks the extra kitchens for this product. The list can shrink during
                        // the loop, so its Count is read again on every pass.
                        for (int j = 0; j < listKitchenRePrint.Count; j++)
                        {
                            // Becomes true only when a slip row is actually added for kitchen j.
                            bool isExist = false;
                            // Uses the first invoice row with the same ProductId, so one extra
                            // slip row is made per product per extra kitchen. If the product
                            // appears twice, the first occurrence is copied once for each of the
                            // two outer passes.
                            for (int ii = 0; ii < speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows.Count; ii++)
                            {
                                // The search for the product starts at row 0, not at the current
                                // row i, so the first occurrence is always the one copied.
                                if (Convert.ToInt32(speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["ProductId"]) == ProductId)
                                {
                                    bool printIt = true;
                                    // With the switch off, printIt stays true and every extra
                                    // kitchen gets a row.
                                    if (ReprintInKitchenIfOtherExist == true)
                                    {
                                        // printIt ends true only if some row's KitchenId equals
                                        // the target kitchen. Each non-matching row sets it false
                                        // until a match breaks the loop. Example: the target is
                                        // kitchen 5 and the rows' kitchens are 2,3. printIt ends
                                        // false and no slip row is added.
                                        for (int l = 0; l < speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows.Count; l++)
                                        {
                                            int KitchenId1 = Convert.ToInt32(speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[l]["KitchenId"]);

                                            if (listKitchenRePrint[j] == KitchenId1)
                                            {
                                                printIt = true;
                                                break;
                                            }
                                            printIt = false;
                                        }
                                    }
                                    if (printIt)
                                    {
                                        isExist = true;

                                        // The new row uses the SpeedInvoiceDT schema of
                                        // speedinvoiceKitchenDS, so the price and customer columns
                                        // can be carried over.
                                        System.Data.DataRow speedInvoiceRow = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].NewRow();
                                        speedInvoiceRow["SpeedInvoiceId"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["SpeedInvoiceId"];
                                        speedInvoiceRow["StartDate"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["StartDate"];
                                        speedInvoiceRow["StartTime"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["StartTime"];
                                        speedInvoiceRow["CustomerCode"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["CustomerCode"];
                                        speedInvoiceRow["CustomerName"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["CustomerName"];
                                        speedInvoiceRow["Address"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["Address"];
                                        speedInvoiceRow["UserName"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["UserName"];
                                        speedInvoiceRow["PeikName"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["PeikName"];
                                        speedInvoiceRow["ProductName"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["ProductName"];
                                        speedInvoiceRow["Few"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["Few"];
                                        speedInvoiceRow["UOMName"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["UOMName"];
                                        speedInvoiceRow["Price"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["Price"];
                                        speedInvoiceRow["TotalPrice"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["TotalPrice"];
                                        speedInvoiceRow["FNaghd"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["FNaghd"];
                                        speedInvoiceRow["FNesieh"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["FNesieh"];
                                        speedInvoiceRow["SubTotalPrice"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["SubTotalPrice"];
                                        speedInvoiceRow["TotalDiscount"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["TotalDiscount"];
                                        speedInvoiceRow["TotalCharge"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["TotalCharge"];
                                        speedInvoiceRow["Description"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["Description"];
                                        speedInvoiceRow["DeskNumber"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["DeskNumber"];
                                        speedInvoiceRow["Outer_Order"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["Outer_Order"];
                                        // The copy is forced to PlaceId 2 and given the extra
                                        // kitchen's id, so it groups and prints as that kitchen's
                                        // item.
                                        speedInvoiceRow["PlaceId"] = 2;
                                        // The extra kitchen replaces the item's own kitchen. The
                                        // original KitchenId is not kept on the copy.
                                        speedInvoiceRow["KitchenId"] = listKitchenRePrint[j];
                                        speedInvoiceRow["ItemDescription"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["ItemDescription"];
                                        speedInvoiceRow["InvoiceType"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["InvoiceType"];
                                        speedInvoiceRow["LocationName"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["LocationName"];
                                        speedInvoiceRow["FewGuest"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["FewGuest"];
                                        // OfficeTel and OfficeMobile are not in the reload query's
                                        // select list, so they carry whatever Fill left in those
                                        // columns of SpeedInvoiceDT.
                                        speedInvoiceRow["OfficeTel"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["OfficeTel"];
                                        speedInvoiceRow["OfficeMobile"] = speedInvoice_DataSet2.Tables["SpeedInvoiceDT"].Rows[ii]["OfficeMobile"];

                                        speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows.Add(speedInvoiceRow);
                                        // The break stops at the first matching row, so one outer
                                        // pass adds at most one row per extra kitchen.
                                        break;
                                    }
                                }
                            }
                            // Kitchens that produced no row are dropped from the list. j-- keeps
                            // the next element, which shifted into slot j, from being skipped.
                            if (!isExist)
                            {
                                // Removing the entry only shortens the rest of this outer pass.
                                // The next outer row asks GetKitchenIdListForReprinting again.
                                listKitchenRePrint.RemoveAt(j);
                                j--;
                            }
                        }
                    }
                    //-End---------------------------------------------------------------------------------
                }

                // With no extra rows, nothing more happens and the method ends.
                if (speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows.Count > 0)
                {
                    DataView dv = new DataView(speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"]);
                    DataTable sortedDT = new DataTable("SpeedInvoiceDT");
                    // Sorting by KitchenId makes each extra kitchen's rows consecutive, which the
                    // grouping loop below relies on.
                    dv.Sort = " KitchenId ASC ";
                    // ToTable gives a new table named SpeedInvoiceDT in KitchenId order. The old
                    // table is removed before the Add below so the name stays unique in the
                    // dataset.
                    sortedDT = dv.ToTable().Copy();
                    if (speedinvoiceKitchenDS.Tables.Contains("SpeedInvoiceDT"))
                        speedinvoiceKitchenDS.Tables.Remove("SpeedInvoiceDT");
                    speedinvoiceKitchenDS.Tables.Add(sortedDT);




                    // This is the per-kitchen buffer. It is replaced with an empty dataset after
                    // each print.
                    SpeedInvoice_DataSet newspeedInvoice_DataSet = new SpeedInvoice_DataSet();


                    // i is advanced both by this loop and inside the group scan. For example, with
                    // kitchens 5,5,8: row 0 starts a group, row 1 joins and i becomes 1, and row 2
                    // flushes the pair and breaks. The loop's i++ then reaches row 2, which has no
                    // successor and is printed alone by the trailing check.
                    for (int i = 0; i < speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows.Count; i++)
                    {
                        // Reads the extra kitchen id that was written onto this row when it was
                        // created.
                        int Kitchenid = Convert.ToInt32(speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["KitchenId"]);
                        // An unknown extra kitchen id ends the method, and the remaining groups
                        // are not printed.
                        KitchenDATA kitchenDATA = kitchenDA.GetById(Kitchenid);
                        if (kitchenDATA == null)
                        {
                            return;
                        }

                        // The group's first row is always added here, so the buffer is never empty
                        // when the scan starts.
                        System.Data.DataRow speedInvoiceRow3 = newspeedInvoice_DataSet.Tables["SpeedInvoiceDT"].NewRow();
                        speedInvoiceRow3["SpeedInvoiceId"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["SpeedInvoiceId"];
                        speedInvoiceRow3["StartDate"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["StartDate"];
                        speedInvoiceRow3["StartTime"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["StartTime"];
                        speedInvoiceRow3["CustomerCode"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["CustomerCode"];
                        speedInvoiceRow3["CustomerName"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["CustomerName"];
                        speedInvoiceRow3["Address"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["Address"];
                        speedInvoiceRow3["UserName"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["UserName"];
                        speedInvoiceRow3["PeikName"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["PeikName"];
                        speedInvoiceRow3["ProductName"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["ProductName"];
                        speedInvoiceRow3["Few"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["Few"];
                        speedInvoiceRow3["UOMName"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["UOMName"];
                        speedInvoiceRow3["Price"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["Price"];
                        speedInvoiceRow3["TotalPrice"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["TotalPrice"];
                        speedInvoiceRow3["FNaghd"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["FNaghd"];
                        speedInvoiceRow3["FNesieh"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["FNesieh"];
                        speedInvoiceRow3["SubTotalPrice"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["SubTotalPrice"];
                        speedInvoiceRow3["TotalDiscount"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["TotalDiscount"];
                        speedInvoiceRow3["TotalCharge"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["TotalCharge"];
                        speedInvoiceRow3["Description"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["Description"];
                        speedInvoiceRow3["DeskNumber"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["DeskNumber"];
                        speedInvoiceRow3["Outer_Order"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["Outer_Order"];
                        // PlaceId on these rows is always 2, as set when they were created.
                        speedInvoiceRow3["PlaceId"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["PlaceId"];
                        speedInvoiceRow3["KitchenId"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["KitchenId"];
                        speedInvoiceRow3["ItemDescription"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["ItemDescription"];
                        speedInvoiceRow3["InvoiceType"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["InvoiceType"];
                        speedInvoiceRow3["LocationName"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["LocationName"];
                        speedInvoiceRow3["FewGuest"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[i]["FewGuest"];
                        newspeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows.Add(speedInvoiceRow3);

                        // Collects the following rows with the same KitchenId into one slip. Each
                        // copied row is consumed by i++, so the outer loop then resumes at the
                        // first row of the next kitchen.
                        for (int j = i + 1; j < speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows.Count; j++)
                        {
                            int Kitchenid1 = Convert.ToInt32(speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["KitchenId"]);
                            if (Kitchenid1 == Kitchenid)
                            {
                                System.Data.DataRow speedInvoiceRow4 = newspeedInvoice_DataSet.Tables["SpeedInvoiceDT"].NewRow();
                                speedInvoiceRow4["SpeedInvoiceId"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["SpeedInvoiceId"];
                                speedInvoiceRow4["StartDate"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["StartDate"];
                                speedInvoiceRow4["StartTime"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["StartTime"];
                                speedInvoiceRow4["CustomerCode"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["CustomerCode"];
                                speedInvoiceRow4["CustomerName"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["CustomerName"];
                                speedInvoiceRow4["Address"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["Address"];
                                speedInvoiceRow4["UserName"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["UserName"];
                                speedInvoiceRow4["PeikName"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["PeikName"];
                                speedInvoiceRow4["ProductName"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["ProductName"];
                                speedInvoiceRow4["Few"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["Few"];
                                speedInvoiceRow4["UOMName"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["UOMName"];
                                speedInvoiceRow4["Price"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["Price"];
                                speedInvoiceRow4["TotalPrice"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["TotalPrice"];
                                speedInvoiceRow4["FNaghd"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["FNaghd"];
                                speedInvoiceRow4["FNesieh"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["FNesieh"];
                                speedInvoiceRow4["SubTotalPrice"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["SubTotalPrice"];
                                speedInvoiceRow4["TotalDiscount"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["TotalDiscount"];
                                speedInvoiceRow4["TotalCharge"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["TotalCharge"];
                                speedInvoiceRow4["Description"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["Description"];
                                speedInvoiceRow4["DeskNumber"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["DeskNumber"];
                                speedInvoiceRow4["Outer_Order"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["Outer_Order"];
                                speedInvoiceRow4["PlaceId"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["PlaceId"];
                                speedInvoiceRow4["KitchenId"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["KitchenId"];
                                speedInvoiceRow4["ItemDescription"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["ItemDescription"];
                                speedInvoiceRow4["InvoiceType"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["InvoiceType"];
                                speedInvoiceRow4["LocationName"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["LocationName"];
                                speedInvoiceRow4["FewGuest"] = speedinvoiceKitchenDS.Tables["SpeedInvoiceDT"].Rows[j]["FewGuest"];
                                newspeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows.Add(speedInvoiceRow4);
                                // Advancing i for each joined row keeps the outer loop from
                                // starting a new group on a row that is already printed.
                                i++;
                            }
                            else
                            {
                                // The first row of a different kitchen flushes the current group
                                // once, on the printer from kitchenDATA of the group's first row.
                                // The extra slips print once, with no FewPrint copies and no
                                // empty-printer check.
                                if (newspeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows.Count > 0)
                                {
                                    // The group prints on the printer of the kitchen looked up
                                    // from its first row, with that kitchen's name as the title.
                                    SetPrintAndroid(newspeedInvoice_DataSet, 2, kitchenDATA.PrinterName, kitchenDATA.PaperName, kitchenDATA.KitchenName, outerOrder, UserId, NewMode, FontName, FontStyle, FontSize, ForeColorCode, RepBorder, HorLines, VerLines, Right, condition2);
                                    // The buffer is emptied before the break, so the trailing
                                    // check below does not print the same group again.
                                    newspeedInvoice_DataSet = new SpeedInvoice_DataSet();

                                    break;
                                }
                            }
                        }

                        // Reached with rows still buffered only when the scan hit the end of the
                        // table. This is the last group, so the outer loop is ended after printing
                        // it.
                        if (newspeedInvoice_DataSet.Tables["SpeedInvoiceDT"].Rows.Count > 0)
                        {
                            // Prints the final group. The break that follows ends the outer loop,
                            // since i already sits on the last row of the table.
                            SetPrintAndroid(newspeedInvoice_DataSet, 2, kitchenDATA.PrinterName, kitchenDATA.PaperName, kitchenDATA.KitchenName, outerOrder, UserId, NewMode, FontName, FontStyle, FontSize, ForeColorCode, RepBorder, HorLines, VerLines, Right, condition2);
                            newspeedInvoice_DataSet = new SpeedInvoice_DataSet();
                            break;
                        }
                    }

                }

                // Drops the references to the datasets once printing is finished.
                ColumnList = null;
                sortedkitchenEdited_DataSet = null;
                kitchenEdited_DataSet = null;
                boofehKitchenEdited_DataSet = null;
            }
        }
    }
}

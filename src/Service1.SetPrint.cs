/*
 * Prints one kitchen copy of an invoice on a named printer by configuring a Crystal report layout
 * at run time. SetPrint matches the printer's paper by name, applies margins, centres and styles
 * the place name, and sizes the border boxes and lines to the page content width. It then lays out
 * the item columns from right to left using per-user column settings. Columns that are hidden or
 * do not fit are suppressed. Customer or desk fields are toggled, the report is bound to the
 * dataset and printed once, and it is always closed and disposed afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Web.Services;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using WebService1.DA;
using WebService1.DATA;
using WebService1.Report;


namespace WebService1
{
    public partial class Service1 : System.Web.Services.WebService
    {
        /// <summary>
        /// Exposed as a web method that returns nothing; any failure in lookup, layout or printing
        /// propagates to the caller after the finally block has released the report.
        /// </summary>
        [System.Web.Services.WebMethod]
        public void SetPrint(DATA.SpeedInvoice_DataSet ds, int _PlaceId, string _PrinterNameKey, string _PaperSizeKey, string _PlaceName, bool _Outer, int _UserId, bool NewMode, string _myfontName, string _myFontStyle, int _myFontSize, int _myFontColorCode, bool _SpeedInvoiceRepBorder, bool _SpeedInvoiceHorLine, bool _SpeedInvoiceVerLine, int _myRirghtMargin)
            {
            // Used later only to read the name of the user's default kitchen layout.
            SetupNetDA setupNetDA = new SetupNetDA();
            SpeedInvoiceKitchen_CrystalReport myReport = new SpeedInvoiceKitchen_CrystalReport();
            try
            {
                // The PrintDocument is never printed; it exists only to enumerate the paper sizes
                // that the named printer reports.
                PrintDocument pd = new PrintDocument();
                pd.PrinterSettings.PrinterName = _PrinterNameKey;
                    myReport.PrintOptions.PrinterName = _PrinterNameKey;
                    PageMargins margins;
                    margins.topMargin = 0;
                    // Only the right margin is configurable; the setting is multiplied by 55, so a
                    // value of 2 gives a right margin of 110.
                    margins.rightMargin = _myRirghtMargin * 55;
                    margins.leftMargin = 0;
                    margins.bottomMargin = 0;
                    myReport.PrintOptions.ApplyPageMargins(margins);
                    // Paper is matched by its exact name. The matching size's RawKind is cast
                    // straight to the Crystal paper size enum. If no name matches, the report
                    // keeps its own paper size.
                    for (int i = 0; i < pd.PrinterSettings.PaperSizes.Count; i++)
                    {
                        int rawKind = 0;
                        if (pd.PrinterSettings.PaperSizes[i].PaperName == _PaperSizeKey)
                        {
                            rawKind = pd.PrinterSettings.PaperSizes[i].RawKind;
                            myReport.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)rawKind;
                            break;
                        }
                    }
                    myReport.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Auto;
                    myReport.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
                    // Read after margins and paper are applied so it reflects them. The variable
                    // is later reused as a right-to-left cursor while placing columns.
                    int ContentWidth = myReport.PrintOptions.PageContentWidth;
                    CrystalDecisions.CrystalReports.Engine.Section section2 = myReport.ReportDefinition.Sections["Section2"];
                    CrystalDecisions.CrystalReports.Engine.Section section3 = myReport.ReportDefinition.Sections["Section3"];

                        CrystalDecisions.CrystalReports.Engine.FieldObject PlaceName = section2.ReportObjects["PlaceName"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                        // Centres the place name when it fits. For example, content width 4000 and
                        // field width 3000 give Left 500; a field wider than the content is pinned
                        // to 0.
                        if (ContentWidth - PlaceName.Width >= 0)
                        {
                            PlaceName.Left = (ContentWidth - PlaceName.Width) / 2;
                        }
                        else
                        {
                            PlaceName.Left = 0;
                        }
                        PlaceName.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                        FontStyle _Fstyle = FontStyle.Regular;
                        // Style words are matched case-insensitively as substrings. Because the
                        // "regular" check runs after "bold", a string containing both ends up
                        // without bold; italic, strikeout and underline are then added as flags.
                        if (_myFontStyle.ToLower().IndexOf("bold") >= 0) _Fstyle = FontStyle.Bold;
                        if (_myFontStyle.ToLower().IndexOf("regular") >= 0) _Fstyle = FontStyle.Regular;
                        if (_myFontStyle.ToLower().IndexOf("italic") >= 0) _Fstyle |= FontStyle.Italic;
                        if (_myFontStyle.ToLower().IndexOf("strikeout") >= 0) _Fstyle |= FontStyle.Strikeout;
                        if (_myFontStyle.ToLower().IndexOf("underline") >= 0) _Fstyle |= FontStyle.Underline;
                        PlaceName.Color = Color.FromArgb(_myFontColorCode);
                        Font placeNameFont = new Font("B Tehran", 20, FontStyle.Bold);
                        // An empty font name keeps the hard-coded 20-point bold default and
                        // ignores the passed size and style; the colour from _myFontColorCode is
                        // applied either way.
                        if (_myfontName != "") placeNameFont = new Font(_myfontName, _myFontSize, _Fstyle);
                        PlaceName.ApplyFont(placeNameFont);

                        CrystalDecisions.CrystalReports.Engine.BoxObject Box_Top = section2.ReportObjects["Box_Top"] as CrystalDecisions.CrystalReports.Engine.BoxObject;
                        Box_Top.Left = 0;
                        Box_Top.Right = ContentWidth;
                        // The top box always spans the full content width and is only hidden,
                        // never removed, when the border option is off.
                        if (!_SpeedInvoiceRepBorder) Box_Top.ObjectFormat.EnableSuppress = true;

                        //TitleBox
                        CrystalDecisions.CrystalReports.Engine.BoxObject TitleBox = section2.ReportObjects["TitleBox"] as CrystalDecisions.CrystalReports.Engine.BoxObject;
                        TitleBox.Left = 0;
                        TitleBox.Right = ContentWidth;
                        TitleBox.EnableExtendToBottomOfSection = true;

                        // The detail box spans the content width with zero height.
                        CrystalDecisions.CrystalReports.Engine.BoxObject BoxDetail = section3.ReportObjects["BoxDetail"] as CrystalDecisions.CrystalReports.Engine.BoxObject;
                        BoxDetail.Left = 0;
                        BoxDetail.Right = ContentWidth;
                        BoxDetail.Top = 0;
                        BoxDetail.Bottom = 0;

                        CrystalDecisions.CrystalReports.Engine.LineObject LineHorDetail = section3.ReportObjects["LineHorDetail"] as CrystalDecisions.CrystalReports.Engine.LineObject;
                        LineHorDetail.Left = 0;
                        LineHorDetail.Right = myReport.PrintOptions.PageContentWidth;
                        LineHorDetail.EnableExtendToBottomOfSection = true;
                        // When horizontal lines are off, the line is suppressed rather than
                        // resized.
                        if (_SpeedInvoiceHorLine)
                        {
                            LineHorDetail.Left = 0;
                            LineHorDetail.Right = myReport.PrintOptions.PageContentWidth;
                            LineHorDetail.EnableExtendToBottomOfSection = true;
                        }
                        else LineHorDetail.ObjectFormat.EnableSuppress = true;

                        int k;
                        k = 0;
                        // Index of the last column actually placed; it stays 0 if no column is
                        // placed.
                        int NextTitrNoshow = k;
                        string defaultName = setupNetDA.GetStringByName(_UserId, "KitchenInvoiceRepDefaultName");
                        AdvancedPrintSetupDA advancedPrintSetupDA = new AdvancedPrintSetupDA();
                        // Settings are looked up by user and by the default layout name read just
                        // above.
                        IList<AdvancedPrintSetupDATA> showSetting = advancedPrintSetupDA.GetByName(_UserId, "KitchenInvoiceSetting", defaultName);
                        // When the user has no saved layout, three built-in columns are used, in
                        // order ProductName, Few and ItemDescription, with widths 30, 7 and 20.
                        if (showSetting.Count == 0)
                        {
                            showSetting = new List<AdvancedPrintSetupDATA>();
                            int _Counter = 1;
                            showSetting.Add(new AdvancedPrintSetupDATA("ProductName", "نام کالا", "نام کالا", true, _Counter++, "B Tehran", 11, Color.Black.ToArgb(), "Bold", 1, 30));
                            showSetting.Add(new AdvancedPrintSetupDATA("Few", "تعداد", "تعداد", true, _Counter++, "B Nazanin", 11, Color.Black.ToArgb(), "Bold", 2, 7));
                            showSetting.Add(new AdvancedPrintSetupDATA("ItemDescription", "توضيحات", "توضيحات", true, _Counter++, "B Tehran", 10, Color.Black.ToArgb(), "Bold", 2, 20));
                        }

                        CrystalDecisions.CrystalReports.Engine.FieldObject fo;
                        CrystalDecisions.CrystalReports.Engine.TextObject txtObj;
                        for (k = 0; k < showSetting.Count; k++)
                        {
                            // Each setting names a detail field in section3; its header text in
                            // section2 has the same name with "1" appended.
                            fo = section3.ReportObjects[showSetting[k].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                            txtObj = section2.ReportObjects[showSetting[k].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                            if (showSetting[k].Namayesh)
                            {
                                if (fo != null)
                                {
                                    FontStyle _FieldStyle = FontStyle.Regular;
                                    if (showSetting[k].GhalamStyle.ToLower().IndexOf("bold") >= 0) _FieldStyle = FontStyle.Bold;
                                    if (showSetting[k].GhalamStyle.ToLower().IndexOf("regular") >= 0) _FieldStyle = FontStyle.Regular;
                                    if (showSetting[k].GhalamStyle.ToLower().IndexOf("italic") >= 0) _FieldStyle |= FontStyle.Italic;
                                    if (showSetting[k].GhalamStyle.ToLower().IndexOf("strikeout") >= 0) _FieldStyle |= FontStyle.Strikeout;
                                    if (showSetting[k].GhalamStyle.ToLower().IndexOf("underline") >= 0) _FieldStyle |= FontStyle.Underline;
                                    Font _Font = new Font(showSetting[k].GhalamName, showSetting[k].GhalamSize, _FieldStyle);
                                    fo.ApplyFont(_Font);
                                    // Only values 1, 2 and 3 set alignment; any other value leaves
                                    // the report's own alignment.
                                    switch (showSetting[k].JahateNamayesh)
                                    {
                                        case 1:
                                            fo.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.LeftAlign;
                                            break; // چپ
                                        case 2:
                                            fo.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                                            break;// وسط
                                        case 3:
                                            fo.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.RightAlign;
                                            break;// راست
                                    }
                                    fo.Height = section3.Height;
                                    // Worked through with content width 4000 and the built-in
                                    // widths: ProductName 1650 wide ends at cursor
                                    // 4000-1650-40=2310, Few 385 wide at 1885, ItemDescription
                                    // 1100 wide at 745. Each Left is that cursor, so columns fill
                                    // from the right edge with a 40-unit gap.
                                    fo.Width = showSetting[k].Pahna * 55;
                                    ContentWidth = ContentWidth - fo.Width - 40;
                                    if (ContentWidth >= 0)
                                    {
                                        // The header text is moved to the same Left and width as
                                        // its field so titles line up over their columns.
                                        fo.Left = ContentWidth;
                                        fo.Top = 0;
                                        txtObj.Left = ContentWidth;
                                        txtObj.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                                        txtObj.Text = showSetting[k].OnvaneTitr;
                                        txtObj.Width = fo.Width;
                                        NextTitrNoshow = k;
                                    }
                                    else
                                    {
                                        fo.ObjectFormat.EnableSuppress = true;
                                        txtObj.ObjectFormat.EnableSuppress = true;
                                        break;
                                    }

                                    // Every placed column gets a left border when vertical lines
                                    // are on; the leftmost one has it removed again below.
                                    if (_SpeedInvoiceVerLine)
                                    {
                                        fo.Border.LeftLineStyle = LineStyle.SingleLine;
                                    }
                                }
                            }
                            else if (fo != null)
                            {
                                fo.ObjectFormat.EnableSuppress = true;
                                txtObj.ObjectFormat.EnableSuppress = true;
                            }
                        }
                        // Re-fetches the last placed column, which is the leftmost on the page,
                        // and clears its left border along with its header's.
                        fo = section3.ReportObjects[showSetting[NextTitrNoshow].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                        txtObj = section2.ReportObjects[showSetting[NextTitrNoshow].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject;

                        if (fo != null)
                        {
                            fo.Border.LeftLineStyle = LineStyle.NoLine;
                            txtObj.Border.LeftLineStyle = LineStyle.NoLine;
                        }

                        // After the loop ends normally k equals the count, so nothing runs here.
                        // After an overflow break it starts at the column that did not fit and
                        // hides it and every later one.
                        for (int i = k;
                             i < showSetting.Count;
                             i++)
                        {
                            fo = section3.ReportObjects[showSetting[i].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                            txtObj = section2.ReportObjects[showSetting[i].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                            if (fo != null)
                            {
                                fo.ObjectFormat.EnableSuppress = true;
                                txtObj.ObjectFormat.EnableSuppress = true;
                            }
                        }

                    // All three column headers are placed 50 units below the top of the title box,
                    // whatever their column widths.
                    CrystalDecisions.CrystalReports.Engine.TextObject ProductName1 = section2.ReportObjects["ProductName1"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                    ProductName1.Top = TitleBox.Top + 50;
                    CrystalDecisions.CrystalReports.Engine.TextObject Few1 = section2.ReportObjects["Few1"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                    Few1.Top = TitleBox.Top + 50;
                    CrystalDecisions.CrystalReports.Engine.TextObject ItemDescription1 = section2.ReportObjects["ItemDescription1"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                    ItemDescription1.Top = TitleBox.Top + 50;

                    CrystalDecisions.CrystalReports.Engine.TextObject Text_Outer = section2.ReportObjects["Text_Outer"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                    CrystalDecisions.CrystalReports.Engine.TextObject Text_CustomerName = section2.ReportObjects["Text_CustomerName"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                    CrystalDecisions.CrystalReports.Engine.FieldObject CustomerName = section2.ReportObjects["CustomerName"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                    CrystalDecisions.CrystalReports.Engine.FieldObject Text_DeskNumber = section2.ReportObjects["Text_DeskNumber"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                    CrystalDecisions.CrystalReports.Engine.FieldObject DeskNumber = section2.ReportObjects["DeskNumber"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                    // _Outer shows the outer label and customer name and hides the desk label and
                    // number; false does the reverse.
                    Text_Outer.ObjectFormat.EnableSuppress = !_Outer;
                    Text_CustomerName.ObjectFormat.EnableSuppress = !_Outer;
                    CustomerName.ObjectFormat.EnableSuppress = !_Outer;
                    Text_DeskNumber.ObjectFormat.EnableSuppress = _Outer;
                    DeskNumber.ObjectFormat.EnableSuppress = _Outer;

                    CrystalDecisions.CrystalReports.Engine.TextObject Text_RePrint = section2.ReportObjects["Text_RePrint"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                    // The reprint label shows only when NewMode is false.
                    Text_RePrint.ObjectFormat.EnableSuppress = NewMode;

                    // The data source and the PlaceName parameter must be set before printing.
                    // PrintToPrinter prints one uncollated copy, and pages 0 to 0 mean all pages.
                    myReport.SetDataSource(ds);
                    myReport.SetParameterValue("PlaceName", _PlaceName);
                    myReport.PrintToPrinter(1, false, 0, 0);
                    ds = null;
                    showSetting = null;
            }
            finally
            {
                // Runs even when printing throws, so the report engine's resources are released on
                // every path.
                myReport.Close();
                myReport.Dispose();
            }
                // A full collection and finalizer wait follow each print, after the report has
                // been disposed.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
    }
}

/*
 * Prints one saved quick invoice straight to a printer through one of two Crystal Reports layouts,
 * chosen by IsFishPrint. Each branch loads the invoice through SpeedInvoiceDA, picks a printer and
 * paper size, and applies margins. It then positions and styles the report's headers, boxes and
 * item columns against the page content width, using SetupNetDA and AdvancedPrintSetupDA settings.
 * Next it fills a typed DataSet with one row per invoice item, a single adjustment summary row and
 * the InvoiceArm table, sets the report parameters and prints one copy. A finally block closes and
 * disposes the report on every exit, including the early returns taken when an adjustment alias is
 * null.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Design;
using WebService1.DATA;
using WebService1.DA;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Timers;

namespace WebService1
{
    public partial class Service1 : System.Web.Services.WebService
    {
        /// <summary>
        /// Prints the invoice identified by SpeedInvoiceId. IsFishPrint true selects the
        /// SpeedInvoice1 report and the printer stored under RemotePrinterId. False selects the
        /// SpeedInvoiceRasmi report and the printer stored for this server in MyPcDefault, so
        /// RemotePrinterId is only read in the first branch. Nothing is returned; the only output
        /// is the printed page and, in the first branch, the default printer names that may be
        /// written back.
        /// </summary>
        [WebMethod]
        public void SpeedInvoiceMarketPrintForCustomer(int SpeedInvoiceId, int FewOfPrint, bool IsFishPrint, int RemotePrinterId)
        {
            // The two branches follow the same overall sequence but read different settings keys,
            // position different report objects and fill different DataSets and parameters. A
            // change made in one branch is not picked up by the other.
            if (IsFishPrint)
            {
                #region Report

                // The report is created before the try so that the finally block can always reach
                // it for Close and Dispose, including on the early returns further down.
                var rpt = new Report.SpeedInvoice1_CrystalReport();
                try
                {
                    // Every data-access helper is created fresh for this call. None of them is
                    // shared with the other branch or kept between calls.
                    var CommonDA = new WebService1.DA.CommonDA();

                    var InvoicePrintSettingDA = new WebService1.DA.InvoicePrintSettingDA();

                    var MyPcDefaultDA = new WebService1.DA.MyPcDefaultDA();
                    var AdjustmentDA = new DA.AdjustmentDA();
                    var SpeedInvoiceDA = new WebService1.DA.SpeedInvoiceDA();
                    var SetupNetDA = new WebService1.DA.SetupNetDA();
                    var MartMasterDATA = new WebService1.DATA.SpeedInvoiceDATA();
                    var RemotePrinterDA = new WebService1.DA.RemotePrinterDA();
                    var SoftwareSettingDA = new WebService1.DA.SoftwareSettingDA();


                    // MartMasterDATA supplies the customer print flags and the invoice type. The
                    // item rows, totals and barcode are built later from a second GetById result
                    // held in speedInvoiceData.
                    MartMasterDATA = SpeedInvoiceDA.GetById(SpeedInvoiceId);
                    // printerSettings is a new PrinterSettings, so its DefaultPageSettings
                    // describe the default printer of the machine running the service. It is only
                    // consulted when the stored remote printer has no name.
                    var printerSettings = new System.Drawing.Printing.PrinterSettings();
                    var pd = new PrintDocument();
                    string DefaultPrinterName = "";
                    string PaperName = "";


                    // The remote printer record supplies both names. When PrinterName is
                    // non-empty, its PaperName is used as stored even if it is empty; in that case
                    // the paper-size loop below finds no match and the report keeps its designed
                    // size.
                    var RemotePrinter = RemotePrinterDA.GetRemotePrinterById(RemotePrinterId);
                    DefaultPrinterName = RemotePrinter.PrinterName;
                    PaperName = RemotePrinter.PaperName;

                    // The lowercased ServerName keys every MyPcDefaultDA read and write in this
                    // method. The ServerName app setting must exist, because ToString is called on
                    // the value looked up.
                    string ServerName = ConfigurationManager.AppSettings["ServerName"].ToString().ToLower();

                    // When the remote printer has no name, this falls back to the system default
                    // printer and paper. Both names are written back under this server's
                    // 1PrinterName and 1PaperName keys, so later reads of those keys see the
                    // defaults used here.
                    if (DefaultPrinterName == "")
                    {
                        DefaultPrinterName = printerSettings.DefaultPageSettings.PrinterSettings.PrinterName;
                        MyPcDefaultDA.UpdateString(ServerName, "1PrinterName", DefaultPrinterName);
                        PaperName = printerSettings.DefaultPageSettings.PaperSize.PaperName;
                        MyPcDefaultDA.UpdateString(ServerName, "1PaperName", PaperName);
                    }

                    // The same name goes to the PrintDocument and to the report. pd is used only
                    // to list the paper sizes this printer offers, while rpt is what actually
                    // prints.
                    pd.PrinterSettings.PrinterName = DefaultPrinterName;
                    rpt.PrintOptions.PrinterName = DefaultPrinterName;


                    // Margins come from two integer settings scaled by 55, and top and bottom are
                    // forced to 0. For example, SpeedInvoiceRightFori 2 and SpeedInvoiceLeftFori 1
                    // give a right margin of 110 and a left margin of 55. Margins and paper size
                    // are applied before PageContentWidth is read below.
                    PageMargins Margins = new CrystalDecisions.Shared.PageMargins();
                    int RightFori = SetupNetDA.GetIdByName(1, "SpeedInvoiceRightFori");
                    int LeftFori = SetupNetDA.GetIdByName(1, "SpeedInvoiceLeftFori");
                    Margins.topMargin = 0;
                    Margins.rightMargin = RightFori * 55;
                    Margins.leftMargin = LeftFori * 55;
                    Margins.bottomMargin = 0;
                    rpt.PrintOptions.ApplyPageMargins(Margins);

                    for (int i = 0; i < pd.PrinterSettings.PaperSizes.Count; i++)
                    {
                        int rawKind = 0;
                        if (pd.PrinterSettings.PaperSizes[i].PaperName == PaperName)
                        {
                            // The raw kind number is read so that driver-specific sizes keep their
                            // numeric id when cast to the Crystal PaperSize enum. Only the first size
                            // whose name matches PaperName is used. If no name matches, the report
                            // keeps the paper size it was designed with.
                            rawKind = pd.PrinterSettings.PaperSizes[i].RawKind;
                            rpt.PrintOptions.PaperSize = ((CrystalDecisions.Shared.PaperSize)(rawKind));
                            break;
                        }
                    }
                    // Paper source and portrait orientation are fixed whatever paper settings are
                    // stored.
                    rpt.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Auto;
                    rpt.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;

                    // PageWidth is captured once here. Headers, boxes and lines below are centred
                    // or stretched against it. LeftMargin starts at the full width and is used up
                    // right to left by the item columns.
                    int PageWidth = rpt.PrintOptions.PageContentWidth;
                    int LeftMargin = PageWidth;
                    var _Section1 = rpt.ReportDefinition.Sections["Section1"];
                    var _Section2 = rpt.ReportDefinition.Sections["Section2"];
                    var _Section3 = rpt.ReportDefinition.Sections["Section3"];
                    var _Section4 = rpt.ReportDefinition.Sections["Section4"];

                    // The detail section height is FishprintRowHeight times 55 when the setting is
                    // above 1, and a fixed 275 otherwise. For example, 4 gives 220, while 0 or 1
                    // both give 275 rather than 0 or 55.
                    if (SetupNetDA.GetIdByName(1, "FishprintRowHeight") > 1)
                    { _Section3.Height = SetupNetDA.GetIdByName(1, "FishprintRowHeight") * 55; }
                    else { _Section3.Height = 275; }


                    // DetailSection2 gets a fixed height of 220. The ProductCode and
                    // TakhfifInCodeRow fields in Section3 take that same height, regardless of the
                    // Section3 height just computed.
                    rpt.DetailSection2.Height = 220;
                    var _TextObject_ProductCode = (rpt.ReportDefinition.Sections["Section3"].ReportObjects["ProductCode"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                    _TextObject_ProductCode.Height = rpt.DetailSection2.Height;
                    var _TextObject_TakhfifInCodeRow = (rpt.ReportDefinition.Sections["Section3"].ReportObjects["TakhfifInCodeRow"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                    _TextObject_TakhfifInCodeRow.Height = rpt.DetailSection2.Height;

                    // Sarbarg1 is centred in the page width: Left is half the spare width, or 0
                    // when the field is not narrower than the page. For example, PageWidth 4000
                    // and Width 3000 give Left 500, while Width 4500 gives Left 0 and the field
                    // runs past the right edge.
                    var _TextObject_Sarbarg1 = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["Sarbarg1"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                    if (PageWidth - _TextObject_Sarbarg1.Width > 0)
                        _TextObject_Sarbarg1.Left = (PageWidth - _TextObject_Sarbarg1.Width) / 2;
                    else _TextObject_Sarbarg1.Left = 0;
                    _TextObject_Sarbarg1.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                    // The stored style string is matched by substring after lowercasing. bold sets
                    // Bold, then regular resets to Regular and discards Bold, and italic,
                    // strikeout and underline are OR-ed on top. For example, Bold Italic gives
                    // Bold|Italic, while Regular Bold gives just Regular. The same rules are
                    // repeated for every header, end comment and item column below.
                    string FontFamily = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg1FontName");
                    string FontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg1FontStyle");
                    System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
                    if (FontStyle.ToLower().IndexOf("bold") >= 0) style = System.Drawing.FontStyle.Bold;
                    if (FontStyle.ToLower().IndexOf("regular") >= 0) style = System.Drawing.FontStyle.Regular;
                    if (FontStyle.ToLower().IndexOf("italic") >= 0) style |= System.Drawing.FontStyle.Italic;
                    if (FontStyle.ToLower().IndexOf("strikeout") >= 0) style |= System.Drawing.FontStyle.Strikeout;
                    if (FontStyle.ToLower().IndexOf("underline") >= 0) style |= System.Drawing.FontStyle.Underline;
                    // FontSize and the colour code are integer settings. Color.FromArgb treats the
                    // colour integer as a packed ARGB value, so its alpha byte is taken from the
                    // stored number as well.
                    int FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceSarbarg1FontSize");
                    int ColorInt = SetupNetDA.GetIdByName(1, "SpeedInvoiceSarbarg1ForeColorCode");
                    _TextObject_Sarbarg1.Color = Color.FromArgb(ColorInt);
                    // When SpeedInvoiceSarbarg1FontName is empty, the fixed B Tehran 20 bold font
                    // is used and the stored size and style are ignored. Otherwise all three
                    // stored values are used. The Font constructor rejects a size that is not
                    // positive, so a stored size of 0 throws here.
                    System.Drawing.Font Fonts = new Font("B Tehran", 20, System.Drawing.FontStyle.Bold);
                    if (FontFamily != "")
                        Fonts = new Font(FontFamily, FontSize, style);
                    _TextObject_Sarbarg1.ApplyFont(Fonts);

                    // Sarbarg2 follows the same centring, style, colour and default-font rules as
                    // Sarbarg1, read from the Sarbarg2 keys.
                    var _TextObject_Sarbarg2 = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["Sarbarg2"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                    if (PageWidth - _TextObject_Sarbarg2.Width > 0)
                        _TextObject_Sarbarg2.Left = (PageWidth - _TextObject_Sarbarg2.Width) / 2;
                    else _TextObject_Sarbarg2.Left = 0;
                    _TextObject_Sarbarg2.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                    FontFamily = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg2FontName");
                    FontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg2FontStyle");
                    style = System.Drawing.FontStyle.Regular;
                    if (FontStyle.ToLower().IndexOf("bold") >= 0) style = System.Drawing.FontStyle.Bold;
                    if (FontStyle.ToLower().IndexOf("regular") >= 0) style = System.Drawing.FontStyle.Regular;
                    if (FontStyle.ToLower().IndexOf("italic") >= 0) style |= System.Drawing.FontStyle.Italic;
                    if (FontStyle.ToLower().IndexOf("strikeout") >= 0) style |= System.Drawing.FontStyle.Strikeout;
                    if (FontStyle.ToLower().IndexOf("underline") >= 0) style |= System.Drawing.FontStyle.Underline;
                    FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceSarbarg2FontSize");
                    ColorInt = SetupNetDA.GetIdByName(1, "SpeedInvoiceSarbarg2ForeColorCode");
                    _TextObject_Sarbarg2.Color = Color.FromArgb(ColorInt);
                    Fonts = new Font("B Tehran", 20, System.Drawing.FontStyle.Bold);
                    if (FontFamily != "")
                        Fonts = new Font(FontFamily, FontSize, style);
                    _TextObject_Sarbarg2.ApplyFont(Fonts);

                    // EndComment1 is looked up in Section4, while EndComment2 to EndComment5 are
                    // looked up in Section2. This test uses >= 0 instead of > 0, but at equal
                    // widths both forms give Left 0, so the centring matches the headers.
                    var _TextObject_EndComment1 = (rpt.ReportDefinition.Sections["Section4"].ReportObjects["EndComment1"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                    if ((PageWidth - _TextObject_EndComment1.Width) >= 0)
                    {
                        _TextObject_EndComment1.Left = (PageWidth - _TextObject_EndComment1.Width) / 2;
                    }
                    else
                    {
                        _TextObject_EndComment1.Left = 0;
                    }

                    _TextObject_EndComment1.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                    FontFamily = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment1FontName");
                    FontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment1FontStyle");
                    style = System.Drawing.FontStyle.Regular;
                    if (FontStyle.ToLower().IndexOf("bold") >= 0) style = System.Drawing.FontStyle.Bold;
                    if (FontStyle.ToLower().IndexOf("regular") >= 0) style = System.Drawing.FontStyle.Regular;
                    if (FontStyle.ToLower().IndexOf("italic") >= 0) style |= System.Drawing.FontStyle.Italic;
                    if (FontStyle.ToLower().IndexOf("strikeout") >= 0) style |= System.Drawing.FontStyle.Strikeout;
                    if (FontStyle.ToLower().IndexOf("underline") >= 0) style |= System.Drawing.FontStyle.Underline;
                    FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment1FontSize");
                    ColorInt = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment1ForeColorCode");
                    _TextObject_EndComment1.Color = Color.FromArgb(ColorInt);
                    // The end comments fall back to B Tehran at size 11 bold when no font name is
                    // stored.
                    Fonts = new Font("B Tehran", 11, System.Drawing.FontStyle.Bold);
                    if (FontFamily != "")
                        Fonts = new Font(FontFamily, FontSize, style);
                    _TextObject_EndComment1.ApplyFont(Fonts);

                    // EndComment2 repeats the EndComment1 sequence with its own keys: centre in
                    // PageWidth, then style, size, colour and the size 11 default font.
                    var _TextObject_EndComment2 = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["EndComment2"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                    if ((PageWidth - _TextObject_EndComment2.Width) >= 0)
                    {
                        _TextObject_EndComment2.Left = (PageWidth - _TextObject_EndComment2.Width) / 2;
                    }
                    else
                    {
                        _TextObject_EndComment2.Left = 0;
                    }
                    _TextObject_EndComment2.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                    FontFamily = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment2FontName");
                    FontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment2FontStyle");
                    style = System.Drawing.FontStyle.Regular;
                    if (FontStyle.ToLower().IndexOf("bold") >= 0) style = System.Drawing.FontStyle.Bold;
                    if (FontStyle.ToLower().IndexOf("regular") >= 0) style = System.Drawing.FontStyle.Regular;
                    if (FontStyle.ToLower().IndexOf("italic") >= 0) style |= System.Drawing.FontStyle.Italic;
                    if (FontStyle.ToLower().IndexOf("strikeout") >= 0) style |= System.Drawing.FontStyle.Strikeout;
                    if (FontStyle.ToLower().IndexOf("underline") >= 0) style |= System.Drawing.FontStyle.Underline;
                    FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment2FontSize");
                    ColorInt = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment2ForeColorCode");
                    _TextObject_EndComment2.Color = Color.FromArgb(ColorInt);
                    Fonts = new Font("B Tehran", 11, System.Drawing.FontStyle.Bold);
                    if (FontFamily != "")
                        Fonts = new Font(FontFamily, FontSize, style);
                    _TextObject_EndComment2.ApplyFont(Fonts);

                    // EndComment3 follows the same sequence, read from its own keys.
                    var _TextObject_EndComment3 = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["EndComment3"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                    if ((PageWidth - _TextObject_EndComment3.Width) >= 0)
                    {
                        _TextObject_EndComment3.Left = (PageWidth - _TextObject_EndComment3.Width) / 2;
                    }
                    else
                    {
                        _TextObject_EndComment3.Left = 0;
                    }
                    _TextObject_EndComment3.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                    FontFamily = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment3FontName");
                    FontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment3FontStyle");
                    style = System.Drawing.FontStyle.Regular;
                    if (FontStyle.ToLower().IndexOf("bold") >= 0) style = System.Drawing.FontStyle.Bold;
                    if (FontStyle.ToLower().IndexOf("regular") >= 0) style = System.Drawing.FontStyle.Regular;
                    if (FontStyle.ToLower().IndexOf("italic") >= 0) style |= System.Drawing.FontStyle.Italic;
                    if (FontStyle.ToLower().IndexOf("strikeout") >= 0) style |= System.Drawing.FontStyle.Strikeout;
                    if (FontStyle.ToLower().IndexOf("underline") >= 0) style |= System.Drawing.FontStyle.Underline;
                    FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment3FontSize");
                    ColorInt = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment3ForeColorCode");
                    _TextObject_EndComment3.Color = Color.FromArgb(ColorInt);
                    Fonts = new Font("B Tehran", 11, System.Drawing.FontStyle.Bold);
                    if (FontFamily != "")
                        Fonts = new Font(FontFamily, FontSize, style);
                    _TextObject_EndComment3.ApplyFont(Fonts);

                    // EndComment4 follows the same sequence, read from its own keys.
                    var _TextObject_EndComment4 = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["EndComment4"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                    if ((PageWidth - _TextObject_EndComment4.Width) >= 0)
                    {
                        _TextObject_EndComment4.Left = (PageWidth - _TextObject_EndComment4.Width) / 2;
                    }
                    else
                    {
                        _TextObject_EndComment4.Left = 0;
                    }
                    _TextObject_EndComment4.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                    FontFamily = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment4FontName");
                    FontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment4FontStyle");
                    style = System.Drawing.FontStyle.Regular;
                    if (FontStyle.ToLower().IndexOf("bold") >= 0) style = System.Drawing.FontStyle.Bold;
                    if (FontStyle.ToLower().IndexOf("regular") >= 0) style = System.Drawing.FontStyle.Regular;
                    if (FontStyle.ToLower().IndexOf("italic") >= 0) style |= System.Drawing.FontStyle.Italic;
                    if (FontStyle.ToLower().IndexOf("strikeout") >= 0) style |= System.Drawing.FontStyle.Strikeout;
                    if (FontStyle.ToLower().IndexOf("underline") >= 0) style |= System.Drawing.FontStyle.Underline;
                    FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment4FontSize");
                    ColorInt = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment4ForeColorCode");
                    _TextObject_EndComment4.Color = Color.FromArgb(ColorInt);
                    Fonts = new Font("B Tehran", 11, System.Drawing.FontStyle.Bold);
                    if (FontFamily != "")
                        Fonts = new Font(FontFamily, FontSize, style);
                    _TextObject_EndComment4.ApplyFont(Fonts);

                    // EndComment5 follows the same sequence, read from its own keys.
                    var _TextObject_EndComment5 = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["EndComment5"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                    if ((PageWidth - _TextObject_EndComment5.Width) >= 0)
                    {
                        _TextObject_EndComment5.Left = (PageWidth - _TextObject_EndComment5.Width) / 2;
                    }
                    else
                    {
                        _TextObject_EndComment5.Left = 0;
                    }
                    _TextObject_EndComment5.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                    FontFamily = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment5FontName");
                    FontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment5FontStyle");
                    style = System.Drawing.FontStyle.Regular;
                    if (FontStyle.ToLower().IndexOf("bold") >= 0) style = System.Drawing.FontStyle.Bold;
                    if (FontStyle.ToLower().IndexOf("regular") >= 0) style = System.Drawing.FontStyle.Regular;
                    if (FontStyle.ToLower().IndexOf("italic") >= 0) style |= System.Drawing.FontStyle.Italic;
                    if (FontStyle.ToLower().IndexOf("strikeout") >= 0) style |= System.Drawing.FontStyle.Strikeout;
                    if (FontStyle.ToLower().IndexOf("underline") >= 0) style |= System.Drawing.FontStyle.Underline;
                    FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment5FontSize");
                    ColorInt = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment5ForeColorCode");
                    _TextObject_EndComment5.Color = Color.FromArgb(ColorInt);
                    Fonts = new Font("B Tehran", 11, System.Drawing.FontStyle.Bold);
                    if (FontFamily != "")
                        Fonts = new Font(FontFamily, FontSize, style);
                    _TextObject_EndComment5.ApplyFont(Fonts);

                    // Box_Top spans the full page width and is suppressed when
                    // SpeedInvoiceRepBorder is false. The same flag, together with the Sarbarg1
                    // text, also decides later whether ReportHeaderSection3 is hidden.
                    var BoxObject_Top = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["Box_Top"] as CrystalDecisions.CrystalReports.Engine.BoxObject);
                    BoxObject_Top.Left = 0;
                    BoxObject_Top.Right = PageWidth;
                    if (!SetupNetDA.GetBoolByName(1, "SpeedInvoiceRepBorder")) BoxObject_Top.ObjectFormat.EnableSuppress = true;
                    // The Sarbarg2 line in Section1, the end box and end line in Section4, and the
                    // title box in Section2 are all stretched from 0 to PageWidth, so they follow
                    // the chosen paper.
                    var LineObject_Sarbarg2 = (rpt.ReportDefinition.Sections["Section1"].ReportObjects["Line_Sarbarg2"] as CrystalDecisions.CrystalReports.Engine.LineObject);
                    LineObject_Sarbarg2.Left = 0;
                    LineObject_Sarbarg2.Right = PageWidth;

                    var BoxObject_End = (rpt.ReportDefinition.Sections["Section4"].ReportObjects["Box_End"] as CrystalDecisions.CrystalReports.Engine.BoxObject);
                    BoxObject_End.Left = 0;
                    BoxObject_End.Right = PageWidth;

                    var LineObject_End2 = (rpt.ReportDefinition.Sections["Section4"].ReportObjects["Line_End2"] as CrystalDecisions.CrystalReports.Engine.LineObject);
                    LineObject_End2.Left = 0;
                    LineObject_End2.Right = PageWidth;

                    var BoxObject_Title = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["TitleBox"] as CrystalDecisions.CrystalReports.Engine.BoxObject);
                    BoxObject_Title.Left = 0;
                    BoxObject_Title.Right = PageWidth;
                    // EnableExtendToBottomOfSection lets the title box grow with its section
                    // rather than keep its designed height.
                    BoxObject_Title.EnableExtendToBottomOfSection = true;

                    // BoxDetail spans the page width, and setting Top and Bottom both to 0 gives
                    // it no height.
                    var BoxObject_Detail = (rpt.ReportDefinition.Sections["Section3"].ReportObjects["BoxDetail"] as CrystalDecisions.CrystalReports.Engine.BoxObject);
                    BoxObject_Detail.Left = 0;
                    BoxObject_Detail.Right = PageWidth;
                    BoxObject_Detail.Top = 0;
                    BoxObject_Detail.Bottom = 0;

                    // LineHorDetail2 is always stretched and left visible. LineHorDetail is
                    // stretched here too, but it stays visible only when SpeedInvoiceHorLine is
                    // true and is suppressed otherwise.
                    var LineObject_Detail = (rpt.ReportDefinition.Sections["Section3"].ReportObjects["LineHorDetail"] as CrystalDecisions.CrystalReports.Engine.LineObject);
                    LineObject_Detail.Left = 0;
                    LineObject_Detail.Right = rpt.PrintOptions.PageContentWidth;
                    LineObject_Detail.EnableExtendToBottomOfSection = true;

                    var LineObject_Detail2 = (rpt.ReportDefinition.Sections["Section3"].ReportObjects["LineHorDetail2"] as CrystalDecisions.CrystalReports.Engine.LineObject);
                    LineObject_Detail2.Left = 0;
                    LineObject_Detail2.Right = rpt.PrintOptions.PageContentWidth;
                    LineObject_Detail2.EnableExtendToBottomOfSection = true;


                    if (SetupNetDA.GetBoolByName(1, "SpeedInvoiceHorLine"))
                    {
                        LineObject_Detail.Left = 0;
                        LineObject_Detail.Right = rpt.PrintOptions.PageContentWidth;
                        LineObject_Detail.EnableExtendToBottomOfSection = true;
                    }
                    else
                        LineObject_Detail.ObjectFormat.EnableSuppress = true;


                    // w walks the column list and k remembers the index of the last column that
                    // was placed. Both start at 0, so if no column fits, k still points at the
                    // first entry.
                    int w = 0;
                    int k = w;
                    // Column setup is read under SpeedInvoiceSetting for the report name stored in
                    // SpeedInvoiceRepDefaultName. When nothing is saved, six built-in entries are
                    // used, each given a sequential number from i starting at 1.
                    string RepDefaultName = SetupNetDA.GetStringByName(1, "SpeedInvoiceRepDefaultName");
                    var AdvancedPrintSetupDA = new AdvancedPrintSetupDA();
                    var ApsDataList = AdvancedPrintSetupDA.GetByName(1, "SpeedInvoiceSetting", RepDefaultName);
                    if (ApsDataList.Count == 0)
                    {
                        ApsDataList = new List<AdvancedPrintSetupDATA>();
                        int i = 1;
                        ApsDataList.Add(new AdvancedPrintSetupDATA("ProductName"
                            , "نام کالا", "نام کالا"
                            , true, i++, "B Tehran", 10, Color.Black.ToArgb(), "Bold", 3, 30));
                        ApsDataList.Add(new AdvancedPrintSetupDATA("Few"
                            , "تعداد", "تعداد"
                            , true, i++, "B Nazanin", 10, Color.Black.ToArgb(), "Bold", 2, 7));
                        ApsDataList.Add(new AdvancedPrintSetupDATA("UOMName"
                            , "نام واحد", "واحد"
                            , false, i++, "B Tehran", 10, Color.Black.ToArgb(), "Bold", 2, 8));
                        ApsDataList.Add(new AdvancedPrintSetupDATA("Price"
                            , "قیمت واحد", "فی"
                            , true, i++, "B Nazanin", 12, Color.Black.ToArgb(), "Bold", 2, 15));
                        ApsDataList.Add(new AdvancedPrintSetupDATA("DiscountPercent"
                            , "تخفیف", "تخفیف"
                            , false, i++, "B Nazanin", 10, Color.Black.ToArgb(), "Bold", 2, 15));
                        ApsDataList.Add(new AdvancedPrintSetupDATA("TotalPrice"
                            , "جمع خالص", "جمع خالص"
                            , true, i++, "B Nazanin", 12, Color.Black.ToArgb(), "Bold", 2, 25));

                    }
                    // Columns are placed from the right edge leftwards in list order. Each entry
                    // names a FieldObject in Section3 and a TextObject whose name adds 1, which
                    // serves as its header label. Entries whose FieldObject is missing are skipped
                    // without using any width.
                    for (w = 0; w < ApsDataList.Count; w++)
                    {
                        var RowValue = (rpt.ReportDefinition.Sections["Section3"].ReportObjects[ApsDataList[w].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                        var RowText = (rpt.ReportDefinition.Sections["Section3"].ReportObjects[ApsDataList[w].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject);
                        // Only entries with Namayesh set are laid out. The others have both their
                        // value and label suppressed in the else branch.
                        if (ApsDataList[w].Namayesh)
                        {
                            if (RowValue != null)
                            {
                                System.Drawing.FontStyle LabelStyle = System.Drawing.FontStyle.Regular;
                                if (ApsDataList[w].GhalamStyle.ToLower().IndexOf("bold") >= 0) LabelStyle = System.Drawing.FontStyle.Bold;
                                if (ApsDataList[w].GhalamStyle.ToLower().IndexOf("regular") >= 0) LabelStyle = System.Drawing.FontStyle.Regular;
                                if (ApsDataList[w].GhalamStyle.ToLower().IndexOf("italic") >= 0) LabelStyle |= System.Drawing.FontStyle.Italic;
                                if (ApsDataList[w].GhalamStyle.ToLower().IndexOf("strikeout") >= 0) LabelStyle |= System.Drawing.FontStyle.Strikeout;
                                if (ApsDataList[w].GhalamStyle.ToLower().IndexOf("underline") >= 0) LabelStyle |= System.Drawing.FontStyle.Underline;

                                // The column font comes from GhalamName, GhalamSize and the parsed
                                // GhalamStyle. Unlike the headers, there is no fallback font when
                                // the name is empty.
                                Font my_font = new Font(ApsDataList[w].GhalamName, ApsDataList[w].GhalamSize, LabelStyle);


                                RowValue.ApplyFont(my_font);
                                // JahateNamayesh values 1, 2 and 3 select left, centre and right
                                // alignment. Any other value keeps the alignment designed in the
                                // report.
                                switch (ApsDataList[w].JahateNamayesh)
                                {
                                    case 1:
                                        RowValue.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.LeftAlign;
                                        break;
                                    case 2:
                                        RowValue.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                                        break;
                                    case 3:
                                        RowValue.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.RightAlign;
                                        break;
                                }
                                // Each column takes the current Section3 height and a width of
                                // Pahna times 55, and LeftMargin then drops by that width plus a
                                // 40 gap. For example, PageWidth 4000 and Pahna 30 give width 1650
                                // and LeftMargin 2310. A next Pahna of 7 gives width 385 and
                                // LeftMargin 1885.
                                RowValue.Height = rpt.ReportDefinition.Sections["Section3"].Height;
                                RowValue.Width = ApsDataList[w].Pahna * 55;
                                LeftMargin = LeftMargin - (RowValue.Width + 40);
                                // A column that still fits starts at LeftMargin, its header label
                                // is aligned, titled and sized to match, and it becomes the new k.
                                // The first column that does not fit is suppressed and the loop
                                // stops, leaving w at its index.
                                if (LeftMargin >= 0)
                                {
                                    RowValue.Left = LeftMargin;
                                    RowValue.Top = 0;
                                    RowText.Left = LeftMargin;
                                    RowText.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                                    RowText.Text = ApsDataList[w].OnvaneTitr;
                                    RowText.Width = RowValue.Width;
                                    k = w;
                                }
                                else
                                {
                                    RowValue.ObjectFormat.EnableSuppress = true;
                                    RowText.ObjectFormat.EnableSuppress = true;
                                    break;
                                }
                                // When SpeedInvoiceVerLine is set, a vertical separator is drawn
                                // on the left edge of each placed column. The last placed column
                                // has it removed after the loop.
                                if (SetupNetDA.GetBoolByName(1, "SpeedInvoiceVerLine"))
                                {
                                    RowValue.Border.LeftLineStyle = LineStyle.SingleLine;
                                }

                            }
                        }
                        else if (RowValue != null)
                        {
                            // Hidden entries are suppressed in place. Their width is never
                            // subtracted, so the following columns close the gap.
                            RowValue.ObjectFormat.EnableSuppress = true;
                            RowText.ObjectFormat.EnableSuppress = true;
                        }

                    }
                    // After the loop, the left border of column k, the leftmost placed column, is
                    // cleared on both field and label, so no separator sits at the outer edge.
                    var RowValue1 = (rpt.ReportDefinition.Sections["Section3"].ReportObjects[ApsDataList[k].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                    var RowText1 = (rpt.ReportDefinition.Sections["Section3"].ReportObjects[ApsDataList[k].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject);

                    if (RowValue1 != null)
                    {
                        RowValue1.Border.LeftLineStyle = LineStyle.NoLine;
                        RowText1.Border.LeftLineStyle = LineStyle.NoLine;
                    }
                    // Starting from w suppresses again the column that did not fit, plus every
                    // entry after it. When the loop ran to the end, w equals the count and nothing
                    // is suppressed here.
                    for (int i = w; i < ApsDataList.Count; i++)
                    {
                        var RowValue = (rpt.ReportDefinition.Sections["Section3"].ReportObjects[ApsDataList[i].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                        var RowText = (rpt.ReportDefinition.Sections["Section3"].ReportObjects[ApsDataList[i].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject);

                        if (RowValue != null)
                        {
                            RowValue.ObjectFormat.EnableSuppress = true;
                            RowText.ObjectFormat.EnableSuppress = true;
                        }
                    }

                    // The MyConstring connection is used only for the InvoiceArm query below. The
                    // invoice itself comes through SpeedInvoiceDA.
                    SqlConnection mmyConnection = new SqlConnection();
                    mmyConnection.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
                    SqlCommand mySqlCommand = new SqlCommand();
                    // The typed DataSet becomes the report's data source. Its SpeedInvoiceDT,
                    // SpeedAdjustmentDT and SpeedInvoiceArmDT tables are all filled below before
                    // SetDataSource.
                    var ds = new WebService1.DATA.SpeedInvoice1_DataSet();


                    var speedInvoiceData = new WebService1.DATA.SpeedInvoiceDATA();
                    speedInvoiceData = SpeedInvoiceDA.GetById(SpeedInvoiceId);

                    // One row is added per invoice item, and every row repeats the invoice-level
                    // fields such as customer, totals and payment amounts. An invoice with no
                    // items produces no rows in SpeedInvoiceDT.
                    for (int i = 0; i < speedInvoiceData.theSpeedInvoiceItem.Count; i++)
                    {
                        DataRow DataRow;
                        DataRow = ds.Tables["SpeedInvoiceDT"].NewRow();
                        DataRow["SpeedInvoiceId"] = SpeedInvoiceId;
                        DataRow["StartDate"] = speedInvoiceData.StartDate;
                        DataRow["StartTime"] = speedInvoiceData.StartTime;
                        DataRow["CustomerCode"] = speedInvoiceData.TheCustomer.CustomerCode;
                        DataRow["CustomerName"] = speedInvoiceData.TheCustomer.CustomerName;
                        DataRow["Address"] = speedInvoiceData.TheCustomer.Address;
                        DataRow["UserName"] = speedInvoiceData.TheUser.UserName;
                        // PeikName here, and Bon and GerdShodeh further down, are written as fixed
                        // values instead of being taken from the invoice.
                        DataRow["PeikName"] = "";
                        DataRow["ProductName"] = speedInvoiceData.theSpeedInvoiceItem[i].TheProduct.ProductName;
                        DataRow["Few"] = speedInvoiceData.theSpeedInvoiceItem[i].Few;
                        DataRow["UOMName"] = speedInvoiceData.theSpeedInvoiceItem[i].TheUOM.UOMName;
                        DataRow["Price"] = speedInvoiceData.theSpeedInvoiceItem[i].Price;
                        DataRow["TotalPrice"] = speedInvoiceData.theSpeedInvoiceItem[i].TotalPrice;
                        DataRow["FNaghd"] = speedInvoiceData.FNaghd;
                        DataRow["FNesieh"] = speedInvoiceData.FNesieh;
                        DataRow["Bon"] = 0;
                        DataRow["FCart"] = speedInvoiceData.Fcart;
                        DataRow["SubTotalPrice"] = speedInvoiceData.SubTotalPrice;
                        DataRow["TotalDiscount"] = speedInvoiceData.TotalDiscount;
                        DataRow["TotalCharge"] = speedInvoiceData.TotalCharge;
                        DataRow["Description"] = speedInvoiceData.Description;
                        DataRow["DeskNumber"] = speedInvoiceData.DeskNumber;
                        DataRow["Outer_Order"] = speedInvoiceData.Outer_Order;
                        // PlaceId and KitchenId come from each item's product here, whereas the
                        // SpeedInvoiceRasmi branch writes 0 for both.
                        DataRow["PlaceId"] = speedInvoiceData.theSpeedInvoiceItem[i].TheProduct.PlaceId;
                        DataRow["KitchenId"] = speedInvoiceData.theSpeedInvoiceItem[i].TheProduct.KitchenId;
                        DataRow["ItemDescription"] = speedInvoiceData.theSpeedInvoiceItem[i].Description;
                        DataRow["InvoiceType"] = speedInvoiceData.InvoiceType;
                        DataRow["LocationName"] = speedInvoiceData.TheLocation.LocationName;
                        DataRow["FewGuest"] = speedInvoiceData.FewGuest.ToString();
                        DataRow["OfficeTel"] = speedInvoiceData.TheCustomer.OfficeTel;
                        DataRow["OfficeMobile"] = speedInvoiceData.TheCustomer.OfficeMobile;
                        DataRow["GerdShodeh"] = 0;
                        // ProductCode, the two discount columns, TotalProduct and RowSubTotalPrice
                        // are written only in this branch.
                        DataRow["ProductCode"] = speedInvoiceData.theSpeedInvoiceItem[i].ProductCode;
                        DataRow["DiscountPercent"] = speedInvoiceData.theSpeedInvoiceItem[i].DiscountPercent;
                        DataRow["DiscountValue"] = speedInvoiceData.theSpeedInvoiceItem[i].DiscountValue;
                        DataRow["TotalProduct"] = speedInvoiceData.TotalProduct;
                        DataRow["RowSubTotalPrice"] = speedInvoiceData.theSpeedInvoiceItem[i].SubTotalPrice;


                        string StartTime1, EndTime1;
                        string TotalTime = "";
                        StartTime1 = "";
                        EndTime1 = "";
                        if ((StartTime1 == "") || (EndTime1 == ""))
                            DataRow["TimeWork"] = "";
                        else
                        {
                            var StartT = TimeSpan.Parse(StartTime1);
                            var EndT = TimeSpan.Parse(EndTime1);
                            var span = EndT - StartT;
                            TotalTime = CommonDA.FixedMyNumber((60 * speedInvoiceData.theSpeedInvoiceItem[i].Few * (decimal)span.TotalHours).ToString());
                            if (EndT < StartT)
                            {
                                DateTime d1;
                                DateTime d2;

                                DateTime CurrentDate = System.DateTime.Now;
                                DateTime NextDay = CurrentDate.AddDays(1);

                                d1 = new DateTime(CurrentDate.Year, CurrentDate.Month, CurrentDate.Day, Convert.ToInt32(StartTime1.Substring(0, 2)), Convert.ToInt32(StartTime1.Substring(3, 2)), 0);
                                d2 = new DateTime(NextDay.Year, NextDay.Month, NextDay.Day, Convert.ToInt32(EndTime1.Substring(0, 2)), Convert.ToInt32(EndTime1.Substring(3, 2)), 0);
                                TotalTime = CommonDA.FixedMyNumber((60 * speedInvoiceData.theSpeedInvoiceItem[i].Few * (decimal)d2.Subtract(d1).TotalHours).ToString());

                            }
                            DataRow["TimeWork"] = TotalTime;
                        }
                        ds.Tables["SpeedInvoiceDT"].Rows.Add(DataRow);
                    }



                    // The invoice's adjustments are reduced to three amounts by comparing each
                    // entry's id with ids read from SoftwareSetting. When an id matches more than
                    // one setting, the discount test wins, then service, then Afzodeh. A later
                    // entry with the same id overwrites an earlier one, unmatched entries are
                    // ignored, and any amount without a match stays 0.
                    var SpeedInvoiceAdjustmentDA = new SpeedInvoiceAdjustmentDA();
                    var adjustmentList = SpeedInvoiceAdjustmentDA.GetSpeedInvoiceAdjustmentBySpeedInvoiceId(SpeedInvoiceId);
                    decimal pService = 0;
                    decimal pAfzodeh = 0;
                    decimal pDiscount = 0;
                    int ForiServiceId = SoftwareSettingDA.GetIdByName("ForiServiceAdjustmentId");
                    int ForiAfzodehId = SoftwareSettingDA.GetIdByName("ForiAfzoodehAdjustmentId");
                    int ForiDiscountId = SoftwareSettingDA.GetIdByName("ForiTakhfifAdjustmentId");
                    for (int i = 0; i < adjustmentList.Count; i++)
                    {
                        if (adjustmentList[i].AdjustmentId == ForiDiscountId)
                        { pDiscount = adjustmentList[i].Amount; }
                        else if (adjustmentList[i].AdjustmentId == ForiServiceId)
                        { pService = adjustmentList[i].Amount; }
                        else if (adjustmentList[i].AdjustmentId == ForiAfzodehId)
                        { pAfzodeh = adjustmentList[i].Amount; }
                        else
                        { }
                    }

                    // SpeedAdjustmentDT gets exactly one summary row for the invoice, even when
                    // all three amounts are 0.
                    var row = ds.Tables["SpeedAdjustmentDT"].NewRow();
                    row["SpeedInvoiceId"] = SpeedInvoiceId;
                    row["Service"] = pService;
                    row["Afzoodeh"] = pAfzodeh;
                    row["Discount"] = pDiscount;
                    ds.Tables["SpeedAdjustmentDT"].Rows.Add(row);

                    // Rows from dbo.InvoiceArm fill SpeedInvoiceArmDT under the column alias Arm.
                    // CommandTimeout 0 lets the query run with no time limit, and the connection
                    // is opened before Fill and closed right after it.
                    mySqlCommand.CommandText = "SELECT     InvoiceArm As Arm FROM         dbo.InvoiceArm";
                    SqlDataAdapter mySqlDataAdapter11 = new SqlDataAdapter(mySqlCommand.CommandText, mmyConnection);
                    mmyConnection.Open();
                    mySqlDataAdapter11 = new SqlDataAdapter(mySqlCommand.CommandText, mmyConnection);
                    mySqlDataAdapter11.SelectCommand.CommandTimeout = 0;
                    mySqlDataAdapter11.Fill(ds.Tables["SpeedInvoiceArmDT"]);
                    mmyConnection.Close();

                    // Address1, CustomerCode1 and Text_Code in Section4 start suppressed. They are
                    // shown again only when the customer's PrintAddress or PrintCode flag is set,
                    // and PrintCode controls both the code value and its label.
                    var TextObject_Address = (rpt.ReportDefinition.Sections["Section4"].ReportObjects["Address1"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                    TextObject_Address.ObjectFormat.EnableSuppress = true;
                    var TextObject_CustomerCode = (rpt.ReportDefinition.Sections["Section4"].ReportObjects["CustomerCode1"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                    TextObject_CustomerCode.ObjectFormat.EnableSuppress = true;
                    var TextObject_CustomerCode_title = (rpt.ReportDefinition.Sections["Section4"].ReportObjects["Text_Code"] as CrystalDecisions.CrystalReports.Engine.TextObject);
                    TextObject_CustomerCode_title.ObjectFormat.EnableSuppress = true;

                    if (MartMasterDATA.TheCustomer.PrintAddress)
                    {
                        TextObject_Address.ObjectFormat.EnableSuppress = false;
                    }
                    if (MartMasterDATA.TheCustomer.PrintCode)
                    {
                        TextObject_CustomerCode.ObjectFormat.EnableSuppress = false;
                        TextObject_CustomerCode_title.ObjectFormat.EnableSuppress = false;
                    }

                    // In this branch the desk number field and its label are suppressed whatever
                    // the invoice type.
                    var TextObject_DeskNumber = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["Text_DeskNumber"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                    var Sarbarg1 = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["DeskNumber"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                    TextObject_DeskNumber.ObjectFormat.EnableSuppress = true;
                    Sarbarg1.ObjectFormat.EnableSuppress = true;


                    // Blank cells are filled in before binding. A cell whose text is empty after
                    // trimming, which includes DBNull, becomes --- in string columns and 0 in
                    // decimal columns. Columns of other types, such as integers or dates, are left
                    // unchanged.
                    for (int i2 = 0; i2 < ds.Tables["SpeedInvoiceDT"].Rows.Count; i2++)
                    {
                        for (int j = 0; j < ds.Tables["SpeedInvoiceDT"].Columns.Count; j++)
                        {
                            if (ds.Tables["SpeedInvoiceDT"].Rows[i2][j].ToString().Trim() == "")
                            {
                                if (ds.Tables["SpeedInvoiceDT"].Columns[j].DataType == typeof(string))
                                    ds.Tables["SpeedInvoiceDT"].Rows[i2][j] = "---";
                                if (ds.Tables["SpeedInvoiceDT"].Columns[j].DataType == typeof(decimal))
                                    ds.Tables["SpeedInvoiceDT"].Rows[i2][j] = 0;
                            }
                        }
                    }

                    rpt.SetDataSource(ds);
                    // The grand total is SubTotalPrice plus the service and Afzodeh amounts minus
                    // the discount, converted to int before Gerdkardan. For example, 125000 +
                    // 10000 + 9000 - 5000 gives 139000. Convert.ToInt32 rounds a fractional
                    // decimal to the nearest integer, sending halves to the even neighbour, and
                    // throws OverflowException outside the int range.
                    rpt.SetParameterValue("JameKoleInvoice", CommonDA.Gerdkardan(Convert.ToInt32(speedInvoiceData.SubTotalPrice + pService + pAfzodeh - pDiscount)));


                    // ReportHeaderSection3 is hidden only when the border is off and the Sarbarg1
                    // text is also blank or whitespace. Either condition alone keeps the section.
                    string Sarbarg1Text = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg1");

                    if ( !SetupNetDA.GetBoolByName(1, "SpeedInvoiceRepBorder") && (Sarbarg1Text.Trim()=="") )
                    {
                        rpt.ReportHeaderSection3.SectionFormat.EnableSuppress = true;
                    }


                    InvoicePrintSettingDA = new InvoicePrintSettingDA();
                    rpt.SetParameterValue("Sarbarg1", Sarbarg1Text);

                    #region Sarbarg2
                    // TakhfifCountableText holds the SpeedInvoiceSarbarg2 setting. When it is
                    // blank after trimming, ReportHeaderSection2 is hidden, but the Sarbarg2
                    // parameter is still set.
                    string TakhfifCountableText = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg2");
                    if (TakhfifCountableText.Trim() == "")
                    {
                        rpt.ReportHeaderSection2.SectionFormat.EnableSuppress = true;
                    }
                    rpt.SetParameterValue("Sarbarg2", TakhfifCountableText);
                    #endregion

                    #region  Nakhales, EzafatKosorat, NahveTasviyeh
                    // Each of these three flags, read for this server, hides one footer section
                    // when true: Nakhales, Adjustment and Tasviyeh in turn.
                    if (MyPcDefaultDA.GetBoolByName(ServerName.ToLower(), "DontShowNakhalesRowInFori"))
                    {
                        rpt.ReportFooterSection_Nakhales.SectionFormat.EnableSuppress = true;
                    }
                    if (MyPcDefaultDA.GetBoolByName(ServerName.ToLower(), "DontShowEzafatKosoratInFori"))
                    {
                        rpt.ReportFooterSection_Adjustment.SectionFormat.EnableSuppress = true;
                    }

                    if (MyPcDefaultDA.GetBoolByName(ServerName.ToLower(), "DontShowNahveTasviyehInFori"))
                    {
                        rpt.ReportFooterSection_Tasviyeh.SectionFormat.EnableSuppress = true;
                    }
                    #endregion

                    // Barcode

                    string fDate = CommonDA.MiladiToShamsi(speedInvoiceData.StartDate);
                    // The barcode text joins the Shamsi date digits, the start-time digits and the
                    // invoice id. The converted date must have the year in characters 0 to 3, the
                    // month in 5 and 6 and the day in 8 and 9. StartTime must have at least eight
                    // characters, with hours, minutes and seconds at 0, 3 and 6, or Substring
                    // throws. The result is eight date digits, six time digits, then the unpadded
                    // id.
                    string Year = fDate.Substring(0, 4);
                    string Month = fDate.Substring(5, 2);
                    string Day = fDate.Substring(8, 2);
                    string InvoiceNumber = speedInvoiceData.SpeedInvoiceId.ToString();
                    string Hour = speedInvoiceData.StartTime.Substring(0, 2);
                    string Min = speedInvoiceData.StartTime.Substring(3, 2);
                    string Sec = speedInvoiceData.StartTime.Substring(6, 2);
                    string time = Hour + Min + Sec;

                    rpt.SetParameterValue("TotalBarcode",
                        Year + Month + Day + time + InvoiceNumber);

                    // The first end comment parameter is named EndComment1 and the rest
                    // Endcomment2 to Endcomment5; the texts come from the matching
                    // SpeedInvoiceEndComment keys.
                    rpt.SetParameterValue("EndComment1", SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment1"));
                    rpt.SetParameterValue("Endcomment2", SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment2"));
                    rpt.SetParameterValue("Endcomment3", SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment3"));
                    rpt.SetParameterValue("Endcomment4", SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment4"));
                    rpt.SetParameterValue("Endcomment5", SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment5"));

                    // HasArm and CurrencyText come from InvoicePrintSetting, the two print flags
                    // from the customer, WithProductCode from this server's MyPcDefault entry, and
                    // PrintCommentRowInFori from SoftwareSetting.
                    rpt.SetParameterValue("HasArm", InvoicePrintSettingDA.GetBoolByName("HasArm"));
                    rpt.SetParameterValue("CurrencyText", InvoicePrintSettingDA.GetStringLowByName("UnitMali"));
                    rpt.SetParameterValue("PrintCode", MartMasterDATA.TheCustomer.PrintCode);
                    rpt.SetParameterValue("PrintAddress", MartMasterDATA.TheCustomer.PrintAddress);
                    rpt.SetParameterValue("WithProductCode", MyPcDefaultDA.GetBoolByName(ServerName.ToLower(), "SpeedPrintWithProductCode"));
                    rpt.SetParameterValue("PrintCommentRowInFori", SoftwareSettingDA.GetBoolByName("PrintCommentRowInFori"));

                    // When KalamNoPrint is false, the text comes from KalamDA.GetKalam. When it is
                    // true, the Kalam footer is hidden and the parameter still receives a single
                    // space, so the parameter always has a value.
                    bool KalamNoPrint = MyPcDefaultDA.GetBoolByName(ServerName.ToLower(), "KalamNoPrint");
                    string Kalam = " ";
                    if (!KalamNoPrint)
                    {
                        var KalamDA = new WebService1.DA.KalamDA();
                        Kalam = KalamDA.GetKalam();
                    }
                    else
                    {
                        rpt.ReportFooterSection_Kalam.SectionFormat.EnableSuppress = true;
                    }

                    rpt.SetParameterValue("Kalam", Kalam);

                    // Text_Title in Section4 is hidden for invoices of type 'S' and shown for
                    // every other type.
                    var TextObject_Title = (rpt.ReportDefinition.Sections["Section4"].ReportObjects["Text_Title"] as CrystalDecisions.CrystalReports.Engine.TextObject);
                    if (MartMasterDATA.InvoiceType == 'S') TextObject_Title.ObjectFormat.EnableSuppress = true;


                    // عوارض و تخفیفات

                    var adjustmentData = AdjustmentDA.GetById(6);
                    // When any of the three adjustment aliases is null, the method returns here and
                    // nothing is printed. The report is still closed and disposed on that path.
                    if (adjustmentData.AdjustmentAliasName == null) return;
                    // The alias texts are read for adjustment ids 6, 8 and 1 in that order and
                    // passed as ServiceText, AfzoodehText and DiscountText.
                    rpt.SetParameterValue("ServiceText", adjustmentData.AdjustmentAliasName);
                    adjustmentData = AdjustmentDA.GetById(8);
                    if (adjustmentData.AdjustmentAliasName == null) return;
                    rpt.SetParameterValue("AfzoodehText", adjustmentData.AdjustmentAliasName);
                    adjustmentData = AdjustmentDA.GetById(1);
                    if (adjustmentData.AdjustmentAliasName == null) return;
                    rpt.SetParameterValue("DiscountText", adjustmentData.AdjustmentAliasName);

                    #region Report Lottery
                    // Lottery output is switched off. Its three footer sections are hidden and the
                    // lottery parameters get neutral values, so every parameter still has a value.
                    // LotteryDate is today's date converted to Shamsi and back through CommonDA.
                    rpt.ReportFooterSection_Lottery1.SectionFormat.EnableSuppress = true;
                    rpt.ReportFooterSection_Lottery2.SectionFormat.EnableSuppress = true;
                    rpt.ReportFooterSection_Text2Lottery.SectionFormat.EnableSuppress = true;
                    rpt.SetParameterValue("LotteryId", 0);
                    rpt.SetParameterValue("Text1Lottery", "");
                    rpt.SetParameterValue("Text2Lottery", "");
                    var LotteryDate = CommonDA.MiladiToShamsi(DateTime.Now);
                    rpt.SetParameterValue("LotteryDate", CommonDA.ShamsiToMiladi(LotteryDate));
                    #endregion

                    // Prints one copy, uncollated, and a start and end page of 0 print every page.
                    rpt.PrintToPrinter(1, false, 0, 0);

                    ds = null;

                    ApsDataList = null;
                }
                finally
                {
                    // Close and Dispose run on every exit from the try block, including the early
                    // returns and any exception.
                    rpt.Close();
                    rpt.Dispose();
                }
                // These garbage collection calls run only when the try block finishes normally. An
                // early return or an exception skips them, unlike the SpeedInvoiceRasmi branch,
                // which makes the same calls inside its finally block.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();


                #endregion
            }
            else
            {
                #region Report

                // This branch builds the SpeedInvoiceRasmi report with its own Rasmi settings keys
                // and a smaller DataSet. It takes the printer from this server's MyPcDefault
                // entries instead of RemotePrinterId.
                var rpt = new Report.SpeedInvoiceRasmi_CrystalReport();
                try
                {

                    var CommonDA = new WebService1.DA.CommonDA();

                    var SetupNetDA = new WebService1.DA.SetupNetDA();
                    var InvoicePrintSettingDA = new WebService1.DA.InvoicePrintSettingDA();
                    var MyPcDefaultDA = new WebService1.DA.MyPcDefaultDA();
                    var AdjustmentDA = new WebService1.DA.AdjustmentDA();
                    var SpeedInvoiceDA = new WebService1.DA.SpeedInvoiceDA();
                    var MartMasterDATA = SpeedInvoiceDA.GetById(SpeedInvoiceId);

                    var printerSettings = new System.Drawing.Printing.PrinterSettings();
                    var pd = new PrintDocument();
                    string DefaultPrinterName = "";
                    string PaperName = "";

                    string ServerName = ConfigurationManager.AppSettings["ServerName"].ToString().ToLower();
                    // Printer and paper names come from this server's DefaultRasmiPrinterName and
                    // DefaultRasmiPaperSize entries. Unlike the IsFishPrint branch, the fallback
                    // values used below are not written back.
                    DefaultPrinterName = MyPcDefaultDA.GetStringByName(ServerName, "DefaultRasmiPrinterName");
                    PaperName = MyPcDefaultDA.GetStringByName(ServerName, "DefaultRasmiPaperSize");
                    // When either the saved printer name or the saved paper name for this server is
                    // empty, the formal invoice is laid out and printed on the default printer and paper.
                    if ((DefaultPrinterName == "") || (PaperName == ""))
                    {
                        DefaultPrinterName = printerSettings.DefaultPageSettings.PrinterSettings.PrinterName;
                        PaperName = printerSettings.DefaultPageSettings.PaperSize.PaperName;
                    }
                    {
                        // The bare block that starts just above only scopes the layout locals. The
                        // report goes through the same steps inside it as in the IsFishPrint
                        // branch.
                        pd.PrinterSettings.PrinterName = DefaultPrinterName;
                        rpt.PrintOptions.PrinterName = DefaultPrinterName;


                        // Margins use SpeedInvoiceRasmiRightFori and SpeedInvoiceRasmiLeftFori
                        // scaled by 55, with top and bottom at 0. For example, a setting of 3
                        // gives a margin of 165.
                        PageMargins Margins = new CrystalDecisions.Shared.PageMargins();
                        int RightFori = SetupNetDA.GetIdByName(1, "SpeedInvoiceRasmiRightFori");
                        int LeftFori = SetupNetDA.GetIdByName(1, "SpeedInvoiceRasmiLeftFori");
                        Margins.topMargin = 0;
                        Margins.rightMargin = RightFori * 55;
                        Margins.leftMargin = LeftFori * 55;
                        Margins.bottomMargin = 0;
                        rpt.PrintOptions.ApplyPageMargins(Margins);

                        for (int i = 0; i < pd.PrinterSettings.PaperSizes.Count; i++)
                        {
                            int rawKind = 0;
                            if (pd.PrinterSettings.PaperSizes[i].PaperName == PaperName)
                            {
                                // The raw paper kind is read as in the customer receipt branch. Only the first size whose name matches
                                // is applied; if none matches, the designed paper size stays in place.
                                rawKind = pd.PrinterSettings.PaperSizes[i].RawKind;
                                rpt.PrintOptions.PaperSize = ((CrystalDecisions.Shared.PaperSize)(rawKind));
                                break;
                            }
                        }
                        rpt.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Auto;
                        rpt.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;

                        // No row height is set in this branch, so Section3 keeps its designed
                        // height, and each placed column copies it.
                        int PageWidth = rpt.PrintOptions.PageContentWidth;
                        int LeftMargin = PageWidth;
                        var _Section1 = rpt.ReportDefinition.Sections["Section1"];
                        var _Section2 = rpt.ReportDefinition.Sections["Section2"];
                        var _Section3 = rpt.ReportDefinition.Sections["Section3"];
                        var _Section4 = rpt.ReportDefinition.Sections["Section4"];


                        var SoftwareSettingDA = new WebService1.DA.SoftwareSettingDA();

                        // Sarbarg1 reads the same font, size, style and colour keys as in the
                        // IsFishPrint branch, so those are shared by both reports. Only its text
                        // comes from a separate Rasmi key.
                        var _TextObject_Sarbarg1 = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["Sarbarg1"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                        if (PageWidth - _TextObject_Sarbarg1.Width > 0)
                            _TextObject_Sarbarg1.Left = (PageWidth - _TextObject_Sarbarg1.Width) / 2;
                        else _TextObject_Sarbarg1.Left = 0;
                        _TextObject_Sarbarg1.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                        string FontFamily = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg1FontName");
                        string FontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg1FontStyle");
                        System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
                        if (FontStyle.ToLower().IndexOf("bold") >= 0) style = System.Drawing.FontStyle.Bold;
                        if (FontStyle.ToLower().IndexOf("regular") >= 0) style = System.Drawing.FontStyle.Regular;
                        if (FontStyle.ToLower().IndexOf("italic") >= 0) style |= System.Drawing.FontStyle.Italic;
                        if (FontStyle.ToLower().IndexOf("strikeout") >= 0) style |= System.Drawing.FontStyle.Strikeout;
                        if (FontStyle.ToLower().IndexOf("underline") >= 0) style |= System.Drawing.FontStyle.Underline;
                        int FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceSarbarg1FontSize");
                        int ColorInt = SetupNetDA.GetIdByName(1, "SpeedInvoiceSarbarg1ForeColorCode");
                        _TextObject_Sarbarg1.Color = Color.FromArgb(ColorInt);
                        System.Drawing.Font Fonts = new Font("B Tehran", 20, System.Drawing.FontStyle.Bold);
                        if (FontFamily != "")
                            Fonts = new Font(FontFamily, FontSize, style);
                        _TextObject_Sarbarg1.ApplyFont(Fonts);


                        // EndComment1 sits in Section5 here and uses the shared EndComment1 font
                        // keys. Its text comes from SpeedInvoiceRasmiEndComment.
                        var _TextObject_EndComment1 = (rpt.ReportDefinition.Sections["Section5"].ReportObjects["EndComment1"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                        if ((PageWidth - _TextObject_EndComment1.Width) >= 0)
                        {
                            _TextObject_EndComment1.Left = (PageWidth - _TextObject_EndComment1.Width) / 2;
                        }
                        else
                        {
                            _TextObject_EndComment1.Left = 0;
                        }

                        _TextObject_EndComment1.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                        FontFamily = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment1FontName");
                        FontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment1FontStyle");
                        style = System.Drawing.FontStyle.Regular;
                        if (FontStyle.ToLower().IndexOf("bold") >= 0) style = System.Drawing.FontStyle.Bold;
                        if (FontStyle.ToLower().IndexOf("regular") >= 0) style = System.Drawing.FontStyle.Regular;
                        if (FontStyle.ToLower().IndexOf("italic") >= 0) style |= System.Drawing.FontStyle.Italic;
                        if (FontStyle.ToLower().IndexOf("strikeout") >= 0) style |= System.Drawing.FontStyle.Strikeout;
                        if (FontStyle.ToLower().IndexOf("underline") >= 0) style |= System.Drawing.FontStyle.Underline;
                        FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment1FontSize");
                        ColorInt = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment1ForeColorCode");
                        _TextObject_EndComment1.Color = Color.FromArgb(ColorInt);
                        Fonts = new Font("B Tehran", 11, System.Drawing.FontStyle.Bold);
                        if (FontFamily != "")
                            Fonts = new Font(FontFamily, FontSize, style);
                        _TextObject_EndComment1.ApplyFont(Fonts);

                        // Box_Top is drawn around Sarbarg1 rather than across the page: it starts
                        // 30 left of the field and ends at the field's right edge. For example,
                        // Left 500 and Width 3000 give a box from 470 to 3500. It is suppressed
                        // when SpeedInvoiceRasmiRepBorder is false.
                        var BoxObject_Top = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["Box_Top"] as CrystalDecisions.CrystalReports.Engine.BoxObject);
                        BoxObject_Top.Left = _TextObject_Sarbarg1.Left - 30;
                        BoxObject_Top.Right = BoxObject_Top.Left + _TextObject_Sarbarg1.Width + 30;
                        if ( !SetupNetDA.GetBoolByName(1, "SpeedInvoiceRasmiRepBorder")) BoxObject_Top.ObjectFormat.EnableSuppress = true;

                        // The end box and the title box span the full page width, as in the other
                        // branch.
                        var BoxObject_End = (rpt.ReportDefinition.Sections["Section4"].ReportObjects["Box_End"] as CrystalDecisions.CrystalReports.Engine.BoxObject);
                        BoxObject_End.Left = 0;
                        BoxObject_End.Right = PageWidth;

                        var BoxObject_Title = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["TitleBox"] as CrystalDecisions.CrystalReports.Engine.BoxObject);
                        BoxObject_Title.Left = 0;
                        BoxObject_Title.Right = PageWidth;
                        BoxObject_Title.EnableExtendToBottomOfSection = true;

                        var BoxObject_Detail = (rpt.ReportDefinition.Sections["Section3"].ReportObjects["BoxDetail"] as CrystalDecisions.CrystalReports.Engine.BoxObject);
                        BoxObject_Detail.Left = 0;
                        BoxObject_Detail.Right = PageWidth;
                        BoxObject_Detail.Top = 0;
                        BoxObject_Detail.Bottom = 0;

                        // This report has a single horizontal detail line, which stays visible
                        // only when SpeedInvoiceRasmiHorLine is true.
                        var LineObject_Detail = (rpt.ReportDefinition.Sections["Section3"].ReportObjects["LineHorDetail"] as CrystalDecisions.CrystalReports.Engine.LineObject);
                        LineObject_Detail.Left = 0;
                        LineObject_Detail.Right = rpt.PrintOptions.PageContentWidth;
                        LineObject_Detail.EnableExtendToBottomOfSection = true;

                        if (SetupNetDA.GetBoolByName(1, "SpeedInvoiceRasmiHorLine"))
                        {
                            LineObject_Detail.Left = 0;
                            LineObject_Detail.Right = rpt.PrintOptions.PageContentWidth;
                            LineObject_Detail.EnableExtendToBottomOfSection = true;
                        }
                        else
                            LineObject_Detail.ObjectFormat.EnableSuppress = true;


                        // Columns are laid out right to left exactly as in the IsFishPrint branch,
                        // driven by the SpeedInvoiceRasmiSetting rows for
                        // SpeedInvoiceRasmiRepDefaultName. The six built-in entries here start
                        // with Row and leave out DiscountPercent.
                        int w = 0;
                        int k = w;
                        string RepDefaultName = SetupNetDA.GetStringByName(1, "SpeedInvoiceRasmiRepDefaultName");
                        var AdvancedPrintSetupDA = new AdvancedPrintSetupDA();
                        var ApsDataList = AdvancedPrintSetupDA.GetByName(1, "SpeedInvoiceRasmiSetting", RepDefaultName);
                        if (ApsDataList.Count == 0)
                        {
                            ApsDataList = new List<AdvancedPrintSetupDATA>();
                            int i = 1;
                            ApsDataList.Add(new AdvancedPrintSetupDATA("Row"
                                , "ردیف", "ردیف"
                                , true, i++, "B Nazanin", 10, Color.Black.ToArgb(), "Bold", 2, 7));
                            ApsDataList.Add(new AdvancedPrintSetupDATA("ProductName"
                                , "نام کالا", "نام کالا"
                                , true, i++, "B Tehran", 10, Color.Black.ToArgb(), "Bold", 3, 30));
                            ApsDataList.Add(new AdvancedPrintSetupDATA("Few"
                                , "تعداد", "تعداد"
                                , true, i++, "B Nazanin", 10, Color.Black.ToArgb(), "Bold", 2, 7));
                            ApsDataList.Add(new AdvancedPrintSetupDATA("UOMName"
                                , "نام واحد", "واحد"
                                , true, i++, "B Tehran", 10, Color.Black.ToArgb(), "Bold", 2, 8));
                            ApsDataList.Add(new AdvancedPrintSetupDATA("Price"
                                , "قیمت واحد", "فی"
                                , true, i++, "B Nazanin", 12, Color.Black.ToArgb(), "Bold", 2, 15));
                            ApsDataList.Add(new AdvancedPrintSetupDATA("TotalPrice"
                                , "جمع خالص", "جمع خالص"
                                , true, i++, "B Nazanin", 12, Color.Black.ToArgb(), "Bold", 2, 25));

                        }
                        // Each placed column uses up Pahna times 55 plus 40 from LeftMargin, and
                        // the first column that does not fit stops the loop with w at its index.
                        for (w = 0; w < ApsDataList.Count; w++)
                        {
                            var RowValue = (rpt.ReportDefinition.Sections["Section3"].ReportObjects[ApsDataList[w].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                            var RowText = (rpt.ReportDefinition.Sections["Section3"].ReportObjects[ApsDataList[w].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject);
                            if (ApsDataList[w].Namayesh)
                            {
                                if (RowValue != null)
                                {
                                    System.Drawing.FontStyle LabelStyle = System.Drawing.FontStyle.Regular;
                                    if (ApsDataList[w].GhalamStyle.ToLower().IndexOf("bold") >= 0) LabelStyle = System.Drawing.FontStyle.Bold;
                                    if (ApsDataList[w].GhalamStyle.ToLower().IndexOf("regular") >= 0) LabelStyle = System.Drawing.FontStyle.Regular;
                                    if (ApsDataList[w].GhalamStyle.ToLower().IndexOf("italic") >= 0) LabelStyle |= System.Drawing.FontStyle.Italic;
                                    if (ApsDataList[w].GhalamStyle.ToLower().IndexOf("strikeout") >= 0) LabelStyle |= System.Drawing.FontStyle.Strikeout;
                                    if (ApsDataList[w].GhalamStyle.ToLower().IndexOf("underline") >= 0) LabelStyle |= System.Drawing.FontStyle.Underline;

                                    Font my_font = new Font(ApsDataList[w].GhalamName, ApsDataList[w].GhalamSize, LabelStyle);


                                    RowValue.ApplyFont(my_font);
                                    switch (ApsDataList[w].JahateNamayesh)
                                    {
                                        case 1:
                                            RowValue.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.LeftAlign;
                                            break;
                                        case 2:
                                            RowValue.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                                            break;
                                        case 3:
                                            RowValue.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.RightAlign;
                                            break;
                                    }
                                    RowValue.Height = rpt.ReportDefinition.Sections["Section3"].Height;
                                    RowValue.Width = ApsDataList[w].Pahna * 55;
                                    LeftMargin = LeftMargin - (RowValue.Width + 40);
                                    if (LeftMargin >= 0)
                                    {
                                        RowValue.Left = LeftMargin;
                                        RowValue.Top = 0;
                                        RowText.Left = LeftMargin;
                                        RowText.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                                        RowText.Text = ApsDataList[w].OnvaneTitr;
                                        RowText.Width = RowValue.Width;
                                        k = w;
                                    }
                                    else
                                    {
                                        RowValue.ObjectFormat.EnableSuppress = true;
                                        RowText.ObjectFormat.EnableSuppress = true;
                                        break;
                                    }
                                    // Vertical separators here depend on SpeedInvoiceRasmiVerLine.
                                    if (SetupNetDA.GetBoolByName(1, "SpeedInvoiceRasmiVerLine"))
                                    {
                                        RowValue.Border.LeftLineStyle = LineStyle.SingleLine;
                                    }

                                }
                            }
                            else if (RowValue != null)
                            {
                                RowValue.ObjectFormat.EnableSuppress = true;
                                RowText.ObjectFormat.EnableSuppress = true;
                            }

                        }
                        // As before, the leftmost placed column loses its left border, and every
                        // entry from w onward is suppressed.
                        var RowValue1 = (rpt.ReportDefinition.Sections["Section3"].ReportObjects[ApsDataList[k].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                        var RowText1 = (rpt.ReportDefinition.Sections["Section3"].ReportObjects[ApsDataList[k].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject);

                        if (RowValue1 != null)
                        {
                            RowValue1.Border.LeftLineStyle = LineStyle.NoLine;
                            RowText1.Border.LeftLineStyle = LineStyle.NoLine;
                        }
                        for (int i = w; i < ApsDataList.Count; i++)
                        {
                            var RowValue = (rpt.ReportDefinition.Sections["Section3"].ReportObjects[ApsDataList[i].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                            var RowText = (rpt.ReportDefinition.Sections["Section3"].ReportObjects[ApsDataList[i].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject);
                            if (RowValue != null)
                            {
                                RowValue.ObjectFormat.EnableSuppress = true;
                                RowText.ObjectFormat.EnableSuppress = true;
                            }
                        }
                        SqlConnection mmyConnection = new SqlConnection();
                        mmyConnection.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
                        SqlCommand mySqlCommand = new SqlCommand();
                        // Fewer columns are written per row than in the IsFishPrint branch: no
                        // product code, discount, row subtotal, Bon, GerdShodeh or TimeWork values
                        // are set.
                        var ds = new WebService1.DATA.SpeedInvoice_DataSet();


                        var speedInvoiceData = new WebService1.DATA.SpeedInvoiceDATA();
                        speedInvoiceData = SpeedInvoiceDA.GetById(SpeedInvoiceId);

                        for (int i = 0; i < speedInvoiceData.theSpeedInvoiceItem.Count; i++)
                        {
                            DataRow DataRow;
                            DataRow = ds.Tables["SpeedInvoiceDT"].NewRow();
                            DataRow["SpeedInvoiceId"] = SpeedInvoiceId;
                            DataRow["StartDate"] = speedInvoiceData.StartDate;
                            DataRow["StartTime"] = speedInvoiceData.StartTime;
                            DataRow["CustomerCode"] = speedInvoiceData.TheCustomer.CustomerCode;
                            DataRow["CustomerName"] = speedInvoiceData.TheCustomer.CustomerName;
                            DataRow["Address"] = speedInvoiceData.TheCustomer.Address;
                            DataRow["UserName"] = speedInvoiceData.TheUser.UserName;
                            DataRow["PeikName"] = "";
                            DataRow["ProductName"] = speedInvoiceData.theSpeedInvoiceItem[i].TheProduct.ProductName;
                            DataRow["Few"] = speedInvoiceData.theSpeedInvoiceItem[i].Few;
                            DataRow["UOMName"] = speedInvoiceData.theSpeedInvoiceItem[i].TheUOM.UOMName;
                            DataRow["Price"] = speedInvoiceData.theSpeedInvoiceItem[i].Price;
                            DataRow["TotalPrice"] = speedInvoiceData.theSpeedInvoiceItem[i].TotalPrice;
                            DataRow["FNaghd"] = speedInvoiceData.FNaghd;
                            DataRow["FNesieh"] = speedInvoiceData.FNesieh;
                            DataRow["FCart"] = speedInvoiceData.Fcart;
                            DataRow["SubTotalPrice"] = speedInvoiceData.SubTotalPrice;
                            DataRow["TotalDiscount"] = speedInvoiceData.TotalDiscount;
                            DataRow["TotalCharge"] = speedInvoiceData.TotalCharge;
                            DataRow["Description"] = speedInvoiceData.Description;
                            DataRow["DeskNumber"] = speedInvoiceData.DeskNumber;
                            DataRow["Outer_Order"] = speedInvoiceData.Outer_Order;
                            // PlaceId and KitchenId are fixed at 0 here instead of coming from the
                            // product.
                            DataRow["PlaceId"] = 0;
                            DataRow["KitchenId"] = 0;
                            DataRow["ItemDescription"] = speedInvoiceData.theSpeedInvoiceItem[i].Description;
                            DataRow["InvoiceType"] = speedInvoiceData.InvoiceType;
                            DataRow["LocationName"] = speedInvoiceData.TheLocation.LocationName;
                            DataRow["FewGuest"] = speedInvoiceData.FewGuest.ToString();
                            DataRow["OfficeTel"] = speedInvoiceData.TheCustomer.OfficeTel;
                            DataRow["OfficeMobile"] = speedInvoiceData.TheCustomer.OfficeMobile;
                            ds.Tables["SpeedInvoiceDT"].Rows.Add(DataRow);
                        }



                        var SpeedInvoiceAdjustmentDA = new SpeedInvoiceAdjustmentDA();
                        var adjustmentList = SpeedInvoiceAdjustmentDA.GetSpeedInvoiceAdjustmentBySpeedInvoiceId(SpeedInvoiceId);
                        decimal pService = 0;
                        decimal pAfzodeh = 0;
                        decimal pDiscount = 0;

                        // Adjustment amounts are matched against the fixed ids 6, 8 and 1, the
                        // same ids whose alias names label them below, rather than against
                        // SoftwareSetting ids. A later entry with the same id overwrites an
                        // earlier one.
                        for (int i = 0; i < adjustmentList.Count; i++)
                        {
                            if (adjustmentList[i].AdjustmentId == 6)
                            { pService = adjustmentList[i].Amount; }
                            else if (adjustmentList[i].AdjustmentId == 8)
                            { pAfzodeh = adjustmentList[i].Amount; }
                            else if (adjustmentList[i].AdjustmentId == 1)
                            { pDiscount = adjustmentList[i].Amount; }
                            else
                            { }
                        }

                        var row = ds.Tables["SpeedAdjustmentDT"].NewRow();
                        row["SpeedInvoiceId"] = SpeedInvoiceId;
                        row["Service"] = pService;
                        row["Afzoodeh"] = pAfzodeh;
                        row["Discount"] = pDiscount;
                        ds.Tables["SpeedAdjustmentDT"].Rows.Add(row);

                        // The InvoiceArm rows are loaded as in the other branch, but with the
                        // command's default 30-second timeout.
                        mySqlCommand.CommandText = "SELECT     InvoiceArm As Arm FROM         dbo.InvoiceArm";
                        SqlDataAdapter mySqlDataAdapter11 = new SqlDataAdapter(mySqlCommand.CommandText, mmyConnection);
                        mmyConnection.Open();
                        mySqlDataAdapter11 = new SqlDataAdapter(mySqlCommand.CommandText, mmyConnection);
                        mySqlDataAdapter11.Fill(ds.Tables["SpeedInvoiceArmDT"]);
                        mmyConnection.Close();

                        // PageWidth1 reads the same content width again. Header labels are
                        // right-aligned 40 from the right edge: for example, PageWidth1 4000 and a
                        // Text_Shomareh width of 600 give Left 3360. A SpeedInvoiceId1 of width
                        // 1000 then sits at 3360 - 1000 - 40 = 2320, just left of its label.
                        int PageWidth1 = rpt.PrintOptions.PageContentWidth;

                        var TextObject_Shomareh = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["Text_Shomareh"] as CrystalDecisions.CrystalReports.Engine.TextObject);
                        TextObject_Shomareh.Left = PageWidth1 - TextObject_Shomareh.Width - 40;

                        var Textobject_SpeedInvoiceId = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["SpeedInvoiceId1"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                        Textobject_SpeedInvoiceId.Left = TextObject_Shomareh.Left - Textobject_SpeedInvoiceId.Width - 40;

                        var TextObject_CustomerName = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["Text_CustomerName"] as CrystalDecisions.CrystalReports.Engine.TextObject);
                        TextObject_CustomerName.Left = PageWidth1 - TextObject_CustomerName.Width - 40;


                        // CustomerName1 ends 80 from the right edge, measured from the page rather
                        // than from its label, and Description1 in Section4 ends 40 from it.
                        var CustomerName = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["CustomerName1"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                        CustomerName.Left = PageWidth1 - CustomerName.Width - 80;

                        var TextObject_Description = (rpt.ReportDefinition.Sections["Section4"].ReportObjects["Description1"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                        TextObject_Description.Left = PageWidth1 - TextObject_Description.Width - 40;

                    
                        // EndComment1 is widened to the page width minus 40 after it was centred
                        // above, so the Left computed earlier from its designed width stays as it
                        // was.
                        var EndComment1 = (rpt.ReportDefinition.Sections["Section5"].ReportObjects["EndComment1"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                        EndComment1.Width = PageWidth1-40;

                        // The desk number field and its label are shown only for invoice types 'D'
                        // and 'R' and suppressed for every other type.
                        var TextObject_DeskNumber = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["Text_DeskNumber"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                        var Sarbarg1 = (rpt.ReportDefinition.Sections["Section2"].ReportObjects["DeskNumber"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                        if ((speedInvoiceData.InvoiceType != 'D') && (speedInvoiceData.InvoiceType != 'R'))
                        {
                            TextObject_DeskNumber.ObjectFormat.EnableSuppress = true;
                            Sarbarg1.ObjectFormat.EnableSuppress = true;
                        }


                        // Blank cells get the same replacement as in the other branch: --- in
                        // string columns and 0 in decimal columns.
                        for (int i2 = 0; i2 < ds.Tables["SpeedInvoiceDT"].Rows.Count; i2++)
                        {
                            for (int j = 0; j < ds.Tables["SpeedInvoiceDT"].Columns.Count; j++)
                            {
                                if (ds.Tables["SpeedInvoiceDT"].Rows[i2][j].ToString().Trim() == "")
                                {
                                    if (ds.Tables["SpeedInvoiceDT"].Columns[j].DataType == typeof(string))
                                        ds.Tables["SpeedInvoiceDT"].Rows[i2][j] = "---";
                                    if (ds.Tables["SpeedInvoiceDT"].Columns[j].DataType == typeof(decimal))
                                        ds.Tables["SpeedInvoiceDT"].Rows[i2][j] = 0;
                                }
                            }
                        }

                        // In this report only Sarbarg1, TotalBarcode, EndComment1, CurencyText and
                        // the three alias texts are set as parameters.
                        rpt.SetDataSource(ds);
                        InvoicePrintSettingDA = new InvoicePrintSettingDA();
                        rpt.SetParameterValue("Sarbarg1", SetupNetDA.GetStringByName(1, "SpeedInvoiceRasmiSarbarg1"));
                        // Barcode

                        string fDate = CommonDA.MiladiToShamsi(speedInvoiceData.StartDate);
                        // The barcode string is built exactly as in the IsFishPrint branch, with
                        // the same length requirements on the converted date and on StartTime.
                        string Year = fDate.Substring(0, 4);
                        string Month = fDate.Substring(5, 2);
                        string Day = fDate.Substring(8, 2);
                        string InvoiceNumber = speedInvoiceData.SpeedInvoiceId.ToString();
                        string Hour = speedInvoiceData.StartTime.Substring(0, 2);
                        string Min = speedInvoiceData.StartTime.Substring(3, 2);
                        string Sec = speedInvoiceData.StartTime.Substring(6, 2);
                        string time = Hour + Min + Sec;

                        rpt.SetParameterValue("TotalBarcode",
                            Year + Month + Day + time + InvoiceNumber);

                        // An empty SpeedInvoiceRasmiEndComment is replaced by a single space
                        // before it is passed as EndComment1. Whitespace-only text is passed
                        // unchanged.
                        string endcomment1 = SetupNetDA.GetStringByName(1, "SpeedInvoiceRasmiEndComment");
                        if (endcomment1 == "") endcomment1 = " ";
                        rpt.SetParameterValue("EndComment1", endcomment1);
                        // This report's currency parameter is named CurencyText, spelled
                        // differently from the CurrencyText parameter set in the other branch.
                        rpt.SetParameterValue("CurencyText", InvoicePrintSettingDA.GetStringLowByName("UnitMali"));
                        // عوارض و تخفیفات

                        var adjustmentData = AdjustmentDA.GetById(6);
                        // As in the other branch, a null alias for id 6, 8 or 1 returns before
                        // printing, and the finally block still closes the report and collects
                        // garbage.
                        if (adjustmentData.AdjustmentAliasName == null) return;
                        rpt.SetParameterValue("ServiceText", adjustmentData.AdjustmentAliasName);
                        adjustmentData = AdjustmentDA.GetById(8);
                        if (adjustmentData.AdjustmentAliasName == null) return;
                        rpt.SetParameterValue("AfzoodehText", adjustmentData.AdjustmentAliasName);
                        adjustmentData = AdjustmentDA.GetById(1);
                        if (adjustmentData.AdjustmentAliasName == null) return;
                        rpt.SetParameterValue("DiscountText", adjustmentData.AdjustmentAliasName);
                        // One uncollated copy of every page is printed, as in the other branch.
                        rpt.PrintToPrinter(1, false, 0, 0);

                        ds = null;

                        ApsDataList = null;


                    #endregion

                    }
                }
                finally
                {
                    // Close, Dispose and the forced garbage collection all run on every exit here,
                    // including early returns and exceptions.
                    rpt.Close();
                    rpt.Dispose();
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                }
            }
        }



    }
}

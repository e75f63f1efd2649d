/*
 * Prints one stored invoice to a printer in one of two Crystal report layouts, adjusting each
 * layout at run time from stored settings before printing. The boolean argument picks a receipt
 * branch or a formal branch; the two share no state and each builds its own data-access helpers,
 * report, dataset and printer setup. In both branches the printer and paper are resolved per
 * server name, margins and paper size are applied, and only then is the page content width read.
 * That width drives the centring of headers, the stretching of boxes and lines, and a
 * right-to-left column layout. The invoice, one adjustments row and the InvoiceArm rows are then
 * copied into a typed DataSet, blanks are filled, and the data source and parameters are set
 * before PrintToPrinter.
 */
namespace WebService1
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Web;
    using System.Web.Services;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using WebService1.Report;
    using WebService1.DA;
    using WebService1.DATA;
    using System.Collections.Generic;
    using System.Collections;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.Drawing.Printing;
    using System.Reflection;
    using System.Data.SqlClient;
    using System.Configuration;
    using System.Drawing;
    public partial class Service1 : System.Web.Services.WebService
    {
        /// <summary>
        /// Prints one invoice straight to a printer and returns nothing. IsFishPrint picks the
        /// short receipt layout (SpeedInvoice1_CrystalReport); false picks the formal layout
        /// (SpeedInvoiceRasmi_CrystalReport). Both paths read their settings separately and call
        /// PrintToPrinter at the end. Any early return means nothing is printed and the caller gets
        /// no signal.
        /// </summary>
        [WebMethod]
        public void RestSpeedInvoicePrintForModir(int SpeedInvoiceId, bool IsFishPrint)
        {
            // The two branches are fully separate: a setting key, section name or column rule
            // changed in one of them has no effect on the other, and each must be read on its own.
            if (IsFishPrint == true)
            {
                // These helpers are created before the try block, so a failing constructor here
                // ends the call before the report exists and there is nothing for the finally
                // block to close.
                CommonDA CommonDA = new CommonDA();
                InvoicePrintSettingDA InvoicePrintSettingDA = new InvoicePrintSettingDA();
                MyPcDefaultDA MyPcDefaultDA = new MyPcDefaultDA();
                AdjustmentDA AdjustmentDA = new AdjustmentDA();
                SpeedInvoiceDA SpeedInvoiceDA = new SpeedInvoiceDA();
                SetupNetDA SetupNetDA = new SetupNetDA();
                SoftwareSettingDA SoftwareSettingDA = new SoftwareSettingDA();
                // The receipt report is created before the try block so that the finally block can
                // always close and dispose it. There is no catch, so any exception after this
                // point still releases the report but reaches the web service caller as a fault.
                SpeedInvoice1_CrystalReport rpt = new SpeedInvoice1_CrystalReport();
                try
                {
                    // The lowercased ServerName is the key for all per-machine settings below. If the
                    // app setting is missing, ToString throws before any printing starts.
                    String ServerName = ConfigurationManager.AppSettings["ServerName"].ToString().ToLower();
                    // A new PrinterSettings describes the system default printer. It is only read
                    // when no per-machine printer name is stored. pd is never printed from; it
                    // only supplies the paper-size list of the chosen printer.
                    PrinterSettings PrinterSettings = new PrinterSettings();
                    PrintDocument pd = new PrintDocument();
                    string PrinterName = "";
                    string PaperName = "";
                    // Both values are per-machine defaults keyed by the lowercased ServerName.
                    // Only an empty printer name triggers the fallback below. A stored printer
                    // with an empty paper name keeps the empty paper name, and the paper loop then
                    // searches for a paper with that empty name.
                    PrinterName = MyPcDefaultDA.GetStringByName(ServerName, "DefaultRestModirPrinterName");
                    PaperName = MyPcDefaultDA.GetStringByName(ServerName, "DefaultRestModirPaperSize");
                    // No printer is configured for this machine, so the system default printer and its
                    // default paper are used. They are written back under the keys "1PrinterName" and
                    // "1PaperName", which are not the keys read above.
                    if (PrinterName == "")
                    {
                        // The printer name is taken from the default page settings of the default
                        // printer, and the paper name from that same printer's default paper size.
                        PrinterName = PrinterSettings.DefaultPageSettings.PrinterSettings.PrinterName;
                        MyPcDefaultDA.UpdateString(ServerName, "1PrinterName", PrinterName);
                        PaperName = PrinterSettings.DefaultPageSettings.PaperSize.PaperName;
                        MyPcDefaultDA.UpdateString(ServerName, "1PaperName", PaperName);
                    }
                    // The same printer name goes to pd and to the report. This keeps the paper
                    // list searched below consistent with the printer that will actually receive
                    // the job.
                    pd.PrinterSettings.PrinterName = PrinterName;
                    rpt.PrintOptions.PrinterName = PrinterName;
                    CrystalDecisions.Shared.PageMargins mar = new CrystalDecisions.Shared.PageMargins();
                    // Every layout setting in this branch is read from SetupNet under scope 1 with
                    // keys starting "SpeedInvoice". The formal branch reads the same kinds of
                    // settings under "SpeedInvoiceRasmi" keys.
                    int RightFori = SetupNetDA.GetIdByName(1, "SpeedInvoiceRightFori");
                    int LeftFori = SetupNetDA.GetIdByName(1, "SpeedInvoiceLeftFori");
                    mar.topMargin = 0;
                    // Margin settings are stored in units multiplied by 55. Example: a setting of 4
                    // gives 220. Top and bottom margins are always 0.
                    mar.rightMargin = RightFori * 55;
                    mar.leftMargin = LeftFori * 55;
                    mar.bottomMargin = 0;
                    // Margins are applied before the paper size is chosen and before
                    // PageContentWidth is read. Both of those steps change the width that every
                    // later position is computed from.
                    rpt.PrintOptions.ApplyPageMargins(mar);
                    // Paper names are compared exactly with ==, so case and spacing must match the
                    // name the printer driver reports. rawKind is declared inside the loop, so it
                    // starts at 0 for each paper size and is only set on a match.
                    for (int i = 0; i < pd.PrinterSettings.PaperSizes.Count; i++)
                    {
                        int rawKind = 0;
                        if (pd.PrinterSettings.PaperSizes[i].PaperName == PaperName)
                        {
                            // The raw kind number of the paper is cast to the Crystal PaperSize
                            // enum. If no paper name matches
                            // PaperName, the loop ends without assigning and the report keeps the
                            // paper size stored in its definition.
                            rawKind = pd.PrinterSettings.PaperSizes[i].RawKind;
                            // The break stops at the first matching name, so if a printer lists
                            // the same name twice, the earlier entry's raw kind is used.
                            rpt.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)rawKind;
                            break;
                        }
                    }
                    // Paper source and portrait orientation are forced on every print and do not
                    // come from any stored setting.
                    rpt.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Auto;
                    rpt.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
                    // Content width is read only after the margins and paper size are applied, because
                    // it is derived from them. Moving this read earlier would size every column and
                    // centered field against the wrong width.
                    int FullWidth = rpt.PrintOptions.PageContentWidth;
                    // ContentWidth starts equal to FullWidth and is only reduced by the column
                    // loop. Everything laid out before that loop therefore uses the full content
                    // width.
                    int ContentWidth = FullWidth;
                    // Every later object lookup goes through one of these four sections. An object
                    // is only found when it sits in the section used for its lookup, so moving an
                    // object between sections in the report definition means changing the lookup
                    // here too.
                    CrystalDecisions.CrystalReports.Engine.Section areaSection = rpt.ReportDefinition.Sections["Section1"];
                    CrystalDecisions.CrystalReports.Engine.Section reportHeaderSection3_2 = rpt.ReportDefinition.Sections["Section2"];
                    CrystalDecisions.CrystalReports.Engine.Section detailSection1 = rpt.ReportDefinition.Sections["Section3"];
                    CrystalDecisions.CrystalReports.Engine.Section reportHeaderSection2 = rpt.ReportDefinition.Sections["Section4"];

                    // A stored row height of 1 or less falls back to 275. Larger values are multiplied
                    // by 55, so 6 gives 330.
                    if (SetupNetDA.GetIdByName(1, "FishprintRowHeight") <= 1)
                    {
                        // The row height must be set before the column loop, because each visible
                        // field copies detailSection1.Height. Setting it after the loop would
                        // leave the fields at their old height.
                        detailSection1.Height = 275;
                    }
                    else
                    {
                        detailSection1.Height = SetupNetDA.GetIdByName(1, "FishprintRowHeight") * 55;
                    }
                    // ProductCode and TakhfifInCodeRow take their height from DetailSection2, not from
                    // the configurable row height. This line must stay ahead of them.
                    rpt.DetailSection2.Height = 220;
                    // The as cast gives null for an object that is missing or is not a field
                    // object, and the next line then dereferences it. ProductCode and
                    // TakhfifInCodeRow must therefore exist as field objects in Section3 for this
                    // branch to reach the printer.
                    CrystalDecisions.CrystalReports.Engine.FieldObject ProductCode = detailSection1.ReportObjects["ProductCode"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                    ProductCode.Height = rpt.DetailSection2.Height;
                    CrystalDecisions.CrystalReports.Engine.FieldObject TakhfifInCodeRow = detailSection1.ReportObjects["TakhfifInCodeRow"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                    TakhfifInCodeRow.Height = rpt.DetailSection2.Height;
                    // Sarbarg1 is looked up in Section2, the same section that holds the end
                    // comments 2 to 5, the top box and the title box.
                    CrystalDecisions.CrystalReports.Engine.FieldObject Sarbarg1 = reportHeaderSection3_2.ReportObjects["Sarbarg1"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                    // Centers the header field inside the content width. Example: content 4000 and
                    // width 1000 give Left = 1500. If the field is as wide as the content or wider, it
                    // is pinned to 0.
                    if ((ContentWidth - Sarbarg1.Width) > 0) Sarbarg1.Left = (ContentWidth - Sarbarg1.Width) / 2;
                    else Sarbarg1.Left = 0;
                    // Setting Left only places the field's box in the middle of the content. The
                    // centre alignment also centres the text within that box, so text shorter than
                    // the box stays centred.
                    Sarbarg1.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                    // The font name and style arrive as strings and the size and colour as
                    // integers, all from SetupNet scope 1. The style string is only parsed by the
                    // substring tests that follow, so any other words in it are ignored.
                    string Sarbarg1FontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg1FontName");
                    string Sarbarg1FontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg1FontStyle");
                    FontStyle fStyle = FontStyle.Regular;
                    // Style words are matched as substrings of the lowercased setting. "bold" replaces
                    // the style, "regular" then resets it to Regular and drops any bold, and italic,
                    // strikeout and underline are added on top. Example: "Bold, Italic" gives
                    // Bold|Italic, while "Regular Bold" gives just Regular.
                    if (Sarbarg1FontStyle.ToLower().IndexOf("bold") >= 0) fStyle = FontStyle.Bold;
                    if (Sarbarg1FontStyle.ToLower().IndexOf("regular") >= 0) fStyle = FontStyle.Regular;
                    if (Sarbarg1FontStyle.ToLower().IndexOf("italic") >= 0) fStyle = fStyle | FontStyle.Italic;
                    if (Sarbarg1FontStyle.ToLower().IndexOf("strikeout") >= 0) fStyle = fStyle | FontStyle.Strikeout;
                    if (Sarbarg1FontStyle.ToLower().IndexOf("underline") >= 0) fStyle = fStyle | FontStyle.Underline;
                    // GetIdByName returns an int, so header font sizes are whole points. The Font
                    // constructor used below takes the size in points.
                    int Sarbarg1FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceSarbarg1FontSize");
                    int Sarbarg1ForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceSarbarg1ForeColorCode");
                    // The setting holds a packed ARGB integer. A stored 0 becomes a fully transparent
                    // colour, because its alpha byte is also 0.
                    Sarbarg1.Color = Color.FromArgb(Sarbarg1ForeColorCode);
                    // This font is the default. It is only replaced when a font name is configured;
                    // with an empty name, the stored size and style are ignored.
                    Font fSarbarg1 = new Font("B Tehran", 20, FontStyle.Bold);
                    // With a configured name and a stored size of 0 or less, the Font constructor
                    // throws ArgumentException. The exception leaves through the finally block and
                    // nothing is printed.
                    if (Sarbarg1FontName != "") fSarbarg1 = new Font(Sarbarg1FontName, Sarbarg1FontSize, fStyle);
                    // ApplyFont copies the chosen face, size and style onto the report field. The
                    // colour was already set from the packed ARGB value above.
                    Sarbarg1.ApplyFont(fSarbarg1);

                    // Sarbarg2 repeats the Sarbarg1 steps with its own keys: the same Section2
                    // lookup, the same centring test, the same style parsing and the same 20-point
                    // bold default font.
                    CrystalDecisions.CrystalReports.Engine.FieldObject Sarbarg2 = reportHeaderSection3_2.ReportObjects["Sarbarg2"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                    if ((ContentWidth - Sarbarg2.Width) > 0) Sarbarg2.Left = (ContentWidth - Sarbarg2.Width) / 2;
                    else Sarbarg2.Left = 0;
                    Sarbarg2.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                    string Sarbarg2FontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg2FontName");
                    string Sarbarg2FontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg2FontStyle");
                    FontStyle fStyle1 = FontStyle.Regular;
                    if (Sarbarg2FontStyle.ToLower().IndexOf("bold") >= 0) fStyle1 = FontStyle.Bold;
                    if (Sarbarg2FontStyle.ToLower().IndexOf("regular") >= 0) fStyle1 = FontStyle.Regular;
                    if (Sarbarg2FontStyle.ToLower().IndexOf("italic") >= 0) fStyle1 = fStyle1 | FontStyle.Italic;
                    if (Sarbarg2FontStyle.ToLower().IndexOf("strikeout") >= 0) fStyle1 = fStyle1 | FontStyle.Strikeout;
                    if (Sarbarg2FontStyle.ToLower().IndexOf("underline") >= 0) fStyle1 = fStyle1 | FontStyle.Underline;
                    int Sarbarg2FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceSarbarg2FontSize");
                    int Sarbarg2ForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceSarbarg2ForeColorCode");
                    // As with Sarbarg1, a stored colour of 0 gives alpha 0, so the field is drawn
                    // fully transparent.
                    Sarbarg2.Color = Color.FromArgb(Sarbarg2ForeColorCode);
                    Font fSarbarg2 = new Font("B Tehran", 20, FontStyle.Bold);
                    if (Sarbarg2FontName != "") fSarbarg2 = new Font(Sarbarg2FontName, Sarbarg2FontSize, fStyle1);
                    Sarbarg2.ApplyFont(fSarbarg2);
                    //End Comment
                    CrystalDecisions.CrystalReports.Engine.FieldObject EndComment1 = reportHeaderSection2.ReportObjects["EndComment1"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                    // The end comments test with >= 0 where the headers use > 0. When the
                    // difference is exactly 0, both tests give Left = 0, so the result is the
                    // same. EndComment1 is taken from Section4, unlike the other four end
                    // comments.
                    if ((ContentWidth - EndComment1.Width) >= 0)
                    {
                        EndComment1.Left = (ContentWidth - EndComment1.Width) / 2;
                    }
                    else
                    {
                        EndComment1.Left = 0;
                    }
                    EndComment1.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                    // The end comment keys follow the same pattern as the header keys, with the
                    // number in the key name picking the comment.
                    string EndComment1FontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment1FontName");
                    string EndComment1FontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment1FontStyle");
                    FontStyle fEndComment1Style = FontStyle.Regular;
                    if (EndComment1FontStyle.ToLower().IndexOf("bold") >= 0) fEndComment1Style = FontStyle.Bold;
                    if (EndComment1FontStyle.ToLower().IndexOf("regular") >= 0) fEndComment1Style = FontStyle.Regular;
                    if (EndComment1FontStyle.ToLower().IndexOf("italic") >= 0) fEndComment1Style = fEndComment1Style | FontStyle.Italic;
                    if (EndComment1FontStyle.ToLower().IndexOf("strikeout") >= 0) fEndComment1Style = fEndComment1Style | FontStyle.Strikeout;
                    if (EndComment1FontStyle.ToLower().IndexOf("underline") >= 0) fEndComment1Style = fEndComment1Style | FontStyle.Underline;
                    int EndComment1FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment1FontSize");
                    int EndComment1ForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment1ForeColorCode");
                    EndComment1.Color = Color.FromArgb(EndComment1ForeColorCode);
                    // The end comment default is an 11-point bold font, smaller than the 20-point
                    // header default. It applies only when the font-name setting is empty.
                    Font fEndComment1 = new Font("B Tehran", 11, FontStyle.Bold);
                    if (EndComment1FontName != "") fEndComment1 = new Font(EndComment1FontName, EndComment1FontSize, fEndComment1Style);
                    EndComment1.ApplyFont(fEndComment1);

                    // EndComment2 is looked up in Section2, not in Section4 like EndComment1. Its
                    // centring, style parsing and default font otherwise match EndComment1.
                    CrystalDecisions.CrystalReports.Engine.FieldObject EndComment2 = reportHeaderSection3_2.ReportObjects["EndComment2"] as CrystalDecisions.CrystalReports.Engine.FieldObject;

                    if ((ContentWidth - EndComment2.Width) >= 0)
                    {
                        EndComment2.Left = (ContentWidth - EndComment2.Width) / 2;
                    }
                    else
                    {
                        EndComment2.Left = 0;
                    }
                    EndComment2.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                    string EndComment2FontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment2FontName");
                    string EndComment2FontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment2FontStyle");
                    FontStyle fEndComment2Style = FontStyle.Regular;
                    if (EndComment2FontStyle.ToLower().IndexOf("bold") >= 0) fEndComment2Style = FontStyle.Bold;
                    if (EndComment2FontStyle.ToLower().IndexOf("regular") >= 0) fEndComment2Style = FontStyle.Regular;
                    if (EndComment2FontStyle.ToLower().IndexOf("italic") >= 0) fEndComment2Style = fEndComment2Style | FontStyle.Italic;
                    if (EndComment2FontStyle.ToLower().IndexOf("strikeout") >= 0) fEndComment2Style = fEndComment2Style | FontStyle.Strikeout;
                    if (EndComment2FontStyle.ToLower().IndexOf("underline") >= 0) fEndComment2Style = fEndComment2Style | FontStyle.Underline;
                    int EndComment2FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment2FontSize");
                    int EndComment2ForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment2ForeColorCode");
                    EndComment2.Color = Color.FromArgb(EndComment2ForeColorCode);
                    Font fEndComment2 = new Font("B Tehran", 11, FontStyle.Bold);
                    if (EndComment2FontName != "") fEndComment2 = new Font(EndComment2FontName, EndComment2FontSize, fEndComment2Style);
                    EndComment2.ApplyFont(fEndComment2);


                    // EndComment3 follows the same rules as EndComment2, reading its own numbered
                    // keys and also living in Section2.
                    CrystalDecisions.CrystalReports.Engine.FieldObject EndComment3 = reportHeaderSection3_2.ReportObjects["EndComment3"] as CrystalDecisions.CrystalReports.Engine.FieldObject;

                    if ((ContentWidth - EndComment3.Width) >= 0)
                    {
                        EndComment3.Left = (ContentWidth - EndComment3.Width) / 2;
                    }
                    else
                    {
                        EndComment3.Left = 0;
                    }
                    EndComment3.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                    string EndComment3FontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment3FontName");
                    string EndComment3FontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment3FontStyle");
                    FontStyle fEndComment3Style = FontStyle.Regular;
                    if (EndComment3FontStyle.ToLower().IndexOf("bold") >= 0) fEndComment3Style = FontStyle.Bold;
                    if (EndComment3FontStyle.ToLower().IndexOf("regular") >= 0) fEndComment3Style = FontStyle.Regular;
                    if (EndComment3FontStyle.ToLower().IndexOf("italic") >= 0) fEndComment3Style = fEndComment3Style | FontStyle.Italic;
                    if (EndComment3FontStyle.ToLower().IndexOf("strikeout") >= 0) fEndComment3Style = fEndComment3Style | FontStyle.Strikeout;
                    if (EndComment3FontStyle.ToLower().IndexOf("underline") >= 0) fEndComment3Style = fEndComment3Style | FontStyle.Underline;
                    int EndComment3FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment3FontSize");
                    int EndComment3ForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment3ForeColorCode");
                    EndComment3.Color = Color.FromArgb(EndComment3ForeColorCode);
                    Font fEndComment3 = new Font("B Tehran", 11, FontStyle.Bold);
                    if (EndComment3FontName != "") fEndComment3 = new Font(EndComment3FontName, EndComment3FontSize, fEndComment3Style);
                    EndComment3.ApplyFont(fEndComment3);

                    // EndComment4 repeats the same centring, style and colour steps. Only the
                    // setting keys differ.
                    CrystalDecisions.CrystalReports.Engine.FieldObject EndComment4 = reportHeaderSection3_2.ReportObjects["EndComment4"] as CrystalDecisions.CrystalReports.Engine.FieldObject;

                    if ((ContentWidth - EndComment4.Width) >= 0)
                    {
                        EndComment4.Left = (ContentWidth - EndComment4.Width) / 2;
                    }
                    else
                    {
                        EndComment4.Left = 0;
                    }
                    EndComment4.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                    string EndComment4FontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment4FontName");
                    string EndComment4FontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment4FontStyle");
                    FontStyle fEndComment4Style = FontStyle.Regular;
                    if (EndComment4FontStyle.ToLower().IndexOf("bold") >= 0) fEndComment4Style = FontStyle.Bold;
                    if (EndComment4FontStyle.ToLower().IndexOf("regular") >= 0) fEndComment4Style = FontStyle.Regular;
                    if (EndComment4FontStyle.ToLower().IndexOf("italic") >= 0) fEndComment4Style = fEndComment4Style | FontStyle.Italic;
                    if (EndComment4FontStyle.ToLower().IndexOf("strikeout") >= 0) fEndComment4Style = fEndComment4Style | FontStyle.Strikeout;
                    if (EndComment4FontStyle.ToLower().IndexOf("underline") >= 0) fEndComment4Style = fEndComment4Style | FontStyle.Underline;
                    int EndComment4FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment4FontSize");
                    int EndComment4ForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment4ForeColorCode");
                    EndComment4.Color = Color.FromArgb(EndComment4ForeColorCode);
                    Font fEndComment4 = new Font("B Tehran", 11, FontStyle.Bold);
                    if (EndComment4FontName != "") fEndComment4 = new Font(EndComment4FontName, EndComment4FontSize, fEndComment4Style);
                    EndComment4.ApplyFont(fEndComment4);

                    // EndComment5 is the last of the five end comment fields laid out here. Their
                    // texts are passed as parameters much later, after the data source is set.
                    CrystalDecisions.CrystalReports.Engine.FieldObject EndComment5 = reportHeaderSection3_2.ReportObjects["EndComment5"] as CrystalDecisions.CrystalReports.Engine.FieldObject;

                    if ((ContentWidth - EndComment5.Width) >= 0)
                    {
                        EndComment5.Left = (ContentWidth - EndComment5.Width) / 2;
                    }
                    else
                    {
                        EndComment5.Left = 0;
                    }
                    EndComment5.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                    string EndComment5FontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment5FontName");
                    string EndComment5FontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment5FontStyle");
                    FontStyle fEndComment5Style = FontStyle.Regular;
                    if (EndComment5FontStyle.ToLower().IndexOf("bold") >= 0) fEndComment5Style = FontStyle.Bold;
                    if (EndComment5FontStyle.ToLower().IndexOf("regular") >= 0) fEndComment5Style = FontStyle.Regular;
                    if (EndComment5FontStyle.ToLower().IndexOf("italic") >= 0) fEndComment5Style = fEndComment5Style | FontStyle.Italic;
                    if (EndComment5FontStyle.ToLower().IndexOf("strikeout") >= 0) fEndComment5Style = fEndComment5Style | FontStyle.Strikeout;
                    if (EndComment5FontStyle.ToLower().IndexOf("underline") >= 0) fEndComment5Style = fEndComment5Style | FontStyle.Underline;
                    int EndComment5FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment5FontSize");
                    int EndComment5ForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment5ForeColorCode");
                    EndComment5.Color = Color.FromArgb(EndComment5ForeColorCode);
                    Font fEndComment5 = new Font("B Tehran", 11, FontStyle.Bold);
                    if (EndComment5FontName != "") fEndComment5 = new Font(EndComment5FontName, EndComment5FontSize, fEndComment5Style);
                    EndComment5.ApplyFont(fEndComment5);



                    //Dehandegi Objects
                    CrystalDecisions.CrystalReports.Engine.BoxObject Box_Top = reportHeaderSection3_2.ReportObjects["Box_Top"] as CrystalDecisions.CrystalReports.Engine.BoxObject;
                    // The top box spans the full content width. It is hidden when the border
                    // setting is off, and the same setting is read again later when deciding
                    // whether to hide the top header section.
                    Box_Top.Left = 0;
                    Box_Top.Right = ContentWidth;
                    if (SetupNetDA.GetBoolByName(1, "SpeedInvoiceRepBorder") == false)
                        Box_Top.ObjectFormat.EnableSuppress = true;

                    // Line_Sarbarg2 is the only object looked up in Section1. It is stretched
                    // across the full content width and is never hidden.
                    CrystalDecisions.CrystalReports.Engine.LineObject Line_Sarbarg2 = areaSection.ReportObjects["Line_Sarbarg2"] as CrystalDecisions.CrystalReports.Engine.LineObject;
                    Line_Sarbarg2.Left = 0;
                    Line_Sarbarg2.Right = ContentWidth;

                    // Box_End and Line_End2 live in Section4 and always span the full content
                    // width. No setting hides them.
                    CrystalDecisions.CrystalReports.Engine.BoxObject Box_End = reportHeaderSection2.ReportObjects["Box_End"] as CrystalDecisions.CrystalReports.Engine.BoxObject;
                    Box_End.Left = 0;
                    Box_End.Right = ContentWidth;

                    CrystalDecisions.CrystalReports.Engine.LineObject Line_End2 = reportHeaderSection2.ReportObjects["Line_End2"] as CrystalDecisions.CrystalReports.Engine.LineObject;
                    Line_End2.Left = 0;
                    Line_End2.Right = ContentWidth;

                    // The title box spans the full width. Extending it to the bottom of the
                    // section lets it grow with the section's height.
                    CrystalDecisions.CrystalReports.Engine.BoxObject TitleBox = reportHeaderSection3_2.ReportObjects["TitleBox"] as CrystalDecisions.CrystalReports.Engine.BoxObject;
                    TitleBox.Left = 0;
                    TitleBox.Right = ContentWidth;
                    TitleBox.EnableExtendToBottomOfSection = true;

                    // Setting Top and Bottom both to 0 gives the detail box no height inside the
                    // detail section. It is still stretched across the full content width.
                    CrystalDecisions.CrystalReports.Engine.BoxObject BoxDetail = detailSection1.ReportObjects["BoxDetail"] as CrystalDecisions.CrystalReports.Engine.BoxObject;
                    BoxDetail.Left = 0;
                    BoxDetail.Right = ContentWidth;
                    BoxDetail.Top = 0;
                    BoxDetail.Bottom = 0;

                    // Both detail lines read PageContentWidth directly. At this point that equals
                    // ContentWidth, because the column loop has not yet reduced it.
                    CrystalDecisions.CrystalReports.Engine.LineObject LineHorDetail = detailSection1.ReportObjects["LineHorDetail"] as CrystalDecisions.CrystalReports.Engine.LineObject;
                    LineHorDetail.Left = 0;
                    LineHorDetail.Right = rpt.PrintOptions.PageContentWidth;
                    LineHorDetail.EnableExtendToBottomOfSection = true;

                    CrystalDecisions.CrystalReports.Engine.LineObject LineHorDetail2 = detailSection1.ReportObjects["LineHorDetail2"] as CrystalDecisions.CrystalReports.Engine.LineObject;
                    LineHorDetail2.Left = 0;
                    LineHorDetail2.Right = rpt.PrintOptions.PageContentWidth;
                    LineHorDetail2.EnableExtendToBottomOfSection = true;

                    // When the setting is on, this block repeats the values already set above.
                    // When it is off, only LineHorDetail is hidden; LineHorDetail2 stays visible
                    // either way.
                    if (SetupNetDA.GetBoolByName(1, "SpeedInvoiceHorLine") == true)
                    {
                        LineHorDetail.Left = 0;
                        LineHorDetail.Right = rpt.PrintOptions.PageContentWidth;
                        LineHorDetail.EnableExtendToBottomOfSection = true;
                    }
                    else LineHorDetail.ObjectFormat.EnableSuppress = true;

                    //آرایه ستونها
                    int i1 = 0;
                    // lastPlacedIndex starts at 0 and changes only when a column is actually
                    // placed. After the loop it marks the leftmost placed column.
                    int lastPlacedIndex = i1;
                    // The column layout is fetched from the SpeedInvoiceSetting group under scope
                    // 1, by the report name stored in settings. An empty or unknown name leads to
                    // an empty list and the built-in layout.
                    string RepDefaultName = SetupNetDA.GetStringByName(1, "SpeedInvoiceRepDefaultName");
                    AdvancedPrintSetupDA advancedPrintSetupDA = new AdvancedPrintSetupDA();
                    IList<AdvancedPrintSetupDATA> ApsDataList = advancedPrintSetupDA.GetByName(1, "SpeedInvoiceSetting", RepDefaultName);
                    // When no column layout is stored under this report name, this built-in layout is
                    // used. It shows ProductName, Few, Price and TotalPrice, and hides UOMName and
                    // DiscountPercent.
                    if (ApsDataList.Count == 0)
                    {
                        // The built-in layout replaces the empty list that was returned. The
                        // fields it names must exist in Section3, with header text objects named
                        // with a trailing "1", for them to be laid out.
                        ApsDataList = new List<AdvancedPrintSetupDATA>();

                        // Rk1++ passes 1, 2, 3 and so on, so the built-in entries are numbered in
                        // the order they are added.
                        int Rk1 = 1;
                        ApsDataList.Add(new AdvancedPrintSetupDATA("ProductName", "نام کالا", "نام کالا", true, Rk1++, "B Tehran", 10, Color.Black.ToArgb(), "Bold", 3, 30));
                        ApsDataList.Add(new AdvancedPrintSetupDATA("Few", "تعداد", "تعداد", true, Rk1++, "B Nazanin", 10, Color.Black.ToArgb(), "Bold", 2, 7));
                        ApsDataList.Add(new AdvancedPrintSetupDATA("UOMName", "نام واحد", "واحد", false, Rk1++, "B Tehran", 10, Color.Black.ToArgb(), "Bold", 2, 8));
                        ApsDataList.Add(new AdvancedPrintSetupDATA("Price", "قیمت واحد", "فی", true, Rk1++, "B Nazanin", 12, Color.Black.ToArgb(), "Bold", 2, 15));
                        ApsDataList.Add(new AdvancedPrintSetupDATA("DiscountPercent", "تخفیف", "تخفیف", false, Rk1++, "B Nazanin", 10, Color.Black.ToArgb(), "Bold", 2, 15));
                        ApsDataList.Add(new AdvancedPrintSetupDATA("TotalPrice", "جمع خالص", "جمع خالص", true, Rk1++, "B Nazanin", 12, Color.Black.ToArgb(), "Bold", 2, 25));
                    }
                    i1 = 0;
                    // Entries are handled in list order and each placed one moves further left, so
                    // the first shown entry becomes the rightmost column. i1 is declared outside
                    // the loop so that its final value is still available to the hiding loop after
                    // it.
                    for (; i1 < ApsDataList.Count; i1++)
                    {
                        //برای جفت کردن ردیفها
                        CrystalDecisions.CrystalReports.Engine.FieldObject RowValue = detailSection1.ReportObjects[ApsDataList[i1].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                        // RowText is used without a null check wherever RowValue is used. Any
                        // entry whose value field exists must therefore also have its header text
                        // object named FieldName plus "1".
                        CrystalDecisions.CrystalReports.Engine.TextObject RowText = detailSection1.ReportObjects[ApsDataList[i1].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject;

                        if (ApsDataList[i1].Namayesh == true)
                        {
                            // A column whose name has no field object in the report is skipped and
                            // takes no width.
                            if (RowValue != null)
                            {
                                // Column fonts are parsed from the stored style string by the same
                                // substring rules as the header fonts. "Bold Italic" gives
                                // Bold|Italic, and "Regular" drops any bold.
                                FontStyle KGhalamStyle = FontStyle.Regular;
                                if (ApsDataList[i1].GhalamStyle.ToLower().IndexOf("bold") >= 0) KGhalamStyle = FontStyle.Bold;
                                if (ApsDataList[i1].GhalamStyle.ToLower().IndexOf("regular") >= 0) KGhalamStyle = FontStyle.Regular;
                                if (ApsDataList[i1].GhalamStyle.ToLower().IndexOf("italic") >= 0) KGhalamStyle = KGhalamStyle | FontStyle.Italic;
                                if (ApsDataList[i1].GhalamStyle.ToLower().IndexOf("strikeout") >= 0) KGhalamStyle = KGhalamStyle | FontStyle.Strikeout;
                                if (ApsDataList[i1].GhalamStyle.ToLower().IndexOf("underline") >= 0) KGhalamStyle = KGhalamStyle | FontStyle.Underline;
                                // Unlike the header fonts, column fonts have no built-in default.
                                // The stored name, size and style are always applied, so a column
                                // entry needs a usable font name and a positive size.
                                Font rowValueFont = new Font(ApsDataList[i1].GhalamName, ApsDataList[i1].GhalamSize, KGhalamStyle);
                                RowValue.ApplyFont(rowValueFont);

                                // JahateNamayesh values 1, 2 and 3 mean left, center and right. Any
                                // other value keeps the alignment set in the report definition.
                                switch (ApsDataList[i1].JahateNamayesh)
                                {
                                    // Only the value field receives this alignment. The header
                                    // text object is always centred further down.
                                    case 1:
                                        RowValue.ObjectFormat.HorizontalAlignment = Alignment.LeftAlign;
                                        break;
                                    case 2:
                                        RowValue.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                                        break;
                                    case 3:
                                        RowValue.ObjectFormat.HorizontalAlignment = Alignment.RightAlign;
                                        break;
                                }

                                //تنظیم پهنا برای ستونا
                                RowValue.Height = detailSection1.Height;
                                // Pahna is scaled by 55, the same factor used for the margins. A
                                // Pahna of 15 gives a width of 825, and with the 40-unit gap that
                                // column uses 865 units of the remaining space.
                                RowValue.Width = ApsDataList[i1].Pahna * 55;

                                // Columns are laid out from right to left. Each shown column takes its
                                // width plus a 40-unit gap off the space still free, and its Left
                                // becomes the new remainder. Example: content width 4000 and Pahna 30
                                // give a width of 1650, so 4000 - 1650 - 40 = 2310, and the column
                                // starts at 2310. Hidden columns and columns with no matching report
                                // object use no space.
                                ContentWidth = ContentWidth - RowValue.Width - 40;
                                // A column that leaves exactly 0 remaining still fits, because the
                                // test is >= 0. A remaining value of -1 hides the column instead.
                                if (ContentWidth >= 0)
                                {
                                    // The column's Left is the new remainder, so each placed
                                    // column sits immediately to the left of the previous one,
                                    // with a 40-unit gap.
                                    RowValue.Left = ContentWidth;
                                    RowValue.Top = 0;
                                    // The header text gets the same Left and the same width as its
                                    // value field, so the title sits directly above its column.
                                    // Only its horizontal position and width are set here.
                                    RowText.Left = ContentWidth;
                                    RowText.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                                    RowText.Text = ApsDataList[i1].OnvaneTitr;
                                    RowText.Width = RowValue.Width;

                                    // Only placed columns update this index. A shown entry without
                                    // a matching field leaves it unchanged.
                                    lastPlacedIndex = i1;

                                }
                                else
                                {
                                    // The first column that does not fit is hidden and the loop stops,
                                    // so i1 stays at that index. The loop after this one hides every
                                    // later column. A column that does not fit is never shrunk.
                                    RowValue.ObjectFormat.EnableSuppress = true;
                                    // Hiding both objects before the break means the overflowing
                                    // column is already suppressed. The hiding loop after this one
                                    // then starts at that same index.
                                    RowText.ObjectFormat.EnableSuppress = true;
                                    break;
                                }


                                // A vertical separator is drawn on the left side of each placed
                                // column. The leftmost column's separator is removed after the loop.
                                if (SetupNetDA.GetBoolByName(1, "SpeedInvoiceVerLine") == true)
                                {
                                    // The vertical-line setting is read again for every placed
                                    // column. Each placed column gets a single line on its left
                                    // edge, which acts as the separator from the next column.
                                    RowValue.Border.LeftLineStyle = LineStyle.SingleLine;
                                }


                            }
                        }
                        else if (RowValue != null)
                        {
                            // A hidden entry is suppressed only when its field exists, and it
                            // never reduces ContentWidth, so the shown columns close the gap it
                            // would have used.
                            RowValue.ObjectFormat.EnableSuppress = true;
                            RowText.ObjectFormat.EnableSuppress = true;
                        }

                    }
                    // lastPlacedIndex is the index of the last column that was actually placed, which is the
                    // leftmost one on the page. Its left border is cleared so no vertical line is
                    // drawn at the left edge. If no column was placed, lastPlacedIndex is still 0 and the first
                    // entry is used.
                    CrystalDecisions.CrystalReports.Engine.FieldObject RowValue1 = detailSection1.ReportObjects[ApsDataList[lastPlacedIndex].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                    CrystalDecisions.CrystalReports.Engine.TextObject RowText1 = detailSection1.ReportObjects[ApsDataList[lastPlacedIndex].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                    // When the entry at lastPlacedIndex has no field, RowValue1 is null and no
                    // border is changed. In that case the vertical line at the left edge stays.
                    if (RowValue1 != null)
                    {
                        RowValue1.Border.LeftLineStyle = LineStyle.NoLine;
                        RowText1.Border.LeftLineStyle = LineStyle.NoLine;
                    }

                    // When every column fit, i1 equals Count here and this loop does nothing. It only
                    // runs after the break above, and it hides the column that overflowed and
                    // everything after it.
                    for (int j = i1; j < ApsDataList.Count; j++)
                    {
                        // This lookup repeats the one in the main loop. An entry that was already
                        // suppressed there is simply suppressed again, with no further effect.
                        RowValue1 = detailSection1.ReportObjects[ApsDataList[j].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                        RowText1 = detailSection1.ReportObjects[ApsDataList[j].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                        if (RowValue1 != null)
                        {
                            RowValue1.ObjectFormat.EnableSuppress = true;
                            RowText1.ObjectFormat.EnableSuppress = true;
                        }
                    }



                    // The connection string is read from the MyConstring entry. The SqlCommand
                    // only holds the query text that is later passed to the adapter.
                    SqlConnection connection = new SqlConnection();
                    connection.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
                    SqlCommand command = new SqlCommand();
                    // The receipt branch fills SpeedInvoice1_DataSet, whose item table has extra
                    // columns such as ProductCode, DiscountPercent and TimeWork. The formal branch
                    // uses SpeedInvoice_DataSet.
                    SpeedInvoice1_DataSet ds = new SpeedInvoice1_DataSet();
                    // The invoice is read once. Its header values are copied into every item row,
                    // so each row carries the whole invoice header next to its own item fields.
                    // With no items the item table stays empty, but the adjustments row below is
                    // still added.
                    SpeedInvoiceDATA speedInvoiceData = SpeedInvoiceDA.GetById(SpeedInvoiceId);
                    for (i1 = 0; i1 < speedInvoiceData.theSpeedInvoiceItem.Count; i1++)
                    {
                        DataRow itemRow = ds.Tables["SpeedInvoiceDT"].NewRow();
                        itemRow["SpeedInvoiceId"] = SpeedInvoiceId;
                        itemRow["StartDate"] = speedInvoiceData.StartDate;
                        itemRow["StartTime"] = speedInvoiceData.StartTime;
                        // Customer, user and location values are read through TheCustomer, TheUser
                        // and TheLocation. The invoice record must carry these objects for every
                        // row to be built.
                        itemRow["CustomerCode"] = speedInvoiceData.TheCustomer.CustomerCode;
                        itemRow["CustomerName"] = speedInvoiceData.TheCustomer.CustomerName;
                        itemRow["Address"] = speedInvoiceData.TheCustomer.Address;
                        itemRow["UserName"] = speedInvoiceData.TheUser.UserName;
                        // PeikName is always written as an empty string. If its column is a string
                        // column, the blank-filling pass later turns it into "---".
                        itemRow["PeikName"] = "";
                        itemRow["ProductName"] = speedInvoiceData.theSpeedInvoiceItem[i1].TheProduct.ProductName;
                        itemRow["Few"] = speedInvoiceData.theSpeedInvoiceItem[i1].Few;
                        itemRow["UOMName"] = speedInvoiceData.theSpeedInvoiceItem[i1].TheUOM.UOMName;
                        itemRow["Price"] = speedInvoiceData.theSpeedInvoiceItem[i1].Price;
                        itemRow["TotalPrice"] = speedInvoiceData.theSpeedInvoiceItem[i1].TotalPrice;
                        itemRow["FNaghd"] = speedInvoiceData.FNaghd;
                        itemRow["FNesieh"] = speedInvoiceData.FNesieh;
                        // Bon is always written as 0 here, and so is GerdShodeh below. Neither
                        // value comes from the invoice record.
                        itemRow["Bon"] = 0;
                        itemRow["FCart"] = speedInvoiceData.Fcart;
                        itemRow["SubTotalPrice"] = speedInvoiceData.SubTotalPrice;
                        itemRow["TotalDiscount"] = speedInvoiceData.TotalDiscount;
                        itemRow["TotalCharge"] = speedInvoiceData.TotalCharge;
                        itemRow["Description"] = speedInvoiceData.Description;
                        itemRow["DeskNumber"] = speedInvoiceData.DeskNumber;
                        itemRow["Outer_Order"] = speedInvoiceData.Outer_Order;
                        itemRow["PlaceId"] = speedInvoiceData.theSpeedInvoiceItem[i1].TheProduct.PlaceId;
                        itemRow["KitchenId"] = speedInvoiceData.theSpeedInvoiceItem[i1].TheProduct.KitchenId;
                        itemRow["ItemDescription"] = speedInvoiceData.theSpeedInvoiceItem[i1].Description;
                        itemRow["InvoiceType"] = speedInvoiceData.InvoiceType;
                        itemRow["LocationName"] = speedInvoiceData.TheLocation.LocationName;
                        // FewGuest is stored as text, so the number of guests reaches the report
                        // as a string and not as a number.
                        itemRow["FewGuest"] = speedInvoiceData.FewGuest.ToString();
                        itemRow["OfficeTel"] = speedInvoiceData.TheCustomer.OfficeTel;
                        itemRow["OfficeMobile"] = speedInvoiceData.TheCustomer.OfficeMobile;
                        itemRow["GerdShodeh"] = 0;

                        //Fish Print---------------------------------------
                        itemRow["ProductCode"] = speedInvoiceData.theSpeedInvoiceItem[i1].ProductCode;
                        // These per-item discount values and TotalProduct are filled only in this
                        // branch. The formal dataset has no such columns filled.
                        itemRow["DiscountPercent"] = speedInvoiceData.theSpeedInvoiceItem[i1].DiscountPercent;
                        itemRow["DiscountValue"] = speedInvoiceData.theSpeedInvoiceItem[i1].DiscountValue;
                        itemRow["TotalProduct"] = speedInvoiceData.TotalProduct;

                        // RowSubTotalPrice is the item's own subtotal. SubTotalPrice, written
                        // earlier, is the invoice subtotal repeated on every row.
                        itemRow["RowSubTotalPrice"] = speedInvoiceData.theSpeedInvoiceItem[i1].SubTotalPrice;
                        string StartTime = "";
                        string EndTime = "";
                        // StartTime and EndTime are always empty at this point, so TimeWork is always
                        // set to an empty string. The blank-filling pass later turns it into "---" if
                        // the column is a string.
                        if (StartTime == "" || EndTime == "") itemRow["TimeWork"] = "";
                        else
                        {
                            // TimeSpan.Parse reads "hh:mm" as hours and minutes. The result is
                            // minutes times Few: a 1.5-hour span with Few = 1 gives 90 before
                            // FixedMyNumber formats it.
                            TimeSpan time1 = TimeSpan.Parse(StartTime);
                            TimeSpan time2 = TimeSpan.Parse(EndTime);
                            TimeSpan span = time2 - time1;
                            string timeWork = CommonDA.FixedMyNumber(((60 * speedInvoiceData.theSpeedInvoiceItem[i1].Few) * (decimal)span.TotalHours).ToString());
                            // This handles a span that crosses midnight. The end time is moved to the
                            // next day and the span is computed again. Example: 22:00 to 02:00 gives 4
                            // hours, and with Few = 2 the result is 60 * 2 * 4 = 480. The times are
                            // expected as "hh:mm".
                            if (time2 < time1)
                            {
                                // Today's date only anchors the two DateTime values one day apart.
                                // The calendar date itself has no effect on the span.
                                DateTime today = System.DateTime.Now;
                                DateTime tomorrow = today.AddDays(1);
                                DateTime startDateTime = new DateTime(today.Year, today.Month, today.Day, Convert.ToInt32(StartTime.Substring(0, 2)), Convert.ToInt32(StartTime.Substring(3, 2)), 0);
                                DateTime endDateTime = new DateTime(tomorrow.Year, tomorrow.Month, tomorrow.Day, Convert.ToInt32(EndTime.Substring(0, 2)), Convert.ToInt32(EndTime.Substring(3, 2)), 0);
                                timeWork = CommonDA.FixedMyNumber(((60 * speedInvoiceData.theSpeedInvoiceItem[i1].Few) * (decimal)(endDateTime.Subtract(startDateTime).TotalHours)).ToString());
                            }
                            itemRow["TimeWork"] = timeWork;
                        }
                        // Each item row is added only after all its columns are set. The
                        // blank-filling pass later walks exactly these rows.
                        ds.Tables["SpeedInvoiceDT"].Rows.Add(itemRow);

                    }
                    SpeedInvoiceAdjustmentDA speedInvoiceAdjustmentDA = new SpeedInvoiceAdjustmentDA();
                    // Adjustments are read per invoice id. An empty list leaves service, addition
                    // and discount at 0, which still produces a valid adjustments row and a grand
                    // total equal to SubTotalPrice.
                    IList<SpeedInvoiceAdjustmentDATA> adjustmentList = speedInvoiceAdjustmentDA.GetSpeedInvoiceAdjustmentBySpeedInvoiceId(SpeedInvoiceId);
                    decimal Service = 0, Afzodeh = 0, Takhfif = 0;
                    // The adjustment ids for service, addition and discount come from software
                    // settings. If an invoice has several rows of the same kind, the last one wins.
                    // Unknown ids are ignored, and a kind with no row stays 0.
                    int serviceAdjustmentId = SoftwareSettingDA.GetIdByName("ForiServiceAdjustmentId");
                    int afzoodehAdjustmentId = SoftwareSettingDA.GetIdByName("ForiAfzoodehAdjustmentId");
                    int takhfifAdjustmentId = SoftwareSettingDA.GetIdByName("ForiTakhfifAdjustmentId");
                    for (i1 = 0; i1 < adjustmentList.Count; i1++)
                    {
                        // The tests run in the order discount, service, addition. If two of the
                        // configured ids were equal, a matching row would count only as the first
                        // kind tested.
                        if (adjustmentList[i1].AdjustmentId == takhfifAdjustmentId)
                        {
                            Takhfif = adjustmentList[i1].Amount;
                        }
                        else if (adjustmentList[i1].AdjustmentId == serviceAdjustmentId)
                        {
                            Service = adjustmentList[i1].Amount;
                        }
                        else if (adjustmentList[i1].AdjustmentId == afzoodehAdjustmentId)
                        {
                            Afzodeh = adjustmentList[i1].Amount;
                        }
                    }

                    // Exactly one adjustment row is always added, even when the invoice has no
                    // adjustments.
                    DataRow adjustmentRow = ds.Tables["SpeedAdjustmentDT"].NewRow();
                    // The adjustments table always holds exactly this one row per print, with the
                    // amounts picked in the loop above.
                    adjustmentRow["SpeedInvoiceId"] = SpeedInvoiceId;
                    adjustmentRow["Service"] = Service;
                    adjustmentRow["Afzoodeh"] = Afzodeh;
                    adjustmentRow["Discount"] = Takhfif;
                    ds.Tables["SpeedAdjustmentDT"].Rows.Add(adjustmentRow);

                    // The query has no parameters and reads every row of InvoiceArm, independent
                    // of the invoice being printed.
                    command.CommandText = "SELECT     InvoiceArm As Arm FROM         dbo.InvoiceArm";
                    connection.Open();
                    SqlDataAdapter dataAdapter = new SqlDataAdapter(command.CommandText, connection);
                    dataAdapter.SelectCommand.CommandTimeout = 0;
                    // The InvoiceArm rows feed the report's Arm blob field. CommandTimeout 0 removes
                    // the time limit on this query.
                    dataAdapter.Fill(ds.Tables["SpeedInvoiceArmDT"]);
                    // The connection was opened explicitly, so Fill leaves it open and this line
                    // closes it. If the connection had been closed, Fill would have opened and
                    // closed it itself.
                    connection.Close();

                    // Address1, CustomerCode1 and Text_Code are looked up in Section4. They are
                    // shown or hidden from the customer's PrintAddress and PrintCode flags.
                    CrystalDecisions.CrystalReports.Engine.FieldObject Address1 = reportHeaderSection2.ReportObjects["Address1"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                    CrystalDecisions.CrystalReports.Engine.FieldObject CustomerCode1 = reportHeaderSection2.ReportObjects["CustomerCode1"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                    CrystalDecisions.CrystalReports.Engine.TextObject Text_Code = reportHeaderSection2.ReportObjects["Text_Code"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                    // All three customer fields start hidden and are shown again only when the
                    // customer's own flags ask for them.
                    Address1.ObjectFormat.EnableSuppress = true;
                    CustomerCode1.ObjectFormat.EnableSuppress = true;
                    Text_Code.ObjectFormat.EnableSuppress = true;
                    // PrintAddress controls only the address field, while PrintCode shows both the
                    // code field and its label. Both flags are also passed as parameters further
                    // down.
                    if (speedInvoiceData.TheCustomer.PrintAddress == true)
                    {
                        Address1.ObjectFormat.EnableSuppress = false;
                    }
                    if (speedInvoiceData.TheCustomer.PrintCode == true)
                    {
                        CustomerCode1.ObjectFormat.EnableSuppress = false;
                        Text_Code.ObjectFormat.EnableSuppress = false;
                    }
                    CrystalDecisions.CrystalReports.Engine.FieldObject Text_DeskNumber = reportHeaderSection3_2.ReportObjects["Text_DeskNumber"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                    CrystalDecisions.CrystalReports.Engine.FieldObject DeskNumber = reportHeaderSection3_2.ReportObjects["DeskNumber"] as CrystalDecisions.CrystalReports.Engine.FieldObject;

                    // Every empty cell is filled in, and DBNull also counts as empty because its
                    // ToString is "". Strings become "---" and decimals become 0, while other column
                    // types are left alone. This must run before SetDataSource.
                    for (int i = 0; i < ds.Tables["SpeedInvoiceDT"].Rows.Count; i++)
                    {
                        // Columns are walked by index over every column of the item table,
                        // including ones this method never wrote, so any column left null by
                        // NewRow is also filled.
                        for (int j = 0; j < ds.Tables["SpeedInvoiceDT"].Columns.Count; j++)
                        {
                            if (ds.Tables["SpeedInvoiceDT"].Rows[i][j].ToString().Trim() == "")
                            {
                                // Only one of the two checks can match, because a column has a
                                // single data type. Blank cells in columns of other types, such as
                                // integers or booleans, stay as they are.
                                if (ds.Tables["SpeedInvoiceDT"].Columns[j].DataType == typeof(System.String)) ds.Tables["SpeedInvoiceDT"].Rows[i][j] = "---";
                                if (ds.Tables["SpeedInvoiceDT"].Columns[j].DataType == typeof(System.Decimal)) ds.Tables["SpeedInvoiceDT"].Rows[i][j] = 0;
                            }
                        }
                    }


                    // The item, adjustments and InvoiceArm tables are bound together in one call.
                    // Blanks must already be filled at this point, and every parameter below is
                    // set after this binding.
                    rpt.SetDataSource(ds);
                    // Grand total = SubTotalPrice + service + addition - discount. Convert.ToInt32 on
                    // a decimal rounds half to even, so 1000.5 becomes 1000. A value outside the int
                    // range throws before printing.
                    rpt.SetParameterValue("JameKoleInvoice", CommonDA.Gerdkardan(Convert.ToInt32(speedInvoiceData.SubTotalPrice + Service + Afzodeh - Takhfif)));

                    //Sarbarg1
                    string Sarbarg1Text = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg1");
                    // The top header section is hidden only when the border is turned off and the
                    // title text is blank at the same time.
                    if (SetupNetDA.GetBoolByName(1, "SpeedInvoiceRepBorder") == false && Sarbarg1Text.Trim() == "")
                    {
                        // Hiding the section removes the title and its border together. A
                        // non-blank title keeps the section even when the border is off.
                        rpt.ReportHeaderSection3.SectionFormat.EnableSuppress = true;
                    }
                    // The title parameter is set even when its section is hidden, so every
                    // parameter in the report receives a value.
                    rpt.SetParameterValue("Sarbarg1", Sarbarg1Text);
                    //Sarbarg2
                    string Sarbarg2Text = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg2");
                    // Sarbarg2 hides its own section on a blank title alone. No border setting is
                    // involved here.
                    if (Sarbarg2Text.Trim() == "")
                    {
                        rpt.ReportHeaderSection2.SectionFormat.EnableSuppress = true;
                    }
                    rpt.SetParameterValue("Sarbarg2", Sarbarg2Text);
                    // ServerName is already lowercase, so ToLower returns the same key. These
                    // three per-machine flags each hide one footer section when they are true.
                    if ((MyPcDefaultDA.GetBoolByName(ServerName.ToLower(), "DontShowNakhalesRowInFori") == true))
                    {
                        rpt.ReportFooterSection_Nakhales.SectionFormat.EnableSuppress = true;
                    }
                    if ((MyPcDefaultDA.GetBoolByName(ServerName.ToLower(), "DontShowEzafatKosoratInFori") == true))
                    {
                        rpt.ReportFooterSection_Adjustment.SectionFormat.EnableSuppress = true;
                    }
                    if ((MyPcDefaultDA.GetBoolByName(ServerName.ToLower(), "DontShowNahveTasviyehInFori") == true))
                    {
                        rpt.ReportFooterSection_Tasviyeh.SectionFormat.EnableSuppress = true;
                    }
                    //Fish Print---------------------------------------
                    string shamsiDate = CommonDA.MiladiToShamsi(speedInvoiceData.StartDate);
                    // The Shamsi date is expected as four year digits followed by two-digit month and
                    // day, with one separator after the year and one after the month. StartTime is
                    // expected as "hh:mm:ss".
                    string sal = shamsiDate.Substring(0, 4);
                    // A Shamsi date shorter than ten characters makes Substring throw, and the
                    // exception ends the call through the finally block.
                    string mah = shamsiDate.Substring(5, 2);
                    string ro = shamsiDate.Substring(8, 2);
                    string shomare = speedInvoiceData.SpeedInvoiceId.ToString();
                    // StartTime must be at least eight characters in "hh:mm:ss" form. Seconds are
                    // taken from positions 6 and 7.
                    string saat = speedInvoiceData.StartTime.Substring(0, 2);
                    string daqiqe = speedInvoiceData.StartTime.Substring(3, 2);
                    string sanieh = speedInvoiceData.StartTime.Substring(6, 2);
                    // With two digits each for month, day, hour, minute and second plus four for
                    // the year, the prefix is always 14 characters. An invoice id of 57 gives a
                    // barcode of 16 characters.
                    string totalzaman = saat + daqiqe + sanieh;
                    // The barcode is yyyymmddhhmmss followed by the invoice id with no separator, so
                    // its length grows with the id.
                    rpt.SetParameterValue("TotalBarcode", sal + mah + ro + totalzaman + shomare);
                    //Endcomment
                    rpt.SetParameterValue("EndComment1", SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment1"));
                    // The end comment texts are passed as parameters. Their fonts, colours and
                    // positions were applied to the matching fields earlier.
                    rpt.SetParameterValue("Endcomment2", SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment2"));
                    rpt.SetParameterValue("Endcomment3", SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment3"));
                    rpt.SetParameterValue("Endcomment4", SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment4"));
                    rpt.SetParameterValue("Endcomment5", SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment5"));


                    // HasArm is passed as a flag. The InvoiceArm rows were loaded above whatever
                    // value it has.
                    rpt.SetParameterValue("HasArm", InvoicePrintSettingDA.GetBoolByName("HasArm"));
                    rpt.SetParameterValue("CurrencyText", InvoicePrintSettingDA.GetStringLowByName("UnitMali"));
                    // The customer flags go to the report as parameters here, in addition to the
                    // suppression already applied to the customer fields.
                    rpt.SetParameterValue("PrintCode", speedInvoiceData.TheCustomer.PrintCode);
                    rpt.SetParameterValue("PrintAddress", speedInvoiceData.TheCustomer.PrintAddress);

                    // WithProductCode is a per-machine setting. The product code column was filled
                    // for every row whatever its value is.
                    rpt.SetParameterValue("WithProductCode", MyPcDefaultDA.GetBoolByName(ServerName.ToLower(), "SpeedPrintWithProductCode"));

                    rpt.SetParameterValue("PrintCommentRowInFori", SoftwareSettingDA.GetBoolByName("PrintCommentRowInFori"));



                    // Kalam is a per-machine flag. When it is true, the Kalam footer section is
                    // hidden and GetKalam is never called.
                    bool KalamNoPrint = MyPcDefaultDA.GetBoolByName(ServerName.ToLower(), "KalamNoPrint");
                    // Kalam defaults to a single space so that the parameter always receives a value,
                    // even when its section is hidden.
                    string Kalam = " ";
                    if (KalamNoPrint == false)
                    {
                        KalamDA KalamDA = new KalamDA();
                        // GetKalam is called only when the Kalam footer will be printed. Its
                        // result replaces the single-space default.
                        Kalam = KalamDA.GetKalam();
                    }
                    else
                    {
                        rpt.ReportFooterSection_Kalam.SectionFormat.EnableSuppress = true;

                    }
                    rpt.SetParameterValue("Kalam", Kalam);

                    // Text_Title is looked up in Section4 and is a text object, so its Text can be
                    // replaced directly.
                    CrystalDecisions.CrystalReports.Engine.TextObject Text_Title = reportHeaderSection2.ReportObjects["Text_Title"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                    // Invoice type 'S' never shows a title. For other types the title shows only when
                    // the setting is on, and its text depends on Outer_Order.
                    if (speedInvoiceData.InvoiceType == 'S') Text_Title.ObjectFormat.EnableSuppress = true;//اصلاحی
                    else
                    {
                        // For types other than 'S', the Text_Title setting decides whether the
                        // title shows. Outer_Order then picks which of the two fixed texts it
                        // shows.
                        if (SoftwareSettingDA.GetBoolByName("Text_Title") == true)
                        {
                            if ((speedInvoiceData.Outer_Order == true)) Text_Title.Text = "بیرون بَر";
                            else Text_Title.Text = "حضوری";
                        }
                        else Text_Title.ObjectFormat.EnableSuppress = true;
                    }
                    AdjustmentDATA adjustmentData;
                    // Adjustments 6, 8 and 1 are read in that order for the service, addition and
                    // discount labels. A null alias on an earlier id stops before the later ids
                    // are read.
                    adjustmentData = AdjustmentDA.GetById(6);
                    // The alias names of adjustments 6, 8 and 1 are required. If any of them is null,
                    // the method returns before printing; the report is still closed.
                    if (adjustmentData.AdjustmentAliasName == null)
                    {
                        // In this branch a return skips the GC calls that follow the finally
                        // block. The report itself is still closed and disposed.
                        return;
                    }
                    rpt.SetParameterValue("ServiceText", adjustmentData.AdjustmentAliasName);
                    adjustmentData = AdjustmentDA.GetById(8);
                    if (adjustmentData.AdjustmentAliasName == null)
                    {
                        return;
                    }
                    rpt.SetParameterValue("AfzoodehText", adjustmentData.AdjustmentAliasName);
                    adjustmentData = AdjustmentDA.GetById(1);
                    if (adjustmentData.AdjustmentAliasName == null)
                    {
                        return;
                    }
                    rpt.SetParameterValue("DiscountText", adjustmentData.AdjustmentAliasName);
                    // The lottery sections are always hidden, but their parameters are still given
                    // neutral values so that the report has every parameter set before printing.
                    rpt.ReportFooterSection_Lottery1.SectionFormat.EnableSuppress = true;
                    rpt.ReportFooterSection_Lottery2.SectionFormat.EnableSuppress = true;
                    rpt.ReportFooterSection_Text2Lottery.SectionFormat.EnableSuppress = true;
                    rpt.SetParameterValue("LotteryId", 0);
                    rpt.SetParameterValue("Text1Lottery", "");
                    rpt.SetParameterValue("Text2Lottery", "");
                    // Today's date is converted to Shamsi and straight back. The lottery date
                    // parameter receives whatever ShamsiToMiladi returns for today.
                    string TarikhShamsi = CommonDA.MiladiToShamsi(DateTime.Now);
                    rpt.SetParameterValue("LotteryDate", CommonDA.ShamsiToMiladi(TarikhShamsi));


                    // Prints one copy without collation. Page range 0 to 0 prints all pages.
                    rpt.PrintToPrinter(1, false, 0, 0);
                    // Both references are cleared before the finally block runs. The forced
                    // collection afterwards can then reclaim the dataset and the column list.
                    ds = null;
                    ApsDataList = null;
                }
                finally
                {
                    // Close runs before Dispose on every path out of the try block, including an
                    // exception or an early return.
                    rpt.Close();
                    rpt.Dispose();
                }
                // The report is closed and disposed before this forced collection, so its
                // unmanaged print resources are released within the request.
                GC.Collect();
                // Waiting for pending finalizers makes the request wait until objects freed by the
                // collection have finished their cleanup.
                GC.WaitForPendingFinalizers();
            }
            else
            {
                // The formal report is created first, and every helper is created inside the try
                // block. A failing helper constructor here still reaches the finally block and
                // releases the report.
                SpeedInvoiceRasmi_CrystalReport rpt = new SpeedInvoiceRasmi_CrystalReport();
                try
                {
                    CommonDA CommonDA = new CommonDA();
                    InvoicePrintSettingDA InvoicePrintSettingDA = new InvoicePrintSettingDA();
                    MyPcDefaultDA MyPcDefaultDA = new MyPcDefaultDA();
                    AdjustmentDA AdjustmentDA = new AdjustmentDA();
                    SpeedInvoiceDA SpeedInvoiceDA = new SpeedInvoiceDA();
                    SetupNetDA SetupNetDA = new SetupNetDA();
                    SpeedInvoiceDATA SpeedInvoiceDATA1 = SpeedInvoiceDA.GetById(SpeedInvoiceId);
                    // In this branch ServerName is only used to look up the formal printer and
                    // paper names.
                    String ServerName = ConfigurationManager.AppSettings["ServerName"].ToString().ToLower();

                    PrinterSettings PrinterSettings = new PrinterSettings();
                    PrintDocument pd = new PrintDocument();
                    string PrinterName = "";
                    string PaperName = "";
                    // The formal printer and paper come from their own per-machine keys, separate
                    // from the receipt keys.
                    PrinterName = MyPcDefaultDA.GetStringByName(ServerName, "DefaultRasmiPrinterName");
                    PaperName = MyPcDefaultDA.GetStringByName(ServerName, "DefaultRasmiPaperSize");
                    // If either the formal printer name or the paper name is missing, the invoice is
                    // laid out and printed on the default printer and paper.
                    if (PrinterName == "" || PaperName == "")
                    {
                        // Unlike the receipt branch, these fallback values are not written back to
                        // the per-machine defaults.
                        PrinterName = PrinterSettings.DefaultPageSettings.PrinterSettings.PrinterName;
                        PaperName = PrinterSettings.DefaultPageSettings.PaperSize.PaperName;
                    }
                    {
                        // The bare block that starts above only limits the scope of the locals
                        // declared inside it. Control passes straight into it after the printer is
                        // chosen.
                        pd.PrinterSettings.PrinterName = PrinterName;
                        rpt.PrintOptions.PrinterName = PrinterName;
                        CrystalDecisions.Shared.PageMargins mar = new CrystalDecisions.Shared.PageMargins();
                        // Formal margins use their own keys but the same scale of 55 per unit,
                        // with top and bottom always 0.
                        int RightFori = SetupNetDA.GetIdByName(1, "SpeedInvoiceRasmiRightFori");
                        int LeftFori = SetupNetDA.GetIdByName(1, "SpeedInvoiceRasmiLeftFori");
                        mar.topMargin = 0;
                        mar.rightMargin = RightFori * 55;
                        mar.leftMargin = LeftFori * 55;
                        mar.bottomMargin = 0;
                        rpt.PrintOptions.ApplyPageMargins(mar);

                        // The paper is matched by exact name against the formal printer's list.
                        // With no match, the report keeps the paper size from its definition.
                        for (int i = 0; i < pd.PrinterSettings.PaperSizes.Count; i++)
                        {
                            int rawKind = 0;
                            if (pd.PrinterSettings.PaperSizes[i].PaperName == PaperName)
                            {
                                rawKind = pd.PrinterSettings.PaperSizes[i].RawKind;
                                rpt.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)rawKind;
                                break;
                            }
                        }

                        rpt.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Auto;
                        rpt.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
                        // As in the receipt branch, the width is read only after margins and paper
                        // size are applied.
                        int FullWidth = rpt.PrintOptions.PageContentWidth;
                        int ContentWidth = FullWidth;
                        // The formal report has five sections. Section4 and Section5 are used for
                        // different objects than in the receipt branch, so the same object name
                        // may be looked up in a different section here.
                        CrystalDecisions.CrystalReports.Engine.Section areaSection = rpt.ReportDefinition.Sections["Section1"];
                        CrystalDecisions.CrystalReports.Engine.Section reportHeaderSection3_2 = rpt.ReportDefinition.Sections["Section2"];
                        CrystalDecisions.CrystalReports.Engine.Section detailSection1 = rpt.ReportDefinition.Sections["Section3"];
                        CrystalDecisions.CrystalReports.Engine.Section reportHeaderSection3 = rpt.ReportDefinition.Sections["Section4"];
                        CrystalDecisions.CrystalReports.Engine.Section reportHeaderSection2 = rpt.ReportDefinition.Sections["Section5"];
                        // The formal branch creates its own SoftwareSettingDA inside the block.
                        // The receipt branch created its own copy before its try block.
                        SoftwareSettingDA SoftwareSettingDA = new SoftwareSettingDA();
                        //Sarbarg1
                        CrystalDecisions.CrystalReports.Engine.FieldObject Sarbarg1_2 = reportHeaderSection3_2.ReportObjects["Sarbarg1"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                        // The formal layout has a single centred header, Sarbarg1. Its centring
                        // and style rules match the receipt header but read the SpeedInvoiceRasmi
                        // keys.
                        if ((ContentWidth - Sarbarg1_2.Width) > 0) Sarbarg1_2.Left = (ContentWidth - Sarbarg1_2.Width) / 2;
                        else Sarbarg1_2.Left = 0;
                        Sarbarg1_2.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                        string Sarbarg1_2FontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceRasmiSarbarg1FontName");
                        string Sarbarg1_2FontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceRasmiSarbarg1FontStyle");
                        FontStyle Sarbarg1_2fStyle = FontStyle.Regular;
                        if (Sarbarg1_2FontStyle.ToLower().IndexOf("bold") >= 0) Sarbarg1_2fStyle = FontStyle.Bold;
                        if (Sarbarg1_2FontStyle.ToLower().IndexOf("regular") >= 0) Sarbarg1_2fStyle = FontStyle.Regular;
                        if (Sarbarg1_2FontStyle.ToLower().IndexOf("italic") >= 0) Sarbarg1_2fStyle = Sarbarg1_2fStyle | FontStyle.Italic;
                        if (Sarbarg1_2FontStyle.ToLower().IndexOf("strikeout") >= 0) Sarbarg1_2fStyle = Sarbarg1_2fStyle | FontStyle.Strikeout;
                        if (Sarbarg1_2FontStyle.ToLower().IndexOf("underline") >= 0) Sarbarg1_2fStyle = Sarbarg1_2fStyle | FontStyle.Underline;
                        int Sarbarg1_2FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceRasmiSarbarg1FontSize");
                        int Sarbarg1_2ForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceRasmiSarbarg1ForeColorCode");
                        // A stored colour of 0 again gives a fully transparent colour, because the
                        // alpha byte is 0.
                        Sarbarg1_2.Color = Color.FromArgb(Sarbarg1_2ForeColorCode);
                        Font fSarbarg1_2 = new Font("B Tehran", 20, FontStyle.Bold);
                        if (Sarbarg1_2FontName != "") fSarbarg1_2 = new Font(Sarbarg1_2FontName, Sarbarg1_2FontSize, Sarbarg1_2fStyle);
                        Sarbarg1_2.ApplyFont(fSarbarg1_2);                   
                        //End Comment
                        CrystalDecisions.CrystalReports.Engine.FieldObject EndComment1_2 = reportHeaderSection2.ReportObjects["EndComment1"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                        // The formal end comment is taken from Section5. Its Width is later
                        // widened to almost the full content, which changes the space that this
                        // centring was based on.
                        if ((ContentWidth - EndComment1_2.Width) >= 0)
                        {
                            EndComment1_2.Left = (ContentWidth - EndComment1_2.Width) / 2;
                        }
                        else
                        {
                            EndComment1_2.Left = 0;
                        }
                        EndComment1_2.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                        string EndComment1RasmiFontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceRasmiEndComment1FontName");
                        string EndComment1RasmiFontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceRasmiEndComment1FontStyle");
                        FontStyle fEndComment1RasmiStyle = FontStyle.Regular;
                        if (EndComment1RasmiFontStyle.ToLower().IndexOf("bold") >= 0) fEndComment1RasmiStyle = FontStyle.Bold;
                        if (EndComment1RasmiFontStyle.ToLower().IndexOf("regular") >= 0) fEndComment1RasmiStyle = FontStyle.Regular;
                        if (EndComment1RasmiFontStyle.ToLower().IndexOf("italic") >= 0) fEndComment1RasmiStyle = fEndComment1RasmiStyle | FontStyle.Italic;
                        if (EndComment1RasmiFontStyle.ToLower().IndexOf("strikeout") >= 0) fEndComment1RasmiStyle = fEndComment1RasmiStyle | FontStyle.Strikeout;
                        if (EndComment1RasmiFontStyle.ToLower().IndexOf("underline") >= 0) fEndComment1RasmiStyle = fEndComment1RasmiStyle | FontStyle.Underline;
                        int EndComment1RasmiFontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceRasmiEndComment1FontSize");
                        int EndComment1RasmiForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceRasmiEndComment1ForeColorCode");
                        EndComment1_2.Color = Color.FromArgb(EndComment1RasmiForeColorCode);
                        // The 11-point bold default applies only when no formal end comment font
                        // name is stored.
                        Font fEndComment1Rasmi = new Font("B Tehran", 11, FontStyle.Bold);
                        if (EndComment1RasmiFontName != "") fEndComment1Rasmi = new Font(EndComment1RasmiFontName, EndComment1RasmiFontSize, fEndComment1RasmiStyle);
                        EndComment1_2.ApplyFont(fEndComment1Rasmi);




                        // Box_Top takes its Left from Sarbarg1_2, so it must come after the header
                        // is centred. Unlike the receipt branch, the box wraps only the header and
                        // does not span the page.
                        CrystalDecisions.CrystalReports.Engine.BoxObject Box_Top = reportHeaderSection3_2.ReportObjects["Box_Top"] as CrystalDecisions.CrystalReports.Engine.BoxObject;
                        // The top box wraps Sarbarg1 with 30 units of padding on the left. Example:
                        // Left 1500 and width 1000 give a box from 1470 to 2500.
                        Box_Top.Left = Sarbarg1_2.Left-30;
                        Box_Top.Right = Box_Top.Left + Sarbarg1_2.Width+30;
                        // Only the top box depends on the formal border setting. Unlike the
                        // receipt branch, the header section is never hidden here.
                        if (SetupNetDA.GetBoolByName(1, "SpeedInvoiceRasmiRepBorder") == false)
                            Box_Top.ObjectFormat.EnableSuppress = true;

                        // Box_End is looked up in Section4 and spans the full content width.
                        CrystalDecisions.CrystalReports.Engine.BoxObject Box_End = reportHeaderSection3.ReportObjects["Box_End"] as CrystalDecisions.CrystalReports.Engine.BoxObject;
                        Box_End.Left = 0;
                        Box_End.Right = ContentWidth;


                        CrystalDecisions.CrystalReports.Engine.BoxObject TitleBox = reportHeaderSection3_2.ReportObjects["TitleBox"] as CrystalDecisions.CrystalReports.Engine.BoxObject;
                        TitleBox.Left = 0;
                        TitleBox.Right = ContentWidth;
                        TitleBox.EnableExtendToBottomOfSection = true;

                        // As in the receipt branch, the detail box spans the full width with Top
                        // and Bottom both 0.
                        CrystalDecisions.CrystalReports.Engine.BoxObject BoxDetail = detailSection1.ReportObjects["BoxDetail"] as CrystalDecisions.CrystalReports.Engine.BoxObject;
                        BoxDetail.Left = 0;
                        BoxDetail.Right = ContentWidth;
                        BoxDetail.Top = 0;
                        BoxDetail.Bottom = 0;

                        CrystalDecisions.CrystalReports.Engine.LineObject LineHorDetail = detailSection1.ReportObjects["LineHorDetail"] as CrystalDecisions.CrystalReports.Engine.LineObject;
                        LineHorDetail.Left = 0;
                        LineHorDetail.Right = rpt.PrintOptions.PageContentWidth;
                        LineHorDetail.EnableExtendToBottomOfSection = true;

                        // The formal branch has only one detail line, and this setting shows or
                        // hides it.
                        if (SetupNetDA.GetBoolByName(1, "SpeedInvoiceRasmiHorLine") == true)
                        {
                            LineHorDetail.Left = 0;
                            LineHorDetail.Right = rpt.PrintOptions.PageContentWidth;
                            LineHorDetail.EnableExtendToBottomOfSection = true;
                        }
                        else LineHorDetail.ObjectFormat.EnableSuppress = true;

                        //آرایه ستونها
                        int i1 = 0;
                        // This branch follows the same right-to-left column rules as the receipt path,
                        // with the formal layout's own settings and defaults.
                        int lastPlacedIndex = i1;
                        // The formal layout is read from the SpeedInvoiceRasmiSetting group, by
                        // the formal report name stored in settings.
                        string RepDefaultName = SetupNetDA.GetStringByName(1, "SpeedInvoiceRasmiRepDefaultName");
                        AdvancedPrintSetupDA advancedPrintSetupDA = new AdvancedPrintSetupDA();
                        IList<AdvancedPrintSetupDATA> ApsDataList = advancedPrintSetupDA.GetByName(1, "SpeedInvoiceRasmiSetting", RepDefaultName);
                        if (ApsDataList.Count == 0)
                        {
                            // The built-in formal layout starts with a Row column and shows
                            // UOMName. It has no DiscountPercent entry.
                            ApsDataList = new List<AdvancedPrintSetupDATA>();
                            int Rk = 1;
                            ApsDataList.Add(new AdvancedPrintSetupDATA("Row", "ردیف", "ردیف", true, Rk++, "B Nazanin", 10, Color.Black.ToArgb(), "Bold", 2, 7));
                            ApsDataList.Add(new AdvancedPrintSetupDATA("ProductName", "نام کالا", "نام کالا", true, Rk++, "B Tehran", 10, Color.Black.ToArgb(), "Bold", 3, 30));
                            ApsDataList.Add(new AdvancedPrintSetupDATA("Few", "تعداد", "تعداد", true, Rk++, "B Nazanin", 10, Color.Black.ToArgb(), "Bold", 2, 7));
                            ApsDataList.Add(new AdvancedPrintSetupDATA("UOMName", "نام واحد", "واحد", true, Rk++, "B Tehran", 10, Color.Black.ToArgb(), "Bold", 2, 8));
                            ApsDataList.Add(new AdvancedPrintSetupDATA("Price", "قیمت واحد", "فی", true, Rk++, "B Nazanin", 12, Color.Black.ToArgb(), "Bold", 2, 15));
                            ApsDataList.Add(new AdvancedPrintSetupDATA("TotalPrice", "جمع خالص", "جمع خالص", true, Rk++, "B Nazanin", 12, Color.Black.ToArgb(), "Bold", 2, 25));
                        }
                        i1 = 0;
                        // The loop follows the receipt rules: the first shown entry is placed
                        // rightmost, an entry without a field is skipped, and the first entry that
                        // does not fit stops the loop.
                        for (; i1 < ApsDataList.Count; i1++)
                        {
                            CrystalDecisions.CrystalReports.Engine.FieldObject RowValue = detailSection1.ReportObjects[ApsDataList[i1].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                            // As in the receipt branch, every value field that exists must have a
                            // header text object named FieldName plus "1", because RowText is not
                            // checked for null.
                            CrystalDecisions.CrystalReports.Engine.TextObject RowText = detailSection1.ReportObjects[ApsDataList[i1].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject;

                            if (ApsDataList[i1].Namayesh == true)
                            {
                                if (RowValue != null)
                                {
                                    FontStyle KGhalamStyle = FontStyle.Regular;
                                    if (ApsDataList[i1].GhalamStyle.ToLower().IndexOf("bold") >= 0)
                                        KGhalamStyle = FontStyle.Bold;
                                    if (ApsDataList[i1].GhalamStyle.ToLower().IndexOf("regular") >= 0)
                                        KGhalamStyle = FontStyle.Regular;
                                    if (ApsDataList[i1].GhalamStyle.ToLower().IndexOf("italic") >= 0)
                                        KGhalamStyle = KGhalamStyle | FontStyle.Italic;
                                    if (ApsDataList[i1].GhalamStyle.ToLower().IndexOf("strikeout") >= 0)
                                        KGhalamStyle = KGhalamStyle | FontStyle.Strikeout;
                                    if (ApsDataList[i1].GhalamStyle.ToLower().IndexOf("underline") >= 0)
                                        KGhalamStyle = KGhalamStyle | FontStyle.Underline;
                                    // Column fonts have no built-in default here either. The
                                    // stored name, size and style are always used.
                                    Font rowValueFont = new Font(ApsDataList[i1].GhalamName,
                                            ApsDataList[i1].GhalamSize, KGhalamStyle);
                                    RowValue.ApplyFont(rowValueFont);

                                    switch (ApsDataList[i1].JahateNamayesh)
                                    {
                                        case 1:
                                            RowValue.ObjectFormat.HorizontalAlignment = Alignment.LeftAlign;
                                            break;
                                        case 2:
                                            RowValue.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                                            break;
                                        case 3:
                                            RowValue.ObjectFormat.HorizontalAlignment = Alignment.RightAlign;
                                            break;
                                    }

                                    //تنظیم پهنا برای ستونا
                                    RowValue.Height = detailSection1.Height;
                                    // Width is Pahna times 55. Pahna 7 gives 385, and with the
                                    // 40-unit gap the column uses 425 units.
                                    RowValue.Width = ApsDataList[i1].Pahna * 55;

                                    // Example: content 4000, then a 425-unit Row column leaves
                                    // 3575, so that column starts at 3575 and the next one is
                                    // placed to its left.
                                    ContentWidth = ContentWidth - RowValue.Width - 40;
                                    if (ContentWidth >= 0)
                                    {
                                        RowValue.Left = ContentWidth;
                                        RowValue.Top = 0;
                                        RowText.Left = ContentWidth;
                                        RowText.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                                        RowText.Text = ApsDataList[i1].OnvaneTitr;
                                        RowText.Width = RowValue.Width;

                                        // Only a placed column updates the index, so after the
                                        // loop it marks the leftmost printed column.
                                        lastPlacedIndex = i1;

                                    }
                                    else
                                    {
                                        RowValue.ObjectFormat.EnableSuppress = true;
                                        RowText.ObjectFormat.EnableSuppress = true;
                                        // The break leaves i1 at the overflowing entry. The hiding
                                        // loop below starts from that index.
                                        break;
                                    }

                                    // The formal vertical-line setting is read per placed column
                                    // and draws the separator on the column's left edge.
                                    if (SetupNetDA.GetBoolByName(1, "SpeedInvoiceRasmiVerLine") == true)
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
                        // This clears the left border of the leftmost placed column. If none was
                        // placed, the first entry is used.
                        CrystalDecisions.CrystalReports.Engine.FieldObject RowValue1 = detailSection1.ReportObjects[ApsDataList[lastPlacedIndex].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                        CrystalDecisions.CrystalReports.Engine.TextObject RowText1 = detailSection1.ReportObjects[ApsDataList[lastPlacedIndex].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                        if (RowValue1 != null)
                        {
                            RowValue1.Border.LeftLineStyle = LineStyle.NoLine;
                            RowText1.Border.LeftLineStyle = LineStyle.NoLine;
                        }

                        // This loop does nothing when every entry was handled. After a break, it
                        // hides the overflowing entry and every entry after it.
                        for (int j1 = i1; j1 < ApsDataList.Count; j1++)
                        {
                            RowValue1 = detailSection1.ReportObjects[ApsDataList[j1].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                            RowText1 = detailSection1.ReportObjects[ApsDataList[j1].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                            if (RowValue1 != null)
                            {
                                RowValue1.ObjectFormat.EnableSuppress = true;
                                RowText1.ObjectFormat.EnableSuppress = true;
                            }

                        }



                        // The formal branch builds its own connection and command for the
                        // InvoiceArm query.
                        SqlConnection connection = new SqlConnection();
                        connection.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
                        SqlCommand command = new SqlCommand();
                        SpeedInvoice_DataSet ds = new SpeedInvoice_DataSet();
                        // The invoice loaded here is the one whose values fill the dataset, the
                        // barcode and the header fields.
                        SpeedInvoiceDATA speedInvoiceData = SpeedInvoiceDA.GetById(SpeedInvoiceId);
                        // A separate counter i3 is used for the items. i1 is reset and reused for
                        // the adjustments loop below.
                        for (int i3 = 0; i3 < speedInvoiceData.theSpeedInvoiceItem.Count; i3++)
                        {
                            DataRow itemRow = ds.Tables["SpeedInvoiceDT"].NewRow();
                            itemRow["SpeedInvoiceId"] = SpeedInvoiceId;
                            itemRow["StartDate"] = speedInvoiceData.StartDate;
                            itemRow["StartTime"] = speedInvoiceData.StartTime;
                            itemRow["CustomerCode"] = speedInvoiceData.TheCustomer.CustomerCode;
                            itemRow["CustomerName"] = speedInvoiceData.TheCustomer.CustomerName;
                            itemRow["Address"] = speedInvoiceData.TheCustomer.Address;
                            itemRow["UserName"] = speedInvoiceData.TheUser.UserName;
                            // PeikName is always empty here too. It becomes "---" in the blank
                            // fill if its column is a string.
                            itemRow["PeikName"] = "";
                            itemRow["ProductName"] = speedInvoiceData.theSpeedInvoiceItem[i3].TheProduct.ProductName;
                            itemRow["Few"] = speedInvoiceData.theSpeedInvoiceItem[i3].Few;
                            itemRow["UOMName"] = speedInvoiceData.theSpeedInvoiceItem[i3].TheUOM.UOMName;
                            itemRow["Price"] = speedInvoiceData.theSpeedInvoiceItem[i3].Price;
                            itemRow["TotalPrice"] = speedInvoiceData.theSpeedInvoiceItem[i3].TotalPrice;
                            itemRow["FNaghd"] = speedInvoiceData.FNaghd;
                            itemRow["FNesieh"] = speedInvoiceData.FNesieh;
                            itemRow["FCart"] = speedInvoiceData.Fcart;
                            itemRow["SubTotalPrice"] = speedInvoiceData.SubTotalPrice;
                            itemRow["TotalDiscount"] = speedInvoiceData.TotalDiscount;
                            itemRow["TotalCharge"] = speedInvoiceData.TotalCharge;
                            itemRow["Description"] = speedInvoiceData.Description;
                            itemRow["DeskNumber"] = speedInvoiceData.DeskNumber;
                            itemRow["Outer_Order"] = speedInvoiceData.Outer_Order;
                            itemRow["PlaceId"] = speedInvoiceData.theSpeedInvoiceItem[i3].TheProduct.PlaceId;
                            itemRow["KitchenId"] = speedInvoiceData.theSpeedInvoiceItem[i3].TheProduct.KitchenId;
                            itemRow["ItemDescription"] = speedInvoiceData.theSpeedInvoiceItem[i3].Description;
                            itemRow["InvoiceType"] = speedInvoiceData.InvoiceType;
                            itemRow["LocationName"] = speedInvoiceData.TheLocation.LocationName;
                            itemRow["FewGuest"] = speedInvoiceData.FewGuest.ToString();
                            itemRow["OfficeTel"] = speedInvoiceData.TheCustomer.OfficeTel;
                            // Formal rows stop at OfficeMobile. Columns such as Bon, GerdShodeh,
                            // ProductCode and TimeWork are not written in this branch and are left
                            // to the blank fill.
                            itemRow["OfficeMobile"] = speedInvoiceData.TheCustomer.OfficeMobile;
                            ds.Tables["SpeedInvoiceDT"].Rows.Add(itemRow);
                        }

                        SpeedInvoiceAdjustmentDA speedInvoiceAdjustmentDA = new SpeedInvoiceAdjustmentDA();
                        IList<SpeedInvoiceAdjustmentDATA> adjustmentList = speedInvoiceAdjustmentDA.GetSpeedInvoiceAdjustmentBySpeedInvoiceId(SpeedInvoiceId);
                        decimal Service = 0, Afzodeh = 0, Takhfif = 0;
                        // i1 is reused here after the column layout. Its earlier value is no
                        // longer needed once the hiding loop has finished.
                        for (i1 = 0; i1 < adjustmentList.Count; i1++)
                        {
                            // The formal invoice matches adjustments by the fixed ids 1 (discount), 6
                            // (service) and 8 (addition). These are the same ids whose alias names are
                            // read for the labels below.
                            if (adjustmentList[i1].AdjustmentId == 1)
                            {
                                // If the invoice has several rows with the same id, the last one
                                // wins, as in the receipt branch.
                                Takhfif = adjustmentList[i1].Amount;
                            }
                            else if (adjustmentList[i1].AdjustmentId == 6)
                            {
                                Service = adjustmentList[i1].Amount;
                            }
                            else if (adjustmentList[i1].AdjustmentId == 8)
                            {
                                Afzodeh = adjustmentList[i1].Amount;
                            }
                        }

                        // Exactly one adjustments row is added, even when the invoice has no
                        // adjustments.
                        DataRow adjustmentRow = ds.Tables["SpeedAdjustmentDT"].NewRow();
                        adjustmentRow["SpeedInvoiceId"] = SpeedInvoiceId;
                        adjustmentRow["Service"] = Service;
                        adjustmentRow["Afzoodeh"] = Afzodeh;
                        adjustmentRow["Discount"] = Takhfif;
                        ds.Tables["SpeedAdjustmentDT"].Rows.Add(adjustmentRow);

                        command.CommandText = "SELECT     InvoiceArm As Arm FROM         dbo.InvoiceArm";
                        connection.Open();
                        SqlDataAdapter dataAdapter = new SqlDataAdapter(command.CommandText, connection);
                        // No CommandTimeout is set in this branch, so the adapter's command keeps
                        // the default 30-second limit.
                        dataAdapter.Fill(ds.Tables["SpeedInvoiceArmDT"]);
                        connection.Close();

                        // The content width is read again, because ContentWidth was reduced by the
                        // column layout.
                        FullWidth = rpt.PrintOptions.PageContentWidth;
                        // Text_Shomareh is looked up in Section2 and right-aligned against the
                        // full content width, not against the reduced ContentWidth.
                        CrystalDecisions.CrystalReports.Engine.TextObject Text_Shomareh = reportHeaderSection3_2.ReportObjects["Text_Shomareh"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                        // Header labels are right-aligned 40 units in from the edge, and each value
                        // sits 40 units to the left of its label. Example: content 4000 and label
                        // width 600 put the label at 3360. A value of width 1000 then starts at 2320.
                        Text_Shomareh.Left = FullWidth - Text_Shomareh.Width - 40;
                        CrystalDecisions.CrystalReports.Engine.FieldObject SpeedInvoiceId1 = reportHeaderSection3_2.ReportObjects["SpeedInvoiceId1"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                        // The invoice id field sits 40 units left of its label. A label at 3360
                        // and a field of width 800 put the field at 2520.
                        SpeedInvoiceId1.Left = Text_Shomareh.Left - SpeedInvoiceId1.Width - 40;
                        CrystalDecisions.CrystalReports.Engine.TextObject Text_CustomerName = reportHeaderSection3_2.ReportObjects["Text_CustomerName"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                        Text_CustomerName.Left = FullWidth - Text_CustomerName.Width - 40;
                        CrystalDecisions.CrystalReports.Engine.FieldObject CustomerName2 = reportHeaderSection3_2.ReportObjects["CustomerName1"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                        // The customer name field is placed 80 units in from the right edge. Its
                        // position is measured from that edge, not from its label.
                        CustomerName2.Left = FullWidth - CustomerName2.Width-80;
                        CrystalDecisions.CrystalReports.Engine.FieldObject Description2 = reportHeaderSection3.ReportObjects["Description1"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                        // Description1 is looked up in Section4 and right-aligned with a 40-unit
                        // margin.
                        Description2.Left = FullWidth - Description2.Width-40;
               
                        // This is the same EndComment1 field from Section5 that was centred above.
                        // Widening it after centring moves its right edge without changing its
                        // Left.
                        CrystalDecisions.CrystalReports.Engine.FieldObject EndComment2_2 = reportHeaderSection2.ReportObjects["EndComment1"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                        // The formal end comment spans the whole content width apart from a 40-unit
                        // margin.
                        EndComment2_2.Width = FullWidth - 40  ;
                    
                        CrystalDecisions.CrystalReports.Engine.FieldObject Text_DeskNumber = reportHeaderSection3_2.ReportObjects["Text_DeskNumber"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                        CrystalDecisions.CrystalReports.Engine.FieldObject DeskNumber = reportHeaderSection3_2.ReportObjects["DeskNumber"] as CrystalDecisions.CrystalReports.Engine.FieldObject;

                        // This blank fill matches the receipt branch: blank strings become "---"
                        // and blank decimals become 0. It must run before SetDataSource.
                        for (int i = 0; i < ds.Tables["SpeedInvoiceDT"].Rows.Count; i++)
                        {
                            for (int j = 0; j < ds.Tables["SpeedInvoiceDT"].Columns.Count; j++)
                            {
                                if (ds.Tables["SpeedInvoiceDT"].Rows[i][j].ToString().Trim() == "")
                                {
                                    if (ds.Tables["SpeedInvoiceDT"].Columns[j].DataType == typeof(System.String))
                                        ds.Tables["SpeedInvoiceDT"].Rows[i][j] = "---";
                                    if (ds.Tables["SpeedInvoiceDT"].Columns[j].DataType == typeof(System.Decimal))
                                        ds.Tables["SpeedInvoiceDT"].Rows[i][j] = 0;

                                }
                            }
                        }




                        // The formal dataset is bound before any parameter is set.
                        rpt.SetDataSource(ds);



                        // The formal header text is passed as is. No section is hidden when it is
                        // blank.
                        rpt.SetParameterValue("Sarbarg1", SetupNetDA.GetStringByName(1, "SpeedInvoiceRasmiSarbarg1"));

                        // The barcode is built exactly as in the receipt branch, from the Shamsi
                        // date, the start time and the invoice id. The same length assumptions on
                        // the date and time strings apply.
                        string shamsiDate = CommonDA.MiladiToShamsi(speedInvoiceData.StartDate);
                        string sal = shamsiDate.Substring(0, 4);
                        string mah = shamsiDate.Substring(5, 2);
                        string ro = shamsiDate.Substring(8, 2);
                        string shomare = speedInvoiceData.SpeedInvoiceId.ToString();
                        string saat = speedInvoiceData.StartTime.Substring(0, 2);
                        string daqiqe = speedInvoiceData.StartTime.Substring(3, 2);
                        string sanieh = speedInvoiceData.StartTime.Substring(6, 2);
                        string totalzaman = saat + daqiqe + sanieh;
                        rpt.SetParameterValue("TotalBarcode", sal + mah + ro + totalzaman + shomare);

                        //Endcomment
                        string EndComment1 = SetupNetDA.GetStringByName(1, "SpeedInvoiceRasmiEndComment");
                        // An empty end comment is replaced with a single space, so the parameter
                        // always receives a non-empty value.
                        if (EndComment1 == "") EndComment1 = " ";
                        // Only one end comment exists in the formal layout. It is read from a
                        // single key with no number.
                        rpt.SetParameterValue("EndComment1", EndComment1);
                        // The currency parameter is named CurencyText here. The receipt branch
                        // uses CurrencyText.
                        rpt.SetParameterValue("CurencyText", InvoicePrintSettingDA.GetStringLowByName("UnitMali"));
                        AdjustmentDATA adjustmentData;
                        adjustmentData = AdjustmentDA.GetById(6);
                        // A null alias on any of adjustments 6, 8 or 1 returns before printing. In
                        // this branch the finally block still closes the report and runs the GC
                        // calls.
                        if (adjustmentData.AdjustmentAliasName == null)
                        {
                            return;
                        }
                        rpt.SetParameterValue("ServiceText", adjustmentData.AdjustmentAliasName);
                        adjustmentData = AdjustmentDA.GetById(8);
                        if (adjustmentData.AdjustmentAliasName == null)
                        {
                            return;
                        }
                        rpt.SetParameterValue("AfzoodehText", adjustmentData.AdjustmentAliasName);
                        adjustmentData = AdjustmentDA.GetById(1);
                        if (adjustmentData.AdjustmentAliasName == null)
                        {
                            return;
                        }
                        rpt.SetParameterValue("DiscountText", adjustmentData.AdjustmentAliasName);

                        // Prints one uncollated copy of all pages, as in the receipt branch.
                        rpt.PrintToPrinter(1, false, 0, 0);
                        ds = null;
                        ApsDataList = null;
                    }
                }
                finally
                {
                    rpt.Close();
                    rpt.Dispose();
                    // In this branch the forced collection is inside the finally block, so it runs
                    // on every exit, including early returns and exceptions.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }
    }
}

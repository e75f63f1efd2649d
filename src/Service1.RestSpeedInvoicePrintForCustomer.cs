/*
 * Prints one speed invoice to a printer through a Crystal Reports report, either as a narrow
 * receipt or as a formal invoice, depending on the IsFishPrint flag. Each branch follows the same
 * order. It picks a printer and paper, applies margins, and then reads the printable width. It
 * centres and styles the header and footer objects against that width and lays out the detail
 * columns from the right edge. Next it fills a typed data set with one row per invoice item, one
 * adjustments row and all arm rows, replaces blank cells, binds the data and sets the parameters.
 * It then prints once. The report object is closed and disposed in a finally block on every exit,
 * including the early returns taken when an adjustment alias name is missing.
 */
using System;
using System.Web.Services;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Configuration;
using System.Data.SqlClient;
using System.Drawing.Printing;
using WebService1.Report;
using WebService1.DA;
using System.Collections.Generic;
using WebService1.DATA;
using System.Data;
using System.Drawing;

namespace WebService1
{
    public partial class Service1 : System.Web.Services.WebService
    {
        #region RestSpeedInvoicePrintForCustomer

        /// <summary>
        /// Prints the invoice identified by SpeedInvoiceId and returns nothing, so the caller
        /// learns of trouble only through an exception. The receipt branch takes its printer and
        /// paper from the remote printer record for RemotePrinterId. The formal branch takes them
        /// from per-machine settings. Exceptions while loading data, laying out or printing are not
        /// caught here. They reach the web service caller after the finally block has released the
        /// report.
        /// </summary>
        [WebMethod]
        public void RestSpeedInvoicePrintForCustomer(int SpeedInvoiceId, bool IsFishPrint, int RemotePrinterId)
        {
            // The two branches use different report classes, different typed data sets and
            // different setting keys; the formal branch reads keys containing Rasmi. A layout
            // change made in one branch does not reach the other.
            if (IsFishPrint)
            { 
            #region Fish Print

            // The report is created before the try so that the finally block can always reach it.
            // Every exception and every early return inside the try still closes and disposes this
            // instance.
            SpeedInvoice1_CrystalReport rpt = new SpeedInvoice1_CrystalReport();
            try
            {
                // Every data access helper is created fresh for this call and none is kept between
                // requests. mypcDA reads and writes values keyed by the lowercased ServerName.
                // SetupNetDA and softwareSettingDA are called here without that key.
                CommonDA ComDA = new CommonDA();
                InvoicePrintSettingDA ipDA = new InvoicePrintSettingDA();
                MyPcDefaultDA mypcDA = new MyPcDefaultDA();
                AdjustmentDA AdjDA = new AdjustmentDA();
                SpeedInvoiceDA speedInvoiceDA = new SpeedInvoiceDA();
                SetupNetDA SetupNetDA = new SetupNetDA();
                RemotePrinterDA remotePrinterDA = new RemotePrinterDA();

                SoftwareSettingDA softwareSettingDA = new SoftwareSettingDA();

                #region setpagesetting

                // A PrinterSettings created with no arguments describes the machine's default
                // printer, and it serves only as the fallback below. printDocRe is used only to
                // list the chosen printer's paper sizes.
                PrinterSettings printer_setting = new System.Drawing.Printing.PrinterSettings();
                PrintDocument printDocRe = new PrintDocument();

                String PrinterName = "";
                String paperRe_Name = "";
                // The printer and paper for the receipt come from the remote printer record. The
                // fallback below triggers only when PrinterName is exactly the empty string.
                DATA.RemotePrinterDATA theRPDATA = remotePrinterDA.GetRemotePrinterById(RemotePrinterId);
                PrinterName = theRPDATA.PrinterName;
                paperRe_Name = theRPDATA.PaperName;

                // The ServerName key must exist in the application settings, because calling
                // ToString on a missing value throws before anything prints. The value is
                // lowercased so that every per-machine lookup and write in this method uses one
                // consistent key.
                string servername = System.Configuration.ConfigurationManager.AppSettings["ServerName"].ToString().ToLower();

                // When the record names no printer, the machine's default printer and its default
                // paper replace both values. They are also written back to the per-machine
                // settings under 1PrinterName and 1PaperName. When a printer is named but its
                // paper name is empty, no paper matches in the loop below, so the report keeps its
                // designed paper size.
                if (PrinterName == "")
                {
                    PrinterName = printer_setting.DefaultPageSettings.PrinterSettings.PrinterName;
                    mypcDA.UpdateString(servername, "1PrinterName", PrinterName);
                    paperRe_Name = printer_setting.DefaultPageSettings.PaperSize.PaperName;
                    mypcDA.UpdateString(servername, "1PaperName", paperRe_Name);
                }
                // The printer name is set on printDocRe first so that its PaperSizes list
                // describes this printer. The report is pointed at the same printer so that the
                // paper code found below is valid for the device that prints.
                printDocRe.PrinterSettings.PrinterName = PrinterName;
                rpt.PrintOptions.PrinterName = PrinterName;
                    // The margins and the paper size must both be applied before rep_width is
                    // read, because the printable content width depends on them. Top and bottom
                    // margins are always zero.
                    PageMargins theMargin = new PageMargins();

                    // The left and right settings are whole numbers that are multiplied by 55 to
                    // get report units. For example, a right setting of 4 gives a right margin of
                    // 220, and a setting of 0 gives no margin.
                    int SpeedInvoiceRightFori = SetupNetDA.GetIdByName(1, "SpeedInvoiceRightFori");
                    int SpeedInvoiceLeftFori = SetupNetDA.GetIdByName(1, "SpeedInvoiceLeftFori");

                    theMargin.topMargin = 0;
                    theMargin.rightMargin = SpeedInvoiceRightFori * 55;
                    theMargin.leftMargin = SpeedInvoiceLeftFori * 55;
                    theMargin.bottomMargin = 0;
                    rpt.PrintOptions.ApplyPageMargins(theMargin);

                    for (int i = 0; i < printDocRe.PrinterSettings.PaperSizes.Count; i++)
                {
                    int RawKind = 0;
                    if (printDocRe.PrinterSettings.PaperSizes[i].PaperName == paperRe_Name)
                    {
                        // Crystal's PaperSize enum is set from the printer's raw paper kind rather
                        // than the Kind property, so custom or driver-specific sizes keep their
                        // numeric code. Only the first paper whose name matches paperRe_Name exactly is used.
                        // If none matches, the report keeps the paper size stored in its definition.
                        RawKind = printDocRe.PrinterSettings.PaperSizes[i].RawKind;

                        rpt.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)RawKind;
                        break;
                    }
                }
                // The paper source is left to the printer and the orientation is forced to
                // portrait whatever the report design says. Both settings are made before the
                // content width is read.
                rpt.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Auto;

                rpt.PrintOptions.PaperOrientation = PaperOrientation.Portrait;


                // rep_width is the printable width after paper and margins are applied, and every
                // centring and column placement below depends on it. rep_large_width starts at the
                // same value and is used up from the right edge as detail columns are placed.
                int rep_width = rpt.PrintOptions.PageContentWidth;
                int rep_large_width = rep_width;

                #region Provide the section for existing it

                // The sections are reached by their internal design names Section1 to Section4.
                // These names must match the report definition; the variable names only describe
                // how the code uses each one.
                Section ReportHeaderSection1 = rpt.ReportDefinition.Sections["Section1"];
                Section ReportHeaderSection2 = rpt.ReportDefinition.Sections["Section2"];
                Section DetailSection1 = rpt.ReportDefinition.Sections["Section3"];
                Section ReportFooterSection1 = rpt.ReportDefinition.Sections["Section4"];

                #endregion

                #region Provide and Adjust Address, Code, Table ...

                // The row height comes from FishprintRowHeight. A value of 1 or less gives a fixed
                // 275; any larger value is multiplied by 55, so 6 gives 330. The detail fields
                // copy this height in the column loop below, so it must be set before that loop
                // runs.
                DetailSection1.Height = (SetupNetDA.GetIdByName(1, "FishprintRowHeight") <= 1) ? 275 : SetupNetDA.GetIdByName(1, "FishprintRowHeight") * 55;
                // DetailSection2 gets a fixed height of 220. ProductCode and TakhfifInCodeRow sit
                // in Section3 but take this height rather than the row height set just above.
                rpt.DetailSection2.Height = 220;

                // Provide The length size product code
                FieldObject ProductCode = DetailSection1.ReportObjects["ProductCode"] as FieldObject;
                ProductCode.Height = rpt.DetailSection2.Height;

                // Provide the code hide
                FieldObject TakhfifInCodeRow = DetailSection1.ReportObjects["TakhfifInCodeRow"] as FieldObject;
                TakhfifInCodeRow.Height = rpt.DetailSection2.Height;

                // Adjust the Sarbarg Width
                FieldObject Sarbarg1 = ReportHeaderSection2.ReportObjects["Sarbarg1"] as FieldObject;
                // Centres the first header field. With rep_width 4000 and a field 3000 wide, Left
                // becomes (4000 − 3000) / 2 = 500. When the field is at least as wide as the
                // content, Left is 0.
                if (rep_width - Sarbarg1.Width > 0) Sarbarg1.Left = (rep_width - Sarbarg1.Width) / 2; else Sarbarg1.Left = 0;
                Sarbarg1.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                // Provide the Sarbarg setting
                string fontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg1FontName");
                // The style string is matched by lowercase substring, in a fixed order. "regular"
                // is tested after "bold" and overwrites it, so "Bold Regular" ends up Regular,
                // while "Bold Italic" gives Bold plus Italic. An empty style gives Regular.
                string fontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg1FontStyle");
                System.Drawing.FontStyle fntstyle = System.Drawing.FontStyle.Regular;
                if (fontStyle.ToLower().IndexOf("bold") >= 0) fntstyle = System.Drawing.FontStyle.Bold;
                if (fontStyle.ToLower().IndexOf("regular") >= 0) fntstyle = System.Drawing.FontStyle.Regular;
                if (fontStyle.ToLower().IndexOf("italic") >= 0) fntstyle |= System.Drawing.FontStyle.Italic;
                if (fontStyle.ToLower().IndexOf("strikeout") >= 0) fntstyle |= System.Drawing.FontStyle.Strikeout;
                if (fontStyle.ToLower().IndexOf("underline") >= 0) fntstyle |= System.Drawing.FontStyle.Underline;
                int Sarbarg1FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceSarbarg1FontSize");
                // The colour setting is a 32-bit ARGB integer of the kind Color.ToArgb produces.
                // The alpha byte is part of the value, so a stored code whose high byte is zero
                // gives a fully transparent colour.
                int Sarbarg1ForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceSarbarg1ForeColorCode");
                Sarbarg1.Color = Color.FromArgb(Sarbarg1ForeColorCode);
                // The configured size and style take effect only when a font name is set. With an
                // empty name the field gets B Tehran, 20 point, bold, whatever size and style are
                // stored. With a name set, a stored size of zero or less makes the Font
                // constructor throw.
                System.Drawing.Font theFont = new System.Drawing.Font("B Tehran", 20.0f, System.Drawing.FontStyle.Bold);
                if (fontName != "") theFont = new System.Drawing.Font(fontName, Sarbarg1FontSize, fntstyle);
                Sarbarg1.ApplyFont(theFont);


                // Adjust the Sarbarg Width
                FieldObject Sarbarg2 = ReportHeaderSection2.ReportObjects["Sarbarg2"] as FieldObject;
                // The second header field follows exactly the rules of the first, with its own
                // setting keys, the same centring and the same 20-point bold fallback.
                if (rep_width - Sarbarg2.Width > 0) Sarbarg2.Left = (rep_width - Sarbarg2.Width) / 2; else Sarbarg2.Left = 0;
                Sarbarg2.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                // Provide the Sarbarg setting
                fontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg2FontName");
                fontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg2FontStyle");
                fntstyle = System.Drawing.FontStyle.Regular;
                if (fontStyle.ToLower().IndexOf("bold") >= 0) fntstyle = System.Drawing.FontStyle.Bold;
                if (fontStyle.ToLower().IndexOf("regular") >= 0) fntstyle = System.Drawing.FontStyle.Regular;
                if (fontStyle.ToLower().IndexOf("italic") >= 0) fntstyle |= System.Drawing.FontStyle.Italic;
                if (fontStyle.ToLower().IndexOf("strikeout") >= 0) fntstyle |= System.Drawing.FontStyle.Strikeout;
                if (fontStyle.ToLower().IndexOf("underline") >= 0) fntstyle |= System.Drawing.FontStyle.Underline;
                int Sarbarg2FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceSarbarg2FontSize");
                int Sarbarg2ForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceSarbarg2ForeColorCode");
                Sarbarg2.Color = Color.FromArgb(Sarbarg2ForeColorCode);
                theFont = new System.Drawing.Font("B Tehran", 20.0f, System.Drawing.FontStyle.Bold);
                if (fontName != "") theFont = new System.Drawing.Font(fontName, Sarbarg2FontSize, fntstyle);
                Sarbarg2.ApplyFont(theFont);

                // Provide the End Commet
                FieldObject EndComment1 = ReportFooterSection1.ReportObjects["EndComment1"] as FieldObject;
                // The end comments use the same centring, style parsing and colour rules as the
                // header fields, but their fallback font is 11 point. EndComment1 is taken from
                // the footer section, Section4.
                if (rep_width > EndComment1.Width) EndComment1.Left = (rep_width - EndComment1.Width) / 2; else EndComment1.Left = 0;
                EndComment1.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                // Provide the Sarbarg setting
                fontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment1FontName");
                fontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment1FontStyle");
                fntstyle = System.Drawing.FontStyle.Regular;
                if (fontStyle.ToLower().IndexOf("bold") >= 0) fntstyle = System.Drawing.FontStyle.Bold;
                if (fontStyle.ToLower().IndexOf("regular") >= 0) fntstyle = System.Drawing.FontStyle.Regular;
                if (fontStyle.ToLower().IndexOf("italic") >= 0) fntstyle |= System.Drawing.FontStyle.Italic;
                if (fontStyle.ToLower().IndexOf("strikeout") >= 0) fntstyle |= System.Drawing.FontStyle.Strikeout;
                if (fontStyle.ToLower().IndexOf("underline") >= 0) fntstyle |= System.Drawing.FontStyle.Underline;
                int EndComment1FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment1FontSize");
                int EndComment1ForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment1ForeColorCode");
                EndComment1.Color = Color.FromArgb(EndComment1ForeColorCode);
                theFont = new System.Drawing.Font("B Tehran", 11.0f, System.Drawing.FontStyle.Bold);
                if (fontName != "") theFont = new System.Drawing.Font(fontName, EndComment1FontSize, fntstyle);
                EndComment1.ApplyFont(theFont);

                // Provide the End Commet
                FieldObject EndComment2 = ReportHeaderSection2.ReportObjects["EndComment2"] as FieldObject;
                // EndComment2 through EndComment5 are looked up in the second header section,
                // Section2, not in the footer. Each reads its own FontName, FontStyle, FontSize
                // and ForeColorCode keys.
                if (rep_width > EndComment2.Width) EndComment2.Left = (rep_width - EndComment2.Width) / 2; else EndComment2.Left = 0;
                EndComment2.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                // Provide the Sarbarg setting
                fontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment2FontName");
                fontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment2FontStyle");
                fntstyle = System.Drawing.FontStyle.Regular;
                if (fontStyle.ToLower().IndexOf("bold") >= 0) fntstyle = System.Drawing.FontStyle.Bold;
                if (fontStyle.ToLower().IndexOf("regular") >= 0) fntstyle = System.Drawing.FontStyle.Regular;
                if (fontStyle.ToLower().IndexOf("italic") >= 0) fntstyle |= System.Drawing.FontStyle.Italic;
                if (fontStyle.ToLower().IndexOf("strikeout") >= 0) fntstyle |= System.Drawing.FontStyle.Strikeout;
                if (fontStyle.ToLower().IndexOf("underline") >= 0) fntstyle |= System.Drawing.FontStyle.Underline;
                int EndComment2FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment2FontSize");
                int EndComment2ForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment2ForeColorCode");
                EndComment2.Color = Color.FromArgb(EndComment2ForeColorCode);
                theFont = new System.Drawing.Font("B Tehran", 11.0f, System.Drawing.FontStyle.Bold);
                if (fontName != "") theFont = new System.Drawing.Font(fontName, EndComment2FontSize, fntstyle);
                EndComment2.ApplyFont(theFont);

                // Provide the End Commet
                FieldObject EndComment3 = ReportHeaderSection2.ReportObjects["EndComment3"] as FieldObject;
                if (rep_width > EndComment3.Width) EndComment3.Left = (rep_width - EndComment3.Width) / 2; else EndComment3.Left = 0;
                EndComment3.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                // Provide the Sarbarg setting
                fontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment3FontName");
                fontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment3FontStyle");
                fntstyle = System.Drawing.FontStyle.Regular;
                if (fontStyle.ToLower().IndexOf("bold") >= 0) fntstyle = System.Drawing.FontStyle.Bold;
                if (fontStyle.ToLower().IndexOf("regular") >= 0) fntstyle = System.Drawing.FontStyle.Regular;
                if (fontStyle.ToLower().IndexOf("italic") >= 0) fntstyle |= System.Drawing.FontStyle.Italic;
                if (fontStyle.ToLower().IndexOf("strikeout") >= 0) fntstyle |= System.Drawing.FontStyle.Strikeout;
                if (fontStyle.ToLower().IndexOf("underline") >= 0) fntstyle |= System.Drawing.FontStyle.Underline;
                int EndComment3FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment3FontSize");
                int EndComment3ForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment3ForeColorCode");
                EndComment3.Color = Color.FromArgb(EndComment3ForeColorCode);
                theFont = new System.Drawing.Font("B Tehran", 11.0f, System.Drawing.FontStyle.Bold);
                if (fontName != "") theFont = new System.Drawing.Font(fontName, EndComment3FontSize, fntstyle);
                EndComment3.ApplyFont(theFont);

                // Provide the End Commet
                FieldObject EndComment4 = ReportHeaderSection2.ReportObjects["EndComment4"] as FieldObject;
                if (rep_width > EndComment4.Width) EndComment4.Left = (rep_width - EndComment4.Width) / 2; else EndComment4.Left = 0;
                EndComment4.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                // Provide the Sarbarg setting
                fontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment4FontName");
                fontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment4FontStyle");
                fntstyle = System.Drawing.FontStyle.Regular;
                if (fontStyle.ToLower().IndexOf("bold") >= 0) fntstyle = System.Drawing.FontStyle.Bold;
                if (fontStyle.ToLower().IndexOf("regular") >= 0) fntstyle = System.Drawing.FontStyle.Regular;
                if (fontStyle.ToLower().IndexOf("italic") >= 0) fntstyle |= System.Drawing.FontStyle.Italic;
                if (fontStyle.ToLower().IndexOf("strikeout") >= 0) fntstyle |= System.Drawing.FontStyle.Strikeout;
                if (fontStyle.ToLower().IndexOf("underline") >= 0) fntstyle |= System.Drawing.FontStyle.Underline;
                int EndComment4FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment4FontSize");
                int EndComment4ForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment4ForeColorCode");
                EndComment4.Color = Color.FromArgb(EndComment4ForeColorCode);
                theFont = new System.Drawing.Font("B Tehran", 11.0f, System.Drawing.FontStyle.Bold);
                if (fontName != "") theFont = new System.Drawing.Font(fontName, EndComment4FontSize, fntstyle);
                EndComment4.ApplyFont(theFont);

                // Provide the End Commet
                FieldObject EndComment5 = ReportHeaderSection2.ReportObjects["EndComment5"] as FieldObject;
                // The last end comment repeats the same steps. Adding a sixth comment would need
                // both a matching object in Section2 and a parameter set further down.
                if (rep_width > EndComment5.Width) EndComment5.Left = (rep_width - EndComment5.Width) / 2; else EndComment5.Left = 0;
                EndComment5.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                // Provide the Sarbarg setting
                fontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment5FontName");
                fontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment5FontStyle");
                fntstyle = System.Drawing.FontStyle.Regular;
                if (fontStyle.ToLower().IndexOf("bold") >= 0) fntstyle = System.Drawing.FontStyle.Bold;
                if (fontStyle.ToLower().IndexOf("regular") >= 0) fntstyle = System.Drawing.FontStyle.Regular;
                if (fontStyle.ToLower().IndexOf("italic") >= 0) fntstyle |= System.Drawing.FontStyle.Italic;
                if (fontStyle.ToLower().IndexOf("strikeout") >= 0) fntstyle |= System.Drawing.FontStyle.Strikeout;
                if (fontStyle.ToLower().IndexOf("underline") >= 0) fntstyle |= System.Drawing.FontStyle.Underline;
                int EndComment5FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment5FontSize");
                int EndComment5ForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceEndComment5ForeColorCode");
                EndComment5.Color = Color.FromArgb(EndComment5ForeColorCode);
                theFont = new System.Drawing.Font("B Tehran", 11.0f, System.Drawing.FontStyle.Bold);
                if (fontName != "") theFont = new System.Drawing.Font(fontName, EndComment5FontSize, fntstyle);
                EndComment5.ApplyFont(theFont);



                // Adjust the Borders Position
                BoxObject Box_Top = ReportHeaderSection2.ReportObjects["Box_Top"] as BoxObject;
                // The top border box spans the full content width. It is suppressed only when
                // SpeedInvoiceRepBorder is false and is otherwise left as the design draws it.
                Box_Top.Left = 0;
                Box_Top.Right = rep_width;
                if (SetupNetDA.GetBoolByName(1, "SpeedInvoiceRepBorder") == false) Box_Top.ObjectFormat.EnableSuppress = true;

                LineObject Line_Sarbarg2 = ReportHeaderSection1.ReportObjects["Line_Sarbarg2"] as LineObject;
                // The rule under the first header, the footer box and the footer line are all
                // stretched from 0 to rep_width, so they follow the chosen paper and margins
                // instead of the design width.
                Line_Sarbarg2.Left = 0;
                Line_Sarbarg2.Right = rep_width;

                BoxObject Box_End = ReportFooterSection1.ReportObjects["Box_End"] as BoxObject;
                Box_End.Left = 0;
                Box_End.Right = rep_width;

                LineObject Line_End2 = ReportFooterSection1.ReportObjects["Line_End2"] as LineObject;
                Line_End2.Left = 0;
                Line_End2.Right = rep_width;

                #endregion

                #region Provide the Vertical and Horizontal Line and Default Setting

                BoxObject TitleBox = ReportHeaderSection2.ReportObjects["TitleBox"] as BoxObject;
                // TitleBox spans the content width and extends to the bottom of its section, so it
                // encloses the header however tall that section becomes.
                TitleBox.Left = 0;
                TitleBox.Right = rep_width;
                TitleBox.EnableExtendToBottomOfSection = true;

                BoxObject BoxDetail = DetailSection1.ReportObjects["BoxDetail"] as BoxObject;
                // With Top and Bottom both set to 0, the detail box collapses to zero height at
                // the top of each row while still spanning the full width.
                BoxDetail.Left = 0;
                BoxDetail.Right = rep_width;
                BoxDetail.Top = 0;
                BoxDetail.Bottom = 0;

                // Provide the horizontal
                LineObject LineHorDetail = DetailSection1.ReportObjects["LineHorDetail"] as LineObject;
                // Both detail rules span the full content width and extend to the bottom of the
                // row. Only LineHorDetail is governed by SpeedInvoiceHorLine; LineHorDetail2 is
                // always left visible.
                LineHorDetail.Left = 0;
                LineHorDetail.Right = rpt.PrintOptions.PageContentWidth;
                LineHorDetail.EnableExtendToBottomOfSection = true;
                LineObject LineHorDetail2 = DetailSection1.ReportObjects["LineHorDetail2"] as LineObject;
                LineHorDetail2.Left = 0;
                LineHorDetail2.Right = rpt.PrintOptions.PageContentWidth;
                LineHorDetail2.EnableExtendToBottomOfSection = true;

                // When the flag is on, the values assigned repeat what was just set, so the flag's
                // only visible effect is the suppression in the else branch.
                if (SetupNetDA.GetBoolByName(1, "SpeedInvoiceHorLine"))
                {
                    LineHorDetail.Left = 0;
                    LineHorDetail.Right = rpt.PrintOptions.PageContentWidth;
                    LineHorDetail.EnableExtendToBottomOfSection = true;
                }
                else LineHorDetail.ObjectFormat.EnableSuppress = true;

                #endregion

                #region set advanced print setup and  hide unnecessary columns

                // After the placement loop, MinWidthIndex holds the index where placement stopped,
                // or the list length if every entry was processed. TheLargestWidthIndex holds the
                // index of the last column placed, which is the leftmost one on the page.
                int MinWidthIndex = 0;
                int TheLargestWidthIndex = MinWidthIndex;

                // The column definitions are loaded under the configured default report name. When
                // nothing is stored under that name, a built-in list of six columns is used. List
                // order is placement order: the first entry sits at the right edge.
                string repdefaultname = SetupNetDA.GetStringByName(1, "SpeedInvoiceRepDefaultName");
                AdvancedPrintSetupDA apsDa = new AdvancedPrintSetupDA();
                IList<AdvancedPrintSetupDATA> ApsDataList = apsDa.GetByName(1, "SpeedInvoiceSetting", repdefaultname);
                if (ApsDataList.Count == 0)
                {
                    ApsDataList = new List<AdvancedPrintSetupDATA>();

                    int index = 1;
                    ApsDataList.Add(new AdvancedPrintSetupDATA("ProductName", "نام کالا", "نام کالا", true, index++,
                        "B Tehran", 10, System.Drawing.Color.Black.ToArgb(), "Bold", 3, 30));
                    ApsDataList.Add(new AdvancedPrintSetupDATA("Few", "تعداد", "تعداد", true, index++,
                        "B Nazanin", 10, System.Drawing.Color.Black.ToArgb(), "Bold", 2, 7));
                    ApsDataList.Add(new AdvancedPrintSetupDATA("UOMName", "نام واحد", "واحد", false, index++,
                        "B Tehran", 10, System.Drawing.Color.Black.ToArgb(), "Bold", 2, 8));
                    ApsDataList.Add(new AdvancedPrintSetupDATA("Price", "قیمت واحد", "فی", true, index++,
                        "B Nazanin", 12, System.Drawing.Color.Black.ToArgb(), "Bold", 2, 15));
                    ApsDataList.Add(new AdvancedPrintSetupDATA("DiscountPercent", "تخفیف", "تخفیف", false, index++,
                        "B Nazanin", 10, System.Drawing.Color.Black.ToArgb(), "Bold", 2, 15));
                    ApsDataList.Add(new AdvancedPrintSetupDATA("TotalPrice", "جمع خالص", "جمع خالص", true, index++,
                        "B Nazanin", 12, System.Drawing.Color.Black.ToArgb(), "Bold", 2, 25));
                }

                FieldObject theFO;
                TextObject theTO;
                // Shown columns are placed from right to left, each taking Pahna times 55 in width
                // plus a 40 gap. With rep_width 4000 and shown columns of Pahna 30, 7, 15 and 25,
                // the Lefts are 2310, 1885 and 1020. The fourth column would need −395, so it is
                // suppressed and the loop stops there. Hidden columns take no space.
                for (MinWidthIndex = 0; MinWidthIndex < ApsDataList.Count; MinWidthIndex++)
                {
                    int i = MinWidthIndex;
                    // Each column needs a field object named by FieldName and a heading text
                    // object with the same name plus "1" in the detail section. A missing field is
                    // skipped, but when the field exists its heading is used without a null check,
                    // so both objects must be present.
                    theFO = DetailSection1.ReportObjects[ApsDataList[i].FieldName] as FieldObject;
                    theTO = DetailSection1.ReportObjects[ApsDataList[i].FieldName + "1"] as TextObject;
                    if (ApsDataList[i].Namayesh == true)
                    {
                        if (theFO != null)
                        {
                            // The field's style follows the same substring rules as the header
                            // fonts. There is no fallback font here, so GhalamName is used as
                            // stored.
                            System.Drawing.FontStyle FNS = System.Drawing.FontStyle.Regular;
                            if (ApsDataList[i].GhalamStyle.ToLower().IndexOf("bold") >= 0) FNS = System.Drawing.FontStyle.Bold;
                            if (ApsDataList[i].GhalamStyle.ToLower().IndexOf("regular") >= 0) FNS = System.Drawing.FontStyle.Regular;
                            if (ApsDataList[i].GhalamStyle.ToLower().IndexOf("italic") >= 0) FNS |= System.Drawing.FontStyle.Italic;
                            if (ApsDataList[i].GhalamStyle.ToLower().IndexOf("strikeout") >= 0) FNS |= System.Drawing.FontStyle.Strikeout;
                            if (ApsDataList[i].GhalamStyle.ToLower().IndexOf("underline") >= 0) FNS |= System.Drawing.FontStyle.Underline;
                            System.Drawing.Font FNT = new System.Drawing.Font(ApsDataList[i].GhalamName, ApsDataList[i].GhalamSize, FNS);
                            theFO.ApplyFont(FNT);

                            // A JahateNamayesh of 1 aligns left, 2 centres and 3 aligns right. Any
                            // other value keeps the alignment from the report design.
                            switch (ApsDataList[i].JahateNamayesh)
                            {
                                case 1:
                                    theFO.ObjectFormat.HorizontalAlignment = Alignment.LeftAlign;
                                    break;
                                case 2:
                                    theFO.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                                    break;
                                case 3:
                                    theFO.ObjectFormat.HorizontalAlignment = Alignment.RightAlign;
                                    break;
                            }


                            // The field height copies DetailSection1.Height, which was set from
                            // FishprintRowHeight above. Moving that assignment after this loop
                            // would leave the fields at their old height.
                            theFO.Height = DetailSection1.Height;
                            theFO.Width = ApsDataList[i].Pahna * 55;
                            // The 40 subtracted for each column is the gap to its right-hand
                            // neighbour. The first column therefore ends 40 inside the right edge,
                            // and each later one ends 40 before the previous column's Left.
                            rep_large_width = rep_large_width - theFO.Width - 40;
                            if (rep_large_width >= 0)
                            {
                                theFO.Left = rep_large_width;
                                theFO.Top = 0;
                                theTO.Left = rep_large_width;
                                theTO.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                                theTO.Text = ApsDataList[i].OnvaneTitr;
                                theTO.Width = theFO.Width;
                                TheLargestWidthIndex = i;

                            }
                            else
                            {
                                // The first column that does not fit ends the loop, leaving
                                // MinWidthIndex pointing at it. The cleanup loop below suppresses
                                // that column again, together with every later entry, whether
                                // shown or not.
                                theFO.ObjectFormat.EnableSuppress = true;
                                theTO.ObjectFormat.EnableSuppress = true;
                                break;
                            }
                            // Vertical separators are drawn as a left border on each placed field
                            // when SpeedInvoiceVerLine is set. The heading objects get no border
                            // here.
                            if (SetupNetDA.GetBoolByName(1, "SpeedInvoiceVerLine"))
                            {
                                theFO.Border.LeftLineStyle = LineStyle.SingleLine;
                            }
                        }
                    }
                    else if (theFO != null)
                    {
                        // Columns marked as not shown are suppressed and consume none of
                        // rep_large_width, so later columns move right to fill their place.
                        theFO.ObjectFormat.EnableSuppress = true;
                        theTO.ObjectFormat.EnableSuppress = true;
                    }
                }

                // استثنا فیلدی که در بِرایت فضای استفاده نشده داره
                theFO = DetailSection1.ReportObjects[ApsDataList[TheLargestWidthIndex].FieldName] as FieldObject;
                // If no column was placed, TheLargestWidthIndex is still 0, and the first list
                // entry loses its borders even though it may be suppressed.
                theTO = DetailSection1.ReportObjects[ApsDataList[TheLargestWidthIndex].FieldName + "1"] as TextObject;
                if (theFO != null)
                {
                    theFO.Border.LeftLineStyle = LineStyle.NoLine;
                    // The heading's left border is cleared here, although the loop above never
                    // sets one on headings.
                    theTO.Border.LeftLineStyle = LineStyle.NoLine;
                }

                // حذف بقیه فیلدهایی که در بِرایت فضای استفاده نشده دارند
                for (int i = MinWidthIndex; i < ApsDataList.Count; i++)
                {
                    // When the placement loop ran to the end, MinWidthIndex equals the count and
                    // this loop does nothing. Otherwise it hides the column that overflowed and
                    // all entries after it, so no column is printed partly off the page.
                    theFO = DetailSection1.ReportObjects[ApsDataList[i].FieldName] as FieldObject;
                    theTO = DetailSection1.ReportObjects[ApsDataList[i].FieldName + "1"] as TextObject;
                    if (theFO != null)
                    {
                        theFO.ObjectFormat.EnableSuppress = true;
                        theTO.ObjectFormat.EnableSuppress = true;
                    }
                }

                #endregion

                #region Assigin data to crystal

                SqlConnection myConnection = new SqlConnection();
                // The connection string comes from the MyConstring entry. This connection is used
                // only for the arm query below; myCommand serves only to hold that query's text.
                myConnection.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
                SqlCommand myCommand = new SqlCommand();

                // The typed data set must contain the tables SpeedInvoiceDT, SpeedAdjustmentDT and
                // SpeedInvoiceArmDT with the column names used below. An unknown column name makes
                // the DataRow indexer throw.
                SpeedInvoice1_DataSet repDataSet = new SpeedInvoice1_DataSet();
                // The invoice is loaded with its items, customer, user and location. Each of these
                // is dereferenced below without a check, so an invoice missing any of them fails
                // before printing.
                SpeedInvoiceDATA theSpeedInvoiceData = speedInvoiceDA.GetById(SpeedInvoiceId);

                // Provide the data for detail in crystal report
                for (int i = 0; i < theSpeedInvoiceData.theSpeedInvoiceItem.Count; i++)
                {
                    // One detail row is written per item, and the invoice-level values (dates,
                    // customer, totals, payment fields, desk and order flags) are repeated in
                    // every row. An invoice with no items leaves this table empty while the
                    // adjustments, barcode and total are still set.
                    System.Data.DataRow dRow = repDataSet.Tables["SpeedInvoiceDT"].NewRow();
                    dRow["SpeedInvoiceId"] = SpeedInvoiceId;
                    dRow["StartDate"] = theSpeedInvoiceData.StartDate;
                    dRow["StartTime"] = theSpeedInvoiceData.StartTime;
                    dRow["CustomerCode"] = theSpeedInvoiceData.TheCustomer.CustomerCode;
                    dRow["CustomerName"] = theSpeedInvoiceData.TheCustomer.CustomerName;
                    dRow["Address"] = theSpeedInvoiceData.TheCustomer.Address;
                    dRow["UserName"] = theSpeedInvoiceData.TheUser.UserName;
                    dRow["PeikName"] = "";
                    dRow["ProductName"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].TheProduct.ProductName;
                    dRow["Few"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].Few;
                    dRow["UOMName"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].TheUOM.UOMName;
                    dRow["Price"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].Price;
                    dRow["TotalPrice"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].TotalPrice;
                    dRow["FNaghd"] = theSpeedInvoiceData.FNaghd;
                    dRow["FNesieh"] = theSpeedInvoiceData.FNesieh;
                    dRow["Bon"] = 0;
                    dRow["FCart"] = theSpeedInvoiceData.Fcart;
                    dRow["SubTotalPrice"] = theSpeedInvoiceData.SubTotalPrice;
                    dRow["TotalDiscount"] = theSpeedInvoiceData.TotalDiscount;
                    dRow["TotalCharge"] = theSpeedInvoiceData.TotalCharge;
                    dRow["Description"] = theSpeedInvoiceData.Description;
                    dRow["DeskNumber"] = theSpeedInvoiceData.DeskNumber;
                    dRow["Outer_Order"] = theSpeedInvoiceData.Outer_Order;
                    dRow["PlaceId"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].TheProduct.PlaceId;
                    dRow["KitchenId"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].TheProduct.KitchenId;
                    dRow["ItemDescription"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].Description;
                    dRow["InvoiceType"] = theSpeedInvoiceData.InvoiceType;
                    dRow["LocationName"] = theSpeedInvoiceData.TheLocation.LocationName;
                    // FewGuest is stored as its string form, so the blank-replacement pass below
                    // treats this column according to the table's declared type, not the invoice's
                    // numeric field.
                    dRow["FewGuest"] = theSpeedInvoiceData.FewGuest.ToString();
                    dRow["OfficeTel"] = theSpeedInvoiceData.TheCustomer.OfficeTel;
                    dRow["OfficeMobile"] = theSpeedInvoiceData.TheCustomer.OfficeMobile;
                    dRow["GerdShodeh"] = 0;
                    dRow["ProductCode"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].ProductCode;
                    dRow["DiscountPercent"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].DiscountPercent;
                    dRow["DiscountValue"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].DiscountValue;
                    dRow["TotalProduct"] = theSpeedInvoiceData.TotalProduct;
                    dRow["RowSubTotalPrice"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].SubTotalPrice;

                    string TimeStart = "";
                    string TimeEnd = "";
                    if (TimeStart == "" || TimeEnd == "") dRow["TimeWork"] = "";
                    else
                    {                    
                        TimeSpan StartTime = TimeSpan.Parse(TimeStart);
                        TimeSpan EndTime = TimeSpan.Parse(TimeEnd);
                        TimeSpan theDifference = EndTime - StartTime;
                        string theWorkTime = ComDA.FixedMyNumber((Convert.ToDecimal(60) * theSpeedInvoiceData.theSpeedInvoiceItem[i].Few * Convert.ToDecimal(theDifference.TotalHours)).ToString());
                        if (EndTime < StartTime)
                        {
                            DateTime theStartNow = DateTime.Now; DateTime theEndNow = theStartNow.AddDays(1);
                            DateTime StartTimeNow = new DateTime(theStartNow.Year, theStartNow.Month, theStartNow.Day
                                , Convert.ToInt32(TimeStart.Substring(0, 2)), Convert.ToInt32(TimeStart.Substring(3, 2)), 0);
                            DateTime EndTimeNow = new DateTime(theEndNow.Year, theEndNow.Month, theEndNow.Day
                                , Convert.ToInt32(TimeEnd.Substring(0, 2)), Convert.ToInt32(TimeEnd.Substring(3, 2)), 0);
                            theWorkTime = ComDA.FixedMyNumber((Convert.ToDecimal(60) * theSpeedInvoiceData.theSpeedInvoiceItem[i].Few * Convert.ToDecimal(EndTimeNow.Subtract(StartTimeNow).TotalHours)).ToString());
                        }
                        dRow["TimeWork"] = theWorkTime;
                    }

                    // The row is added only after every column has been assigned. A failed
                    // assignment throws before the row enters the table.
                    repDataSet.Tables["SpeedInvoiceDT"].Rows.Add(dRow);
                }

                // Provide the adjustments data for Adjustment crystal report
                SpeedInvoiceAdjustmentDA SIADA = new SpeedInvoiceAdjustmentDA();
                // Adjustments are matched against three ids read from software settings. Each
                // match overwrites the previous amount instead of adding to it, so two service
                // entries of 1000 and 2000 leave 2000. Entries with other ids are ignored. If two
                // settings hold the same id, only the first matching branch receives the amount.
                IList<SpeedInvoiceAdjustmentDATA> theSIADATAList = SIADA.GetSpeedInvoiceAdjustmentBySpeedInvoiceId(SpeedInvoiceId);
                decimal serviceAmount = 0;
                decimal taghifAmount = 0;
                decimal afzoodehAmount = 0;

                int TheServiceId = softwareSettingDA.GetIdByName("ForiServiceAdjustmentId");
                int TheAfzoodehId = softwareSettingDA.GetIdByName("ForiAfzoodehAdjustmentId");
                int TheDiscountId = softwareSettingDA.GetIdByName("ForiTakhfifAdjustmentId");

                for (int i = 0; i < theSIADATAList.Count; i++)
                {
                    if (theSIADATAList[i].AdjustmentId == TheDiscountId)
                    {
                        afzoodehAmount = theSIADATAList[i].Amount;
                    }
                    else if (theSIADATAList[i].AdjustmentId == TheServiceId)
                    {
                        serviceAmount = theSIADATAList[i].Amount;
                    }
                    else if (theSIADATAList[i].AdjustmentId == TheAfzoodehId)
                    {
                        taghifAmount = theSIADATAList[i].Amount;
                    }
                    else { }
                }

                // Exactly one adjustment row is written per invoice. The amount for the discount
                // id goes to the Discount column and the amount for the afzoodeh id goes to the
                // Afzoodeh column; a missing adjustment stays 0.
                System.Data.DataRow dRow_SpeedInvoice = repDataSet.Tables["SpeedAdjustmentDT"].NewRow();
                dRow_SpeedInvoice["SpeedInvoiceId"] = SpeedInvoiceId;
                dRow_SpeedInvoice["Service"] = serviceAmount;
                dRow_SpeedInvoice["Afzoodeh"] = taghifAmount;
                dRow_SpeedInvoice["Discount"] = afzoodehAmount;

                repDataSet.Tables["SpeedAdjustmentDT"].Rows.Add(dRow_SpeedInvoice);

                // Every row of InvoiceArm is loaded into the arm table without any filter by
                // invoice. A CommandTimeout of 0 lets the query run with no time limit.
                myCommand.CommandText = "SELECT     InvoiceArm As Arm" +
                                        " FROM         dbo.InvoiceArm";

                SqlDataAdapter myDataAdapter01 = new SqlDataAdapter(myCommand.CommandText, myConnection);
                // The connection is opened explicitly, so Fill leaves it open, and the Close that
                // follows is what releases it.
                myConnection.Open();
                myDataAdapter01 = new SqlDataAdapter(myCommand.CommandText, myConnection);
                myDataAdapter01.SelectCommand.CommandTimeout = 0;
                myDataAdapter01.Fill(repDataSet.Tables["SpeedInvoiceArmDT"]);
                myConnection.Close();

                #endregion

                #region print customer code and address

                FieldObject Address1 = ReportFooterSection1.ReportObjects["Address1"] as FieldObject;
                FieldObject CustomerCode1 = ReportFooterSection1.ReportObjects["CustomerCode1"] as FieldObject;
                TextObject Text_Code = ReportFooterSection1.ReportObjects["Text_Code"] as TextObject;

                // The address, code and code label start hidden and are shown only through the
                // customer's PrintAddress and PrintCode flags. A customer with both flags off
                // prints neither.
                Address1.ObjectFormat.EnableSuppress = true;
                CustomerCode1.ObjectFormat.EnableSuppress = true;
                Text_Code.ObjectFormat.EnableSuppress = true;

                if (theSpeedInvoiceData.TheCustomer.PrintAddress)
                {
                    Address1.ObjectFormat.EnableSuppress = false;
                }

                if (theSpeedInvoiceData.TheCustomer.PrintCode)
                {
                    CustomerCode1.ObjectFormat.EnableSuppress = false;
                    Text_Code.ObjectFormat.EnableSuppress = false;
                }

                #endregion

                #region Replace null to special text

                FieldObject Text_DeskNumber = ReportHeaderSection2.ReportObjects["Text_DeskNumber"] as FieldObject;
                FieldObject DeskNumber = ReportHeaderSection2.ReportObjects["DeskNumber"] as FieldObject;

                // Every cell that is null or blank after trimming is replaced before binding.
                // String columns get ---, decimal columns get 0, and columns of other types keep
                // the blank. For example, a customer with no address shows --- in Address, and
                // whitespace-only text is replaced the same way.
                for (int i = 0; i < repDataSet.Tables["SpeedInvoiceDT"].Rows.Count; i++)
                {
                    for (int j = 0; j < repDataSet.Tables["SpeedInvoiceDT"].Columns.Count; j++)
                    {
                        if (repDataSet.Tables["SpeedInvoiceDT"].Rows[i][j].ToString().Trim() == "")
                        {
                            if (repDataSet.Tables["SpeedInvoiceDT"].Columns[j].DataType == typeof(string))
                                repDataSet.Tables["SpeedInvoiceDT"].Rows[i][j] = "---";

                            if (repDataSet.Tables["SpeedInvoiceDT"].Columns[j].DataType == typeof(decimal))
                                repDataSet.Tables["SpeedInvoiceDT"].Rows[i][j] = 0;
                        }
                    }
                }

                // The report is bound only after all three tables are filled and the blanks are
                // replaced, so the report is given the final data.
                rpt.SetDataSource(repDataSet);

                #endregion

                #region print report

                // The grand total is the subtotal plus the service amount and the afzoodeh-id
                // amount, minus the discount-id amount. It is converted to int and then passed
                // through ComDA.Gerdkardan. For example, 150000 + 15000 + 0 − 5000 gives 160000.
                // Convert.ToInt32 rounds fractions to the nearest integer, sending halves to the
                // even neighbour, and throws OverflowException beyond the int range.
                int Gerdkardan = Convert.ToInt32(theSpeedInvoiceData.SubTotalPrice + serviceAmount + taghifAmount - afzoodehAmount);
                rpt.SetParameterValue("JameKoleInvoice", ComDA.Gerdkardan(Gerdkardan));

                string sarbarg1 = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg1");
                // The third report header is hidden only when the border is off and the first
                // header text is blank. With the border on, that section stays even when the text
                // is empty.
                if (!SetupNetDA.GetBoolByName(1, "SpeedInvoiceRepBorder") && sarbarg1.Trim() == "")
                {
                    // hide blank Header when it should not be displayed
                    rpt.ReportHeaderSection3.SectionFormat.EnableSuppress = true;
                }

                ipDA = new InvoicePrintSettingDA();
                // The parameter is set even when its section is hidden, so it has a value on every
                // path that reaches the print call.
                rpt.SetParameterValue("Sarbarg1", sarbarg1);

                string sarbarg2 = SetupNetDA.GetStringByName(1, "SpeedInvoiceSarbarg2");
                // A blank second header text hides ReportHeaderSection2 as a whole. The Sarbarg2
                // parameter is still set on the next line.
                if (sarbarg2.Trim() == "") 
                {
                    // hide blank Header when it should not be displayed
                    rpt.ReportHeaderSection2.SectionFormat.EnableSuppress = true;
                }
                rpt.SetParameterValue("Sarbarg2", sarbarg2);

                // Provide the end section of the report
                if (mypcDA.GetBoolByName(servername, "DontShowNakhalesRowInFori")) 
                { rpt.ReportFooterSection_Nakhales.SectionFormat.EnableSuppress = true; }
                // Three per-machine flags, read with the server name key, independently hide
                // ReportFooterSection_Nakhales, ReportFooterSection_Adjustment and
                // ReportFooterSection_Tasviyeh. An unset flag leaves its section as designed.
                if (mypcDA.GetBoolByName(servername, "DontShowEzafatKosoratInFori")) 
                { rpt.ReportFooterSection_Adjustment.SectionFormat.EnableSuppress = true; }
                if (mypcDA.GetBoolByName(servername, "DontShowNahveTasviyehInFori")) 
                { rpt.ReportFooterSection_Tasviyeh.SectionFormat.EnableSuppress = true; }

                //shamsi, year must always be 4 characters and will be added at the begining of the barcode
                string tarikh = ComDA.MiladiToShamsi(theSpeedInvoiceData.StartDate);
                // The Substring calls need MiladiToShamsi to return the year at 0 to 3, the month
                // at 5 to 6 and the day at 8 to 9, as in yyyy/MM/dd. StartTime must hold HH:mm:ss.
                // Shorter strings make Substring throw ArgumentOutOfRangeException.
                string year = tarikh.Substring(0, 4);
                string month = tarikh.Substring(5, 2);
                string day = tarikh.Substring(8, 2);
                string ValueStr = theSpeedInvoiceData.SpeedInvoiceId.ToString();
                string shour = theSpeedInvoiceData.StartTime.Substring(0, 2);
                string smin = theSpeedInvoiceData.StartTime.Substring(3, 2);
                string ssec = theSpeedInvoiceData.StartTime.Substring(6, 2);
                string sTime = shour + smin + ssec;
                // The barcode value is yyyyMMddHHmmss followed by the invoice id, so id 123 gives
                // fourteen date-time digits and then 123. The id is not padded, so the total
                // length grows with the id.
                rpt.SetParameterValue("TotalBarcode", year + month + day + sTime + ValueStr);

                // The end comment texts are passed exactly as stored, even when empty. The formal
                // branch instead replaces an empty comment with a single space.
                rpt.SetParameterValue("EndComment1", SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment1"));
                rpt.SetParameterValue("Endcomment2", SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment2"));
                rpt.SetParameterValue("Endcomment3", SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment3"));
                rpt.SetParameterValue("Endcomment4", SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment4"));
                rpt.SetParameterValue("Endcomment5", SetupNetDA.GetStringByName(1, "SpeedInvoiceEndComment5"));

                BlobFieldObject arm = ReportHeaderSection1.ReportObjects["Arm1"] as BlobFieldObject;
                // HasArm comes from the invoice print settings. The arm rows themselves were
                // loaded into SpeedInvoiceArmDT above whatever this flag says.
                rpt.SetParameterValue("HasArm", ipDA.GetBoolByName("HasArm"));

                // The parameter sources differ. The currency text comes from UnitMali in the
                // invoice print settings, the print code and address flags come from the customer,
                // WithProductCode comes from per-machine settings, and PrintCommentRowInFori comes
                // from software settings.
                rpt.SetParameterValue("CurrencyText", ipDA.GetStringLowByName("UnitMali"));
                rpt.SetParameterValue("PrintCode", theSpeedInvoiceData.TheCustomer.PrintCode);
                rpt.SetParameterValue("PrintAddress", theSpeedInvoiceData.TheCustomer.PrintAddress);
                rpt.SetParameterValue("WithProductCode", mypcDA.GetBoolByName(servername, "SpeedPrintWithProductCode"));
                rpt.SetParameterValue("PrintCommentRowInFori", softwareSettingDA.GetBoolByName("PrintCommentRowInFori"));

                // Unless KalamNoPrint is set for this machine, the text comes from KalamDA.
                // Otherwise the section is hidden, and the parameter still receives a single space
                // so that it has a value.
                bool KalamNoPrint = mypcDA.GetBoolByName(servername, "KalamNoPrint");
                string txtKalam = " ";
                if (!KalamNoPrint)
                {
                    KalamDA kalamDa = new KalamDA();
                    txtKalam = kalamDa.GetKalam();
                }
                else
                {
                    rpt.ReportFooterSection_Kalam.SectionFormat.EnableSuppress = true;
                }


                rpt.SetParameterValue("Kalam", txtKalam);

                #region CHANGE FISH PRINT TITLES, BESHOSE BOR(S),REGULAR(E),ELECTRONIC(EL)

                TextObject Text_Title = ReportFooterSection1.ReportObjects["Text_Title"] as TextObject;
                // The title is hidden for invoice type 'S', and also when the Text_Title software
                // setting is off. Otherwise it shows one of two fixed labels chosen by
                // Outer_Order.
                if (theSpeedInvoiceData.InvoiceType == 'S') Text_Title.ObjectFormat.EnableSuppress = true;
                else
                {
                    if (softwareSettingDA.GetBoolByName("Text_Title"))
                    {
                        if (theSpeedInvoiceData.Outer_Order) Text_Title.Text = "بیرون بَر";
                        else Text_Title.Text = "حضوری";
                    }
                    else Text_Title.ObjectFormat.EnableSuppress = true;
                }

                #endregion

                // Alias names for adjustments 6, 8 and 1 label the service, afzoodeh and discount
                // rows. If any alias is null, the method returns without printing anything. The
                // finally block still closes the report, but the GC calls after it are skipped in
                // that case.
                AdjustmentDATA theAdjustmentData;

                theAdjustmentData = AdjDA.GetById(6);
                if (theAdjustmentData.AdjustmentAliasName == null)
                {
                    return;
                }
                rpt.SetParameterValue("ServiceText", theAdjustmentData.AdjustmentAliasName);

                theAdjustmentData = AdjDA.GetById(8);
                if (theAdjustmentData.AdjustmentAliasName == null)
                {
                    return;
                }
                rpt.SetParameterValue("AfzoodehText", theAdjustmentData.AdjustmentAliasName);

                theAdjustmentData = AdjDA.GetById(1);
                if (theAdjustmentData.AdjustmentAliasName == null)
                {
                    return;
                }
                rpt.SetParameterValue("DiscountText", theAdjustmentData.AdjustmentAliasName);

                //بلیط بخت آزمایی

                rpt.ReportFooterSection_Lottery1.SectionFormat.EnableSuppress = true;
                // The three lottery sections are always hidden here. Their parameters still
                // receive neutral values: id 0 and empty texts.
                rpt.ReportFooterSection_Lottery2.SectionFormat.EnableSuppress = true;
                rpt.ReportFooterSection_Text2Lottery.SectionFormat.EnableSuppress = true;
                rpt.SetParameterValue("LotteryId", 0);
                rpt.SetParameterValue("Text1Lottery", "");
                rpt.SetParameterValue("Text2Lottery", "");
                // LotteryDate is today's date converted to the Shamsi calendar and back again
                // through ComDA, so its value depends on both conversions.
                string shamsiDate = ComDA.MiladiToShamsi(DateTime.Now);
                rpt.SetParameterValue("LotteryDate", ComDA.ShamsiToMiladi(shamsiDate));
            
            
                // Prints one copy, not collated; start and end page 0 mean all pages. The output
                // goes to the printer set on PrintOptions above.
                rpt.PrintToPrinter(1, false, 0, 0);
                #endregion
                #endregion
                #region free memory

                // Clearing these locals only drops the references; the report itself is released
                // in the finally block.
                repDataSet = null;
                ApsDataList = null;
            }
            finally
            {
                // Close and Dispose run on every exit from the try, including exceptions and the
                // early returns above, so the report engine's resources are released even when
                // nothing printed.
                rpt.Close();
                rpt.Dispose();
            }

            // A forced collection followed by waiting for finalizers makes finalizable objects
            // from the report work get cleaned up before the request ends. These calls run only
            // when the try block completes normally.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            #endregion
            #endregion
            }
            else
            {
                #region Speed Hotel Rasmi

                // The formal invoice uses a different report class. Its layout steps mirror the
                // receipt branch but with the Rasmi setting keys and a fifth section.
                SpeedInvoiceRasmi_CrystalReport rpt = new SpeedInvoiceRasmi_CrystalReport();
                try
                {
                    // Fresh helpers are created for this branch as well. RemotePrinterDA is used
                    // here only to read a record; the printer itself comes from per-machine
                    // settings.
                    CommonDA ComDA = new CommonDA();
                    InvoicePrintSettingDA ipDA = new InvoicePrintSettingDA();
                    MyPcDefaultDA mypcDA = new MyPcDefaultDA();
                    AdjustmentDA AdjDA = new AdjustmentDA();
                    SpeedInvoiceDA speedInvoiceDA = new SpeedInvoiceDA();
                    SetupNetDA SetupNetDA = new SetupNetDA();
                    RemotePrinterDA remotePrinterDA = new RemotePrinterDA();
                #region Setup Print Option
                    SpeedInvoiceDATA theSIData = speedInvoiceDA.GetById(SpeedInvoiceId);
                    // The ServerName key must exist, as in the receipt branch. Its lowercased
                    // value keys the per-machine printer and paper lookups.
                    string servername = System.Configuration.ConfigurationManager.AppSettings["ServerName"].ToString().ToLower();


                    // The default printer settings are the fallback for this branch too, but
                    // nothing is written back to the per-machine settings here.
                    PrinterSettings printer_setting = new System.Drawing.Printing.PrinterSettings();
                PrintDocument printDocRe = new PrintDocument();
                DATA.RemotePrinterDATA theRPDATA = remotePrinterDA.GetRemotePrinterById(RemotePrinterId);

                String paperRe_Name = "";
                String PrinterName = "";
                // DefaultRasmiPrinterName and DefaultRasmiPaperSize are stored per machine under
                // the server name.
                PrinterName = mypcDA.GetStringByName(servername, "DefaultRasmiPrinterName");
                paperRe_Name = mypcDA.GetStringByName(servername, "DefaultRasmiPaperSize");
                // The stored printer and paper names are used only when both are set. When either is
                // empty, the invoice is laid out and printed on the default printer and paper.
                if (PrinterName == "" || paperRe_Name == "")
                {
                    PrinterName = printer_setting.DefaultPageSettings.PrinterSettings.PrinterName;
                    paperRe_Name = printer_setting.DefaultPageSettings.PaperSize.PaperName;
                }
                    {
                        // The printer is set on printDocRe before the paper loop so that the paper
                        // list belongs to this printer. The report is pointed at the same printer.
                        printDocRe.PrinterSettings.PrinterName = PrinterName;
                        rpt.PrintOptions.PrinterName = PrinterName;
                        PageMargins theMargin = new PageMargins();

                        // The margins use the Rasmi settings with the same factor of 55: a left
                        // setting of 3 gives 165. Top and bottom stay zero.
                        int SpeedInvoiceRightFori = SetupNetDA.GetIdByName(1, "SpeedInvoiceRasmiRightFori");
                        int SpeedInvoiceLeftFori = SetupNetDA.GetIdByName(1, "SpeedInvoiceRasmiLeftFori");

                        theMargin.topMargin = 0;
                        theMargin.rightMargin = SpeedInvoiceRightFori * 55;
                        theMargin.leftMargin = SpeedInvoiceLeftFori * 55;
                        theMargin.bottomMargin = 0;
                        rpt.PrintOptions.ApplyPageMargins(theMargin);

                        for (int i = 0; i < printDocRe.PrinterSettings.PaperSizes.Count; i++)
                        {
                            int RawKind = 0;
                            if (printDocRe.PrinterSettings.PaperSizes[i].PaperName == paperRe_Name)
                            {
                                // This reads the raw paper kind the same way as the receipt branch, so that driver-specific sizes keep
                                // their numeric code. Only the first exact name match counts. With no
                                // match, the report's own paper size stays.
                                RawKind = printDocRe.PrinterSettings.PaperSizes[i].RawKind;

                                rpt.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)RawKind;

                                break;
                            }
                        }
                            // The paper source is automatic and the orientation portrait. Both are
                            // applied before the content width is read.
                            rpt.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Auto;

                        rpt.PrintOptions.PaperOrientation = PaperOrientation.Portrait;

                        // rep_width is read after the paper size and margins are applied. It is
                        // read again later before the header objects are placed.
                        int rep_width = rpt.PrintOptions.PageContentWidth;
                        int rep_large_width = rep_width;

                        // Provide the section for existing it
                        Section ReportHeaderSection1 = rpt.ReportDefinition.Sections["Section1"];
                        // This report has five sections, Section1 to Section5. The single end
                        // comment lives in Section5, the second footer.
                        Section ReportHeaderSection2 = rpt.ReportDefinition.Sections["Section2"];
                        Section DetailSection1 = rpt.ReportDefinition.Sections["Section3"];
                        Section ReportFooterSection1 = rpt.ReportDefinition.Sections["Section4"];
                        Section ReportFooterSection2 = rpt.ReportDefinition.Sections["Section5"];
                        // Provide the setting for every object in the report

                        SoftwareSettingDA SoftwareSettingDA = new SoftwareSettingDA();

                        // Adjust the Sarbarg Width
                        FieldObject Sarbarg1 = ReportHeaderSection2.ReportObjects["Sarbarg1"] as FieldObject;
                        // The header field is centred the same way as on the receipt: rep_width
                        // 10000 and width 6000 give Left 2000.
                        if (rep_width - Sarbarg1.Width > 0) Sarbarg1.Left = (rep_width - Sarbarg1.Width) / 2; else Sarbarg1.Left = 0;
                        Sarbarg1.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                        // Provide the Sarbarg setting
                        string fontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceRasmiSarbarg1FontName");
                        // The style parsing and the colour rule match the receipt. The fallback
                        // font is again B Tehran, 20 point, bold, used when no font name is
                        // stored.
                        string fontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceRasmiSarbarg1FontStyle");
                        System.Drawing.FontStyle fntstyle = System.Drawing.FontStyle.Regular;
                        if (fontStyle.ToLower().IndexOf("bold") >= 0) fntstyle = System.Drawing.FontStyle.Bold;
                        if (fontStyle.ToLower().IndexOf("regular") >= 0) fntstyle = System.Drawing.FontStyle.Regular;
                        if (fontStyle.ToLower().IndexOf("italic") >= 0) fntstyle |= System.Drawing.FontStyle.Italic;
                        if (fontStyle.ToLower().IndexOf("strikeout") >= 0) fntstyle |= System.Drawing.FontStyle.Strikeout;
                        if (fontStyle.ToLower().IndexOf("underline") >= 0) fntstyle |= System.Drawing.FontStyle.Underline;
                        int Sarbarg1FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceRasmiSarbarg1FontSize");
                        int Sarbarg1ForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceRasmiSarbarg1ForeColorCode");
                        Sarbarg1.Color = Color.FromArgb(Sarbarg1ForeColorCode);
                        System.Drawing.Font theFont = new System.Drawing.Font("B Tehran", 20.0f, System.Drawing.FontStyle.Bold);
                        if (fontName != "") theFont = new System.Drawing.Font(fontName, Sarbarg1FontSize, fntstyle);
                        Sarbarg1.ApplyFont(theFont);
                        // Provide the End Commet
                        FieldObject EndComment1 = ReportFooterSection2.ReportObjects["EndComment1"] as FieldObject;
                        // The end comment is centred here using its designed width. It is widened
                        // later, and its Left is not changed at that point.
                        if (rep_width > EndComment1.Width) EndComment1.Left = (rep_width - EndComment1.Width) / 2; else EndComment1.Left = 0;
                        EndComment1.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                        // Provide the Sarbarg setting
                        fontName = SetupNetDA.GetStringByName(1, "SpeedInvoiceRasmiEndComment1FontName");
                        fontStyle = SetupNetDA.GetStringByName(1, "SpeedInvoiceRasmiEndComment1FontStyle");
                        fntstyle = System.Drawing.FontStyle.Regular;
                        if (fontStyle.ToLower().IndexOf("bold") >= 0) fntstyle = System.Drawing.FontStyle.Bold;
                        if (fontStyle.ToLower().IndexOf("regular") >= 0) fntstyle = System.Drawing.FontStyle.Regular;
                        if (fontStyle.ToLower().IndexOf("italic") >= 0) fntstyle |= System.Drawing.FontStyle.Italic;
                        if (fontStyle.ToLower().IndexOf("strikeout") >= 0) fntstyle |= System.Drawing.FontStyle.Strikeout;
                        if (fontStyle.ToLower().IndexOf("underline") >= 0) fntstyle |= System.Drawing.FontStyle.Underline;
                        int EndComment1FontSize = SetupNetDA.GetIdByName(1, "SpeedInvoiceRasmiEndComment1FontSize");
                        int EndComment1ForeColorCode = SetupNetDA.GetIdByName(1, "SpeedInvoiceRasmiEndComment1ForeColorCode");
                        EndComment1.Color = Color.FromArgb(EndComment1ForeColorCode);
                        // With an empty font name, the 11 point bold fallback is used and the
                        // stored size and style are ignored.
                        theFont = new System.Drawing.Font("B Tehran", 11.0f, System.Drawing.FontStyle.Bold);
                        if (fontName != "") theFont = new System.Drawing.Font(fontName, EndComment1FontSize, fntstyle);
                        EndComment1.ApplyFont(theFont);

                        // Adjust the Borders Position
                        BoxObject Box_Top = ReportHeaderSection2.ReportObjects["Box_Top"] as BoxObject;
                        // The top box is drawn around the header field rather than across the
                        // page. With Sarbarg1 at Left 2000 and width 6000, the box runs from 1970
                        // to 8000, starting 30 to the left of the field.
                        Box_Top.Left = Sarbarg1.Left - 30;
                        Box_Top.Right = Box_Top.Left + Sarbarg1.Width + 30;

                        // The box is suppressed when SpeedInvoiceRasmiRepBorder is false. Its
                        // position has already been computed by then.
                        if (SetupNetDA.GetBoolByName(1, "SpeedInvoiceRasmiRepBorder") == false) Box_Top.ObjectFormat.EnableSuppress = true;

                        BoxObject Box_End = ReportFooterSection1.ReportObjects["Box_End"] as BoxObject;
                        // The footer box spans the full content width so that it follows the
                        // chosen paper and margins.
                        Box_End.Left = 0;
                        Box_End.Right = rep_width;


                    BoxObject TitleBox = ReportHeaderSection2.ReportObjects["TitleBox"] as BoxObject;
                        // TitleBox spans the content width and grows to the bottom of its section,
                        // as on the receipt.
                        TitleBox.Left = 0;
                        TitleBox.Right = rep_width;
                        TitleBox.EnableExtendToBottomOfSection = true;

                        BoxObject BoxDetail = DetailSection1.ReportObjects["BoxDetail"] as BoxObject;
                        // The detail box collapses to zero height at the top of each row across
                        // the full width.
                        BoxDetail.Left = 0;
                        BoxDetail.Right = rep_width;
                        BoxDetail.Top = 0;
                        BoxDetail.Bottom = 0;

                        // Provide the horizontal
                        LineObject LineHorDetail = DetailSection1.ReportObjects["LineHorDetail"] as LineObject;
                        // There is only one horizontal detail rule in this report.
                        // SpeedInvoiceRasmiHorLine decides whether it is suppressed.
                        LineHorDetail.Left = 0;
                        LineHorDetail.Right = rpt.PrintOptions.PageContentWidth;
                        LineHorDetail.EnableExtendToBottomOfSection = true;

                        // When the flag is on, the values assigned repeat those just set, so the
                        // flag's visible effect is only the suppression in the else branch.
                        if (SetupNetDA.GetBoolByName(1, "SpeedInvoiceRasmiHorLine"))
                        {
                            LineHorDetail.Left = 0;
                            LineHorDetail.Right = rpt.PrintOptions.PageContentWidth;
                            LineHorDetail.EnableExtendToBottomOfSection = true;
                        }
                        else LineHorDetail.ObjectFormat.EnableSuppress = true;


                        // The placement state has the same meaning as on the receipt.
                        // DetailSection1.Height is not set in this branch, so the fields copy the
                        // height from the report design.
                        int MinWidthIndex = 0;
                        int TheLargestWidthIndex = MinWidthIndex;

                        // Column definitions are loaded under SpeedInvoiceRasmiSetting. Without
                        // stored entries, a built-in list of six columns is used, beginning with
                        // Row at the right edge.
                        string repdefaultname = SetupNetDA.GetStringByName(1, "SpeedInvoiceRasmiRepDefaultName");
                        AdvancedPrintSetupDA apsDa = new AdvancedPrintSetupDA();
                        IList<AdvancedPrintSetupDATA> ApsDataList = apsDa.GetByName(1, "SpeedInvoiceRasmiSetting", repdefaultname);
                        if (ApsDataList.Count == 0)
                        {
                            ApsDataList = new List<AdvancedPrintSetupDATA>();

                            int index = 1;
                            ApsDataList.Add(new AdvancedPrintSetupDATA("Row", "ردیف", "ردیف", true, index++,
                                "B Nazanin", 10, System.Drawing.Color.Black.ToArgb(), "Bold", 2, 7));                        
                            ApsDataList.Add(new AdvancedPrintSetupDATA("ProductName", "نام کالا", "نام کالا", true, index++,
                                "B Tehran", 10, System.Drawing.Color.Black.ToArgb(), "Bold", 3, 30));
                            ApsDataList.Add(new AdvancedPrintSetupDATA("Few", "تعداد", "تعداد", true, index++,
                                "B Nazanin", 10, System.Drawing.Color.Black.ToArgb(), "Bold", 2, 7));
                            ApsDataList.Add(new AdvancedPrintSetupDATA("UOMName", "نام واحد", "واحد", true, index++,
                                "B Tehran", 10, System.Drawing.Color.Black.ToArgb(), "Bold", 2, 8));
                            ApsDataList.Add(new AdvancedPrintSetupDATA("Price", "قیمت واحد", "فی", true, index++,
                                "B Nazanin", 12, System.Drawing.Color.Black.ToArgb(), "Bold", 2, 15));
                            ApsDataList.Add(new AdvancedPrintSetupDATA("TotalPrice", "جمع خالص", "جمع خالص", true, index++,
                                "B Nazanin", 12, System.Drawing.Color.Black.ToArgb(), "Bold", 2, 25));
                        }

                        FieldObject theFO;
                        TextObject theTO;
                        // The right-to-left placement is the same as on the receipt. With
                        // rep_width 10000 and shown columns of Pahna 7, 30, 7, 8, 15 and 25, the
                        // Lefts are 9575, 7885, 7460, 6980, 6115 and 4700. All of them fit, so
                        // MinWidthIndex ends at 6 and the cleanup loop does nothing.
                        for (MinWidthIndex = 0; MinWidthIndex < ApsDataList.Count; MinWidthIndex++)
                        {
                            int i = MinWidthIndex;
                            // As on the receipt, each field named FieldName needs a heading object
                            // named FieldName plus "1" in the detail section. The heading is used
                            // without a null check whenever the field exists.
                            theFO = DetailSection1.ReportObjects[ApsDataList[i].FieldName] as FieldObject;
                            theTO = DetailSection1.ReportObjects[ApsDataList[i].FieldName + "1"] as TextObject;
                            if (ApsDataList[i].Namayesh == true)
                            {
                                if (theFO != null)
                                {
                                    System.Drawing.FontStyle FNS = System.Drawing.FontStyle.Regular;
                                    if (ApsDataList[i].GhalamStyle.ToLower().IndexOf("bold") >= 0) FNS = System.Drawing.FontStyle.Bold;
                                    if (ApsDataList[i].GhalamStyle.ToLower().IndexOf("regular") >= 0) FNS = System.Drawing.FontStyle.Regular;
                                    if (ApsDataList[i].GhalamStyle.ToLower().IndexOf("italic") >= 0) FNS |= System.Drawing.FontStyle.Italic;
                                    if (ApsDataList[i].GhalamStyle.ToLower().IndexOf("strikeout") >= 0) FNS |= System.Drawing.FontStyle.Strikeout;
                                    if (ApsDataList[i].GhalamStyle.ToLower().IndexOf("underline") >= 0) FNS |= System.Drawing.FontStyle.Underline;
                                    System.Drawing.Font FNT = new System.Drawing.Font(ApsDataList[i].GhalamName, ApsDataList[i].GhalamSize, FNS);
                                    theFO.ApplyFont(FNT);

                                    // A JahateNamayesh of 1 aligns left, 2 centres and 3 aligns
                                    // right. Other values keep the designed alignment.
                                    switch (ApsDataList[i].JahateNamayesh)
                                    {
                                        case 1:
                                            theFO.ObjectFormat.HorizontalAlignment = Alignment.LeftAlign;
                                            break;
                                        case 2:
                                            theFO.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                                            break;
                                        case 3:
                                            theFO.ObjectFormat.HorizontalAlignment = Alignment.RightAlign;
                                            break;
                                    }
                                    theFO.Height = DetailSection1.Height;
                                    theFO.Width = ApsDataList[i].Pahna * 55;
                                    // Each placed column moves the next Left by its width plus the
                                    // 40 gap. Once the value drops below zero, that column is
                                    // hidden and placement stops.
                                    rep_large_width = rep_large_width - theFO.Width - 40;
                                    if (rep_large_width >= 0)
                                    {
                                        theFO.Left = rep_large_width;
                                        theFO.Top = 0;
                                        theTO.Left = rep_large_width;
                                        theTO.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                                        theTO.Text = ApsDataList[i].OnvaneTitr;
                                        theTO.Width = theFO.Width;
                                        TheLargestWidthIndex = i;
                                    }
                                    else
                                    {
                                        theFO.ObjectFormat.EnableSuppress = true;
                                        theTO.ObjectFormat.EnableSuppress = true;
                                        break;
                                    }
                                    // The vertical separator is a left border on each placed
                                    // field, controlled by SpeedInvoiceRasmiVerLine.
                                    if (SetupNetDA.GetBoolByName(1, "SpeedInvoiceRasmiVerLine"))
                                    {
                                        theFO.Border.LeftLineStyle = LineStyle.SingleLine;
                                    }
                                }
                            }
                            else if (theFO != null)
                            {
                                theFO.ObjectFormat.EnableSuppress = true;
                                theTO.ObjectFormat.EnableSuppress = true;
                            }
                        }

                        // استثنا فیلدی که در بِرایت فضای استفاده نشده داره
                        theFO = DetailSection1.ReportObjects[ApsDataList[TheLargestWidthIndex].FieldName] as FieldObject;
                        // The leftmost placed column, which is TotalPrice in the worked example,
                        // loses its left border so that no separator faces the unused space at the
                        // left.
                        theTO = DetailSection1.ReportObjects[ApsDataList[TheLargestWidthIndex].FieldName + "1"] as TextObject;
                        if (theFO != null)
                        {
                            theFO.Border.LeftLineStyle = LineStyle.NoLine;
                            theTO.Border.LeftLineStyle = LineStyle.NoLine;
                        }

                        // حذف بقیه فیلدهایی که در بِرایت فضای استفاده نشده دارند
                        for (int i = MinWidthIndex; i < ApsDataList.Count; i++)
                        {
                            // This loop hides the column that overflowed and everything after it.
                            // After a full pass it starts at the list length and does nothing.
                            theFO = DetailSection1.ReportObjects[ApsDataList[i].FieldName] as FieldObject;
                            theTO = DetailSection1.ReportObjects[ApsDataList[i].FieldName + "1"] as TextObject;
                            if (theFO != null)
                            {
                                theFO.ObjectFormat.EnableSuppress = true;
                                theTO.ObjectFormat.EnableSuppress = true;
                            }
                        }

                #endregion

                        #region Data insert
                        //=========================Setup Crystal=====================//

                        SqlConnection myConnection = new SqlConnection();
                        // The connection is used only for the arm query below; myCommand just
                        // holds the query text.
                        myConnection.ConnectionString = ConfigurationManager.ConnectionStrings["MyConstring"].ConnectionString;
                        SqlCommand myCommand = new SqlCommand();

                        // This branch uses SpeedInvoice_DataSet, which needs SpeedInvoiceDT,
                        // SpeedAdjustmentDT and SpeedInvoiceArmDT tables with the columns written
                        // below.
                        SpeedInvoice_DataSet repDataSet = new SpeedInvoice_DataSet();
                        // The invoice is loaded with its items, customer, user and location, which
                        // are all dereferenced without a check.
                        SpeedInvoiceDATA theSpeedInvoiceData = speedInvoiceDA.GetById(SpeedInvoiceId);

                        // One row per item, with the invoice-level values repeated in each row.
                        // Compared with the receipt, product code, per-row discounts and the
                        // time-work column are not filled.
                        for (int i = 0; i < theSpeedInvoiceData.theSpeedInvoiceItem.Count; i++)
                        {
                            System.Data.DataRow dRow = repDataSet.Tables["SpeedInvoiceDT"].NewRow();
                            dRow["SpeedInvoiceId"] = SpeedInvoiceId;
                            dRow["StartDate"] = theSpeedInvoiceData.StartDate;
                            dRow["StartTime"] = theSpeedInvoiceData.StartTime;
                            dRow["CustomerCode"] = theSpeedInvoiceData.TheCustomer.CustomerCode;
                            dRow["CustomerName"] = theSpeedInvoiceData.TheCustomer.CustomerName;
                            dRow["Address"] = theSpeedInvoiceData.TheCustomer.Address;
                            dRow["UserName"] = theSpeedInvoiceData.TheUser.UserName;
                            dRow["PeikName"] = "";
                            dRow["ProductName"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].TheProduct.ProductName;
                            dRow["Few"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].Few;
                            dRow["UOMName"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].TheUOM.UOMName;
                            dRow["Price"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].Price;
                            dRow["TotalPrice"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].TotalPrice;

                            dRow["FNaghd"] = theSpeedInvoiceData.FNaghd;
                            dRow["FNesieh"] = theSpeedInvoiceData.FNesieh;
                            dRow["FCart"] = theSpeedInvoiceData.Fcart;
                            dRow["SubTotalPrice"] = theSpeedInvoiceData.SubTotalPrice;
                            dRow["TotalDiscount"] = theSpeedInvoiceData.TotalDiscount;
                            dRow["TotalCharge"] = theSpeedInvoiceData.TotalCharge;
                            dRow["Description"] = theSpeedInvoiceData.Description;
                            dRow["DeskNumber"] = theSpeedInvoiceData.DeskNumber;
                            dRow["Outer_Order"] = theSpeedInvoiceData.Outer_Order;
                            dRow["PlaceId"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].TheProduct.PlaceId;
                            dRow["KitchenId"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].TheProduct.KitchenId;
                            dRow["ItemDescription"] = theSpeedInvoiceData.theSpeedInvoiceItem[i].Description;
                            dRow["InvoiceType"] = theSpeedInvoiceData.InvoiceType;
                            dRow["LocationName"] = theSpeedInvoiceData.TheLocation.LocationName;
                            dRow["FewGuest"] = theSpeedInvoiceData.FewGuest.ToString();
                            dRow["OfficeTel"] = theSpeedInvoiceData.TheCustomer.OfficeTel;
                            dRow["OfficeMobile"] = theSpeedInvoiceData.TheCustomer.OfficeMobile;

                            repDataSet.Tables["SpeedInvoiceDT"].Rows.Add(dRow);
                        }

                        SpeedInvoiceAdjustmentDA SIADA = new SpeedInvoiceAdjustmentDA();
                        IList<SpeedInvoiceAdjustmentDATA> theSIADATAList = SIADA.GetSpeedInvoiceAdjustmentBySpeedInvoiceId(SpeedInvoiceId);
                        decimal serviceAmount = 0;
                        decimal taghifAmount = 0;
                        decimal afzoodehAmount = 0;
                        // Each matching id overwrites the previous amount, and other ids are
                        // ignored. The column mapping is the same as on the receipt: id 1 goes to
                        // Discount and id 8 goes to Afzoodeh.
                        for (int i = 0; i < theSIADATAList.Count; i++)
                        {
                            if (theSIADATAList[i].AdjustmentId == 1) //1= discount / 8 = Afzoodeh /   3 = compensation  / 6 = service
                            {
                                afzoodehAmount = theSIADATAList[i].Amount;
                            }
                            else if (theSIADATAList[i].AdjustmentId == 6) //1= discount / 8 = Afzoodeh /   3 = compensation  / 6 = service
                            {
                                serviceAmount = theSIADATAList[i].Amount;
                            }
                            else if (theSIADATAList[i].AdjustmentId == 8) //1= discount / 8 = Afzoodeh /   3 = compensation  / 6 = service
                            {
                                taghifAmount = theSIADATAList[i].Amount;
                            }
                            else { }
                        }

                        // One adjustment row per invoice, with 0 for any adjustment that is
                        // absent.
                        System.Data.DataRow dRow_SpeedInvoice = repDataSet.Tables["SpeedAdjustmentDT"].NewRow();
                        dRow_SpeedInvoice["SpeedInvoiceId"] = SpeedInvoiceId;
                        dRow_SpeedInvoice["Service"] = serviceAmount;
                        dRow_SpeedInvoice["Afzoodeh"] = taghifAmount;
                        dRow_SpeedInvoice["Discount"] = afzoodehAmount;

                        repDataSet.Tables["SpeedAdjustmentDT"].Rows.Add(dRow_SpeedInvoice);

                        // Loads every InvoiceArm row without a filter. This adapter keeps the
                        // default command timeout of 30 seconds.
                        myCommand.CommandText = "SELECT     InvoiceArm As Arm" +
                                                " FROM         dbo.InvoiceArm";

                        // The connection is opened before Fill, so Fill leaves it open until the
                        // explicit Close.
                        myConnection.Open();
                        SqlDataAdapter myDataAdapter01 = new SqlDataAdapter(myCommand.CommandText, myConnection);
                        myDataAdapter01 = new SqlDataAdapter(myCommand.CommandText, myConnection);
                        myDataAdapter01.Fill(repDataSet.Tables["SpeedInvoiceArmDT"]);
                        myConnection.Close();

                        #endregion

                        #region Place Object
                        // The header objects are anchored to the right edge. With rep_width 10000
                        // and Text_Shomareh 1000 wide, its Left is 8960. A SpeedInvoiceId1 1500
                        // wide then sits at 8960 − 1500 − 40 = 7420.
                        rep_width = rpt.PrintOptions.PageContentWidth;
                        TextObject Text_Shomareh = ReportHeaderSection2.ReportObjects["Text_Shomareh"] as TextObject;
                        Text_Shomareh.Left = rep_width - Text_Shomareh.Width - 40;

                        FieldObject SpeedInvoiceId1 = ReportHeaderSection2.ReportObjects["SpeedInvoiceId1"] as FieldObject;
                        SpeedInvoiceId1.Left = Text_Shomareh.Left - SpeedInvoiceId1.Width - 40;

                        TextObject Text_CustomerName = ReportHeaderSection2.ReportObjects["Text_CustomerName"] as TextObject;
                        // The customer name label is anchored 40 from the right edge, and the name
                        // field itself 80 from it, using each object's designed width.
                        Text_CustomerName.Left = rep_width - Text_CustomerName.Width - 40;
                        FieldObject CustomerName = ReportHeaderSection2.ReportObjects["CustomerName1"] as FieldObject;
                        CustomerName.Left = rep_width - CustomerName.Width - 80;

                        FieldObject Description = ReportFooterSection1.ReportObjects["Description1"] as FieldObject;
                        // Description1 is in the first footer section and is anchored 40 from the
                        // right edge like the header objects.
                        Description.Left = rep_width - Description.Width - 40;

                        EndComment1 = ReportFooterSection2.ReportObjects["EndComment1"] as FieldObject;
                        // The end comment is widened to 40 short of the content width, for example
                        // 9960 when rep_width is 10000.
                        EndComment1.Width = rep_width-40;

                        FieldObject Text_DeskNumber = ReportHeaderSection2.ReportObjects["Text_DeskNumber"] as FieldObject;
                        FieldObject DeskNumber = ReportHeaderSection2.ReportObjects["DeskNumber"] as FieldObject;

                        // Blank or null cells are replaced with --- in string columns and 0 in
                        // decimal columns. Other column types keep the blank.
                        for (int i = 0; i < repDataSet.Tables["SpeedInvoiceDT"].Rows.Count; i++)
                        {
                            for (int j = 0; j < repDataSet.Tables["SpeedInvoiceDT"].Columns.Count; j++)
                            {
                                if (repDataSet.Tables["SpeedInvoiceDT"].Rows[i][j].ToString().Trim() == "")
                                {
                                    if (repDataSet.Tables["SpeedInvoiceDT"].Columns[j].DataType == typeof(string))
                                        repDataSet.Tables["SpeedInvoiceDT"].Rows[i][j] = "---";

                                    if (repDataSet.Tables["SpeedInvoiceDT"].Columns[j].DataType == typeof(decimal))
                                        repDataSet.Tables["SpeedInvoiceDT"].Rows[i][j] = 0;
                                }
                            }
                        }
                        #endregion

                        // The data is bound after all tables are filled and cleaned. Only the
                        // Sarbarg1 header parameter is set for this report.
                        rpt.SetDataSource(repDataSet);
                        ipDA = new InvoicePrintSettingDA();
                        rpt.SetParameterValue("Sarbarg1", SetupNetDA.GetStringByName(1, "SpeedInvoiceRasmiSarbarg1"));

                    //====================BarCode
                    string tarikh = ComDA.MiladiToShamsi(theSpeedInvoiceData.StartDate);
                    // The barcode follows the same rule as on the receipt: the Shamsi date without
                    // separators, then HHmmss, then the unpadded invoice id. Both the date and the
                    // time strings must be long enough for these Substring calls.
                    string year = tarikh.Substring(0, 4);
                    string month = tarikh.Substring(5, 2);
                    string day = tarikh.Substring(8, 2);
                    string ValueStr = theSpeedInvoiceData.SpeedInvoiceId.ToString();
                    string shour = theSpeedInvoiceData.StartTime.Substring(0, 2);
                    string smin = theSpeedInvoiceData.StartTime.Substring(3, 2);
                    string ssec = theSpeedInvoiceData.StartTime.Substring(6, 2);
                    string sTime = shour + smin + ssec;
                    rpt.SetParameterValue("TotalBarcode", year + month + day + sTime + ValueStr);

                        // Provide the End Commet
                        string EndComment1Text = SetupNetDA.GetStringByName(1, "SpeedInvoiceRasmiEndComment");
                        // An empty end comment is replaced by a single space before it is passed
                        // to the report.
                        if (EndComment1Text == "") EndComment1Text = " ";
                        rpt.SetParameterValue("EndComment1", EndComment1Text);
                        // The currency text parameter is named CurencyText in this report. Its
                        // value comes from UnitMali in the invoice print settings.
                        rpt.SetParameterValue("CurencyText", ipDA.GetStringLowByName("UnitMali"));
                        AdjustmentDATA theAdjustmentData;

                        // The same alias lookups for adjustments 6, 8 and 1 are made here. A null
                        // alias returns without printing, and the finally block below still closes
                        // the report and runs the GC calls.
                        theAdjustmentData = AdjDA.GetById(6);
                        if (theAdjustmentData.AdjustmentAliasName == null)
                        {
                            return;
                        }
                        rpt.SetParameterValue("ServiceText", theAdjustmentData.AdjustmentAliasName);

                        theAdjustmentData = AdjDA.GetById(8);
                        if (theAdjustmentData.AdjustmentAliasName == null)
                        {
                            return;
                        }
                        rpt.SetParameterValue("AfzoodehText", theAdjustmentData.AdjustmentAliasName);

                        theAdjustmentData = AdjDA.GetById(1);
                        if (theAdjustmentData.AdjustmentAliasName == null)
                        {
                            return;
                        }
                        rpt.SetParameterValue("DiscountText", theAdjustmentData.AdjustmentAliasName);

                        // One copy, not collated, all pages, sent to the printer set on
                        // PrintOptions.
                        rpt.PrintToPrinter(1, false, 0, 0);

                        #region free memory
                        // Clearing the locals only drops the references; the report is released in
                        // the finally block.
                        repDataSet = null;
                        ApsDataList = null;

                #endregion
                    }
                }
                finally
                {
                    // In this branch the finally block also forces a collection and waits for
                    // finalizers. That cleanup therefore runs after exceptions and early returns
                    // too, not only after a normal finish.
                    rpt.Close();
                    rpt.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                #endregion
            }
        }

        #endregion
    }
}

/*
 * Prints a Belit ticket on a configured printer through the Belit_CrystalReport layout. BelitPrint
 * first resolves the printer and paper from the RemotePrinter record. It then reads margins, row
 * height, fonts and colours from SetupNetDA settings and lays out fields and lines against the
 * page content width, which is known only after the paper setup is applied. Finally it fills the
 * report parameters and prints one copy for each count in Few, fetching a fresh Kalam for each
 * copy. The report is always closed and disposed in the finally block, even when a step throws.
 */
using System;
using System.Web;
using System.Web.Services;
using CrystalDecisions.Shared;
namespace WebService1
{
    /// <summary>
    /// Summary description for Service1
    /// </summary>
    public partial class Service1 : System.Web.Services.WebService
    {
        [WebMethod]
        public void BelitPrint(int BelitId,int RemotePrinterId, string UserName, int Few)
        {
            Report.Belit_CrystalReport rpt = new Report.Belit_CrystalReport();
            try
            {
                DA.CommonDA cDA=new DA.CommonDA();
                DA.InvoicePrintSettingDA ipsDA=new DA.InvoicePrintSettingDA();
                DA.MyPcDefaultDA myDA = new DA.MyPcDefaultDA();
                DA.AdjustmentDA adDA=new DA.AdjustmentDA();
                DA.SpeedInvoiceDA sDA=new DA.SpeedInvoiceDA();
                DA.SetupNetDA nsDA=new DA.SetupNetDA();
                DATA.SpeedInvoiceDATA dSpeedInvoice = new DATA.SpeedInvoiceDATA();
                DA.RemotePrinterDA rpDA = new DA.RemotePrinterDA();
                DA.SoftwareSettingDA softDA = new DA.SoftwareSettingDA();
                System.Drawing.Printing.PrinterSettings myPrinterSettings = new System.Drawing.Printing.PrinterSettings();
                System.Drawing.Printing.PrintDocument pdc = new System.Drawing.Printing.PrintDocument();
                string PrinterName = "";
                string PaperName = "";
                // The printer id selects the stored printer and paper names; an empty PrinterName
                // triggers the default-printer fallback below.
                DATA.RemotePrinterDATA rpData = rpDA.GetRemotePrinterById(RemotePrinterId);
                PrinterName = rpData.PrinterName;
                PaperName = rpData.PaperName;
                // The ServerName app setting, lower-cased, is the key under which per-machine
                // values are read and written through MyPcDefaultDA.
                string MyPc = System.Configuration.ConfigurationManager.AppSettings["ServerName"].ToString().ToLower();
                if (PrinterName == "")
                {
                    //در اين صورت ، مسیر پرینتر را به پرینتر پیش فرض تغییر می دهیم
                    PrinterName = myPrinterSettings.DefaultPageSettings.PrinterSettings.PrinterName;
                    // The chosen default printer and paper names are written back under that key,
                    // so the stored settings record what this call used.
                    myDA.UpdateString(MyPc, "1PrinterName", PrinterName);
                    PaperName = myPrinterSettings.DefaultPageSettings.PaperSize.PaperName;
                    myDA.UpdateString(MyPc, "1PaperName", PaperName);
                }
                pdc.PrinterSettings.PrinterName = PrinterName;
                rpt.PrintOptions.PrinterName = PrinterName;
                CrystalDecisions.Shared.PageMargins mymargin;
                mymargin = new PageMargins();
                // Margin settings are multiplied by 55 before use; for example, a stored value of
                // 4 gives 220. The top and bottom margins are always 0.
                int rightMargin = nsDA.GetIdByName(1, "SpeedInvoiceRightFori");
                int leftMargin = nsDA.GetIdByName(1, "SpeedInvoiceLeftFori");
                mymargin.topMargin = 0;
                mymargin.rightMargin = rightMargin * 55;
                mymargin.leftMargin = leftMargin * 55;
                mymargin.bottomMargin = 0;
                rpt.PrintOptions.ApplyPageMargins(mymargin);
                // Finds the printer's paper whose name equals PaperName and passes its RawKind to
                // the report as a Crystal PaperSize. If no name matches, the report keeps its own
                // paper size.
                for (int i = 0; i < pdc.PrinterSettings.PaperSizes.Count; i++)
                {
                    int raw = 0;
                    if (pdc.PrinterSettings.PaperSizes[i].PaperName == PaperName)
                    {
                        raw = pdc.PrinterSettings.PaperSizes[i].RawKind;
                        rpt.PrintOptions.PaperSize = (PaperSize)raw;
                        break;
                    }
                }
                rpt.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Auto;
                rpt.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
                // Read only after the margins, paper size, source and orientation are set, because
                // the usable width follows from the page setup. Every centring and stretching step
                // below uses this width.
                int myWidthPaper = rpt.PrintOptions.PageContentWidth;


                CrystalDecisions.CrystalReports.Engine.Section EndSection = rpt.ReportDefinition.Sections["Section1"];
                CrystalDecisions.CrystalReports.Engine.Section SarbargSection = rpt.ReportDefinition.Sections["Section2"];
                CrystalDecisions.CrystalReports.Engine.Section FishSection = rpt.ReportDefinition.Sections["Section3"];
                CrystalDecisions.CrystalReports.Engine.Section BeginSection = rpt.ReportDefinition.Sections["Section4"];
                // A stored row height of 1 or less falls back to 275; otherwise it is multiplied
                // by 55, so a value of 6 gives 330.
                if (nsDA.GetIdByName(1, "FishprintRowHeight") <= 1)
                {
                    FishSection.Height = 275;
                }
                else
                {
                    FishSection.Height = nsDA.GetIdByName(1, "FishprintRowHeight") * 55;
                }
                CrystalDecisions.CrystalReports.Engine.FieldObject SarbargField = SarbargSection.ReportObjects["Sarbarg"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                // Centres the field by splitting the spare width evenly with integer division. For
                // example, a content width of 4000 and a field width of 3001 give a Left of 499; a
                // field as wide as or wider than the page starts at 0.
                if ((myWidthPaper - SarbargField.Width) > 0)
                    SarbargField.Left = (myWidthPaper - SarbargField.Width) / 2;
                else
                    SarbargField.Left = 0;
                SarbargField.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;

                string FontName = nsDA.GetStringByName(1, "SpeedInvoiceSarbarg1FontName");
                string FontStyle1 = nsDA.GetStringByName(1, "SpeedInvoiceSarbarg1FontStyle");
                System.Drawing.FontStyle mystyle = System.Drawing.FontStyle.Regular;
                // Style words are matched case-insensitively anywhere in the setting. Bold
                // replaces the style, regular then resets it, and italic, strikeout and underline
                // are added on top, so "Bold Italic" gives Bold|Italic while "Bold Regular" gives
                // Regular.
                if (FontStyle1.ToLower().IndexOf("bold") >= 0)
                    mystyle = System.Drawing.FontStyle.Bold;
                if (FontStyle1.ToLower().IndexOf("regular") >= 0)
                    mystyle = System.Drawing.FontStyle.Regular;
                if (FontStyle1.ToLower().IndexOf("italic") >= 0)
                    mystyle = mystyle | System.Drawing.FontStyle.Italic;
                if (FontStyle1.ToLower().IndexOf("strikeout") >= 0)
                    mystyle = mystyle | System.Drawing.FontStyle.Strikeout;
                if (FontStyle1.ToLower().IndexOf("underline") >= 0)
                    mystyle = mystyle | System.Drawing.FontStyle.Underline;
                int FontSize = nsDA.GetIdByName(1, "SpeedInvoiceSarbarg1FontSize");
                int Color1 = nsDA.GetIdByName(1, "SpeedInvoiceSarbarg1ForeColorCode");
                // Color.FromArgb reads the stored integer as a packed ARGB value.
                SarbargField.Color = System.Drawing.Color.FromArgb(Color1);
                // The hard-coded B Tehran 20 bold font is used only when no font name is
                // configured; otherwise the configured name, size and style replace it.
                System.Drawing.Font ft = new System.Drawing.Font("B Tehran", 20, System.Drawing.FontStyle.Bold);
                if (FontName != "")
                    ft = new System.Drawing.Font(FontName, FontSize, mystyle);
                SarbargField.ApplyFont(ft);


                // EndTozih1 and EndTozih2 are centred and styled the same way as Sarbarg, using
                // their own EndComment1 and EndComment2 settings, with a B Tehran 11 bold
                // fallback.
                CrystalDecisions.CrystalReports.Engine.FieldObject EndTozih1Field = BeginSection.ReportObjects["EndTozih1"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                if ((myWidthPaper - EndTozih1Field.Width) >= 0)
                {
                    EndTozih1Field.Left = ((myWidthPaper - EndTozih1Field.Width) / 2);
                }
                else
                {
                    EndTozih1Field.Left = 0;
                }
                EndTozih1Field.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                FontName = nsDA.GetStringByName(1, "SpeedInvoiceEndComment1FontName");
                FontStyle1 = nsDA.GetStringByName(1, "SpeedInvoiceEndComment1FontStyle");
                mystyle = System.Drawing.FontStyle.Regular;
                if (FontStyle1.ToLower().IndexOf("bold") >= 0)
                    mystyle = System.Drawing.FontStyle.Bold;
                if (FontStyle1.ToLower().IndexOf("regular") >= 0)
                    mystyle = System.Drawing.FontStyle.Regular;
                if (FontStyle1.ToLower().IndexOf("italic") >= 0)
                    mystyle = mystyle | System.Drawing.FontStyle.Italic;
                if (FontStyle1.ToLower().IndexOf("strikeout") >= 0)
                    mystyle = mystyle | System.Drawing.FontStyle.Strikeout;
                if (FontStyle1.ToLower().IndexOf("underline") >= 0)
                    mystyle = mystyle | System.Drawing.FontStyle.Underline;
                FontSize = nsDA.GetIdByName(1, "SpeedInvoiceEndComment1FontSize");
                Color1 = nsDA.GetIdByName(1, "SpeedInvoiceEndComment1ForeColorCode");
                EndTozih1Field.Color = System.Drawing.Color.FromArgb(Color1);
                ft = new System.Drawing.Font("B Tehran", 11, System.Drawing.FontStyle.Bold);
                if (FontName != "")
                    ft = new System.Drawing.Font(FontName, FontSize, mystyle);
                EndTozih1Field.ApplyFont(ft);

                CrystalDecisions.CrystalReports.Engine.FieldObject EndTozih2Field = SarbargSection.ReportObjects["EndTozih2"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                if ((myWidthPaper - EndTozih2Field.Width) >= 0)
                {
                    EndTozih2Field.Left = ((myWidthPaper - EndTozih2Field.Width) / 2);
                }
                else
                {
                    EndTozih2Field.Left = 0;
                }
                EndTozih2Field.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                FontName = nsDA.GetStringByName(1, "SpeedInvoiceEndComment2FontName");
                FontStyle1 = nsDA.GetStringByName(1, "SpeedInvoiceEndComment2FontStyle");
                mystyle = System.Drawing.FontStyle.Regular;
                if (FontStyle1.ToLower().IndexOf("bold") >= 0)
                    mystyle = System.Drawing.FontStyle.Bold;
                if (FontStyle1.ToLower().IndexOf("regular") >= 0)
                    mystyle = System.Drawing.FontStyle.Regular;
                if (FontStyle1.ToLower().IndexOf("italic") >= 0)
                    mystyle = mystyle | System.Drawing.FontStyle.Italic;
                if (FontStyle1.ToLower().IndexOf("strikeout") >= 0)
                    mystyle = mystyle | System.Drawing.FontStyle.Strikeout;
                if (FontStyle1.ToLower().IndexOf("underline") >= 0)
                    mystyle = mystyle | System.Drawing.FontStyle.Underline;
                FontSize = nsDA.GetIdByName(1, "SpeedInvoiceEndComment2FontSize");
                Color1 = nsDA.GetIdByName(1, "SpeedInvoiceEndComment2ForeColorCode");
                EndTozih2Field.Color = System.Drawing.Color.FromArgb(Color1);
                ft = new System.Drawing.Font("B Tehran", 11, System.Drawing.FontStyle.Bold);
                if (FontName != "")
                    ft = new System.Drawing.Font(FontName, FontSize, mystyle);
                EndTozih2Field.ApplyFont(ft);

                // The two lines, the box and the Kalam field in EndSection are stretched to span
                // the full content width from the left edge.
                CrystalDecisions.CrystalReports.Engine.LineObject myLine1 = EndSection.ReportObjects["LineEndTozih1"] as CrystalDecisions.CrystalReports.Engine.LineObject;
                myLine1.Left = 0;
                myLine1.Right = myWidthPaper;

                CrystalDecisions.CrystalReports.Engine.LineObject myLine2 = EndSection.ReportObjects["LineEndTozih2"] as CrystalDecisions.CrystalReports.Engine.LineObject;
                myLine2.Left = 0;
                myLine2.Right = myWidthPaper;


                CrystalDecisions.CrystalReports.Engine.BoxObject myBox1 = EndSection.ReportObjects["BoxKalam"] as CrystalDecisions.CrystalReports.Engine.BoxObject;
                myBox1.Left = 0;
                myBox1.Right = myWidthPaper;

                CrystalDecisions.CrystalReports.Engine.FieldObject myField1 = EndSection.ReportObjects["Kalam"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                myField1.Left = 0;
                myField1.Width = myWidthPaper;

                string myDate = cDA.MiladiToShamsi(System.DateTime.Now);
                string mySarbarg = nsDA.GetStringByName(1, "SpeedInvoiceSarbarg1");

                // All parameters except Kalam are set once, before the print loop; only Kalam
                // changes between copies.
                rpt.SetParameterValue("Sarbarg", mySarbarg);
                rpt.SetParameterValue("myDate", myDate);
                rpt.SetParameterValue("myTime", cDA.CurrentTimeLong());
                rpt.SetParameterValue("BelitId", BelitId);
                // The two end comments come from SoftwareSettingDA, not from SetupNetDA like the
                // other layout settings.
                rpt.SetParameterValue("EndTozih1", softDA.GetStringByName("EndCommentPrintKamari1"));
                rpt.SetParameterValue("EndTozih2", softDA.GetStringByName("EndCommentPrintKamari2"));
                rpt.SetParameterValue("UserName", UserName);
                rpt.SetParameterValue("TedadNafarat", Few);
                // Prints one copy for each count in Few; with Few of 0 or less nothing is printed,
                // although all parameters were set.
                for (int i = 0; i < Few; i++)
                {
                    // KalamNoPrint is re-read for every copy. When it is false, a new Kalam is
                    // fetched and printed. When it is true, the Kalam footer section is suppressed
                    // and a single space is passed, and the suppression stays on for the remaining
                    // copies because nothing in the loop turns it off.
                    bool NoPrint = myDA.GetBoolByName(MyPc.ToLower(), "KalamNoPrint");
                    string kalam = " ";
                    if (!NoPrint)
                    { 
                        DA.KalamDA kDA = new DA.KalamDA();
                        kalam = kDA.GetKalam();
                    }
                    else
                    {
                        rpt.ReportFooterSection_Kalam.SectionFormat.EnableSuppress = true;
                    }
                    rpt.SetParameterValue("Kalam", kalam);
                    // Prints one uncollated copy with start and end page 0, which tells Crystal to
                    // print all pages.
                    rpt.PrintToPrinter(1, false, 0, 0);
                }
            }
            finally
            {
                // Runs even when printing throws, so the report is released on every path; the
                // exception still propagates to the caller.
                rpt.Close();
                rpt.Dispose();
            }
            // After the report is released, a full collection is forced and the call waits for
            // pending finalizers before returning.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}

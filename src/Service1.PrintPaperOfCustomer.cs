/*
 * Prints a customer paper for one speed invoice through a Crystal Reports report. The invoice is
 * loaded first; then a software setting names a kitchen record, whose printer and paper names
 * drive the print options. An empty printer name falls back to this machine's default printer and
 * paper, and that choice is saved under the configured server name. Per-user values set the side
 * margins, and the report's headers, footer, box and lines are centred or stretched to the
 * resulting content width with configured fonts. The report then gets its parameters, prints once,
 * and is closed and disposed whether or not printing succeeded.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Web;
using System.Web.Services;
using WebService1.Report;

namespace WebService1
{
    public partial class Service1 : System.Web.Services.WebService
    {
        /// <summary>
        /// Returns nothing. Any exception from the lookups or printing still reaches the caller,
        /// after the report has been released in the finally block.
        /// </summary>
        private void PrintPaperOfCustomer(int _speedId, int UserId)
        {
            DA.CommonDA CDA = new DA.CommonDA();
            DA.MyPcDefaultDA DDA = new DA.MyPcDefaultDA();
            DA.SetupNetDA SNDA = new DA.SetupNetDA();
            DA.SoftwareSettingDA SSDA = new DA.SoftwareSettingDA();
            DA.SpeedInvoiceDA SPDA = new DA.SpeedInvoiceDA();

            // The invoice is read before the report object exists, so a failure here needs no
            // report cleanup.
            DATA.SpeedInvoiceDATA SPINVOICEDATA = SPDA.GetById(_speedId);

            // The lower-cased server name is the key under which a fallback printer and paper are
            // written to the per-server defaults.
            string serverNameForSetupNetIni = System.Configuration.ConfigurationManager.AppSettings["ServerName"].ToString().ToLower();
            CustomerPaper_CrystalReport CustomerRPT = new CustomerPaper_CrystalReport();
            try
            {
                PrinterSettings PS = new PrinterSettings();
                PrintDocument PD = new PrintDocument();
                string printerName = "";
                string paperName = "";

                // The kitchen whose printer prints customer papers is chosen by this setting's id,
                // not by the invoice.
                int _KitchenId = SSDA.GetIdByName("KitchenIdOfCustomerPaper");
                DA.KitchenDA KDA = new DA.KitchenDA();
                DATA.KitchenDATA KDATA = KDA.GetById(_KitchenId);

                printerName = KDATA.PrinterName;
                paperName = KDATA.PaperName;

                // Only an empty printer name triggers the fallback, and then the kitchen's paper
                // name is discarded as well. Both values come from the default printer and are
                // stored, so the kitchen record itself is left unchanged.
                if (printerName == "")
                {
                    printerName = PS.DefaultPageSettings.PrinterSettings.PrinterName;
                    DDA.UpdateString(serverNameForSetupNetIni, "DefaultRestCustPrinterName", printerName);
                    paperName = PS.DefaultPageSettings.PaperSize.PaperName;
                    DDA.UpdateString(serverNameForSetupNetIni, "DefaultRestCustPaperSize", paperName);
                }
                PD.PrinterSettings.PrinterName = printerName;
                CustomerRPT.PrintOptions.PrinterName = printerName;
                // Top and bottom are fixed at zero, and each per-user side value is scaled by 55.
                // For example, a right value of 2 gives a right margin of 110 and a left value of
                // 0 gives 0.
                PageMargins CurrentMargins = default(PageMargins);
                int RightFori, LeftFori;
                RightFori = SNDA.GetIdByName(UserId, "SpeedInvoiceRightFori");
                LeftFori = SNDA.GetIdByName(UserId, "SpeedInvoiceLeftFori");
                CurrentMargins.topMargin = 0;
                CurrentMargins.rightMargin = RightFori * (55);
                CurrentMargins.leftMargin = LeftFori * (55);
                CurrentMargins.bottomMargin = 0;
                CustomerRPT.PrintOptions.ApplyPageMargins(CurrentMargins);

                // Takes the first paper size whose name matches exactly, case included. If none
                // matches, the report keeps the paper size it already had.
                int PaperIndex;
                for (PaperIndex = 0; PaperIndex < PD.PrinterSettings.PaperSizes.Count; PaperIndex++)
                {
                    int rawKind = 0;
                    if (PD.PrinterSettings.PaperSizes[PaperIndex].PaperName == paperName)
                    {
                        // Reads the raw kind rather than the Kind property, so the driver's raw
                        // paper number is passed to Crystal unchanged.
                        rawKind = PD.PrinterSettings.PaperSizes[PaperIndex].RawKind;

                        CustomerRPT.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)rawKind;
                        break;
                    }
                }
                CustomerRPT.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Auto;
                CustomerRPT.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
                // Read only after margins, paper and orientation are set, so the centring below
                // uses the width those settings leave.
                int intContentPrnt = CustomerRPT.PrintOptions.PageContentWidth;

                Section Section1 = CustomerRPT.ReportDefinition.Sections["Section1"];
                Section Section2 = CustomerRPT.ReportDefinition.Sections["Section2"];
                Section Section3 = CustomerRPT.ReportDefinition.Sections["Section3"];
                Section Section4 = CustomerRPT.ReportDefinition.Sections["Section4"];

                FieldObject Sarbarg1Field = Section2.ReportObjects["Sarbarg1"] as FieldObject;
                // Centres the field, for example content 10000 and width 4000 give Left 3000. A
                // field wider than the content starts at 0.
                if ((intContentPrnt - Sarbarg1Field.Width) >= 0)
                {
                    Sarbarg1Field.Left = ((intContentPrnt - Sarbarg1Field.Width) / 2);
                }
                else
                {
                    Sarbarg1Field.Left = 0;
                }
                string hdr1FontName;
                hdr1FontName = SSDA.GetStringByName("Sarbarg1FontNameOfCustomerPaper");
                string hdr1FontStyle;
                hdr1FontStyle = SSDA.GetStringByName("Sarbarg1FontStyleOfCustomerPaper");
                // Keywords are matched anywhere in the setting, in this order. "bold" sets Bold, a
                // later "regular" resets to plain Regular and drops the bold, and italic,
                // strikeout and underline are added on top. For example "Bold Italic" gives
                // Bold|Italic, but "Bold Regular" gives Regular.
                FontStyle Hdr1FontStyle;
                Hdr1FontStyle = System.Drawing.FontStyle.Regular;
                if (hdr1FontStyle.ToLower().IndexOf("bold") >= 0) Hdr1FontStyle = System.Drawing.FontStyle.Bold;
                if (hdr1FontStyle.ToLower().IndexOf("regular") >= 0) Hdr1FontStyle = System.Drawing.FontStyle.Regular;
                if (hdr1FontStyle.ToLower().IndexOf("italic") >= 0) Hdr1FontStyle = Hdr1FontStyle | System.Drawing.FontStyle.Italic;
                if (hdr1FontStyle.ToLower().IndexOf("strikeout") >= 0) Hdr1FontStyle = Hdr1FontStyle | System.Drawing.FontStyle.Strikeout;
                if (hdr1FontStyle.ToLower().IndexOf("underline") >= 0) Hdr1FontStyle = Hdr1FontStyle | System.Drawing.FontStyle.Underline;
                int hdr1FontSize;
                hdr1FontSize = SSDA.GetIdByName("Sarbarg1FontSizeOfCustomerPaper");
                Font NewHdr1Font;
                // An empty font name keeps this 20-point bold fallback and ignores the size
                // setting. With a name set, a size of zero or less makes the Font constructor
                // throw.
                NewHdr1Font = new Font("B Tehran", 20, FontStyle.Bold);
                if (hdr1FontName != "")
                    NewHdr1Font = new Font(hdr1FontName, hdr1FontSize, Hdr1FontStyle);
                Sarbarg1Field.ApplyFont(NewHdr1Font);

                FieldObject Sarbarg2Field = Section2.ReportObjects["Sarbarg2"] as FieldObject;
                // Uses > where the other fields use >=, but equal widths give Left 0 either way.
                if ((intContentPrnt - Sarbarg2Field.Width) > 0)
                    Sarbarg2Field.Left = ((intContentPrnt - Sarbarg2Field.Width) / 2);
                else
                    Sarbarg2Field.Left = 0;
                // The first header's variables are reused for the second header, so every one of
                // them is reassigned before use.
                hdr1FontName = SSDA.GetStringByName("Sarbarg2FontNameOfCustomerPaper");
                hdr1FontStyle = SSDA.GetStringByName("Sarbarg2FontStyleOfCustomerPaper");
                Hdr1FontStyle = System.Drawing.FontStyle.Regular;
                if (hdr1FontStyle.ToLower().IndexOf("bold") >= 0) Hdr1FontStyle = System.Drawing.FontStyle.Bold;
                if (hdr1FontStyle.ToLower().IndexOf("regular") >= 0) Hdr1FontStyle = System.Drawing.FontStyle.Regular;
                if (hdr1FontStyle.ToLower().IndexOf("italic") >= 0) Hdr1FontStyle = Hdr1FontStyle | System.Drawing.FontStyle.Italic;
                if (hdr1FontStyle.ToLower().IndexOf("strikeout") >= 0) Hdr1FontStyle = Hdr1FontStyle | System.Drawing.FontStyle.Strikeout;
                if (hdr1FontStyle.ToLower().IndexOf("underline") >= 0) Hdr1FontStyle = Hdr1FontStyle | System.Drawing.FontStyle.Underline;
                hdr1FontSize = SSDA.GetIdByName("Sarbarg2FontSizeOfCustomerPaper");
                NewHdr1Font = new Font("B Tehran", 20, FontStyle.Bold);
                if (hdr1FontName != "")
                    NewHdr1Font = new Font(hdr1FontName, hdr1FontSize, Hdr1FontStyle);
                Sarbarg2Field.ApplyFont(NewHdr1Font);

                // The footer is centred like the headers but lives in Section4, and its fallback
                // font is 11 points.
                FieldObject FooterText = Section4.ReportObjects["FooterText"] as FieldObject;
                if ((intContentPrnt - FooterText.Width) >= 0)
                {
                    FooterText.Left = ((intContentPrnt - FooterText.Width) / 2);
                }
                else
                {
                    FooterText.Left = 0;
                }
                string SoratNameOnPaper;
                SoratNameOnPaper = SSDA.GetStringByName("DescFontNameOfCustomerPaper");
                string SoratFontStyle;
                SoratFontStyle = SSDA.GetStringByName("DescFontStyleOfCustomerPaper");
                FontStyle SoratStyle;
                SoratStyle = System.Drawing.FontStyle.Regular;
                if (SoratFontStyle.ToLower().IndexOf("bold") >= 0) SoratStyle = System.Drawing.FontStyle.Bold;
                if (SoratFontStyle.ToLower().IndexOf("regular") >= 0) SoratStyle = System.Drawing.FontStyle.Regular;
                if (SoratFontStyle.ToLower().IndexOf("italic") >= 0) SoratStyle = SoratStyle | System.Drawing.FontStyle.Italic;
                if (SoratFontStyle.ToLower().IndexOf("strikeout") >= 0) SoratStyle = SoratStyle | System.Drawing.FontStyle.Strikeout;
                if (SoratFontStyle.ToLower().IndexOf("underline") >= 0) SoratStyle = SoratStyle | System.Drawing.FontStyle.Underline;
                int SoratFontSize;
                SoratFontSize = SSDA.GetIdByName("DescFontSizeOfCustomerPaper");
                Font NewSoratFont;
                NewSoratFont = new Font("B Tehran", 11, FontStyle.Bold);
                if (SoratNameOnPaper != "")
                    NewSoratFont = new Font(SoratNameOnPaper, SoratFontSize, SoratStyle);
                FooterText.ApplyFont(NewSoratFont);
                // The box and both lines span from 0 to the content width, so they follow the
                // paper and margins chosen above.
                BoxObject Box_Top = Section2.ReportObjects["Box_Top"] as BoxObject;
                Box_Top.Left = 0;
                Box_Top.Right = intContentPrnt;

                LineObject Line1 = Section1.ReportObjects["Line1"] as LineObject;
                Line1.Left = 0;
                Line1.Right = intContentPrnt;

                LineObject Line2 = Section1.ReportObjects["Line2"] as LineObject;
                Line2.Left = 0;
                Line2.Right = intContentPrnt;

                // The invoice start date is printed as a Shamsi date string.
                string Shamsidate = CDA.MiladiToShamsi(SPINVOICEDATA.StartDate);

                CustomerRPT.SetParameterValue("DeskNumber", SPINVOICEDATA.DeskNumber);
                CustomerRPT.SetParameterValue("SpeedInvoiceId", SPINVOICEDATA.SpeedInvoiceId);
                // A null location name is passed as an empty string.
                if (SPINVOICEDATA.TheLocation.LocationName != null)
                    CustomerRPT.SetParameterValue("PlaceName", SPINVOICEDATA.TheLocation.LocationName);
                else
                    CustomerRPT.SetParameterValue("PlaceName", "");
                CustomerRPT.SetParameterValue("Outer", SPINVOICEDATA.Outer_Order);
                CustomerRPT.SetParameterValue("InvoiceDate", Shamsidate);
                CustomerRPT.SetParameterValue("InvoiceTime", SPINVOICEDATA.StartTime);

                // Header and footer texts come from their own settings, separate from the font
                // settings applied above.
                CustomerRPT.SetParameterValue("Sarbarg1", SSDA.GetStringByName("Sarbarg1OfCustomerPaper"));
                CustomerRPT.SetParameterValue("Sarbarg2", SSDA.GetStringByName("Sarbarg2OfCustomerPaper"));
                CustomerRPT.SetParameterValue("FooterText", SSDA.GetStringByName("DescOfCustomerPaper"));

                // Sends one copy, uncollated, and start and end pages of 0 print all pages.
                CustomerRPT.PrintToPrinter(1, false, 0, 0);
            }
            finally
            {
                // Runs even when setup or printing throws, so the report engine's resources are
                // released before the exception propagates.
                CustomerRPT.Close();
                CustomerRPT.Dispose();
            }
            // Forces a collection and waits for finalizers after the report is disposed, before
            // the method returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}

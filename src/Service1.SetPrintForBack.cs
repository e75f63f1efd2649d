/*
 * Prints one copy of an invoice report, laying out its columns from settings before printing. The
 * printer and paper size come from defaults stored per server name; if no printer is stored, the
 * system default printer and paper are used and saved back. Column settings stored for the user,
 * or three built-in columns, are placed right to left across the page width. Columns that are
 * hidden or do not fit are suppressed, along with their headings. The report is always closed and
 * disposed, and a garbage collection is forced after a print that does not throw.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Drawing;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using WebService1;
using WebService1.DATA;
using WebService1.DA;
using WebService1.Report;
using System.Configuration;
using System.Collections;

namespace WebService1
{
    public partial class Service1 : System.Web.Services.WebService
    {
        private void SetPrintForBack(SpeedInvoice_DataSet ds, string _PrinterNameKey, string _PaperSizeKey, string _PlaceName, Boolean _Outer, int _UserId
            , Boolean NewMode, Boolean _SpeedInvoiceHorLine, Boolean _SpeedInvoiceVerLine, int _myLeftMargin, int _myRirghtMargin)
        {
            SetupNetDA _setupNetDA = new SetupNetDA();
            MyPcDefaultDA _myPcDefaultDA = new MyPcDefaultDA();
            // Created before the try block so the finally block can close and dispose it even if
            // any setup step throws.
            Report.SpeedInvoiceForBack_CrystalReport rpt = new Report.SpeedInvoiceForBack_CrystalReport();
            try
            {
            
                // The lower-cased ServerName app setting is the key under which printer and paper
                // defaults are stored; if the setting is absent, AppSettings returns null and
                // ToString throws.
                string serverName = System.Configuration.ConfigurationManager.AppSettings["ServerName"].ToString().ToLower();
                PrinterSettings newSettings = new PrinterSettings();
                PrintDocument pr = new PrintDocument();
                string PrinterName = "";
                string PaperSizeName = "";
                PrinterName = _myPcDefaultDA.GetStringByName(serverName, _PrinterNameKey);
                PaperSizeName = _myPcDefaultDA.GetStringByName(serverName, _PaperSizeKey);
                // An empty stored printer name triggers the fallback: the system default printer
                // and its default paper are used and written back, so later calls read them from
                // storage.
                if (PrinterName == "")
                {
                    PrinterName = newSettings.DefaultPageSettings.PrinterSettings.PrinterName;
                    _myPcDefaultDA.UpdateString(serverName, _PrinterNameKey, PrinterName);
                    PaperSizeName = newSettings.DefaultPageSettings.PaperSize.PaperName;
                    _myPcDefaultDA.UpdateString(serverName, _PaperSizeKey, PaperSizeName);
                }
                pr.PrinterSettings.PrinterName = PrinterName;
                rpt.PrintOptions.PrinterName = PrinterName;
                PageMargins _PageMargins;
                _PageMargins.topMargin = 0;
                // Each margin setting is multiplied by 55, so a left margin of 2 becomes 110; top
                // and bottom margins are always zero.
                _PageMargins.rightMargin = _myRirghtMargin * 55;
                _PageMargins.leftMargin = _myLeftMargin*55;
                _PageMargins.bottomMargin =0;
                rpt.PrintOptions.ApplyPageMargins(_PageMargins);
                int k;
                // Paper sizes are matched by name against the chosen printer's list, so a name
                // stored for another printer may find no match.
                for (k = 0; k < pr.PrinterSettings.PaperSizes.Count; k++)
                {
                    int rawKind;
                    rawKind = 0;
                    if (pr.PrinterSettings.PaperSizes[k].PaperName == PaperSizeName)
                    {
                        // Reads the raw kind number of the matched paper size and
                        // casts that number straight to the Crystal paper size. If no stored name
                        // matches, the report keeps its own paper size.
                        rawKind = pr.PrinterSettings.PaperSizes[k].RawKind;
                        rpt.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)rawKind;
                        break;
                    }
                }
            
                rpt.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Auto;
                rpt.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
                int PageWidth;
             
            
                // PageWidth starts as the printable content width and is used up right to left as
                // each column is placed.
                PageWidth = rpt.PrintOptions.PageContentWidth;
                Section _Title = rpt.ReportDefinition.Sections["Section1"];
                Section _TitleDetail = rpt.ReportDefinition.Sections["Section2"];
                Section _Details = rpt.ReportDefinition.Sections["Section3"];
                BoxObject TitleBox;
                TitleBox = _TitleDetail.ReportObjects["TitleBox"] as BoxObject;
                TitleBox.Left = 0;
                // Both boxes span the full content width from the left edge.
                TitleBox.Right = PageWidth;
                TitleBox.EnableExtendToBottomOfSection = true;
            
                BoxObject BoxDetail;
                BoxDetail = _Details.ReportObjects["BoxDetail"] as BoxObject;
                BoxDetail.Left = 0;
                BoxDetail.Right = PageWidth;
                BoxDetail.Top = 0;
                BoxDetail.Bottom = 0;
           
                LineObject LineHorDetail;
                LineHorDetail = _Details.ReportObjects["LineHorDetail"] as LineObject;
                LineHorDetail.Left = 0;
                LineHorDetail.Right = rpt.PrintOptions.PageContentWidth;
                LineHorDetail.EnableExtendToBottomOfSection = true;
                // When horizontal lines are off, the detail line is suppressed rather than
                // removed.
                if (_SpeedInvoiceHorLine)
                {
                    LineHorDetail.Left = 0;
                    LineHorDetail.Right = rpt.PrintOptions.PageContentWidth;
                    LineHorDetail.EnableExtendToBottomOfSection = true;
                }
                else
                    LineHorDetail.ObjectFormat.EnableSuppress = true;

                int i = 0;
                int lastPlacedIndex = i;
                // The user's default setting name selects which stored column layout is loaded
                // next.
                string defaultName = _setupNetDA.GetStringByName(_UserId, "KitchenInvoiceRepDefaultName");
                AdvancedPrintSetupDA advancedPrintSetupDA = new AdvancedPrintSetupDA();
                IList<AdvancedPrintSetupDATA> showSetting;
                showSetting = advancedPrintSetupDA.GetByName(_UserId, "KitchenInvoiceSetting", defaultName);
                int _Counter;
                // With no stored settings, three built-in columns are used, with order values 1, 2
                // and 3 taken from _Counter.
                if (showSetting.Count == 0)
                {
                    showSetting = new List<AdvancedPrintSetupDATA>();
                    _Counter = 1;
                    // اگه داده ای در جدول نباشه مقدار پیش فرض را می گذاریم که فرمت قبلی چاپ باشد

                    showSetting.Add(new AdvancedPrintSetupDATA("ProductName", "نام کالا", "نام کالا", true, _Counter++, "B Tehran", 11, Color.Black.ToArgb(), "Bold", 1, 30));
                    showSetting.Add(new AdvancedPrintSetupDATA("Few", "تعداد", "تعداد", true, _Counter++, "B Nazanin", 11, Color.Black.ToArgb(), "Bold", 2, 7));
                
                    showSetting.Add(new AdvancedPrintSetupDATA("ItemDescription", "توضيحات", "توضيحات", true, _Counter++, "B Tehran", 10, Color.Black.ToArgb(), "Bold", 2, 20));
                }
            

                // داده های مربوط به جزئیات فاکتور
                i = 0;
                FieldObject _FieldObject;
                TextObject _TextObject;
                FontStyle _FontStyle;
                System.Drawing.Font _Font;
            
                // Walks the settings in list order, placing each shown column to the left of the
                // previous one.
                for (; i < showSetting.Count; i++)
                {
                    // تعریف اینکه یکی از فیلدهای نمایش داده شدن
                    _FieldObject = _Details.ReportObjects[showSetting[i].FieldName] as FieldObject;
                    // Each column heading is the text object named after the field with "1" appended,
                    // in the title-detail section above the details.
                    _TextObject = _TitleDetail.ReportObjects[showSetting[i].FieldName + "1"] as TextObject;
                    if (showSetting[i].Namayesh)
                    {
                        if (_FieldObject != null)
                        {
                            _FontStyle = FontStyle.Regular;
                            // Style words are found as substrings of GhalamStyle. A later
                            // "regular" resets an earlier "bold", so "Bold Regular" gives Regular.
                            // Italic, strikeout and underline are added as flags, so "Bold Italic"
                            // gives Bold | Italic.
                            if (showSetting[i].GhalamStyle.ToLower().IndexOf("bold") >= 0)
                                _FontStyle = FontStyle.Bold;
                            if (showSetting[i].GhalamStyle.ToLower().IndexOf("regular") >= 0)
                                _FontStyle = FontStyle.Regular;
                            if (showSetting[i].GhalamStyle.ToLower().IndexOf("italic") >= 0)
                                _FontStyle = _FontStyle | FontStyle.Italic;
                            if (showSetting[i].GhalamStyle.ToLower().IndexOf("strikeout") >= 0)
                                _FontStyle = _FontStyle | FontStyle.Strikeout;
                            if (showSetting[i].GhalamStyle.ToLower().IndexOf("underline") >= 0)
                                _FontStyle = _FontStyle | FontStyle.Underline;
                            _Font = new System.Drawing.Font(showSetting[i].GhalamName, showSetting[i].GhalamSize, _FontStyle);
                            _FieldObject.ApplyFont(_Font);
                            // JahateNamayesh 1, 2 and 3 give left, centre and right alignment; any
                            // other value leaves the field's alignment unchanged.
                            switch (showSetting[i].JahateNamayesh)
                            {
                                //چپ چین
                                case 1:
                                    _FieldObject.ObjectFormat.HorizontalAlignment = Alignment.LeftAlign;
                                    break;
                                //وسط چین
                                case 2:
                                    _FieldObject.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                                    break;
                                //راست چین
                                case 3:
                                    _FieldObject.ObjectFormat.HorizontalAlignment = Alignment.RightAlign;
                                    break;
                            }
                            _FieldObject.Height = _Details.Height;
                            // Width is Pahna times 55, and 40 more is subtracted as a gap. With a
                            // content width of 10000, a Pahna of 30 gives width 1650 and a left
                            // edge of 10000 - 1650 - 40 = 8310. A next Pahna of 7 gives width 385
                            // and a left edge of 8310 - 385 - 40 = 7885.
                            _FieldObject.Width = showSetting[i].Pahna*55;
                            PageWidth = PageWidth - _FieldObject.Width - 40;
                            // A column whose left edge would fall below zero is suppressed with
                            // its heading, and the loop stops with i still at that index.
                            if (PageWidth >= 0)
                            {
                                _FieldObject.Left = PageWidth;
                                _FieldObject.Top = 0;
                                // The heading takes the column's left edge and width and is
                                // centred, so it sits over its field.
                                _TextObject.Left = PageWidth;
                                _TextObject.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                                _TextObject.Text = showSetting[i].OnvaneTitr;
                                _TextObject.Width = _FieldObject.Width;
                                // lastPlacedIndex keeps the last column that was placed, which is the leftmost
                                // one. If none was placed it stays 0.
                                lastPlacedIndex = i;
                            }
                            else
                            {
                                _FieldObject.ObjectFormat.EnableSuppress = true;
                                _TextObject.ObjectFormat.EnableSuppress = true;
                                break;
                            }
                            // Vertical lines are drawn as the left border of each placed field.
                            if (_SpeedInvoiceVerLine)
                            {
                                _FieldObject.Border.LeftLineStyle = LineStyle.SingleLine;
                            }
                        }
                    }
                    else if (_FieldObject != null)
                    {
                        // A column set not to be shown has its field and heading suppressed, but
                        // only when the field exists in the report.
                        _FieldObject.ObjectFormat.EnableSuppress = true;
                        _TextObject.ObjectFormat.EnableSuppress = true;
                    }
                }


                // Removes the left border from the leftmost placed column and its heading. If no
                // column was placed, index 0 is used.
                _FieldObject = _Details.ReportObjects[showSetting[lastPlacedIndex].FieldName] as FieldObject;
                _TextObject = _TitleDetail.ReportObjects[showSetting[lastPlacedIndex].FieldName + "1"] as TextObject;
                if (_FieldObject != null)
                {
                    _FieldObject.Border.LeftLineStyle = LineStyle.NoLine;
                    _TextObject.Border.LeftLineStyle = LineStyle.NoLine;
                }

                // Continues from where the placing loop stopped. After a break it suppresses the
                // column that did not fit and every later one; after a full pass i equals the
                // count, and nothing runs.
                for (; i < showSetting.Count; i++)
                {
                    _FieldObject = _Details.ReportObjects[showSetting[i].FieldName] as FieldObject;
                    _TextObject = _TitleDetail.ReportObjects[showSetting[i].FieldName + "1"] as TextObject;
                    if (_FieldObject != null)
                    {
                        _FieldObject.ObjectFormat.EnableSuppress = true;
                        _TextObject.ObjectFormat.EnableSuppress = true;
                    }
                }


                TextObject headingText;

                // The three fixed headings are set 50 below the title box top, whatever columns
                // the settings chose.
                headingText = _TitleDetail.ReportObjects["ProductName1"] as TextObject;
                headingText.Top = TitleBox.Top + 50;

                headingText = _TitleDetail.ReportObjects["Few1"] as TextObject;
                headingText.Top = TitleBox.Top + 50;

                headingText = _TitleDetail.ReportObjects["ItemDescription1"] as TextObject;
                headingText.Top = TitleBox.Top + 50;

                FieldObject Text_DeskNumber;

                Text_DeskNumber = _TitleDetail.ReportObjects["Text_DeskNumber"] as FieldObject;
                FieldObject DeskNumber;
            
         

                // The desk number label and value are hidden when _Outer is true.
                Text_DeskNumber.ObjectFormat.EnableSuppress = _Outer;
                DeskNumber = _TitleDetail.ReportObjects["DeskNumber"] as FieldObject;
                DeskNumber.ObjectFormat.EnableSuppress = _Outer;

           
                TextObject Text_RePrint;
                Text_RePrint = _TitleDetail.ReportObjects["Text_RePrint"] as TextObject;
                // The reprint label is hidden when NewMode is true and shown otherwise.
                Text_RePrint.ObjectFormat.EnableSuppress = NewMode;

                // چاپ وسط بالایی که حضوری و بیرون بر را مشخص می کند
                TextObject Text_Title;
                Text_Title = _Title.ReportObjects["Text_Title"] as TextObject;
                // The centred title shows one of two fixed texts, chosen by _Outer.
                if (_Outer)
                    Text_Title.Text = "بیرون بَر";
                else
                    Text_Title.Text = "حضوری";
                // The data source is bound only after all layout changes. PrintToPrinter sends one
                // uncollated copy, and a page range of 0 to 0 means all pages.
                rpt.SetDataSource(ds);
                rpt.PrintToPrinter(1, false, 0, 0);
                // Only the local references are cleared; the caller's dataset object is not
                // affected.
                ds = null;
                showSetting = null;
            }
            finally
            {
                // Runs whether printing succeeds or throws, so the report engine's resources are
                // released on every path.
                rpt.Close();
                rpt.Dispose();
            }
            // Reached only when no exception escapes the try block, and forces a full collection
            // and finalizer pass after each print.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            
        }
    }
}

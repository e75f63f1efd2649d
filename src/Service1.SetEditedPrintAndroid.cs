/*
 * Prints a kitchen slip for an edited order straight to a printer by reshaping a Crystal report
 * layout at run time. Printer and paper come either from the caller (place 2) or from stored
 * per-server defaults; when no printer is stored, the machine's defaults are used and saved. It
 * then lays out the header, places the detail columns right to left from per-user column settings
 * or a built-in three-column fallback, and hides any columns that don't fit. Finally it binds the
 * dataset, sets the PlaceName parameter and prints one copy. The report is closed in finally, and
 * a full garbage collection is forced afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Configuration;
using System.Drawing.Printing;
using System.IO.Ports;
using Microsoft.Win32;
using System.Collections.ObjectModel;
using CrystalDecisions.Shared;
using System.Messaging;
using WebService1.Report;
using WebService1.DA;
using WebService1.DATA;
namespace WebService1
{
    /// <summary>
    /// Summary description for Service1
    /// </summary>
    public partial class Service1 : System.Web.Services.WebService
    {
        #region KitchenPrint
        /// <summary>
        /// _myRirghtMargin and each column width setting are multiplied by 55 before use.
        /// _myFontColorCode is read as an ARGB integer. _myFontStyle must not be null, because it
        /// is lower-cased before any check.
        /// </summary>
        public void SetEditedPrintAndroid(WebService1.DATA.KitchenEdited_DataSet ds, int _PlaceId, string _PrinterNameKey, string _PaperSizeKey, string _PlaceName, bool _Outer, int _UserId, bool NewMode,
                                          string _myfontName, string _myFontStyle, int _myFontSize, int _myFontColorCode, bool _SpeedInvoiceRepBorder, bool _SpeedInvoiceHorLine, bool _SpeedInvoiceVerLine,
                                          int _myRirghtMargin)
        {
            MyPcDefaultDA myPcDefaultDA = new MyPcDefaultDA();
            SetupNetDA setupNetDA = new SetupNetDA();
            SpeedInvoiceKitchenEdited_CrystalReport objrpt = new SpeedInvoiceKitchenEdited_CrystalReport();
            try
            {
                string myServerName;
                // Throws if the "ServerName" app setting is missing. The lower-cased value is the
                // key under which printer and paper defaults are read and written.
                myServerName = ConfigurationManager.AppSettings["ServerName"].ToString().ToLower();

                PrinterSettings _PrinterSettings = new PrinterSettings();
                PrintDocument _PrintDocument = new PrintDocument();
                string DefaultPrinterName = ""; string DefaultPaperName = "";
                // Place 2 takes the printer and paper names directly from the arguments; every
                // other place treats the same arguments as keys into the stored defaults.
                if (_PlaceId == 2)
                {
                    DefaultPrinterName = _PrinterNameKey; DefaultPaperName = _PaperSizeKey;
                }
                else
                {
                    DefaultPrinterName = myPcDefaultDA.GetStringByName(myServerName, _PrinterNameKey);
                    DefaultPaperName = myPcDefaultDA.GetStringByName(myServerName, _PaperSizeKey);
                }
                // Only an empty printer name triggers the fallback. Both values are then replaced
                // with the machine's default printer and paper and written back, so the next call
                // finds them. An empty paper name with a stored printer stays empty.
                if (DefaultPrinterName == "")
                {
                    DefaultPrinterName = _PrinterSettings.DefaultPageSettings.PrinterSettings.PrinterName; myPcDefaultDA.UpdateString(myServerName, _PrinterNameKey, DefaultPrinterName);
                    DefaultPaperName = _PrinterSettings.DefaultPageSettings.PaperSize.PaperName; myPcDefaultDA.UpdateString(myServerName, _PaperSizeKey, DefaultPaperName);
                }
                // The PrintDocument is used only to list the paper sizes this printer offers.
                _PrintDocument.PrinterSettings.PrinterName = DefaultPrinterName;
                objrpt.PrintOptions.PrinterName = DefaultPrinterName;

                PageMargins oPageMargins = new PageMargins();
                // Only the right margin is non-zero; for example, a margin setting of 3 becomes
                // 165.
                oPageMargins.topMargin = 0; oPageMargins.rightMargin = _myRirghtMargin * 55; oPageMargins.leftMargin = 0; oPageMargins.bottomMargin = 0;
                objrpt.PrintOptions.ApplyPageMargins(oPageMargins);
                // The paper is matched by exact name. If nothing matches, the loop ends without a
                // break and the report keeps the paper size from its layout.
                for (int i = 0; i < _PrintDocument.PrinterSettings.PaperSizes.Count; i++)
                {
                    int rawKind = 0;
                    if (_PrintDocument.PrinterSettings.PaperSizes[i].PaperName == DefaultPaperName)
                    {
                        // The paper's raw kind number is cast straight to the Crystal paper size enum. This relies on
                        // both sides sharing the same numbering.
                        rawKind = _PrintDocument.PrinterSettings.PaperSizes[i].RawKind;
                        objrpt.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)rawKind;
                        break;
                    }
                }
                objrpt.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Auto;
                objrpt.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;

                int MyWidth, FullWidth;
                // The content width is read after the margin and paper are set, so it already reflects
                // them. MyWidth is then used up column by column, while FullWidth keeps the full width
                // for the boxes.
                MyWidth = objrpt.PrintOptions.PageContentWidth;
                FullWidth = MyWidth;

                #region چیدمان فاکتور جدید
                // Section2 holds the header objects; Section3 holds the item columns and row boxes
                // configured below.
                CrystalDecisions.CrystalReports.Engine.Section myTitleSection = objrpt.ReportDefinition.Sections["Section2"];
                CrystalDecisions.CrystalReports.Engine.Section myReceiptSection = objrpt.ReportDefinition.Sections["Section3"];

                #region نام رستوران
                CrystalDecisions.CrystalReports.Engine.FieldObject myPlaceName = myTitleSection.ReportObjects["PlaceName"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                // Centers the place name within the content width. For example, a content width of
                // 4000 and a field width of 3000 give Left = 500; a field wider than the page is
                // pinned to Left = 0.
                if (MyWidth - myPlaceName.Width >= 0)
                {
                    myPlaceName.Left = (MyWidth - myPlaceName.Width) / 2;
                }
                else
                {
                    myPlaceName.Left = 0;
                }

                myPlaceName.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                FontStyle fontStyleValue = System.Drawing.FontStyle.Regular;
                // The base style is decided by the later checks: a string with both "bold" and
                // "regular" ends as Regular. Italic, strikeout and underline add to that base, so
                // "Bold Italic" gives Bold|Italic.
                if (_myFontStyle.ToLower().IndexOf("bold") >= 0) fontStyleValue = System.Drawing.FontStyle.Bold;
                if (_myFontStyle.ToLower().IndexOf("regular") >= 0) fontStyleValue = System.Drawing.FontStyle.Regular;
                if (_myFontStyle.ToLower().IndexOf("italic") >= 0) fontStyleValue = fontStyleValue | System.Drawing.FontStyle.Italic;
                if (_myFontStyle.ToLower().IndexOf("strikeout") >= 0) fontStyleValue = fontStyleValue | System.Drawing.FontStyle.Strikeout;
                if (_myFontStyle.ToLower().IndexOf("underline") >= 0) fontStyleValue = fontStyleValue | System.Drawing.FontStyle.Underline;


                myPlaceName.Color = Color.FromArgb(_myFontColorCode);
                // An empty font name keeps this 20-point bold font and ignores the passed size and
                // style; only the colour applied above still takes effect.
                Font myFont = new System.Drawing.Font(@"B Tehran", 20, System.Drawing.FontStyle.Bold);
                if (_myfontName != "") myFont = new Font(_myfontName, _myFontSize, fontStyleValue);
                myPlaceName.ApplyFont(myFont);
                #endregion

                #region پس زمینه هدر فاکتور
                //بکگراند هدر فاکتور
                CrystalDecisions.CrystalReports.Engine.BoxObject Box_Top = (objrpt.ReportDefinition.Sections["Section2"].ReportObjects["Box_Top"] as CrystalDecisions.CrystalReports.Engine.BoxObject);
                Box_Top.Left = 0;
                Box_Top.Right = FullWidth;
                // Box_Top is stretched to full width even when it is hidden; the border flag only
                // controls suppression.
                if (_SpeedInvoiceRepBorder == false) Box_Top.ObjectFormat.EnableSuppress = true;

                CrystalDecisions.CrystalReports.Engine.BoxObject TitleBox = (objrpt.ReportDefinition.Sections["Section2"].ReportObjects["TitleBox"] as CrystalDecisions.CrystalReports.Engine.BoxObject);
                TitleBox.Left = 0;
                TitleBox.Right = FullWidth;
                TitleBox.EnableExtendToBottomOfSection = true;
                #endregion

                #region پس زمینه بدنه فاکتور
                CrystalDecisions.CrystalReports.Engine.BoxObject BoxDetail = (objrpt.ReportDefinition.Sections["Section3"].ReportObjects["BoxDetail"] as CrystalDecisions.CrystalReports.Engine.BoxObject);
                BoxDetail.Left = 0;
                BoxDetail.Right = FullWidth;
                BoxDetail.Top = 0;
                BoxDetail.Bottom = 0;
                CrystalDecisions.CrystalReports.Engine.LineObject LineHorDetail = (objrpt.ReportDefinition.Sections["Section3"].ReportObjects["LineHorDetail"] as CrystalDecisions.CrystalReports.Engine.LineObject);
                // The line is sized the same way in both branches, so _SpeedInvoiceHorLine only
                // decides whether it is suppressed.
                LineHorDetail.Left = 0; LineHorDetail.Right = objrpt.PrintOptions.PageContentWidth; LineHorDetail.EnableExtendToBottomOfSection = true;
                if (_SpeedInvoiceHorLine == true)
                {
                    LineHorDetail.Left = 0; LineHorDetail.Right = objrpt.PrintOptions.PageContentWidth; LineHorDetail.EnableExtendToBottomOfSection = true;
                }
                else LineHorDetail.ObjectFormat.EnableSuppress = true;
                #endregion

                #region چیدمان سطرهای فاکتور
                // columnIndex is declared outside the loop because the cleanup loop below resumes
                // from where the placement loop stopped. lastPlacedIndex remembers the last column
                // that was actually drawn, so its left border can be removed.
                int columnIndex = 0;
                int lastPlacedIndex = columnIndex;
                // The stored name chooses which saved set of column settings is loaded for this
                // user.
                string defaultName = setupNetDA.GetStringByName(_UserId, "KitchenInvoiceRepDefaultName");
                AdvancedPrintSetupDA advancedPrintSetupDA = new AdvancedPrintSetupDA();
                IList<AdvancedPrintSetupDATA> showSetting = advancedPrintSetupDA.GetByName(_UserId, "KitchenInvoiceSetting", defaultName);
                // When the user has nothing saved, three columns are used, all shown: ProductName,
                // Few and ItemDescription.
                if (showSetting.Count == 0)
                {
                    showSetting = new List<AdvancedPrintSetupDATA>();
                    int rdif = 1;
                    showSetting.Add(new AdvancedPrintSetupDATA("ProductName", "نام کالا", "نام کالا", true, rdif++, "B Tehran", 11, System.Drawing.Color.Black.ToArgb(), "Bold", 1, 30));
                    showSetting.Add(new AdvancedPrintSetupDATA("Few", "تعداد", "تعداد", true, rdif++, "B Nazanin", 11, System.Drawing.Color.Black.ToArgb(), "Bold", 2, 7));
                    showSetting.Add(new AdvancedPrintSetupDATA("ItemDescription", "توضيحات", "توضيحات", true, rdif++, "B Tehran", 10, System.Drawing.Color.Black.ToArgb(), "Bold", 2, 20));
                }
                CrystalDecisions.CrystalReports.Engine.FieldObject myFieldObject;
                CrystalDecisions.CrystalReports.Engine.TextObject myTextObject;
                for (columnIndex = 0; columnIndex < showSetting.Count; columnIndex++)
                {
                    // Each column is a field named FieldName plus a header text object named
                    // FieldName + "1", both taken from Section3; the `as` casts give null if no
                    // object of that name and type exists.
                    myFieldObject = (objrpt.ReportDefinition.Sections["Section3"].ReportObjects[showSetting[columnIndex].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                    myTextObject = (objrpt.ReportDefinition.Sections["Section3"].ReportObjects[showSetting[columnIndex].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject);
                    if (showSetting[columnIndex].Namayesh)
                    {
                        if (myFieldObject != null)
                        {
                            FontStyle fontStyleValue1 = System.Drawing.FontStyle.Regular;
                            // Uses the same style rules as the place name: the later base style
                            // wins, and italic, strikeout and underline are added on top.
                            if (showSetting[columnIndex].GhalamStyle.ToLower().IndexOf("bold") >= 0) fontStyleValue1 = System.Drawing.FontStyle.Bold;
                            if (showSetting[columnIndex].GhalamStyle.ToLower().IndexOf("regular") >= 0) fontStyleValue1 = System.Drawing.FontStyle.Regular;
                            if (showSetting[columnIndex].GhalamStyle.ToLower().IndexOf("italic") >= 0) fontStyleValue1 = fontStyleValue1 | System.Drawing.FontStyle.Italic;
                            if (showSetting[columnIndex].GhalamStyle.ToLower().IndexOf("strikeout") >= 0) fontStyleValue1 = fontStyleValue1 | System.Drawing.FontStyle.Strikeout;
                            if (showSetting[columnIndex].GhalamStyle.ToLower().IndexOf("underline") >= 0) fontStyleValue1 = fontStyleValue1 | System.Drawing.FontStyle.Underline;

                            Font myFont1 = new Font(showSetting[columnIndex].GhalamName, showSetting[columnIndex].GhalamSize, fontStyleValue1);
                            myFieldObject.ApplyFont(myFont1);
                            // 1 means left, 2 center and 3 right; any other value keeps the
                            // alignment set in the layout.
                            switch (showSetting[columnIndex].JahateNamayesh)
                            {
                                case 1:
                                    myFieldObject.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.LeftAlign;
                                    break;
                                case 2:
                                    myFieldObject.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                                    break;
                                case 3:
                                    myFieldObject.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.RightAlign;
                                    break;
                            }

                            // Every column field takes the full height of the item section.
                            myFieldObject.Height = myReceiptSection.Height;//تنظيم ارتفاع
                            myFieldObject.Width = showSetting[columnIndex].Pahna * 55; //تنظيم عرض
                            // Columns are laid out right to left, each using its width plus a gap
                            // of 40. For example, with a content width of 5000 and widths 30 and 7
                            // (1650 and 385), the first column gets Left = 3310 and the second
                            // Left = 2885.
                            MyWidth = MyWidth - myFieldObject.Width - 40; //محاسبه ورود  فایل بعدی
                            // The first column that no longer fits is suppressed and ends the loop.
                            // columnIndex then holds its index, and the cleanup loop below
                            // suppresses it and every column after it.
                            if (MyWidth >= 0)
                            {
                                // The header text gets the same Left and Width as its field, so
                                // the title sits directly over the column.
                                myFieldObject.Left = MyWidth; myFieldObject.Top = 0; //تعیین موقعیت
                                myTextObject.Left = MyWidth;
                                myTextObject.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                                myTextObject.Text = showSetting[columnIndex].OnvaneTitr;
                                myTextObject.Width = myFieldObject.Width;
                                lastPlacedIndex = columnIndex;
                            }
                            else
                            {
                                myFieldObject.ObjectFormat.EnableSuppress = true;
                                myTextObject.ObjectFormat.EnableSuppress = true;
                                break;
                            }
                            // Vertical dividers are drawn as the left border of each placed
                            // column.
                            if (_SpeedInvoiceVerLine == true)
                            {
                                myFieldObject.Border.LeftLineStyle = CrystalDecisions.Shared.LineStyle.SingleLine;
                            }
                        }
                    }
                    else
                    {
                        // A hidden column is suppressed and uses none of the remaining width.
                        myFieldObject.ObjectFormat.EnableSuppress = true;
                        myTextObject.ObjectFormat.EnableSuppress = true;
                    }
                }
                // The last placed column is the leftmost, so clearing its left border leaves no
                // divider at the outer edge. If no column was placed, index 0 is cleared.
                myFieldObject = objrpt.ReportDefinition.Sections["Section3"].ReportObjects[showSetting[lastPlacedIndex].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                myTextObject = objrpt.ReportDefinition.Sections["Section3"].ReportObjects[showSetting[lastPlacedIndex].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                if (myFieldObject != null)
                {
                    myFieldObject.Border.LeftLineStyle = CrystalDecisions.Shared.LineStyle.NoLine;
                    myTextObject.Border.LeftLineStyle = CrystalDecisions.Shared.LineStyle.NoLine;
                }
                // If every column fit, columnIndex equals the count and this loop does nothing.
                for (int i = columnIndex; i < showSetting.Count; i++)
                {
                    // Settings whose field is not in the layout are skipped here.
                    myFieldObject = objrpt.ReportDefinition.Sections["Section3"].ReportObjects[showSetting[i].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                    myTextObject = objrpt.ReportDefinition.Sections["Section3"].ReportObjects[showSetting[i].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                    if (myFieldObject != null)
                    {
                        myFieldObject.ObjectFormat.EnableSuppress = true;
                        myTextObject.ObjectFormat.EnableSuppress = true;
                    }
                }
                // These three header labels in Section2 are moved 50 below the title box's top.
                // The fixed names must exist in Section2 whatever the user's column settings are,
                // or the next line throws.
                CrystalDecisions.CrystalReports.Engine.TextObject Text_ProductName = (objrpt.ReportDefinition.Sections["Section2"].ReportObjects["ProductName1"] as CrystalDecisions.CrystalReports.Engine.TextObject);
                Text_ProductName.Top = TitleBox.Top + 50;
                CrystalDecisions.CrystalReports.Engine.TextObject Text_Few = (objrpt.ReportDefinition.Sections["Section2"].ReportObjects["Few1"] as CrystalDecisions.CrystalReports.Engine.TextObject);
                Text_Few.Top = TitleBox.Top + 50;
                CrystalDecisions.CrystalReports.Engine.TextObject Text_ItemDescription = (objrpt.ReportDefinition.Sections["Section2"].ReportObjects["ItemDescription1"] as CrystalDecisions.CrystalReports.Engine.TextObject);
                Text_ItemDescription.Top = TitleBox.Top + 50;
                #endregion

                #region تنظیم نمایش بیرونبر سالن و تاریخ چاپ
                CrystalDecisions.CrystalReports.Engine.TextObject Text_Outer = (objrpt.ReportDefinition.Sections["Section2"].ReportObjects["Text_Outer"] as CrystalDecisions.CrystalReports.Engine.TextObject);
                CrystalDecisions.CrystalReports.Engine.TextObject Text_CustomerName = (objrpt.ReportDefinition.Sections["Section2"].ReportObjects["Text_CustomerName"] as CrystalDecisions.CrystalReports.Engine.TextObject);
                CrystalDecisions.CrystalReports.Engine.FieldObject Field_CustomerName = (objrpt.ReportDefinition.Sections["Section2"].ReportObjects["CustomerName"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                CrystalDecisions.CrystalReports.Engine.FieldObject Text_DeskNumber = (objrpt.ReportDefinition.Sections["Section2"].ReportObjects["Text_DeskNumber"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                CrystalDecisions.CrystalReports.Engine.FieldObject Field_DeskNumber = (objrpt.ReportDefinition.Sections["Section2"].ReportObjects["DeskNumber"] as CrystalDecisions.CrystalReports.Engine.FieldObject);
                // When _Outer is true, the outer label and customer name are shown and the desk
                // number is hidden; when it is false, the opposite applies.
                Text_Outer.ObjectFormat.EnableSuppress = !_Outer;
                Text_CustomerName.ObjectFormat.EnableSuppress = !_Outer;
                Field_CustomerName.ObjectFormat.EnableSuppress = !_Outer;
                Text_DeskNumber.ObjectFormat.EnableSuppress = _Outer;
                Field_DeskNumber.ObjectFormat.EnableSuppress = _Outer;
                CrystalDecisions.CrystalReports.Engine.TextObject Text_RePrint = (objrpt.ReportDefinition.Sections["Section2"].ReportObjects["Text_RePrint"] as CrystalDecisions.CrystalReports.Engine.TextObject);
                // The reprint label is hidden when NewMode is true and shown otherwise.
                Text_RePrint.ObjectFormat.EnableSuppress = NewMode;
                #endregion
                #endregion


                // The data and the PlaceName parameter are bound only after all layout changes are
                // made.
                objrpt.SetDataSource(ds);
                objrpt.SetParameterValue("PlaceName", _PlaceName);
                // Prints one copy, uncollated; a start and end page of 0 print every page.
                objrpt.PrintToPrinter(1, false, 0, 0);





                // Memory Collection

                ds = null;
                // Setting these to null only drops this method's references; the caller's dataset
                // stays reachable through the caller.
                showSetting = null;
            }
            finally
            {
                // Runs even if printing throws, and there is no catch, so the exception still
                // reaches the caller after the report is released.
                objrpt.Close();
                objrpt.Dispose();
            }


            // Forces a full collection and waits for finalizers after every successful print,
            // blocking this request until they finish.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        #endregion
    }
}

/*
 * Lays out a kitchen invoice Crystal report at run time and prints it from the given data set to a
 * printer chosen for the place. It works out the printer and paper names and applies margins and
 * paper size. It then centres and styles the place name and stretches the boxes and the detail
 * line to the content width. Next it places one column per saved print setting, from the right
 * edge leftward, until the width runs out. Flags switch between the outer-order and desk fields
 * and control reprint marking, borders and lines. The report is then bound, sent to the printer,
 * and closed and disposed in a finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Drawing.Printing;
using System.Configuration;
using WebService1.Report;
using WebService1.DA;
using WebService1.DATA;

namespace WebService1
{
    public partial class Service1 : System.Web.Services.WebService
    {
        #region MyPrintHandle
        /// <summary>
        /// When _PlaceId is 2, _PrinterNameKey and _PaperSizeKey are used as the printer and paper
        /// names themselves. For any other place they are keys looked up for this server.
        /// _myRirghtMargin and each column's Pahna are multiplied by 55 to get report units.
        /// </summary>
        public void SetPrintAndroid(DATA.SpeedInvoice_DataSet ds, int _PlaceId, string _PrinterNameKey, string _PaperSizeKey, string _PlaceName, Boolean _Outer,
            int _UserId, Boolean NewMode, string _myfontName, string _myFontStyle, int _myFontSize, int _myFontColorCode,
            bool _SpeedInvoiceRepBorder, bool _SpeedInvoiceHorLine, bool _SpeedInvoiceVerLine, int _myRirghtMargin, bool RePrint)
        {
            // mypc reads and writes strings stored per machine name, and setupNetDA reads strings
            // stored per user.
            DA.MyPcDefaultDA mypc = new DA.MyPcDefaultDA();
            DA.SetupNetDA setupNetDA = new DA.SetupNetDA();

            // The report is created outside the try so the finally block can close and dispose it
            // whatever happens during layout or printing.
            SpeedInvoiceKitchen_CrystalReport rep = new SpeedInvoiceKitchen_CrystalReport();
            try
            {

                // The lower-cased ServerName app setting is the machine key under which the
                // printer and paper names are read and stored.
                string pcname = ConfigurationManager.AppSettings["ServerName"].ToString().ToLower();
                PrinterSettings settings = new PrinterSettings();
                PrintDocument printDoc = new PrintDocument();
                string printerName = "";
                string paperName = "";
                if (_PlaceId == 2)
                {
                    printerName = _PrinterNameKey;
                    paperName = _PaperSizeKey;
                }
                else
                {
                    printerName = mypc.GetStringByName(pcname, _PrinterNameKey);
                    paperName = mypc.GetStringByName(pcname, _PaperSizeKey);
                }

                // With no stored printer, the machine's default printer and that printer's default
                // paper are used. Both are written back under the keys so the next call finds
                // them.
                if (printerName == "")
                {
                    printerName = settings.DefaultPageSettings.PrinterSettings.PrinterName;
                    mypc.UpdateString(pcname, _PrinterNameKey, printerName);
                    paperName = settings.DefaultPageSettings.PaperSize.PaperName;
                    mypc.UpdateString(pcname, _PaperSizeKey, paperName);
                }
                // printDoc only serves to list the paper sizes of the chosen printer, while rep is
                // what actually prints.
                printDoc.PrinterSettings.PrinterName = printerName;
                rep.PrintOptions.PrinterName = printerName;
                CrystalDecisions.Shared.PageMargins margins;
                margins.topMargin = 0;
                // Only the right margin is set; for example, _myRirghtMargin 3 gives 165, and the
                // other margins are zero.
                margins.rightMargin = _myRirghtMargin * 55;
                margins.leftMargin = 0;
                margins.bottomMargin = 0;
                rep.PrintOptions.ApplyPageMargins(margins);
                for (int i = 0; i < printDoc.PrinterSettings.PaperSizes.Count; i++)
                {
                    int rawKind;
                    if (printDoc.PrinterSettings.PaperSizes[i].PaperName == paperName)
                    {
                        // Reads the raw kind because the raw paper kind number is kept
                        // even for driver-specific sizes. That number is cast directly to the Crystal
                        // paper size. The first size whose name matches wins, and if none matches the
                        // report keeps its own paper size.
                        rawKind = printDoc.PrinterSettings.PaperSizes[i].RawKind;

                        rep.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)rawKind;
                        break;
                    }

                }
                rep.PrintOptions.PaperSource = CrystalDecisions.Shared.PaperSource.Auto;
                rep.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;

                // width starts as the page content width. The title objects are sized to it, and
                // the column loop later consumes it from right to left.
                int width = rep.PrintOptions.PageContentWidth;

                // Section2 holds the title objects and column headings, and Section3 holds the
                // detail fields and detail box.
                CrystalDecisions.CrystalReports.Engine.Section TitleSection = rep.ReportDefinition.Sections["Section2"];
                CrystalDecisions.CrystalReports.Engine.Section DetailSection = rep.ReportDefinition.Sections["Section3"];

                CrystalDecisions.CrystalReports.Engine.FieldObject PlaceName;
                PlaceName = TitleSection.ReportObjects["PlaceName"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                // The place name is centred in the content width; with width 4000 and field width
                // 2000, Left becomes 1000. A field wider than the page starts at 0.
                if (width - PlaceName.Width >= 0)
                {
                    PlaceName.Left = (width - PlaceName.Width) / 2;
                }
                else
                {
                    PlaceName.Left = 0;
                }
                PlaceName.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                // Style words are matched as substrings, case-insensitively. "regular" resets any
                // bold found before it, while italic, strikeout and underline are OR-ed on. So
                // "BoldItalic" gives Bold|Italic, but "Bold Regular" gives Regular.
                FontStyle placeNameStyle = FontStyle.Regular;
                if (_myFontStyle.ToLower().IndexOf("bold") >= 0) placeNameStyle = System.Drawing.FontStyle.Bold;
                if (_myFontStyle.ToLower().IndexOf("regular") >= 0) placeNameStyle = System.Drawing.FontStyle.Regular;
                if (_myFontStyle.ToLower().IndexOf("italic") >= 0) placeNameStyle |= System.Drawing.FontStyle.Italic;
                if (_myFontStyle.ToLower().IndexOf("strikeout") >= 0) placeNameStyle |= System.Drawing.FontStyle.Strikeout;
                if (_myFontStyle.ToLower().IndexOf("underline") >= 0) placeNameStyle |= System.Drawing.FontStyle.Underline;
                // _myFontColorCode is read as a packed 32-bit ARGB value.
                PlaceName.Color = Color.FromArgb(_myFontColorCode);
                // An empty font name keeps the fixed 20-point bold default, so _myFontSize and the
                // parsed style are then ignored.
                System.Drawing.Font placeNameFont = new Font("B Tehran", 20, FontStyle.Bold);
                if (_myfontName != "") placeNameFont = new Font(_myfontName, _myFontSize, placeNameStyle);
                PlaceName.ApplyFont(placeNameFont);

                CrystalDecisions.CrystalReports.Engine.BoxObject myBox;
                // The top box spans the full content width and is hidden unless the border flag is
                // set.
                myBox = TitleSection.ReportObjects["Box_Top"] as CrystalDecisions.CrystalReports.Engine.BoxObject;
                myBox.Left = 0;
                myBox.Right = width;
                if (!_SpeedInvoiceRepBorder) myBox.ObjectFormat.EnableSuppress = true;

                CrystalDecisions.CrystalReports.Engine.BoxObject titleBox;
                titleBox = TitleSection.ReportObjects["TitleBox"] as CrystalDecisions.CrystalReports.Engine.BoxObject;
                titleBox.Left = 0;
                titleBox.Right = width;
                // The title box spans the width and grows to the bottom of the title section, and
                // the heading texts are later placed relative to its top.
                titleBox.EnableExtendToBottomOfSection = true;

                // The detail box spans the width with zero height.
                myBox = DetailSection.ReportObjects["BoxDetail"] as CrystalDecisions.CrystalReports.Engine.BoxObject;
                myBox.Left = 0;
                myBox.Right = width;
                myBox.Top = 0;
                myBox.Bottom = 0;

                CrystalDecisions.CrystalReports.Engine.LineObject LineHorDetail;
                // The horizontal detail line is stretched to the content width either way and is
                // simply suppressed when the flag is off.
                LineHorDetail = DetailSection.ReportObjects["LineHorDetail"] as CrystalDecisions.CrystalReports.Engine.LineObject;
                LineHorDetail.Left = 0;
                LineHorDetail.Right = rep.PrintOptions.PageContentWidth;
                LineHorDetail.EnableExtendToBottomOfSection = true;
                if (_SpeedInvoiceHorLine)
                {
                    LineHorDetail.Left = 0;
                    LineHorDetail.Right = rep.PrintOptions.PageContentWidth;
                    LineHorDetail.EnableExtendToBottomOfSection = true;
                }
                else
                    LineHorDetail.ObjectFormat.EnableSuppress = true;

                int index = 0;
                int LastIndex = index;
                // The user's stored default name chooses which saved KitchenInvoiceSetting profile
                // supplies the column list.
                string defaultName = setupNetDA.GetStringByName(_UserId, "KitchenInvoiceRepDefaultName");
                var advancedPrintSetupDA = new AdvancedPrintSetupDA();
                IList<AdvancedPrintSetupDATA> showSetting = advancedPrintSetupDA.GetByName(_UserId, "KitchenInvoiceSetting", defaultName);
                // With no saved columns, three built-in ones are used. Their Pahna values of 30, 7
                // and 20 give widths of 1650, 385 and 1100.
                if (showSetting.Count == 0)
                {
                    showSetting = new List<AdvancedPrintSetupDATA>();
                    int index0 = 1;
                    showSetting.Add(new AdvancedPrintSetupDATA("ProductName", "نام کالا", "نام کالا", true, index0++, "B Tehran", 11, Color.Black.ToArgb(), "Bold", 1, 30));
                    showSetting.Add(new AdvancedPrintSetupDATA("Few", "تعداد", "تعداد", true, index0++, "B Nazanin", 11, Color.Black.ToArgb(), "Bold", 2, 7));
                    showSetting.Add(new AdvancedPrintSetupDATA("ItemDescription", "توضيحات", "توضيحات", true, index0++, "B Tehran", 10, Color.Black.ToArgb(), "Bold", 2, 20));
                }
                index = 0;
                CrystalDecisions.CrystalReports.Engine.FieldObject FieldObj;
                CrystalDecisions.CrystalReports.Engine.TextObject TextObj;
                System.Drawing.FontStyle ghalamStyle;
                System.Drawing.Font setGhalam;
                // Columns are placed from the right edge leftward in list order, each taking its
                // width plus a 40-unit gap. With width 4000 and the built-in three, lefts come out
                // at 2310, 1885 and 745.
                for (; index < showSetting.Count; index++)
                {
                    // Each column pairs a data field with a heading text object named the same plus
                    // "1"; the heading sits in the section of the title box.
                    FieldObj = DetailSection.ReportObjects[showSetting[index].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                    TextObj = TitleSection.ReportObjects[showSetting[index].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                    // A column whose Namayesh is false has its field and heading suppressed, and
                    // it takes no width.
                    if (showSetting[index].Namayesh)
                    {
                        // A setting whose field name has no matching detail object is skipped
                        // without using any width.
                        if (FieldObj != null)
                        {
                            ghalamStyle = System.Drawing.FontStyle.Regular;
                            if (showSetting[index].GhalamStyle.ToLower().IndexOf("bold") >= 0)
                                ghalamStyle = System.Drawing.FontStyle.Bold;
                            if (showSetting[index].GhalamStyle.ToLower().IndexOf("regular") >= 0)
                                ghalamStyle = System.Drawing.FontStyle.Regular;
                            if (showSetting[index].GhalamStyle.ToLower().IndexOf("italic") >= 0)
                                ghalamStyle |= System.Drawing.FontStyle.Italic;
                            if (showSetting[index].GhalamStyle.ToLower().IndexOf("strikeout") >= 0)
                                ghalamStyle |= System.Drawing.FontStyle.Strikeout;
                            if (showSetting[index].GhalamStyle.ToLower().IndexOf("underline") >= 0)
                                ghalamStyle |= System.Drawing.FontStyle.Underline;
                            setGhalam = new System.Drawing.Font(showSetting[index].GhalamName
                                , showSetting[index].GhalamSize, ghalamStyle);
                            FieldObj.ApplyFont(setGhalam);
                            // JahateNamayesh 1, 2 and 3 mean left, centre and right; any other
                            // value leaves the report's own alignment.
                            switch (showSetting[index].JahateNamayesh)
                            {
                                case 1:
                                    FieldObj.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.LeftAlign;
                                    break;
                                case 2:
                                    FieldObj.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                                    break;
                                case 3:
                                    FieldObj.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.RightAlign;
                                    break;
                            }
                            // Each field takes the full detail section height, so rows grow
                            // uniformly.
                            FieldObj.Height = DetailSection.Height;
                            FieldObj.Width = showSetting[index].Pahna * 55;
                            width = width - FieldObj.Width - 40;
                            // When the next column would cross the left edge, it and its heading
                            // are suppressed and the loop stops, leaving index on that column.
                            if (width >= 0)
                            {
                                FieldObj.Left = width;
                                FieldObj.Top = 0;
                                // The heading shares the field's left and width, so it sits
                                // directly above its column.
                                TextObj.Left = width;
                                TextObj.ObjectFormat.HorizontalAlignment = CrystalDecisions.Shared.Alignment.HorizontalCenterAlign;
                                TextObj.Text = showSetting[index].OnvaneTitr;
                                TextObj.Width = FieldObj.Width;
                                // LastIndex tracks the leftmost column actually placed. It stays 0
                                // if none was placed.
                                LastIndex = index;
                            }
                            else
                            {
                                FieldObj.ObjectFormat.EnableSuppress = true;
                                TextObj.ObjectFormat.EnableSuppress = true;
                                break;
                            }
                            // With vertical lines on, each placed column gets a left border, which
                            // forms the separators between columns.
                            if (_SpeedInvoiceVerLine)
                            {
                                FieldObj.Border.LeftLineStyle = CrystalDecisions.Shared.LineStyle.SingleLine;
                            }
                        }
                    }
                    else if (FieldObj != null)
                    {
                        FieldObj.ObjectFormat.EnableSuppress = true;
                        TextObj.ObjectFormat.EnableSuppress = true;
                    }
                }

                // The leftmost placed column has its left border removed so no separator is drawn
                // past the last column.
                FieldObj = DetailSection.ReportObjects[showSetting[LastIndex].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                TextObj = TitleSection.ReportObjects[showSetting[LastIndex].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                if (FieldObj != null)
                {
                    FieldObj.Border.LeftLineStyle = CrystalDecisions.Shared.LineStyle.NoLine;
                    TextObj.Border.LeftLineStyle = CrystalDecisions.Shared.LineStyle.NoLine;
                }
                // The loop starts at the column that overflowed, so it and every later column are
                // hidden. When all columns fit, index equals the count and nothing runs.
                for (int i = index; i < showSetting.Count; i++)
                {
                    FieldObj = DetailSection.ReportObjects[showSetting[i].FieldName] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                    TextObj = TitleSection.ReportObjects[showSetting[i].FieldName + "1"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                    if (FieldObj != null)
                    {
                        FieldObj.ObjectFormat.EnableSuppress = true;
                        TextObj.ObjectFormat.EnableSuppress = true;
                    }
                }

                CrystalDecisions.CrystalReports.Engine.TextObject ProductNameText;
                CrystalDecisions.CrystalReports.Engine.TextObject FewText;
                CrystalDecisions.CrystalReports.Engine.TextObject ItemDescriptionText;
                ProductNameText = TitleSection.ReportObjects["ProductName1"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                // The heading texts in the title section sit 50 units below the title box's top so
                // they line up inside it.
                ProductNameText.Top = titleBox.Top + 50;
                FewText = TitleSection.ReportObjects["Few1"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                FewText.Top = titleBox.Top + 50;
                ItemDescriptionText = TitleSection.ReportObjects["ItemDescription1"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                ItemDescriptionText.Top = titleBox.Top + 50;
                CrystalDecisions.CrystalReports.Engine.TextObject Text_Outer = TitleSection.ReportObjects["Text_Outer"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                CrystalDecisions.CrystalReports.Engine.TextObject Text_CustomerName = TitleSection.ReportObjects["Text_CustomerName"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                CrystalDecisions.CrystalReports.Engine.FieldObject CustomerName = TitleSection.ReportObjects["CustomerName"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                CrystalDecisions.CrystalReports.Engine.FieldObject Text_DeskNumber = TitleSection.ReportObjects["Text_DeskNumber"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                CrystalDecisions.CrystalReports.Engine.FieldObject DeskNumber = TitleSection.ReportObjects["DeskNumber"] as CrystalDecisions.CrystalReports.Engine.FieldObject;
                // An outer order shows the outer label and customer name and hides the desk
                // number. Otherwise the opposite set is shown.
                Text_Outer.ObjectFormat.EnableSuppress = !_Outer;
                Text_CustomerName.ObjectFormat.EnableSuppress = !_Outer;
                CustomerName.ObjectFormat.EnableSuppress = !_Outer;
                Text_DeskNumber.ObjectFormat.EnableSuppress = _Outer;
                DeskNumber.ObjectFormat.EnableSuppress = _Outer;

                CrystalDecisions.CrystalReports.Engine.TextObject Text_RePrint = TitleSection.ReportObjects["Text_RePrint"] as CrystalDecisions.CrystalReports.Engine.TextObject;
                // The reprint text is hidden in new mode, and RePrint replaces its text with a
                // fixed caption.
                Text_RePrint.ObjectFormat.EnableSuppress = NewMode;
                if (RePrint) Text_RePrint.Text = "چاپ دوباره";

                // Data and the PlaceName parameter are set only after all layout changes, just
                // before printing.
                rep.SetDataSource(ds);
                rep.SetParameterValue("PlaceName", _PlaceName);

                // Sends one uncollated copy with page range 0 to 0 to the printer set above.
                rep.PrintToPrinter(1, false, 0, 0);            
                ds = null;
                showSetting = null;
            }
            finally
            {
                // Closing and disposing releases the report even when layout or printing throws.
                rep.Close();
                rep.Dispose();
            }
            // The forced collection and the wait for finalizers run only when the try block
            // finished without an exception.
            GC.Collect();
            GC.WaitForPendingFinalizers();

        }
        #endregion
    }
}

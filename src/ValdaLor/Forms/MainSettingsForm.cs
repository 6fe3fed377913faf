/*
 * Hosts the settings window: a right-to-left tab control with eight settings pages, each holding
 * one settings control, plus builders that render HTML sample receipts from fixed sample data. On
 * load the pages are either initialised or, in trial mode, all removed; AppSetup then adds further
 * tabs, short captions are padded with spaces, and the page chosen by the constructor's index is
 * selected. PrintMethod picks one of two builders, which share GetPrintHeader and the number and
 * date helpers and read fonts, logo sizes, language and placement flags from the shared Info
 * object. Closing the window asks the main form to redraw its background.
 */
namespace ValdaLor.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Text;
    using System.Windows.Forms;
    using ValdaLor.Code;
    using ValdaLor.SettingsUC;
    using LorreRix;
    using AppConfig;
    using Common;
    using Config;
    using Formatters;
    using PrintLayout;
    public class MainSettingsForm : LocalForm
    {
        /// <summary>
        /// Display and print options that every builder reads. The constructor fills it through
        /// Read, so the values are in place before any preview is rendered.
        /// </summary>
        public DisplayInfo Info = new DisplayInfo();
        /// <summary>
        /// Captions for the sample receipt. The last entry is overwritten with the current currency
        /// line each time a receipt is built, so the field keeps the most recent currency. Its
        /// length, 5, also sets the colspan values in the builders.
        /// </summary>
        private string[] labelTitles = new string[] { "الرقم: ", "التاريخ: ", "ملاحظات: ", "الإجمالي: ", "***  العملة: " };
        /// <summary>
        /// Three sample item rows of five columns. Columns 3 and 4 must parse as invariant-culture
        /// numbers, because the builders call Double.Parse on them and would throw FormatException
        /// on anything else.
        /// </summary>
        private string[,] itemValues = new string[,] { { "خبز", "0.25", "5", "1.25", "1.25" },
            { "جميد", "1.00", "5", "5.00", "5.00" },
            { "حليب", "0.800", "5", "4.000", "4.000" } };
        /// <summary>
        /// Totals row. Entry 0 is its caption, and entries 1 and 2 are numbers formatted like item
        /// columns 3 and 4. An empty entry is skipped and widens the first cell instead.
        /// </summary>
        private string[] itemTitleNotSave = new string[] { "المجموع: ", "10.25", "10.25" };
        private string dateString = "التاريخ";
        /// <summary>
        /// Page to select on load. It is applied in the Load handler rather than in the
        /// constructor, because the tab set changes there first.
        /// </summary>
        private int tabPageIndex;
        private IContainer components;
        private TabControl tabControlSettings;
        private TabPage tabPageChangeProfile;
        private TabPage tabPageDisplay;
        private TabPage tabPageSheetThickness;
        private TabPage tabPageSheetA4;
        private TabPage tabPageSheetA5;
        private TabPage tabPageThermalPaper;
        private TabPage tabPageThemeColor;
        private TabPage tabPagePaysUI;
        private TabPage tabPageSMS;
        private ProfileSettings profileSettings;
        private DisplaySettings displaySettings;
        private A4Settings labelSettings4;
        private A5Settings labelSettings5;
        private ThermalSettings labelSettings6;
        private ThemeSettings themeSettings;
        private PrintSettings paysSettings;
        private SMSSettings smsSettings;
        public MainSettingsForm(int index)
        {
            // InitializeComponent must run first so that the tab pages and settings controls exist
            // before Load uses them.
            this.InitializeComponent();
            this.tabPageIndex = index;
            this.Info.Read();
        }
        private void MainSettingsForm_Load(object sender, EventArgs e)
        {
            // In normal mode, each designer page's control is initialised. The six controls that
            // take an argument receive this form; the pays and SMS controls take none.
            if (!DatabaseHelper.IsTrial)
            {
                this.profileSettings.Init(this);
                this.displaySettings.Init(this);
                this.themeSettings.Init(this);
                this.labelSettings4.Init(this);
                this.labelSettings5.Init(this);
                this.labelSettings6.Init(this);
                this.paysSettings.Init();
                this.smsSettings.Init();
            }
            else
            {
                // hide all items
                this.tabControlSettings.Controls.RemoveAt(0);
                // The designer adds exactly eight pages, so removing index 0 eight times empties
                // the control before AppSetup adds its own tabs. Any index passed to the
                // constructor then counts only those added tabs.
                this.tabControlSettings.Controls.RemoveAt(0);
                this.tabControlSettings.Controls.RemoveAt(0);
                this.tabControlSettings.Controls.RemoveAt(0);
                this.tabControlSettings.Controls.RemoveAt(0);
                this.tabControlSettings.Controls.RemoveAt(0);
                this.tabControlSettings.Controls.RemoveAt(0);
                this.tabControlSettings.Controls.RemoveAt(0);
            }
            // This runs in both modes, so the added tabs always follow any remaining designer
            // pages.
            AppSetup.AddSettingsTabs(this.tabControlSettings);
            foreach (TabPage page in this.tabControlSettings.TabPages)
            {
                // Pads captions shorter than 15 characters. The loop start is read once, and each
                // pass adds two spaces. For example, "SMS" (length 3) runs for i = 3 to 14, which
                // is 12 passes and 24 spaces, giving a caption 27 characters long.
                if (page.Text.Length < 15)
                {
                    for (int i = page.Text.Length; i < 15; ++i)
                        page.Text += "  ";
                }
            }
            // Set last, so that the index refers to the final tab list after removals and
            // additions.
            this.tabControlSettings.SelectedIndex = this.tabPageIndex;
        }
        /// <summary>
        /// Shows the page of the given index in the open window, as the index given to the
        /// constructor does on load.
        /// </summary>
        internal void SelectPage(int index)
        {
            // The stored index is read again only by the Load handler, so keeping it here matters
            // only when the page is chosen before the form first loads.
            this.tabPageIndex = index;
            this.tabControlSettings.SelectedIndex = index;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The result tells the caller of ShowDialog which button closed the window. Nothing is
            // written to settings in this handler.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Used for formatted amounts. It runs DateFormatter.ToAr when NumberLanguage is 1,
        /// otherwise ToEn, and then swaps the separator: '/' becomes '.' in the first case, and '.'
        /// becomes '/' in the second.
        /// </summary>
        private string GetEnNumberString(string x)
        {
            if (this.Info.NumberLanguage == 1)
            {
                return DateFormatter.ToAr(x).Replace('/', '.');
            }
            else
            {
                return DateFormatter.ToEn(x).Replace('.', '/');
            }
        }
        /// <summary>
        /// Same choice of converter as above, but with no separator swap. It is applied to every
        /// caption, date and cell text in the receipts.
        /// </summary>
        private string GetNumberString(string x)
        {
            if (this.Info.NumberLanguage == 1)
            {
                return DateFormatter.ToAr(x);
            }
            else
            {
                return DateFormatter.ToEn(x);
            }
        }
        /// <summary>
        /// DateLanguage 1 gives a day/month/year string with two-digit day and month and four-digit
        /// year. Any other value goes through DateFormatter.ToUSDate.
        /// </summary>
        private string GetDateString(DateTime d)
        {
            if (this.Info.DateLanguage == 1)
            {
                return d.ToString("dd/MM/yyyy");
            }
            else
            {
                return DateFormatter.ToUSDate(d);
            }
        }
        /// <summary>
        /// Maps a preview selector to a builder: 1 gives the thermal layout with the second font
        /// set, 2 gives GetFishText, and every other value, including 0 and negatives, gives the
        /// thermal layout with the first font set.
        /// </summary>
        public string PrintMethod(int page)
        {
            switch (page)
            {
                case 1:
                    return this.GetThermalText(1);
                case 2:
                    return this.GetFishText();
                default:
                    return this.GetThermalText(0);
            }
        }
        /// <summary>
        /// Builds one sample receipt as an HTML string. Sheet 1 selects Info.Fonts 5 to 9, cell
        /// span 3 and LogoSizeA5. Any other value keeps fonts 0 to 4, span 5 and LogoSizeA4.
        /// Info.Fonts therefore needs at least ten entries here.
        /// </summary>
        private string GetThermalText(int sheet)
        {
            Font[]  titleFonts = new Font[] { 
                this.Info.Fonts[0], 
                this.Info.Fonts[1], 
                this.Info.Fonts[2], 
                this.Info.Fonts[3], 
                this.Info.Fonts[4], 
                };
            string end = ":";
            string cellSpan = "5";
            string logoSize = this.Info.LogoSizeA4;
            string logoBr = "<br/>";
            if (sheet == 1)
            {
                titleFonts = new Font[] { 
                this.Info.Fonts[5], 
                this.Info.Fonts[6], 
                this.Info.Fonts[7], 
                this.Info.Fonts[8], 
                this.Info.Fonts[9], 
                };
                end = ".";
                cellSpan = "3";
                logoSize = this.Info.LogoSizeA5;
                logoBr = "";
            }
            // Rebuilt from the literal prefix on every call, so repeated previews replace the
            // currency text rather than appending to it.
            this.labelTitles[this.labelTitles.Length - 1] = "***  العملة: " + this.displaySettings.GetCurrency() + "  ***";
            int len = this.labelTitles.Length;
            string header = this.GetPrintHeader(titleFonts, logoSize);
            string ln = this.displaySettings.GetLineHtml();
            string br = "<br/>";
            string tde = "</td>";
            StringBuilder doc = new StringBuilder();
            doc.Append("<table width='305' cellspacing='0' cellpadding='0'>");
            // Indexes 0 to 3 are read below, so GetColorsHtml must return at least four entries.
            string[] colors = this.displaySettings.GetColorsHtml();
            doc.Append("<tr>");
            doc.Append("<td align='center' style='color: " + colors[3] + "; border-bottom: 1px solid #000000; border-top: 1px solid #000000'>");
            doc.Append("<font style='color: " + colors[2] + "'>");
            doc.Append("<br/>" + ln + "<br/>");
            doc.Append("</font><font style='color: " + colors[1] + "'>");
            doc.Append("</font><font style='color: " + colors[0] + "'>");
            doc.Append("</font></td></tr></table>");
            // The print-date colour defaults to the dark value, and PrintDateColor 1 switches it
            // to black.
            string pdc = "#445500";
            if (this.Info.PrintDateColor == 1) pdc = "#000000";
            doc.Append("<table width='305px' cellspacing='0' cellpadding='0'>");
            doc.Append("<tr><td align='center' colspan='5'>");
            doc.Append("<font size='" + logoBr + "' style='COLOR: " + end + "'>النظام: " + AppSetup.DecodedValue04 + "</font>");
            doc.Append("<br/>" + header + "<br/>");
            doc.Append("<font size='" + logoBr + "' face='" + end + "' style='COLOR: " + pdc + "'>");
            // print date
            double d;
            string s;
            // The printed date and time appear only when PrintDate is 2. The time uses the 24-hour
            // HH:mm pattern, and both values pass through GetNumberString.
            if (this.Info.PrintDate == 2) doc.Append("تاريخ طباعة الكشف: " + this.GetNumberString(this.GetDateString(System.DateTime.Today)) + " @  " + this.GetNumberString(System.DateTime.Now.ToString("HH:mm")));
            doc.Append("</font>");
            doc.Append("</td></tr>");
            doc.Append("<tr><td align='center' colspan='5'>" + ReceiptFormatter.FontDescriptor(titleFonts[4]) + "</td></tr>");
            doc.Append("<tr><td colspan='" + len.ToString() + "'>رقم الكشف رقم: " + tde + "<td>" + ReceiptFormatter.FormatFontSpan(titleFonts[3], this.GetNumberString(this.dateString)) + "</td></tr>");
            doc.Append("<tr><td colspan='5'>&nbsp;</td></tr>");
            // labels values
            foreach (string label in this.labelTitles)
                doc.Append("<tr><td>" + br + "</td><td colspan='4'>" + ReceiptFormatter.FormatFontSpan(titleFonts[3], this.GetNumberString(label)) + "</td></tr>");
            doc.Append("<tr><td colspan='5'>&nbsp;</td></tr>");
            // items values
            for (int i = 0; i < this.itemValues.GetLength(0); ++i)
            {
                doc.Append("<tr>");
                for (int j = 0; j < this.itemValues.GetLength(1); ++j)
                {
                    s = this.itemValues[i, j];
                    // Only the two amount columns are parsed and reformatted. Column 3 uses
                    // ToNumberString with false and column 4 with true. Each then passes through
                    // GetEnNumberString, and also through GetNumberString at output like every
                    // cell.
                    if (j == 3)
                    {
                        d = Double.Parse(this.itemValues[i, j], CultureInfo.InvariantCulture);
                        s = GetEnNumberString(ValdaLor.Code.Utils.ToNumberString(d, false, this.Info));
                    }
                    else if (j == 4)
                    {
                        d = Double.Parse(this.itemValues[i, j], CultureInfo.InvariantCulture);
                        s = GetEnNumberString(ValdaLor.Code.Utils.ToNumberString(d, true, this.Info));
                    }
                    doc.Append("<td align='center'> " + GetNumberString(s) + " </td>");
                }
                doc.Append("</tr>");
            }
            // With the sample data, entries 1 and 2 are non-empty, so n = 2 and len - n = 5 - 2 =
            // 3. The first cell spans three columns, followed by the caption and two value cells.
            // If len - n is 0 or less, the whole totals row is left out.
            if (this.itemTitleNotSave != null)
            {
                int n = 0;
                for (int i = 1; i < this.itemTitleNotSave.Length; i++)
                {
                    if (this.itemTitleNotSave[i] != "") n++;
                }
                if (len - n > 0)
                {
                    doc.Append("<tr><td align='center' colspan='" + (len - n).ToString() + "' style='border-bottom: 1px solid #000000; border-top: 1px solid #000000'>" + br + "</td><td align='center'>" + ReceiptFormatter.FormatFontSpan(titleFonts[3], this.GetNumberString(this.itemTitleNotSave[0])) + "</td>");
                    for (int i = 1; i < this.itemTitleNotSave.Length; i++)
                    {
                        if (this.itemTitleNotSave[i] != "")
                        {
                            s = this.itemTitleNotSave[i];
                            // Mirrors the item columns: total 1 is formatted like column 3 with
                            // false, and total 2 like column 4 with true.
                            if (i == 1)
                            {
                                d = Double.Parse(this.itemTitleNotSave[i], CultureInfo.InvariantCulture);
                                s = GetEnNumberString(ValdaLor.Code.Utils.ToNumberString(d, false, this.Info));
                            }
                            else if (i == 2)
                            {
                                d = Double.Parse(this.itemTitleNotSave[i], CultureInfo.InvariantCulture);
                                s = GetEnNumberString(ValdaLor.Code.Utils.ToNumberString(d, true, this.Info));
                            }
                            doc.Append("<td align='center' style='border-bottom: 1px solid #000000; border-top: 1px solid #000000'>" + br + "</td><td align='center'>" + ReceiptFormatter.FormatFontSpan(titleFonts[3], this.GetNumberString(s)) + "</td>");
                        }
                    }
                    doc.Append("</tr>");
                }
            }
            doc.Append("</table>");
            // tel and address
            if (this.Info.Tel == 3 || this.Info.Address == 3)
            {
                string ta = "";
                if (this.Info.Tel == 3) ta += ReceiptFormatter.FormatFontSpan(titleFonts[1], this.GetNumberString(this.Info.TelText)) + " ; ";
                if (this.Info.Address == 3) ta += ReceiptFormatter.FormatFontSpan(titleFonts[2], this.Info.AddressText) + " ; ";
                doc.Append("<center>");
                doc.Append("<font>" + ta + "</font>");
                doc.Append("</center>");
            }
            // The footer is built with the cell span chosen at the top, which is 5 by default and
            // 3 for sheet 1.
            doc.Append(ReceiptFormatter.BuildFooter(cellSpan));
            doc.Append("</body></html>");
            return doc.ToString(); ;
        }
        /// <summary>
        /// Builds the shop header as an HTML fragment. The layout is chosen by Info.Name and, when
        /// Name is 2, by Info.Logo. Telephone and address are included only when their flag is 2.
        /// Logo images take their height in pixels from logoSize.
        /// </summary>
        private string GetPrintHeader(Font[] titleFonts, string logoSize)
        {
            string header = "";
            switch (this.Info.Name)
            {
                // Only Name 2 prints the name text. With Name 2 and a Logo value outside 1 to 5,
                // no inner case matches and the header comes back empty.
                case 2:
                    switch (this.Info.Logo)
                    {
                        // Name only, with no image, followed by the optional telephone and
                        // address.
                        case 1:
                            header += ReceiptFormatter.FormatFontSpan(titleFonts[0], this.GetNumberString(this.Info.NameText)) + "<br/>";
                            if (this.Info.Tel == 2)
                            {
                                header += ReceiptFormatter.FormatFontSpan(titleFonts[1], this.GetNumberString(this.Info.TelText)) + " ;" ;
                            }
                            if (this.Info.Address == 2)
                            {
                                header += ReceiptFormatter.FormatFontSpan(titleFonts[2], this.Info.AddressText) + "<br/>";
                            }
                            break;
                        // Two cells: the image on the right in a 75px cell, and the name with
                        // contact details in a 230px cell.
                        case 2:
                            header += "<table cellspacing='0px' cellpadding='0px' width='305px'><tr><td valign='middle' align='right' style='width:75px'>" + "<IMG border='0' style='Z-INDEX: 103; height: " + logoSize + "px' src='" + AppSetup.InstallDirectory + "'></td><td valign='middle' align='left' style='width:230px'>";
                            header += ReceiptFormatter.FormatFontSpan(titleFonts[0], this.GetNumberString(this.Info.NameText)) + "<br/>";
                            if (this.Info.Tel == 2)
                            {
                                header += ReceiptFormatter.FormatFontSpan(titleFonts[1], this.GetNumberString(this.Info.TelText)) + " ;";
                            }
                            if (this.Info.Address == 2)
                            {
                                header += ReceiptFormatter.FormatFontSpan(titleFonts[2], this.Info.AddressText) + "<br/>";
                            }
                            break;
                        // Name, then a centred image, then the contact details inline.
                        case 3:
                            header += ReceiptFormatter.FormatFontSpan(titleFonts[0], this.GetNumberString(this.Info.NameText)) + "&nbsp;";
                            header += "<center> <IMG border='0' style='Z-INDEX: 103; height: " + logoSize + "px' src='" + AppSetup.InstallDirectory + "'></center>" + "&nbsp;";
                            if (this.Info.Tel == 2)
                            {
                                header += ReceiptFormatter.FormatFontSpan(titleFonts[1], this.GetNumberString(this.Info.TelText)) + " ;" ;
                            }
                            if (this.Info.Address == 2)
                            {
                                header += ReceiptFormatter.FormatFontSpan(titleFonts[2], this.Info.AddressText) + "<br/>";
                            }
                            break;
                        // Single-column table with the bold name over the image. The contact
                        // details go in a second row, joined by a separator only when both are
                        // shown.
                        case 4:
                            header += "<table cellspacing='0px' cellpadding='0px' width='305px'><tr><td valign='middle' align='center'>";
                            header += "<b>" + ReceiptFormatter.FormatFontSpan(titleFonts[0], this.GetNumberString(this.Info.NameText)) + "</b>&nbsp;";
                            header += "<center> <IMG border='0' style='Z-INDEX: 103; height: " + logoSize + "px' src='" + AppSetup.InstallDirectory + "'></center>";
                            header += "<br/>";
                            if (this.Info.Tel == 2 || this.Info.Address == 2)
                            {
                                header += "</td></tr><tr><td valign='middle' align='center'><br/>";
                                if (this.Info.Tel == 2)
                                {
                                    header += ReceiptFormatter.FormatFontSpan(titleFonts[1], this.GetNumberString(this.Info.TelText));
                                }
                                if (this.Info.Tel == 2 && this.Info.Address == 2)
                                {
                                    header += "&nbsp;  ;  &nbsp;";
                                }
                                if (this.Info.Address == 2)
                                {
                                    header += ReceiptFormatter.FormatFontSpan(titleFonts[2], this.Info.AddressText);
                                }
                                header += "<br/>";
                            }
                            header += "</td></tr></table>";
                            break;
                        // Image row, then name row, then the telephone and address stacked on
                        // separate lines in a third row.
                        case 5:
                            header += "<table cellspacing='0px' cellpadding='0px' width='305px'><tr><td valign='middle' align='center'>";
                            header += "<IMG border='0' style='Z-INDEX: 103; height: " + logoSize + "px' src='" + AppSetup.InstallDirectory + "'></td></tr>";
                            header += "<tr><td valign='middle' align='center'>" + ReceiptFormatter.FormatFontSpan(titleFonts[0], this.GetNumberString(this.Info.NameText)) + "</td></tr>";
                            header += "<tr><td valign='middle' align='center'>";
                            if (this.Info.Tel == 2 || this.Info.Address == 2)
                            {
                                header += "<br/>";
                                if (this.Info.Tel == 2)
                                {
                                    header += ReceiptFormatter.FormatFontSpan(titleFonts[1], this.GetNumberString(this.Info.TelText));
                                }
                                if (this.Info.Tel == 2 && this.Info.Address == 2)
                                {
                                    header += "<br/>";
                                }
                                if (this.Info.Address == 2)
                                {
                                    header += ReceiptFormatter.FormatFontSpan(titleFonts[2], this.Info.AddressText);
                                }
                                header += "<br/>";
                            }
                            header += "</td></tr></table>";
                            break;
                    }
                    break;
                default:
                    // Without Name 2, the name text is left out. The image is shown for every Logo
                    // value except 1, followed by the telephone and address lines as flagged.
                    if (this.Info.Logo != 1)
                    {
                        header += "<center> <b> <IMG border='0' style='Z-INDEX: 103; height: " + logoSize + "px' src='" + AppSetup.InstallDirectory + "'></b></center> <br/>";
                    }
                    if (this.Info.Tel == 2)
                    {
                        header += ReceiptFormatter.FormatFontSpan(titleFonts[1], this.GetNumberString(this.Info.TelText)) + "<br/>";
                    }
                    if (this.Info.Address == 2)
                    {
                        header += ReceiptFormatter.FormatFontSpan(titleFonts[2], this.Info.AddressText) + "<br/>";
                    }
                    break;
            }
            return header;
        }
        /// <summary>
        /// Builds the narrow-paper sample with Info.Fonts 10 to 14, so Info.Fonts needs at least
        /// fifteen entries. Unlike the thermal layout, the print date goes at the bottom with the
        /// time before the date.
        /// </summary>
        private string GetFishText()
        {
            // FishWidth must be an integer string, or int.Parse throws. The width used is six
            // less, so "80" gives 74, which sets both the cell width and the argument to
            // BuildFontSpecWithIndex.
            int len = int.Parse(this.Info.FishWidth);
            len = len - 6;
            Font[] titleFonts = new Font[] { 
                this.Info.Fonts[10], 
                this.Info.Fonts[11], 
                this.Info.Fonts[12], 
                this.Info.Fonts[13], 
                this.Info.Fonts[14]};
            String nf = "&nbsp;&nbsp;";
            string logoSize = this.Info.LogoSizeFish;
            this.labelTitles[this.labelTitles.Length - 1] = "***  العملة: " + this.displaySettings.GetCurrency() + "  ***";
            // The caption count, 5, is reused as the blank cell's width at the caption row and as
            // the colspan base for the totals row below.
            int ll = this.labelTitles.Length;
            string header = this.GetPrintHeader(titleFonts, logoSize);
            string ln = this.displaySettings.GetLineHtml();
            string br = "<br/>";
            string tdb = "<td colspan=2 align='right'>";
            string tde = "</td>";
            StringBuilder doc = new StringBuilder();
            doc.Append("<table cellspacing='0' cellpadding='1' border = 0>");
            doc.Append("<tr>");
            doc.Append("<td align='center' colspan='2'>" + ln + "</td>");
            doc.Append("</tr>");
            doc.Append("<tr>");
            doc.Append("<td align='center'  colspan='2'>");
            doc.Append("&nbsp;");
            doc.Append("</td>");
            doc.Append("</tr>");
            doc.Append("<tr>");
            doc.Append("<td align='center' colspan='2'>");
            doc.Append("<center>");
            doc.Append("<b>" + header + "</b>");
            doc.Append("</center></td></tr>");
            doc.Append("<tr><td colspan='2' align='center' width='" + len.ToString() + "'>" + ReceiptFormatter.BuildFontSpecWithIndex(titleFonts[4], len) + "</td></tr>");
            doc.Append("<tr><td width='" + ll.ToString() + "'></td>" + tdb + " " + ReceiptFormatter.FormatFontSpan(titleFonts[3], GetNumberString(this.dateString)) + "</td></tr>");
            doc.Append("<tr><td colspan='2'>&nbsp;</td></tr>");
            string s;
            double dd;
            foreach (string label in this.labelTitles)
                doc.Append("<tr><td align='right'>" + br + "</td><td align='right'>" + ReceiptFormatter.FormatFontSpan(titleFonts[3], GetNumberString(label)) + "</td></tr>");
            doc.Append("<tr><td colspan='2'>&nbsp;</td></tr>");
            for (int i = 0; i < this.itemValues.GetLength(0); ++i)
            {
                doc.Append("<tr>");
                for (int j = 0; j < this.itemValues.GetLength(1); ++j)
                {
                    s = this.itemValues[i, j];
                    if (j == 3)
                    {
                        dd = Double.Parse(this.itemValues[i, j], CultureInfo.InvariantCulture);
                        s = GetEnNumberString(Utils.ToNumberString(dd, false, this.Info));
                    }
                    else if (j == 4)
                    {
                        dd = Double.Parse(this.itemValues[i, j], CultureInfo.InvariantCulture);
                        s = GetEnNumberString(Utils.ToNumberString(dd, true, this.Info));
                    }
                    // Each item value is preceded by an empty cell, so a sample row has ten cells.
                    // Columns 3 and 4 are reformatted exactly as in the thermal builder.
                    doc.Append("<td align='center'>" + tde + "<td align='center'> " + ReceiptFormatter.FormatFontSpan(titleFonts[4], GetNumberString(s)) + " </td>");
                }
                doc.Append("</tr>");
            }
            if (this.itemTitleNotSave != null)
            {
                int n = 0;
                for (int i = 1; i < this.itemTitleNotSave.Length; i++)
                {
                    if (this.itemTitleNotSave[i] != "") n++;
                }
                // Same count as in the thermal builder: 5 - 2 gives a first cell spanning three
                // columns, and the row is dropped when the result is not positive.
                if (ll - n > 0)
                {
                    doc.Append("<tr><td align='center' colspan='" + (ll - n).ToString() + "' >" + br + "</td><td align='center'>" + ReceiptFormatter.FormatFontSpan(titleFonts[3], GetNumberString(this.itemTitleNotSave[0])) + "</td>");
                    for (int i = 1; i < this.itemTitleNotSave.Length; i++)
                    {
                        if (this.itemTitleNotSave[i] != "")
                        {
                            s = this.itemTitleNotSave[i];
                            if (i == 1)
                            {
                                dd = Double.Parse(this.itemTitleNotSave[i], CultureInfo.InvariantCulture);
                                s = GetEnNumberString(Utils.ToNumberString(dd, false, this.Info));
                            }
                            else if (i == 2)
                            {
                                dd = Double.Parse(this.itemTitleNotSave[i], CultureInfo.InvariantCulture);
                                s = GetEnNumberString(Utils.ToNumberString(dd, true, this.Info));
                            }
                            doc.Append("<td align='center' >" + br + "</td><td align='center'>" + ReceiptFormatter.FormatFontSpan(titleFonts[3], GetNumberString(s)) + "</td>");
                        }
                    }
                    doc.Append("</tr>");
                }
            }
            doc.Append("</table>");
            // tel and address
            if (this.Info.Tel == 3 || this.Info.Address == 3)
            {
                string ta = "";
                if (this.Info.Tel == 3) ta += ReceiptFormatter.FormatFontSpan(titleFonts[1], this.GetNumberString(this.Info.TelText)) + " ; " ;
                if (this.Info.Address == 3) ta += ReceiptFormatter.FormatFontSpan(titleFonts[2], this.Info.AddressText) + " ; ";
                doc.Append("<center>");
                doc.Append("<font>" + ta + "</font>");
                doc.Append("</center>");
            }
            // print date
            if (this.Info.PrintDate == 2)
            {
                string pdc = "#445500";
                if (this.Info.PrintDateColor == 1) pdc = "#000000";
                doc.Append("<center><font style='COLOR: " + pdc + "'>" + nf + "<br/>");
                doc.Append("تاريخ طباعة الكشف: ");
                doc.Append("<br>" + GetNumberString(System.DateTime.Now.ToString("HH:mm")) + " &nbsp;  &nbsp;  &nbsp;  &nbsp; " + GetNumberString(GetDateString(System.DateTime.Today)));
                doc.Append("</font></center>");
            }
            doc.Append("<center>" + nf + "<br/>");
            doc.Append("<br/></center>");
            doc.Append("<center> طباعة: " + AppSetup.DecodedValue04 + " </center>");
            doc.Append("<br/>");
            doc.Append("</body>");
            doc.Append("</html>");
            return doc.ToString();
        }
        private void profileSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reloads the stored data and display info before redrawing the main form, whose
            // background depends on them. The main form is reached as this form's grandparent, so
            // a different parent chain throws InvalidCastException or NullReferenceException.
            Pattern.ReadDB();
            Utils.ReadDisplayInfo();
            ((MainForm)this.Parent.Parent).SetBackground();
        }

        private void displaySettings_FormClosed(object sender, FormClosedEventArgs e)
        {
			// Wired to this form's FormClosed event, so the background is redrawn on Save, on
			// Cancel, and when the window is closed any other way.
			ConfigFlags.MainForm.SetBackground();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) { this.components.Dispose(); }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer setup. Pages are added in the order profile, display, theme, A4, A5, thermal,
        /// pays, SMS. That order, not the pages' TabIndex values, fixes their positions, which both
        /// the constructor's page index and the eight removals in Load rely on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainSettingsForm));
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabPageChangeProfile = new System.Windows.Forms.TabPage();
            this.profileSettings = new ValdaLor.SettingsUC.ProfileSettings();
            this.tabPageDisplay = new System.Windows.Forms.TabPage();
            this.displaySettings = new ValdaLor.SettingsUC.DisplaySettings();
            this.tabPageThemeColor = new System.Windows.Forms.TabPage();
            this.themeSettings = new ValdaLor.SettingsUC.ThemeSettings();
            this.tabPageSheetA4 = new System.Windows.Forms.TabPage();
            this.labelSettings4 = new ValdaLor.SettingsUC.A4Settings();
            this.tabPageSheetA5 = new System.Windows.Forms.TabPage();
            this.labelSettings5 = new ValdaLor.SettingsUC.A5Settings();
            this.tabPageThermalPaper = new System.Windows.Forms.TabPage();
            this.labelSettings6 = new ValdaLor.SettingsUC.ThermalSettings();
            this.tabPagePaysUI = new System.Windows.Forms.TabPage();
            this.paysSettings = new ValdaLor.SettingsUC.PrintSettings();
            this.tabPageSMS = new System.Windows.Forms.TabPage();
            this.smsSettings = new ValdaLor.SettingsUC.SMSSettings();
            this.tabControlSettings.SuspendLayout();
            this.tabPageChangeProfile.SuspendLayout();
            this.tabPageDisplay.SuspendLayout();
            this.tabPageThemeColor.SuspendLayout();
            this.tabPageSheetA4.SuspendLayout();
            this.tabPageSheetA5.SuspendLayout();
            this.tabPageThermalPaper.SuspendLayout();
            this.tabPagePaysUI.SuspendLayout();
            this.tabPageSMS.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Controls.Add(this.tabPageChangeProfile);
            this.tabControlSettings.Controls.Add(this.tabPageDisplay);
            this.tabControlSettings.Controls.Add(this.tabPageThemeColor);
            this.tabControlSettings.Controls.Add(this.tabPageSheetA4);
            this.tabControlSettings.Controls.Add(this.tabPageSheetA5);
            this.tabControlSettings.Controls.Add(this.tabPageThermalPaper);
            this.tabControlSettings.Controls.Add(this.tabPagePaysUI);
            this.tabControlSettings.Controls.Add(this.tabPageSMS);
            this.tabControlSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSettings.Location = new System.Drawing.Point(0, 0);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.RightToLeftLayout = true;
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(944, 521);
            this.tabControlSettings.TabIndex = 0;
            // 
            // tabPageChangeProfile
            // 
            this.tabPageChangeProfile.Controls.Add(this.profileSettings);
            this.tabPageChangeProfile.Location = new System.Drawing.Point(4, 22);
            this.tabPageChangeProfile.Name = "tabPageChangeProfile";
            this.tabPageChangeProfile.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChangeProfile.Size = new System.Drawing.Size(936, 495);
            this.tabPageChangeProfile.TabIndex = 0;
            this.tabPageChangeProfile.Text = "إدارة الملفات";
            this.tabPageChangeProfile.UseVisualStyleBackColor = true;
            // 
            // profileSettings
            // 
            this.profileSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileSettings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.profileSettings.Location = new System.Drawing.Point(3, 3);
            this.profileSettings.Name = "profileSettings";
            this.profileSettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.profileSettings.Size = new System.Drawing.Size(930, 489);
            this.profileSettings.TabIndex = 0;
            // 
            // tabPageDisplay
            // 
            this.tabPageDisplay.Controls.Add(this.displaySettings);
            this.tabPageDisplay.Location = new System.Drawing.Point(4, 22);
            this.tabPageDisplay.Name = "tabPageDisplay";
            this.tabPageDisplay.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDisplay.Size = new System.Drawing.Size(936, 495);
            this.tabPageDisplay.TabIndex = 1;
            this.tabPageDisplay.Text = "التخصيص";
            this.tabPageDisplay.UseVisualStyleBackColor = true;
            // 
            // displaySettings
            // 
            this.displaySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displaySettings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.displaySettings.Location = new System.Drawing.Point(3, 3);
            this.displaySettings.Name = "displaySettings";
            this.displaySettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.displaySettings.Size = new System.Drawing.Size(930, 489);
            this.displaySettings.TabIndex = 0;
            // 
            // tabPageThemeColor
            // 
            this.tabPageThemeColor.Controls.Add(this.themeSettings);
            this.tabPageThemeColor.Location = new System.Drawing.Point(4, 22);
            this.tabPageThemeColor.Name = "tabPageThemeColor";
            this.tabPageThemeColor.Size = new System.Drawing.Size(936, 495);
            this.tabPageThemeColor.TabIndex = 5;
            this.tabPageThemeColor.Text = "التصميم";
            this.tabPageThemeColor.UseVisualStyleBackColor = true;
            // 
            // themeSettings
            // 
            this.themeSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.themeSettings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.themeSettings.Location = new System.Drawing.Point(0, 0);
            this.themeSettings.Name = "themeSettings";
            this.themeSettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.themeSettings.Size = new System.Drawing.Size(936, 495);
            this.themeSettings.TabIndex = 0;
            // 
            // tabPageSheetA4
            // 
            this.tabPageSheetA4.Controls.Add(this.labelSettings4);
            this.tabPageSheetA4.Location = new System.Drawing.Point(4, 22);
            this.tabPageSheetA4.Name = "tabPageSheetA4";
            this.tabPageSheetA4.Size = new System.Drawing.Size(936, 495);
            this.tabPageSheetA4.TabIndex = 2;
            this.tabPageSheetA4.Text = "سمك الأوراق A4";
            this.tabPageSheetA4.UseVisualStyleBackColor = true;
            // 
            // labelSettings4
            // 
            this.labelSettings4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSettings4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSettings4.Location = new System.Drawing.Point(0, 0);
            this.labelSettings4.Name = "labelSettings4";
            this.labelSettings4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelSettings4.Size = new System.Drawing.Size(936, 495);
            this.labelSettings4.TabIndex = 0;
            // 
            // tabPageSheetA5
            // 
            this.tabPageSheetA5.Controls.Add(this.labelSettings5);
            this.tabPageSheetA5.Location = new System.Drawing.Point(4, 22);
            this.tabPageSheetA5.Name = "tabPageSheetA5";
            this.tabPageSheetA5.Size = new System.Drawing.Size(936, 495);
            this.tabPageSheetA5.TabIndex = 3;
            this.tabPageSheetA5.Text = "سمك الأوراق A5";
            this.tabPageSheetA5.UseVisualStyleBackColor = true;
            // 
            // labelSettings5
            // 
            this.labelSettings5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSettings5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSettings5.Location = new System.Drawing.Point(0, 0);
            this.labelSettings5.Name = "labelSettings5";
            this.labelSettings5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelSettings5.Size = new System.Drawing.Size(936, 495);
            this.labelSettings5.TabIndex = 0;
            // 
            // tabPageThermalPaper
            // 
            this.tabPageThermalPaper.Controls.Add(this.labelSettings6);
            this.tabPageThermalPaper.Location = new System.Drawing.Point(4, 22);
            this.tabPageThermalPaper.Name = "tabPageThermalPaper";
            this.tabPageThermalPaper.Size = new System.Drawing.Size(936, 495);
            this.tabPageThermalPaper.TabIndex = 4;
            this.tabPageThermalPaper.Text = "سمك أوراق الحراري";
            this.tabPageThermalPaper.UseVisualStyleBackColor = true;
            // 
            // labelSettings6
            // 
            this.labelSettings6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSettings6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSettings6.Location = new System.Drawing.Point(0, 0);
            this.labelSettings6.Name = "labelSettings6";
            this.labelSettings6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.labelSettings6.Size = new System.Drawing.Size(936, 495);
            this.labelSettings6.TabIndex = 0;
            // 
            // tabPagePaysUI
            // 
            this.tabPagePaysUI.Controls.Add(this.paysSettings);
            this.tabPagePaysUI.Location = new System.Drawing.Point(4, 22);
            this.tabPagePaysUI.Name = "tabPagePaysUI";
            this.tabPagePaysUI.Size = new System.Drawing.Size(936, 495);
            this.tabPagePaysUI.TabIndex = 6;
            this.tabPagePaysUI.Text = "تخصيص واجهة الطباعة";
            this.tabPagePaysUI.UseVisualStyleBackColor = true;
            // 
            // paysSettings
            // 
            this.paysSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paysSettings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paysSettings.Location = new System.Drawing.Point(0, 0);
            this.paysSettings.Name = "paysSettings";
            this.paysSettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.paysSettings.Size = new System.Drawing.Size(936, 495);
            this.paysSettings.TabIndex = 0;
            // 
            // tabPageSMS
            // 
            this.tabPageSMS.Controls.Add(this.smsSettings);
            this.tabPageSMS.Location = new System.Drawing.Point(4, 22);
            this.tabPageSMS.Name = "tabPageSMS";
            this.tabPageSMS.Size = new System.Drawing.Size(936, 495);
            this.tabPageSMS.TabIndex = 7;
            this.tabPageSMS.Text = "SMS";
            this.tabPageSMS.UseVisualStyleBackColor = true;
            // 
            // smsSettings
            // 
            this.smsSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smsSettings.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.smsSettings.Location = new System.Drawing.Point(0, 0);
            this.smsSettings.Name = "smsSettings";
            this.smsSettings.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.smsSettings.Size = new System.Drawing.Size(936, 495);
            this.smsSettings.TabIndex = 0;
            // 
            // MainSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 521);
            this.Controls.Add(this.tabControlSettings);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33741198);
            this.Text = "الإعدادات";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.displaySettings_FormClosed);
            this.Load += new System.EventHandler(this.MainSettingsForm_Load);
            this.tabControlSettings.ResumeLayout(false);
            this.tabPageChangeProfile.ResumeLayout(false);
            this.tabPageDisplay.ResumeLayout(false);
            this.tabPageThemeColor.ResumeLayout(false);
            this.tabPageSheetA4.ResumeLayout(false);
            this.tabPageSheetA5.ResumeLayout(false);
            this.tabPageThermalPaper.ResumeLayout(false);
            this.tabPagePaysUI.ResumeLayout(false);
            this.tabPageSMS.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

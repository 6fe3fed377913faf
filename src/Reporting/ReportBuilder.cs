/*
 * Builds printable report text by joining fixed fragments from Resources.StringDecoder.Decode with
 * settings from the shared ValdaLor.Code.Utils.DisplayData object and the caller's title, columns,
 * rows, totals and chart data. BuildHeader produces the common opening part. Through out
 * parameters it also returns one of two five-font sets and a footer fragment, both chosen by isA4.
 * BuildSingleReport and BuildTableReport each start with that header, add their own body and an
 * optional chart from BuildChart. They then add an optional contact block and close with
 * PrintTemplateBase.BuildFooter. Both call displayInfo.Read() before the contact block, while the
 * header used the object's state from before that call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Reporting
{
	/// <summary>
	/// Every member is static, and the inherited helpers are called through the fully qualified
	/// Helpers.PrintTemplateBase name rather than through the base instance.
	/// </summary>
	internal class ReportBuilder : Helpers.PrintTemplateBase
    {
        /// <summary>
        /// Returns one fixed fragment. BuildHeader appends it between the colour section and the
        /// page section.
        /// </summary>
        private static string GetSectionEnd()
        {
            return Resources.StringDecoder.Decode(-35525732 ^ -35269398);
        }

        /// <summary>
        /// Returns the header text. The caller must keep the fonts and footer outputs. Callers use
        /// fonts[1] for the telephone text, fonts[2] for the address, fonts[3] for titles, column
        /// names and totals, and fonts[4] for the body style. They pass footer to BuildFooter so
        /// the closing part matches the page size picked here.
        /// </summary>
        public static string BuildHeader(bool isA4, out Font[] fonts, out string footer)
        {
            // DisplayData must hold at least ten fonts. Indices 0 to 4 serve the A4 layout and 5
            // to 9 the other one.
            ValdaLor.Code.DisplayInfo displayInfo = ValdaLor.Code.Utils.DisplayData;
            // A new array is created for each call, so the caller may replace entries without
            // touching DisplayData. The Font objects themselves are the same references as in
            // DisplayData.Fonts.
            fonts = new Font[5];
            fonts[0] = displayInfo.Fonts[0];
            fonts[1] = displayInfo.Fonts[1];
            fonts[2] = displayInfo.Fonts[2];
            fonts[3] = displayInfo.Fonts[3];
            fonts[4] = displayInfo.Fonts[4];
            // These four values default to the A4 layout. The branch below overwrites all four
            // together, so each header is built entirely from one layout.
            string pageStyle = Resources.StringDecoder.Decode(unchecked(-(523884826)) ^ -523883992);
            footer = Resources.StringDecoder.Decode(1055991050 << 5 ^ -568021526);

            string LogoSize = displayInfo.LogoSizeA4;
            string pageWidth = Resources.StringDecoder.Decode(815544437 ^ 815575283);
            // The non-A4 layout uses the same slot order shifted by five. For example, fonts[3]
            // becomes DisplayData.Fonts[8] instead of Fonts[3].
            if (!isA4)
            {
                fonts[0] = displayInfo.Fonts[5];
                fonts[1] = displayInfo.Fonts[6];
                fonts[2] = displayInfo.Fonts[7];
                fonts[3] = displayInfo.Fonts[8];
                fonts[4] = displayInfo.Fonts[9];
                pageStyle = Resources.StringDecoder.Decode(593189350 ^ 593188102);
                footer = Resources.StringDecoder.Decode(1625087514 ^ 1625084628);
                LogoSize = displayInfo.LogoSizeA5;
                pageWidth = Resources.StringDecoder.Decode(-1529784603 ^ -1529790983);
            }
            // The logo text depends on both the chosen fonts and the layout's logo size. It is
            // inserted later, between two fixed fragments.
            string bse64str = Helpers.PrintTemplateBase.GetLogoImage(fonts, LogoSize);
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(595729864 - 1392295204) ^ -796530572));
            stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1603606352 - 2081504186) ^ 609822078));
            // Each colour setting is inserted as plain text between a fixed opening and closing
            // fragment. BackColorEven, BackColorOdd and Line each fill one slot here.
            stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-(-784873390)) ^ 784907826) + displayInfo.BackColorEven + Resources.StringDecoder.Decode(-1928493350 << 2 ^ 875991684));
            stringBuilder.Append(Resources.StringDecoder.Decode(~373158560 ^ -373128023) + displayInfo.BackColorOdd + Resources.StringDecoder.Decode(1889652468 ^ 1889617688));
            stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1216632280 - 1342833305) ^ 1735470539) + displayInfo.Line + Resources.StringDecoder.Decode(-721399591 ^ -721364683));
            stringBuilder.Append(Resources.StringDecoder.Decode(1638457659 << 3 ^ 222408500));
            stringBuilder.Append(Resources.StringDecoder.Decode(886758896 << 2 ^ -747777798));
            stringBuilder.Append(Resources.StringDecoder.Decode(~-1977248233 ^ 1977405024));
            stringBuilder.Append(Resources.StringDecoder.Decode(1915793859 ^ 1915758591));
            // BackColorHeader is inserted here, in the next line and again further down.
            // BackColorTitle appears three times as well. A change to either setting therefore
            // affects several places in the header.
            stringBuilder.Append(Resources.StringDecoder.Decode(~-338996466 ^ 338961931) + displayInfo.BackColorHeader + Resources.StringDecoder.Decode(49582132 >> 1 ^ 24822604));
            stringBuilder.Append(Resources.StringDecoder.Decode(851182533 >> 6 ^ 13391977) + displayInfo.BackColorHeader + Resources.StringDecoder.Decode(-1529784603 ^ -1529750093));
            stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(595729864 - 1392295204) ^ -796529722) + displayInfo.BackColorTitle + Resources.StringDecoder.Decode(-243161251 << 4 ^ 404422278));
            stringBuilder.Append(Resources.StringDecoder.Decode(956427554 ^ 956777884) + displayInfo.BackColorTitle + Resources.StringDecoder.Decode(unchecked(-(514302088)) ^ -514272210));
            stringBuilder.Append(Resources.StringDecoder.Decode(-1439022788 ^ 1567459645 ^ -145268935));
            stringBuilder.Append(Resources.StringDecoder.Decode(-35525732 ^ -35175570) + displayInfo.BackColorHeader + Resources.StringDecoder.Decode(-1439022788 ^ 1567459645 ^ -145276073));
            stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-(-1980727231)) ^ 1980356249) + displayInfo.BackColorTitle + Resources.StringDecoder.Decode(-696406423 ^ -696441537));
            stringBuilder.Append(Resources.StringDecoder.Decode(-757250504 ^ -757338298) + displayInfo.BackColorOdd + Resources.StringDecoder.Decode(unchecked(-(-520247606)) ^ 520278624));
            stringBuilder.Append(Resources.StringDecoder.Decode(1638457659 << 3 ^ 222790246));
            // dateStyle keeps its default unless PrintDateColor is exactly 1. Any other value,
            // including 0 or 2, leaves the default fragment.
            string dateStyle = Resources.StringDecoder.Decode(unchecked(1428237962 + -189706140) ^ 1238562108);
            if (displayInfo.PrintDateColor == 1)
            {
                dateStyle = Resources.StringDecoder.Decode(-47454007 ^ -47488195);
            }
            stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(744403459 - -1727174601) ^ -1822957546));
            // The section-closing fragment comes from GetSectionEnd rather than an inline decode.
            stringBuilder.Append(GetSectionEnd());
            stringBuilder.Append(Resources.StringDecoder.Decode(1698907024 ^ 1699080644));
            stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1045135930 + -140312195) ^ -1185418273));
            // Page width and page style from the selected layout are combined with
            // Branding.BrandInfo.ImageData. The brand image therefore stays the same for both page
            // sizes, while the width and style follow isA4.
            stringBuilder.Append(string.Concat(unchecked(new string[]
			{
				Resources.StringDecoder.Decode(-1309732414 ^ -1309696886),
				pageWidth,
				Resources.StringDecoder.Decode(-1035917855 ^ -1035884413),
				pageStyle,
				Resources.StringDecoder.Decode(-2111239189 - -1699238505 ^ -411971458),
				Branding.BrandInfo.ImageData,
				Resources.StringDecoder.Decode(-1129590148 + 1270146138 ^ 140523648)
			})));
            // The logo built above from the layout fonts and logo size is placed between two fixed
            // fragments.
            stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1602642892 - 47105998) ^ -1649779992) 
                + bse64str + Resources.StringDecoder.Decode(-266001851 ^ -265966421));
            // pageWidth and pageStyle are used a second time here, this time combined with
            // dateStyle, so the date area follows the same layout as the brand section.
            stringBuilder.Append(Resources.StringDecoder.Decode(313922934 ^ 313956414)
                + pageWidth + Resources.StringDecoder.Decode(-572985363 ^ -573021553) 
                + pageStyle + Resources.StringDecoder.Decode(994205716 ^ 994242280) 
                + dateStyle + Resources.StringDecoder.Decode(-1078765158 << 5 ^ -160711608));
            // The print date is added only when PrintDate equals 2. Today's date goes through
            // Formatter.FormatDate, and the current time is formatted with a fixed format string.
            // Both values are passed through Formatter.Encode before insertion.
            if (displayInfo.PrintDate == 2)
            {
                stringBuilder.Append(Resources.StringDecoder.Decode(1175022197 >> 3 ^ 146907742) + CalendarHelpers.Formatter.Encode(CalendarHelpers.Formatter.FormatDate(DateTime.Today)) + Resources.StringDecoder.Decode(unchecked(-259818509 + 971520838) ^ 711669773) + CalendarHelpers.Formatter.Encode(DateTime.Now.ToString(Resources.StringDecoder.Decode(-696406423 ^ -696442579))));
            }
            stringBuilder.Append(Resources.StringDecoder.Decode(624037673 ^ 624067015));
            stringBuilder.Append(Resources.StringDecoder.Decode(-35525732 ^ -35560242));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Produces a report made of a title and a chart, with no table rows. BuildChart is always
        /// called, so columns needs at least three entries. For period 1 to 5, chartData needs at
        /// least one item, because BuildChart reads its last element.
        /// </summary>
        public static string BuildSingleReport(string title, List<string> columns, List<ValdaLor.Classes.ChartData> chartData, bool isA4, ValdaLor.Classes.Chart.ChartModel chartModel, int period)
        {
            ValdaLor.Code.DisplayInfo displayInfo = ValdaLor.Code.Utils.DisplayData;
            string footer;
            Font[] fonts;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(BuildHeader(isA4, out fonts, out footer));
            // The column count is written into the title fragment. For example, four columns give
            // the value 4, so the title width matches the table width even though no table
            // follows.
            int columnCount = columns.Count;

            // The body style comes from fonts[4]. The title text is encoded first and then
            // formatted with fonts[3].
            stringBuilder.Append(Resources.StringDecoder.Decode(-2057496195 ^ -2057464307) + Helpers.PrintTemplateBase.GetFontStyle(fonts[4]) + Resources.StringDecoder.Decode(unchecked(1211873739 - 323383435) ^ 888522382));
            stringBuilder.Append(Resources.StringDecoder.Decode(966410192 >> 2 ^ 241565728) + columnCount.ToString() + Resources.StringDecoder.Decode(624037673 ^ 624207181) + Helpers.PrintTemplateBase.FormatText(fonts[3], CalendarHelpers.Formatter.Encode(title)) + Resources.StringDecoder.Decode(unchecked(-(514302088)) ^ -514273414));
            stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-(-830708311)) ^ 830671387));
            stringBuilder.Append(BuildChart(columns, chartData, chartModel, period, isA4));
            // Read() is called before the contact settings below are checked. Tel, Address and
            // their texts therefore reflect whatever that call loads, while the header and fonts
            // above were built from the earlier state.
            displayInfo.Read();
            // Only the value 3 enables a contact entry. The telephone text comes first and the
            // address second, and each is followed by its own fixed separator. If neither equals
            // 3, no contact block is written.
            if (displayInfo.Tel == 3 || displayInfo.Address == 3)
            {
                string contact = "";
                if (displayInfo.Tel == 3)
                {
                    contact = contact + Helpers.PrintTemplateBase.FormatText(fonts[1], CalendarHelpers.Formatter.Encode(displayInfo.TelText)) + Resources.StringDecoder.Decode(978914679 ^ 978944579);
                }
                if (displayInfo.Address == 3)
                {
                    contact = contact + Helpers.PrintTemplateBase.FormatText(fonts[2], displayInfo.AddressText) + Resources.StringDecoder.Decode(296153772 ^ 296123800);
                }
                stringBuilder.Append(Resources.StringDecoder.Decode(1267306729 << 1 ^ -1760317006));
                stringBuilder.Append(Resources.StringDecoder.Decode(1889652468 ^ 1889623602) + contact + Resources.StringDecoder.Decode(1840870064 << 4 ^ -610818578));
                stringBuilder.Append(Resources.StringDecoder.Decode(1055991050 << 5 ^ -568054254));
            }
            // The footer fragment chosen by BuildHeader closes the page, so it matches the A4 or
            // non-A4 layout of the header.
            stringBuilder.Append(Helpers.PrintTemplateBase.BuildFooter(footer));
            stringBuilder.Append(Resources.StringDecoder.Decode(1220130112 ^ 1220136226));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Produces a title row, a table of rows and totals, an optional chart, contact details and
        /// the footer. Every row must have at least as many cells as rows[0]. If chartData is
        /// empty, the chart is skipped entirely.
        /// </summary>
        public static string BuildTableReport(string title, List<string> columns, List<string[]> rows, string[] totals, bool isA4, List<ValdaLor.Classes.ChartData> chartData, ValdaLor.Classes.Chart.ChartModel chartModel, int period)
        {
            ValdaLor.Code.DisplayInfo displayInfo = ValdaLor.Code.Utils.DisplayData;
            string footer;
            Font[] fonts;
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(BuildHeader(isA4, out fonts, out footer));
            int columnCount = columns.Count;
            stringBuilder.Append(Resources.StringDecoder.Decode(1850085988 ^ 1850121492) + Helpers.PrintTemplateBase.GetFontStyle(fonts[4]) + Resources.StringDecoder.Decode(1698907024 ^ 1698942046));
            stringBuilder.Append(Resources.StringDecoder.Decode(-757250504 ^ -757338950));
            // The title spans columnCount, which is the number of column names. This count is
            // independent of how many cells each row holds.
            stringBuilder.Append(Resources.StringDecoder.Decode(-1198579731 ^ -1198550983) + columnCount.ToString() + Resources.StringDecoder.Decode(1036853021 ^ 1036760441) + Helpers.PrintTemplateBase.FormatText(fonts[3], CalendarHelpers.Formatter.Encode(title)) + Resources.StringDecoder.Decode(-35525732 ^ -35554402));
            stringBuilder.Append(Resources.StringDecoder.Decode(-1078765158 << 5 ^ -160717990));
            // 显示列
            foreach (string column in columns)
            {
                // Each column name is encoded and then formatted with fonts[3], the same font used
                // for the title.
                stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(131248163 - 597011465) ^ -465850738) + Helpers.PrintTemplateBase.FormatText(fonts[3], CalendarHelpers.Formatter.Encode(column)) + Resources.StringDecoder.Decode(593189350 ^ 593221384));
            }
            stringBuilder.Append(Resources.StringDecoder.Decode(-1928493350 << 2 ^ 875989850));
            stringBuilder.Append(Resources.StringDecoder.Decode(-266001851 ^ -266106637));
            // 组装数据
            foreach (string[] row in rows)
            {
                stringBuilder.Append(Resources.StringDecoder.Decode(1366509472 ^ 1366546362));
                // The cell count comes from rows[0] for every row. For example, if rows[0] has 5
                // cells, a later row with 4 cells throws IndexOutOfRangeException, and a row with
                // 6 cells has its last cell dropped.
                for (int i = 0; i < rows[0].Length; i++)
                {
                    // A cell containing this fixed fragment is appended between its own fragments
                    // without Formatter.Encode. Every other cell, including a null one, goes
                    // through Encode.
                    if (row[i] != null && row[i].Contains(Resources.StringDecoder.Decode(unchecked(-(523884826)) ^ -524252116)))
                    {
                        stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1603606352 - 2081504186) ^ 609828022) + row[i] + Resources.StringDecoder.Decode(-2062915227 ^ -2062882933));
                    }
                    else
                    {
                        stringBuilder.Append(Resources.StringDecoder.Decode(16849792 << 6 ^ 1078358080) + CalendarHelpers.Formatter.Encode(row[i]) + Resources.StringDecoder.Decode(1267306729 << 1 ^ -1760317636));
                    }
                }
                stringBuilder.Append(Resources.StringDecoder.Decode(-47454007 ^ -47482629));
            }
            // totals[0] is the label, and totals[1] onward are the value cells. Only the empty
            // string counts as an unfilled cell; a null entry counts as filled because the test
            // compares against "" alone.
            if (totals != null)
            {
                int filledCount = 0;
                for (int j = 1; j < totals.Length; j++)
                {
                    if (totals[j] != "")
                    {
                        filledCount++;
                    }
                }
                // The label spans the columns left over after the filled cells. For example, 5
                // columns and totals {label, "", "", "10", "20"} give 2 filled cells, so the label
                // spans 3 and the row still totals 5. If the filled cells reach or exceed the
                // column count, the whole totals row is omitted.
                if (columnCount - filledCount > 0)
                {
                    stringBuilder.Append(Resources.StringDecoder.Decode(~1338137396 ^ -1338168545) + (columnCount - filledCount).ToString() + Resources.StringDecoder.Decode(unchecked(-1216632280 - 1342833305) ^ 1735855445) + Helpers.PrintTemplateBase.FormatText(fonts[3], CalendarHelpers.Formatter.Encode(totals[0])) + Resources.StringDecoder.Decode(650481898 ^ 650452484));
                    for (int k = 1; k < totals.Length; k++)
                    {
                        // Empty entries are skipped here with the same test used for counting, so
                        // the number of appended value cells always equals filledCount.
                        if (totals[k] != "")
                        {
                            stringBuilder.Append(Resources.StringDecoder.Decode(1629769146 ^ 1629677358) + Helpers.PrintTemplateBase.FormatText(fonts[3], CalendarHelpers.Formatter.Encode(totals[k])) + Resources.StringDecoder.Decode(-1872075376 ^ -1872041090));
                        }
                    }
                    stringBuilder.Append(Resources.StringDecoder.Decode(1366509472 ^ 1366546322));
                }
            }
            stringBuilder.Append(Resources.StringDecoder.Decode(296153772 ^ 296116960));
            // Unlike BuildSingleReport, the chart is built only when chartData has items. This
            // avoids the last-element access in BuildChart on an empty list.
            if (chartData.Count > 0)
            {
                stringBuilder.Append(BuildChart(columns, chartData, chartModel, period, isA4));
            }
            // The contact block follows the same rules as in BuildSingleReport. Settings are
            // checked after Read(), value 3 enables each part, and the telephone text is placed
            // before the address.
            displayInfo.Read();
            if (displayInfo.Tel == 3 || displayInfo.Address == 3)
            {
                string contact = "";
                if (displayInfo.Tel == 3)
                {
                    contact = contact + Helpers.PrintTemplateBase.FormatText(fonts[1], CalendarHelpers.Formatter.Encode(displayInfo.TelText)) + Resources.StringDecoder.Decode(unchecked(-(-520247606)) ^ 520279554);
                }
                if (displayInfo.Address == 3)
                {
                    contact = contact + Helpers.PrintTemplateBase.FormatText(fonts[2], displayInfo.AddressText) + Resources.StringDecoder.Decode(-799930184 ^ -799897716);
                }
                stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(131248163 - 597011465) ^ -465726342));
                stringBuilder.Append(Resources.StringDecoder.Decode(-1525052491 ^ -1525081229) + contact + Resources.StringDecoder.Decode(1769976467 << 4 ^ -1745115170));
                stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(595729864 - 1392295204) ^ -796528650));
            }
            stringBuilder.Append(Helpers.PrintTemplateBase.BuildFooter(footer));

            stringBuilder.Append(Resources.StringDecoder.Decode(1840870064 << 4 ^ -610839710));
            return stringBuilder.ToString();
        }
        // 图表数据
        private static string BuildChart(List<string> columns, List<ValdaLor.Classes.ChartData> chartData, ValdaLor.Classes.Chart.ChartModel chartModel, int period, bool isA4)
        {
            // The data section starts with columns[1] and columns[2] as the two series captions,
            // so columns must hold at least three entries. columns[0] is not used here.
            string data = Resources.StringDecoder.Decode(~2120835621 ^ -2121255134) + columns[1] + Resources.StringDecoder.Decode(-1928493350 << 2 ^ 875606122) + columns[2] + Resources.StringDecoder.Decode(-266001851 ^ -266106549);

            string chartPrefix;
            string threeD;
            string fontStyle;
            string options;
            // period selects the label for each item: 1 uses the date, 2 the month, 3 the season,
            // 4 the year and 5 the item text. For any other value, data keeps only the caption
            // part.
            if (period == 1)
            {
                // Each branch appends all items except the last with one closing fragment, then
                // appends the last item with a different closing fragment. For three items,
                // indices 0 and 1 are written in the loop and index 2 after it. An empty list
                // makes that final index -1 and throws.
                for (int i = 0; i < chartData.Count - 1; i++)
                {
                    data = data + Resources.StringDecoder.Decode(624037673 ^ 624206899) + CalendarHelpers.Formatter.Encode(CalendarHelpers.Formatter.FormatDate(chartData[i].date)) + Resources.StringDecoder.Decode(unchecked(-(-367105605)) ^ 367476071) + chartData[i].amount.ToString() + Resources.StringDecoder.Decode(-1298053047 ^ -1297620125);
                }
                data = data + Resources.StringDecoder.Decode(1220130112 ^ 1220484698) + CalendarHelpers.Formatter.Encode(CalendarHelpers.Formatter.FormatDate(chartData[chartData.Count - 1].date)) + Resources.StringDecoder.Decode(-183117862 ^ -183272200) + chartData[chartData.Count - 1].amount.ToString() + Resources.StringDecoder.Decode(unchecked(-217492560 + 1940434218) ^ 1723116526);
            }
            else if (period == 2)
            {
                // DateLanguage 1 selects the localised month format (FormatLocalMonth); any other
                // value uses FormatMonth.
                if (ValdaLor.Code.Utils.DisplayData.DateLanguage == 1)
                {
                    for (int j = 0; j < chartData.Count - 1; j++)
                    {
                        data = data + Resources.StringDecoder.Decode(-700329615 << 1 ^ -1400567304) + CalendarHelpers.Formatter.Encode(CalendarHelpers.Formatter.FormatLocalMonth(chartData[j].month)) + Resources.StringDecoder.Decode(-35525732 ^ -35176258) + chartData[j].amount.ToString() + Resources.StringDecoder.Decode(unchecked(2042013243 - 1660580054) ^ 381328975);
                    }
                    data = data + Resources.StringDecoder.Decode(-1584558598 ^ -1584716064) + CalendarHelpers.Formatter.Encode(CalendarHelpers.Formatter.FormatLocalMonth(chartData[chartData.Count - 1].month)) + Resources.StringDecoder.Decode(~2120835621 ^ -2121255176) + chartData[chartData.Count - 1].amount.ToString() + Resources.StringDecoder.Decode(~-1356358209 ^ 1356777844);
                }
                else
                {
                    for (int k = 0; k < chartData.Count - 1; k++)
                    {
                        data = data + Resources.StringDecoder.Decode(630071962 ^ 629705088) + CalendarHelpers.Formatter.Encode(CalendarHelpers.Formatter.FormatMonth(chartData[k].month)) + Resources.StringDecoder.Decode(-(-1439032806) ^ 1438863044) + chartData[k].amount.ToString() + Resources.StringDecoder.Decode(-1045135930 + -140312195 ^ -1185819543);
                    }
                    data = data + Resources.StringDecoder.Decode(~1338137396 ^ -1338306607) + CalendarHelpers.Formatter.Encode(CalendarHelpers.Formatter.FormatMonth(chartData[chartData.Count - 1].month)) + Resources.StringDecoder.Decode(-47454007 ^ -47365141) + chartData[chartData.Count - 1].amount.ToString() + Resources.StringDecoder.Decode(1840870064 << 4 ^ -611221452);
                }
            }
            else
            {
                if (period == 3)
                {
                    // Seasons follow the same DateLanguage rule as months: value 1 uses
                    // FormatLocalSeason, and every other value uses FormatSeason.
                    if (ValdaLor.Code.Utils.DisplayData.DateLanguage == 1)
                    {
                        for (int l = 0; l < chartData.Count - 1; l++)
                        {
                            data = data + Resources.StringDecoder.Decode(650481898 ^ 650329072) + CalendarHelpers.Formatter.Encode(CalendarHelpers.Formatter.FormatLocalSeason(chartData[l].season)) + Resources.StringDecoder.Decode(~373158560 ^ -372988291) + chartData[l].amount.ToString() + Resources.StringDecoder.Decode(unchecked(-(1265615316)) ^ -1265199866);
                        }
                        data = data + Resources.StringDecoder.Decode(1632815726 ^ 1632919924) + CalendarHelpers.Formatter.Encode(CalendarHelpers.Formatter.FormatLocalSeason(chartData[chartData.Count - 1].season)) + Resources.StringDecoder.Decode(49582132 >> 1 ^ 24961848) + chartData[chartData.Count - 1].amount.ToString() + Resources.StringDecoder.Decode(630071962 ^ 629705134);
                    }
                    else
                    {
                        for (int m = 0; m < chartData.Count - 1; m++)
                        {
                            data = data + Resources.StringDecoder.Decode(2120141773 ^ 1477556103 ^ 642373456) + CalendarHelpers.Formatter.Encode(CalendarHelpers.Formatter.FormatSeason(chartData[m].season)) + Resources.StringDecoder.Decode(unchecked(-1602642892 - 47105998) ^ -1649639612) + chartData[m].amount.ToString() + Resources.StringDecoder.Decode(1422821304 ^ 1422404754);
                        }
                        data = data + Resources.StringDecoder.Decode(-1150153558 ^ -1149982800) + CalendarHelpers.Formatter.Encode(CalendarHelpers.Formatter.FormatSeason(chartData[chartData.Count - 1].season)) + Resources.StringDecoder.Decode(~-1815270629 ^ 1815379910) + chartData[chartData.Count - 1].amount.ToString() + Resources.StringDecoder.Decode(unchecked(702218965 + 1793060718) ^ -1799595657);
                    }
                }
                else
                {
                    if (period == 4)
                    {
                        for (int n = 0; n < chartData.Count - 1; n++)
                        {
                            // Years are converted with ToString and then encoded like the other
                            // labels. Amounts everywhere are inserted with ToString and no Encode.
                            data = data + Resources.StringDecoder.Decode(1526580133 ^ 1526425791) + CalendarHelpers.Formatter.Encode(chartData[n].year.ToString()) + Resources.StringDecoder.Decode(815544437 ^ 815436631) + chartData[n].amount.ToString() + Resources.StringDecoder.Decode(-243161251 << 4 ^ 404545274);
                        }
                        data = data + Resources.StringDecoder.Decode(1769976467 << 4 ^ -1744993750) + CalendarHelpers.Formatter.Encode(chartData[chartData.Count - 1].year.ToString()) + Resources.StringDecoder.Decode(1904668309 >> 3 ^ 238450416) + chartData[chartData.Count - 1].amount.ToString() + Resources.StringDecoder.Decode(unchecked(744403459 - -1727174601) ^ -1822956808);
                    }
                    else
                    {
                        if (period == 5)
                        {
                            for (int idx = 0; idx < chartData.Count - 1; idx++)
                            {
                                data = data + Resources.StringDecoder.Decode(-2057496195 ^ -2057588121) + CalendarHelpers.Formatter.Encode(chartData[idx].text) + Resources.StringDecoder.Decode(~373158560 ^ -372988291) + chartData[idx].amount.ToString() + Resources.StringDecoder.Decode(1055991050 << 5 ^ -568194454);
                            }
                            data = data + Resources.StringDecoder.Decode(1526580133 ^ 1526425791) + CalendarHelpers.Formatter.Encode(chartData[chartData.Count - 1].text) + Resources.StringDecoder.Decode(~386918623 ^ -386483198) + chartData[chartData.Count - 1].amount.ToString() + Resources.StringDecoder.Decode(-483725483 ^ -483638175);
                        }
                    }
                }
            }
            chartPrefix = Resources.StringDecoder.Decode(-160974981 ^ -161407929);
            threeD = "";
            // Pie3D is emitted as a plain Pie model plus the 3D fragment in the options. Changing
            // the parameter only affects this call, so chartModel.ToString() at the end yields
            // Pie.
            if (chartModel == ValdaLor.Classes.Chart.ChartModel.Pie3D)
            {
                threeD = Resources.StringDecoder.Decode(-704547424 << 2 ^ 1476623814);
                chartModel = ValdaLor.Classes.Chart.ChartModel.Pie;
            }
            // The chart font is read directly from DisplayData: Fonts[4] for A4 and Fonts[9]
            // otherwise. These match fonts[4] of the two header layouts. Size is a float and its
            // ToString uses the current culture.
            fontStyle = Resources.StringDecoder.Decode(unchecked(-(-1439032806)) ^ 1438862980) + ValdaLor.Code.Utils.DisplayData.Fonts[4].Size.ToString() + Resources.StringDecoder.Decode(380173260 ^ 380522672) + ValdaLor.Code.Utils.DisplayData.Fonts[4].Name + Resources.StringDecoder.Decode(650481898 ^ 650328944);
            if (!isA4)
            {
                fontStyle = Resources.StringDecoder.Decode(1453819774 ^ 1453403164) + ValdaLor.Code.Utils.DisplayData.Fonts[9].Size.ToString() + Resources.StringDecoder.Decode(1840870064 << 4 ^ -611221380) + ValdaLor.Code.Utils.DisplayData.Fonts[9].Name + Resources.StringDecoder.Decode(unchecked(-217492560 + 1940434218) ^ 1723116352);
            }
            // The same fontStyle fragment is inserted four times, and threeD is empty unless the
            // model was Pie3D.
            options = Resources.StringDecoder.Decode(-355685726 ^ -355860224) + threeD + Resources.StringDecoder.Decode(~1338137396 ^ -1338306803) + fontStyle + Resources.StringDecoder.Decode(886758896 << 2 ^ -747774920) + fontStyle + Resources.StringDecoder.Decode(-207748302 ^ -42407413 ^ 249578765) + fontStyle + Resources.StringDecoder.Decode(~-1815270629 ^ 1815378064) + fontStyle + Resources.StringDecoder.Decode(unchecked(131248163 - 597011465) ^ -465852248);
            // The final text places the parts in a fixed order: prefix, options, data, then the
            // model name.
            return string.Concat(unchecked(new string[]
			{
				Resources.StringDecoder.Decode(-1603606352 - 2081504186 ^ 610205744),
				chartPrefix,
				Resources.StringDecoder.Decode(1036853021 ^ 1036759615),
				options,
				Resources.StringDecoder.Decode(569211764 + 1021664401 ^ 1590981963),
				data,
				Resources.StringDecoder.Decode(-(-784873390) ^ 785291522),
				chartModel.ToString(),
				Resources.StringDecoder.Decode(-1529784603 ^ -1529350117)
			}));
        }
    }
}

/*
 * Builds printable chart and table reports as single strings, assembled from string-table
 * fragments and the shared ValdaLor.Code.Utils.DisplayData settings. BuildChartReport and
 * BuildTableReport both begin with BuildHtmlHeader, which picks fonts, styles, logo size and
 * footer text by page size and hands the fonts and footer back through out parameters for the
 * later steps. Each report then adds a title, its body, a chart script from BuildChartScript when
 * chart data exist, an optional contact block and the footer. Both call display.Read() before
 * testing the contact settings, so that test and the contact texts use the values present after
 * that call.
 */
using System;
using ChartReport;

namespace ChartReport
{
    /// <summary>
    /// All members here are static; FontDescriptor, FormatFontSpan, BuildContactBlock and
    /// BuildFooter are called unqualified, so they are members of PrintLayout.ReceiptFormatter or
    /// its ancestors.
    /// </summary>
    internal class ChartReportBuilder : PrintLayout.ReceiptFormatter
    {
        /// <summary>
        /// Returns one fixed string-table entry, which BuildHtmlHeader appends right after its
        /// date-style setup.
        /// </summary>
        static string HeaderExtra()
        {
            return (Strings.StringTable.Get(176155370 >> 6 ^ 2987445));
        }

        /// <summary>
        /// Returns the report opening and, through the out parameters, the five fonts and the
        /// footer text that the caller must reuse so body, title, contact block and footer match
        /// the page size; both outs are assigned before any text is built.
        /// </summary>
        public static string BuildHtmlHeader(bool isA4, out System.Drawing.Font[] fonts, out string footerText)
        {
            var display = ValdaLor.Code.Utils.DisplayData;

            // The new array holds references to the same Font objects as display.Fonts, not
            // copies. Callers depend on slot order: slot 1 for the phone text, slot 2 for the
            // address, slot 3 for titles and cells, slot 4 for the body descriptor.
            fonts = new System.Drawing.Font[5];
            fonts[0] = display.Fonts[0]; fonts[1] = display.Fonts[1]; fonts[2] = display.Fonts[2]; fonts[3] = display.Fonts[3]; fonts[4] = display.Fonts[4];
            string pageStyle = (Strings.StringTable.Get(1570277292 ^ 1570282352));
            footerText = (Strings.StringTable.Get(1005874251 << 3 ^ -542933344));
            string logoSize = display.LogoSizeA4;
            string tableStyle = (Strings.StringTable.Get(2075488206 ^ 2075509100));
            if (!isA4)
            {
                fonts[0] = display.Fonts[5]; fonts[1] = display.Fonts[6]; fonts[2] = display.Fonts[7]; fonts[3] = display.Fonts[8]; fonts[4] = display.Fonts[9];
                pageStyle = (Strings.StringTable.Get(735312517 ^ 735307333));
                footerText = (Strings.StringTable.Get(-1523400581 ^ -1523393369));
                logoSize = display.LogoSizeA5;
                tableStyle = (Strings.StringTable.Get(-1440235460 ^ -1440266456));
            }

            // Built only after the page-size choice, so the contact block gets the final fonts and
            // logo size; moving it above the if would always use the A4 values.
            string contactBlock = BuildContactBlock(fonts, logoSize);

            System.Text.StringBuilder html = new System.Text.StringBuilder();
            html.Append(Strings.StringTable.Get(1435207999 >> 5 ^ 44888741));
            html.Append(Strings.StringTable.Get(unchecked(1481348200 + 1535474528) ^ -1278107540));

            // Each display color is placed between two fixed fragments exactly as stored, with no
            // checking or escaping, so an odd color value goes straight into the output.
            html.Append(Strings.StringTable.Get(66220083 ^ 66248587) + display.BackColorEven + Strings.StringTable.Get(1025689694 ^ 1025669206));
            html.Append(Strings.StringTable.Get(-2086315937 ^ -2086279091) + display.BackColorOdd + Strings.StringTable.Get(84233201 ^ 84278265));
            html.Append(Strings.StringTable.Get(992755728 - 2124515157 ^ -1131804453) + display.Line + Strings.StringTable.Get(-1313072966 ^ -1313036110));
            html.Append(Strings.StringTable.Get(-1284834497 - 135821930 ^ -1420537535));
            html.Append(Strings.StringTable.Get(-64326699 - -1380052949 ^ 1315615304));
            html.Append(Strings.StringTable.Get(-898737382 ^ 1976526601 ^ -1079513565));
            html.Append(Strings.StringTable.Get(1326547134 ^ 1326529766));

            // The header color is used twice and the title color twice in this group, then header,
            // title and odd-row colors again below; changing one setting therefore affects several
            // places in the output.
            html.Append(Strings.StringTable.Get(-1974471774 ^ -1974517068) + display.BackColorHeader + Strings.StringTable.Get(1238078683 + -222499551 ^ 1015558286));
            html.Append(Strings.StringTable.Get(~1747317020 ^ -1747132947) + display.BackColorHeader + Strings.StringTable.Get(2060864798 + -2002766996 ^ 58077688));
            html.Append(Strings.StringTable.Get(-898737382 ^ 1976526601 ^ -1079931539) + display.BackColorTitle + Strings.StringTable.Get(-1440235460 ^ -1440255666));
            html.Append(Strings.StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051443551) + display.BackColorTitle + Strings.StringTable.Get(402901998 ^ 402881180));

            html.Append(Strings.StringTable.Get(402901998 ^ 402880186));

            html.Append(Strings.StringTable.Get(1482652636 ^ 1482270790) + display.BackColorHeader + Strings.StringTable.Get(-892098386 ^ -892134948));
            html.Append(Strings.StringTable.Get(~-1621099282 ^ 1621545183) + display.BackColorTitle + Strings.StringTable.Get(1316448684 + -2131816934 ^ -815348044));
            html.Append(Strings.StringTable.Get(-1980055168 ^ -1979968090) + display.BackColorOdd + Strings.StringTable.Get(1091804875 ^ 1091776441));

            html.Append(Strings.StringTable.Get(760530101 ^ 760509807));

            // The default date style is kept for any PrintDateColor value other than 1; only 1
            // switches to the alternate fragment.
            string dateStyle = (Strings.StringTable.Get(-1828590831 >> 2 ^ -457127126));
            if (display.PrintDateColor == 1)
            {
                dateStyle = (Strings.StringTable.Get(-5283729 ^ -5254529));
            }

            html.Append(Strings.StringTable.Get(1316448684 + -2131816934 ^ -815750332));
            html.Append(HeaderExtra());

            html.Append(Strings.StringTable.Get(-887516904 ^ 710915241 ^ -515837619));
            html.Append(Strings.StringTable.Get(-863996065 << 4 ^ -939014328));
            // The first line writes the chosen table and page styles plus
            // Config.AppSetup.DecodedValue04, the next embeds the contact block, and the third
            // repeats both styles with the date style, so all three depend on the A4 choice above.
            html.Append(Strings.StringTable.Get(860395824 ^ 860367444) + tableStyle + Strings.StringTable.Get(-1162679661 ^ -1162716691) + pageStyle + Strings.StringTable.Get(428958990 ^ 428986696) + Config.AppSetup.DecodedValue04 + Strings.StringTable.Get(123939433 - -1607469971 ^ 1731428750));
            html.Append(Strings.StringTable.Get(-378817279 ^ -378863189) + contactBlock + Strings.StringTable.Get(760530101 ^ 760508863));
            html.Append(Strings.StringTable.Get(-378817279 ^ -378861979) + tableStyle + Strings.StringTable.Get(938169577 - 1329908945 ^ -391759002) + pageStyle + Strings.StringTable.Get(unchecked(2052491022 - -537596832) ^ -1704906826) + dateStyle + Strings.StringTable.Get(-1728573076 ^ -564923689 ^ 1185633951));

            // The date line is written only when PrintDate is exactly 2; every other value leaves
            // the header without it.
            if (display.PrintDate == 2)
            {
                // Date and time come from two separate clock reads: DateTime.Today goes through
                // FormatDate, while DateTime.Now is formatted with a string-table pattern, and
                // both results pass through Localize.
                html.Append(Strings.StringTable.Get(154543328 ^ 1201443555 ^ 1319764783) + (Formatters.DateFormatter.Localize(Formatters.DateFormatter.FormatDate((DateTime.Today)))) + Strings.StringTable.Get(1543867839 ^ 1543846127) + (Formatters.DateFormatter.Localize(DateTime.Now.ToString(Strings.StringTable.Get(-1139466716 >> 1 ^ -569755022)))));
            }

            html.Append(Strings.StringTable.Get(-186331871 ^ -186353621));
            html.Append(Strings.StringTable.Get(-1837229794 ^ -1837192080));

            return html.ToString();
        }

        /// <summary>
        /// Assembles a chart-only report: header, title row, optional chart script, optional
        /// contact block and footer, in that order.
        /// </summary>
        public static string BuildChartReport(string title, System.Collections.Generic.List<string> headers, System.Collections.Generic.List<ValdaLor.Classes.ChartData> data, bool isA4, ValdaLor.Classes.Chart.ChartModel model, int period)
        {
            var display = ValdaLor.Code.Utils.DisplayData;

            string footerText; System.Drawing.Font[] fonts;
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            html.Append(BuildHtmlHeader(isA4, out fonts, out footerText));

            // The header count is written beside the title, so a report with four headers writes 4
            // there.
            int columnCount = headers.Count;
            html.Append(Strings.StringTable.Get(1834076297 ^ 1834056965) + (FontDescriptor(fonts[4])) + Strings.StringTable.Get(-2060808429 ^ -2060829959));
            html.Append(Strings.StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051075529) + columnCount.ToString() + Strings.StringTable.Get(426916896 + -980752207 ^ -553913891) + (FormatFontSpan(fonts[3], (Formatters.DateFormatter.Localize(title)))) + Strings.StringTable.Get(123939433 - -1607469971 ^ 1731429346));
            html.Append(Strings.StringTable.Get(-1713910655 ^ -1713931543));
            // The guard matters because BuildChartScript reads data[data.Count - 1] and labels[1]
            // and labels[2]; with chart data present, headers needs at least three entries.
            if (data.Count > 0) { html.Append(BuildChartScript(headers, data, model, period, isA4)); }

            display.Read();
            // The contact block is added only when Tel or Address equals 3, and each part is added
            // on its own, so Tel 3 with Address 1 gives a block holding just the phone text.
            if (display.Tel == 3 || display.Address == 3)
            {
                string contact = "";
                // TelText passes through Localize before being wrapped in fonts[1], while
                // AddressText is wrapped in fonts[2] unchanged.
                if (display.Tel == 3) { contact += (FormatFontSpan(fonts[1], (Formatters.DateFormatter.Localize(display.TelText)))) + Strings.StringTable.Get(-158507743 ^ -158472079); }
                if (display.Address == 3) { contact += (FormatFontSpan(fonts[2], display.AddressText)) + Strings.StringTable.Get(1623489700 ^ 1623509492); }

                html.Append(Strings.StringTable.Get(~-1684291707 ^ 1684338182));
                html.Append(Strings.StringTable.Get(60869803 + -2034337399 ^ -1973423914) + contact + Strings.StringTable.Get(-2100402343 ^ -2100374957));
                html.Append(Strings.StringTable.Get(-222813465 ^ -222783607));
            }

            // footerText is the one chosen in BuildHtmlHeader, so A4 and non-A4 reports end with
            // different footers.
            html.Append(BuildFooter(footerText));

            html.Append(Strings.StringTable.Get(-93169709 ^ -93142047));

            return html.ToString();
        }

        /// <summary>
        /// Assembles a table report: header, title row, a header-cell row, one line per row array,
        /// an optional summary row, then the same optional chart, contact and footer steps as
        /// BuildChartReport.
        /// </summary>
        public static string BuildTableReport(string title, System.Collections.Generic.List<string> headers, System.Collections.Generic.List<string[]> rows, string[] summary, bool isA4, System.Collections.Generic.List<ValdaLor.Classes.ChartData> chartData, ValdaLor.Classes.Chart.ChartModel model, int period)
        {
            var display = ValdaLor.Code.Utils.DisplayData;

            string footerText; System.Drawing.Font[] fonts;
            System.Text.StringBuilder html = new System.Text.StringBuilder();
            html.Append(BuildHtmlHeader(isA4, out fonts, out footerText));

            int columnCount = headers.Count;
            html.Append(Strings.StringTable.Get(1121010094 >> 3 ^ 140156345) + (FontDescriptor(fonts[4])) + Strings.StringTable.Get(-1400121827 ^ -1400151049));

            html.Append(Strings.StringTable.Get(1731653178 ^ 1731214096));
            html.Append(Strings.StringTable.Get(-585572937 << 1 ^ -1171190114) + columnCount.ToString() + Strings.StringTable.Get(-1506628674 ^ -1506509134) + (FormatFontSpan(fonts[3], (Formatters.DateFormatter.Localize(title)))) + Strings.StringTable.Get(139606148 << 5 ^ 172467870));

            html.Append(Strings.StringTable.Get(~1685544826 ^ -1685580109));
            // One cell is written per header, each localized and wrapped in the title font
            // fonts[3].
            foreach (string header in headers)
            {
                html.Append(Strings.StringTable.Get(~1685544826 ^ -1685162567) + (FormatFontSpan(fonts[3], (Formatters.DateFormatter.Localize(header)))) + Strings.StringTable.Get(1238078683 + -222499551 ^ 1015559414));
            }
            html.Append(Strings.StringTable.Get(-1058509678 ^ -1566037297 ^ 1648422931));

            html.Append(Strings.StringTable.Get(2060864798 + -2002766996 ^ 57693652));
            foreach (string[] row in rows)
            {
                html.Append(Strings.StringTable.Get(1121010094 >> 3 ^ 140156419));
                // Every row is walked up to the length of the first row: a shorter later row
                // throws IndexOutOfRangeException and a longer one has its extra entries dropped.
                for (int i = 0; i < rows[0].Length; i++)
                {
                    // A non-null cell containing the string-table marker is appended as is; every
                    // other cell, including null ones, goes through Localize first.
                    if (row[i] != null && row[i].Contains(Strings.StringTable.Get(488126055 ^ 488563477)))
                    {
                        html.Append(Strings.StringTable.Get(760530101 ^ 760509161) + (row[i]) + Strings.StringTable.Get(860395824 ^ 860367930));
                    }
                    else
                    {
                        html.Append(Strings.StringTable.Get(1745883330 << 5 ^ 33730076) + (Formatters.DateFormatter.Localize(row[i])) + Strings.StringTable.Get(123939433 - -1607469971 ^ 1731428598));
                    }
                }

                html.Append(Strings.StringTable.Get(60869803 + -2034337399 ^ -1973424006));
            }

            // A null summary skips the whole summary row; a non-null one must have at least one
            // entry, since summary[0] is read whenever the row is written.
            if (summary != null)
            {
                int filled = 0;
                // Counts non-empty entries after the label; only the empty string is skipped, so a
                // null entry also counts as filled.
                for (int i = 1; i < summary.Length; i++) { if (summary[i] != "") { filled += (1); } }

                // With five headers and summary {"Total", "", "", "120", "30"}, filled is 2, so 3
                // is written with the localized "Total" and then two cells follow; once filled
                // reaches the column count, the row is omitted.
                if (columnCount - filled > 0)
                {
                    html.Append(Strings.StringTable.Get(-887516904 ^ 710915241 ^ -515469247) + (columnCount - filled).ToString() + Strings.StringTable.Get(-120133218 - -2085888751 ^ 1965938959) + (FormatFontSpan(fonts[3], (Formatters.DateFormatter.Localize(summary[0])))) + Strings.StringTable.Get(1091804875 ^ 1091775425));
                    for (int i = 1; i < summary.Length; i++)
                    {
                        if (summary[i] != "") { html.Append(Strings.StringTable.Get(~-1621099282 ^ 1621546541) + (FormatFontSpan(fonts[3], (Formatters.DateFormatter.Localize(summary[i])))) + Strings.StringTable.Get(310633201 ^ 310597627)); }
                    }

                    html.Append(Strings.StringTable.Get(-1369901769 ^ -1369947271));
                }
            }
            html.Append(Strings.StringTable.Get(-1386716213 << 6 ^ 1444431016));

            // headers is reused as the chart labels, so the same three-entry requirement applies
            // whenever chartData is non-empty.
            if (chartData.Count > 0) { html.Append(BuildChartScript(headers, chartData, model, period, isA4)); }

            display.Read();
            if (display.Tel == 3 || display.Address == 3)
            {
                string contact = "";
                if (display.Tel == 3) { contact += (FormatFontSpan(fonts[1], (Formatters.DateFormatter.Localize(display.TelText)))) + Strings.StringTable.Get(-1951064867 ^ -1951028851); }
                if (display.Address == 3) { contact += (FormatFontSpan(fonts[2], display.AddressText)) + Strings.StringTable.Get(-1386716213 << 6 ^ 1444431760); }

                html.Append(Strings.StringTable.Get(-1058509678 ^ -1566037297 ^ 1648422945));
                html.Append(unchecked(Strings.StringTable.Get(852692946 + 252687267 ^ 1105360279) + contact + Strings.StringTable.Get(1942411925 + -280641164 ^ 1661741315)));
                html.Append(Strings.StringTable.Get(unchecked(-1182281814 + -1661086953) ^ 1451562927));
            }

            html.Append(BuildFooter(footerText));

            html.Append(Strings.StringTable.Get(1624127018 << 4 ^ 216266386));

            return html.ToString();
        }

        /// <summary>
        /// Builds the chart script from a label line, one entry per data item formatted by period,
        /// a font style taken from display.Fonts, and the chart model name.
        /// </summary>
        static string BuildChartScript(System.Collections.Generic.List<string> labels, System.Collections.Generic.List<ValdaLor.Classes.ChartData> data, ValdaLor.Classes.Chart.ChartModel model, int period, bool isA4)
        {
            // Only labels[1] and labels[2] are used; labels[0] never reaches the chart.
            string rows = Strings.StringTable.Get(-2100402343 ^ -2100776199) + labels[1] + Strings.StringTable.Get(-1828590831 >> 2 ^ -456741010) + labels[2] + Strings.StringTable.Get(852692946 + 252687267 ^ 1105467075);
            string chartHead, pie3D, fontStyle, chartOptions;

            // period picks the field shown for each item: 1 date, 2 month, 3 season, 4 year, 5
            // text; any other value leaves rows holding only the label line, so the chart has no
            // entries.
            if (period == 1)
            {
                // All items but the last use the loop's closing fragment and the last uses a
                // different one; for three items, i runs 0 and 1 and data[2] is added on the next
                // line, so data must be non-empty.
                for (int i = 0; i < data.Count - 1; i++) { rows = rows + (Strings.StringTable.Get(-2060808429 ^ -2060690735) + (Formatters.DateFormatter.Localize(Formatters.DateFormatter.FormatDate(data[i].date))) + Strings.StringTable.Get(1543867839 ^ 1543723125) + data[i].amount.ToString() + Strings.StringTable.Get(-1951064867 ^ -1951151857)); }
                rows = rows + (Strings.StringTable.Get(1396680984 ^ 1396276442) + (Formatters.DateFormatter.Localize(Formatters.DateFormatter.FormatDate(data[data.Count - 1].date))) + Strings.StringTable.Get(unchecked(1426230147 + -1484821630) ^ -58252593) + data[data.Count - 1].amount.ToString() + Strings.StringTable.Get(1005874251 << 3 ^ -542787708));
            }
            else if (period == 2)
            {
                // DateLanguage 1 selects FormatMonthLocal and any other value FormatMonth; period
                // 1 and period 4 ignore this setting.
                if (ValdaLor.Code.Utils.DisplayData.DateLanguage == 1)
                {
                    for (int i = 0; i < data.Count - 1; i++) { rows = rows + (Strings.StringTable.Get(-170350901 ^ -169970935) + (Formatters.DateFormatter.Localize(Formatters.DateFormatter.FormatMonthLocal(data[i].month))) + Strings.StringTable.Get(1394004284 ^ 1393558774) + data[i].amount.ToString() + Strings.StringTable.Get(-2135152149 ^ -2135229383)); }
                    rows = rows + (Strings.StringTable.Get(unchecked(1481348200 + 1535474528) ^ -1277699574) + (Formatters.DateFormatter.Localize(Formatters.DateFormatter.FormatMonthLocal(data[data.Count - 1].month))) + Strings.StringTable.Get(66220083 ^ 66364921) + data[data.Count - 1].amount.ToString() + Strings.StringTable.Get(-863996065 << 4 ^ -939417556));
                }
                else
                {
                    for (int i = 0; i < data.Count - 1; i++) { rows = rows + (Strings.StringTable.Get(760530101 ^ 760353143) + (Formatters.DateFormatter.Localize(Formatters.DateFormatter.FormatMonth(data[i].month))) + Strings.StringTable.Get(1624127018 << 4 ^ 216381290) + data[i].amount.ToString() + Strings.StringTable.Get(-5283729 ^ -5655107)); }
                    rows = rows + (Strings.StringTable.Get(-378817279 ^ -378707773) + (Formatters.DateFormatter.Localize(Formatters.DateFormatter.FormatMonth(data[data.Count - 1].month))) + Strings.StringTable.Get(1623489700 ^ 1623370094) + data[data.Count - 1].amount.ToString() + Strings.StringTable.Get(-1980055168 ^ -1979968420));
                }
            }
            else if (period == 3)
            {
                // Seasons follow the same rule: DateLanguage 1 uses FormatSeasonLocal, otherwise
                // FormatSeason.
                if (ValdaLor.Code.Utils.DisplayData.DateLanguage == 1)
                {
                    for (int i = 0; i < data.Count - 1; i++) { rows = rows + (Strings.StringTable.Get(99225238 >> 5 ^ 2721206) + (Formatters.DateFormatter.Localize(Formatters.DateFormatter.FormatSeasonLocal(data[i].season))) + Strings.StringTable.Get(-2060808429 ^ -2060690727) + data[i].amount.ToString() + Strings.StringTable.Get(-45228902 ^ -45414072)); }
                    rows = rows + (Strings.StringTable.Get(332884060 ^ 332512670) + (Formatters.DateFormatter.Localize(Formatters.DateFormatter.FormatSeasonLocal(data[data.Count - 1].season))) + Strings.StringTable.Get(-525825885 ^ -525443735) + data[data.Count - 1].amount.ToString() + Strings.StringTable.Get(423652133 ^ 424066809));
                }
                else
                {
                    for (int i = 0; i < data.Count - 1; i++) { rows = rows + (Strings.StringTable.Get(-1058509678 ^ -1566037297 ^ 1648792479) + (Formatters.DateFormatter.Localize(Formatters.DateFormatter.FormatSeason(data[i].season))) + Strings.StringTable.Get(-1523400581 ^ -1523313231) + data[i].amount.ToString() + Strings.StringTable.Get(unchecked(1426230147 + -1484821630) ^ -58252585)); }
                    rows = rows + (Strings.StringTable.Get(1326547134 ^ 1326929276) + (Formatters.DateFormatter.Localize(Formatters.DateFormatter.FormatSeason(data[data.Count - 1].season))) + Strings.StringTable.Get(-1440235460 ^ -1440672266) + data[data.Count - 1].amount.ToString() + Strings.StringTable.Get(1005874251 << 3 ^ -542787708));
                }
            }
            else if (period == 4)
            {
                // Years are written via int-to-string and then localized, with the same last-item
                // split as the other periods.
                for (int i = 0; i < data.Count - 1; i++) { rows = rows + (Strings.StringTable.Get(-1974471774 ^ -1974917536) + (Formatters.DateFormatter.Localize(data[i].year.ToString())) + Strings.StringTable.Get(1629788559 ^ 1629637701) + data[i].amount.ToString() + Strings.StringTable.Get(1326547134 ^ 1326929260)); }
                rows = rows + (Strings.StringTable.Get(-1728573076 ^ -564923689 ^ 1185756793) + (Formatters.DateFormatter.Localize(data[data.Count - 1].year.ToString())) + Strings.StringTable.Get(91772200 ^ 92176610) + data[data.Count - 1].amount.ToString() + Strings.StringTable.Get(488126055 ^ 488563643));
            }
            else if (period == 5)
            {
                // The free text of each item is localized before use; amounts in every branch are
                // written with plain ToString.
                for (int i = 0; i < data.Count - 1; i++) { rows += (Strings.StringTable.Get(1834076297 ^ 1834425675) + (Formatters.DateFormatter.Localize(data[i].text)) + Strings.StringTable.Get(-1506628674 ^ -1506509196) + data[i].amount.ToString() + Strings.StringTable.Get(-126813308 - -1854852023 ^ 1727599337)); }
                rows = rows + (Strings.StringTable.Get(unchecked(1316448684 + -2131816934) ^ -815750652) + (Formatters.DateFormatter.Localize(data[data.Count - 1].text)) + Strings.StringTable.Get(-653010601 ^ -652931939) + data[data.Count - 1].amount.ToString() + Strings.StringTable.Get(1726716696 ^ 1726828228));
            }

            chartHead = Strings.StringTable.Get(402901998 ^ 402988554);
            pie3D = "";
            // Pie3D becomes Pie plus an extra fragment in the options; model is a by-value
            // parameter, so only the local copy changes and model.ToString() later writes the name
            // Pie.
            if (model == ValdaLor.Classes.Chart.ChartModel.Pie3D)
            {
                pie3D = Strings.StringTable.Get(-173935699 ^ -173595069);
                model = ValdaLor.Classes.Chart.ChartModel.Pie;
            }

            // Size and family come from display.Fonts[4] for A4 and from display.Fonts[9]
            // otherwise, matching the slot-4 body font chosen in BuildHtmlHeader.
            fontStyle = Strings.StringTable.Get(-2100402343 ^ -2100776621) + ValdaLor.Code.Utils.DisplayData.Fonts[4].Size.ToString() + Strings.StringTable.Get(1396272837 ^ 1396685025) + ValdaLor.Code.Utils.DisplayData.Fonts[4].Name + Strings.StringTable.Get(428958990 ^ 429372236);
            if (!isA4) { fontStyle = Strings.StringTable.Get(-1828590831 >> 2 ^ -456741682) + ValdaLor.Code.Utils.DisplayData.Fonts[9].Size.ToString() + Strings.StringTable.Get(1435207999 >> 5 ^ 44730989) + ValdaLor.Code.Utils.DisplayData.Fonts[9].Name + Strings.StringTable.Get(176155370 >> 6 ^ 3090921); }

            // The same font style is inserted four times, so every text element of the chart uses
            // one size and family.
            chartOptions = Strings.StringTable.Get(~1747317020 ^ -1747134295) + pie3D + Strings.StringTable.Get(-1260522911 ^ -1260706801) + fontStyle + Strings.StringTable.Get(1238078683 + -222499551 ^ 1015961436) + fontStyle + Strings.StringTable.Get(310633201 ^ 310719533) + fontStyle + Strings.StringTable.Get(312381408 ^ 311974140) + fontStyle + Strings.StringTable.Get(153462028 ^ -1924566171 ^ -2073427661);
            // Final order is chartHead, options, data rows, then the model's enum name, each
            // between fixed fragments.
            return (Strings.StringTable.Get(1394004284 ^ 1393559122) + chartHead + Strings.StringTable.Get(-1369901769 ^ -1369562371) + chartOptions + Strings.StringTable.Get(-1386716213 << 6 ^ 1444816182) + rows + Strings.StringTable.Get(-750475257 ^ -750620333) + model.ToString() + Strings.StringTable.Get(364158991 << 2 ^ 1456757146));
        }
    }
}

/*
 * Turns cheque and finance records into printable string fragments built with StringBuilder. The
 * public cheque builders pick a filter from reportType, load cheques for referenceId through
 * Check.CheckFill, and lay them out either as a header row plus one row per cheque or, in the
 * summary, as one joined line. The finance builders load records through Finance.FinanceFill, sum
 * their prices, and gather the cheques behind records of one type, tagging each cheque with its
 * finance ID. Then, depending on Utils.DisplayData switches, they append a finance table or
 * one-line summary, a cheque table from one of the private table builders, and balance lines.
 * Fonts come from DisplayData.Fonts and the currency text from CurrencyLabel.Currency, both read
 * on each call.
 */
using PrintLayout;
using System.Drawing;
using ValdaLor.Classes;
using ValdaLor.Code;
using System.Collections.Generic;
using System.Text;

namespace Reports
{
    /// <summary>
    /// Static builders for the cheque and receipt fragments of printed reports. Every method
    /// returns a string, and the string is empty when there is nothing to print, so results can be
    /// concatenated directly. All labels and markup come from Strings.StringTable. Amounts are
    /// formatted with Utils.ToNumberString and dates with DateFormatter.ToPersianDate.
    /// </summary>
    internal class CheckReport : ReceiptFormatter
    {
        /// <summary>
        /// Builds a six-column cheque table for referenceId: row number, cheque ID, cheque number,
        /// payee, formatted date and formatted amount. Returns an empty string when the filtered
        /// lookup finds no cheques, so callers can append the result unconditionally. Each column's
        /// cell wrapping is chosen by matching its header label against string-table entries, so
        /// header text and the branch tests must stay in step.
        /// </summary>
        public static string BuildCheckListReport(int referenceId, int reportType)
        {
            // Only report types 4, 5, 17 and 18 select a filter entry. Any other value leaves
            // filter as an empty string, which is still passed on to Check.CheckFill unchanged.
            string filter = "";
            if (reportType == 4)
            {
                filter = Strings.StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58682111);
            }
            else if (reportType == 5)
            {
                filter = Strings.StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789276750);
            }
            else if (reportType == 17)
            {
                filter = Strings.StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1278186322);
            }
            else if (reportType == 18)
            {
                filter = Strings.StringTable.aoCfdEPgSSX(-2060808429 ^ -2060718905);
            }
            // The freshly created list is replaced at once by CheckFill's result, so the emptiness
            // test below checks the returned list, not this one.
            List<Check> array = new List<Check>();
            array = Check.CheckFill(filter, referenceId);
            // Early exit: with no cheques there is no header and no wrapper, so the caller
            // receives "" rather than an empty table shell.
            if (array.Count == 0)
            {
                return "";
            }
            // list holds the header labels in column order; list2 holds one string array per
            // cheque, indexed the same way, so position k in a row belongs under list[k].
            List<string> list = new List<string>();
            List<string[]> list2 = new List<string[]>();
            list.Add(Strings.StringTable.aoCfdEPgSSX(1726716696 ^ 1726718798));
            list.Add(Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966989898));
            list.Add(Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815747682));
            list.Add(Strings.StringTable.aoCfdEPgSSX(-999641371 >> 2 ^ -249794091));
            list.Add(Strings.StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319809715));
            // The amount header is composed from two entries with the current currency text
            // between them. The row loop further down rebuilds this same composition to recognise
            // the amount column.
            list.Add(Strings.StringTable.aoCfdEPgSSX(153462028 ^ -1924566171 ^ -2073265979) + ValdaLor.Controls.CurrencyLabel.Currency
                + Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1837224320));
            // Rows are numbered from one (i + 1), so with three cheques the first column reads 1,
            // 2 and 3 whatever the cheque IDs are.
            for (int i = 0; i < array.Count; i++)
            {
                // Each row is sized to the header count (six here), and the slots filled below
                // follow the header order exactly; adding a header without a matching slot leaves
                // a null cell.
                string[] array2 = new string[list.Count];
                array2[0] = (i + 1).ToString();
                array2[1] = array[i].CheckID.ToString();
                array2[2] = array[i].CheckNumber;
                array2[3] = array[i].CheckTo;
                // Date and amount are converted to display text here, so the layout loops further
                // down only handle strings.
                array2[4] = Formatters.DateFormatter.ToPersianDate(array[i].CheckDate);
                array2[5] = Utils.ToNumberString(array[i].CheckPrice, true);
                list2.Add(array2);
            }
            // The opening fragment goes first and the closing fragment at the end of the method,
            // so the header and row markup always sit inside one wrapper.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929624318));
            if (list != null)
            {
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1106657527 ^ -1106704065));
                // Each header label is compared against six string-table entries, and the matching
                // branch decides the fragments placed around it. A label that matches no branch
                // adds nothing, so that column's heading silently disappears.
                foreach (string item in list)
                {
                    // The header text passes through DateFormatter.FixText before being wrapped,
                    // the same treatment every cell gets further down.
                    if (item == Strings.StringTable.aoCfdEPgSSX(-1917668705 ^ -1917678903))
                    {
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939413790)
                            + Formatters.DateFormatter.FixText(item)
                            + Strings.StringTable.aoCfdEPgSSX(1037615636 ^ 1037596446));
                    }
                    else if (item == Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159020164))
                    {
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860766754)
                            + Formatters.DateFormatter.FixText(item)
                            + Strings.StringTable.aoCfdEPgSSX(-1386716213 << 6 ^ 1444431818));
                    }
                    else if (item == Strings.StringTable.aoCfdEPgSSX(423652133 ^ 424063357))
                    {
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1440235460 ^ -1440670930)
                            + Formatters.DateFormatter.FixText(item)
                            + Strings.StringTable.aoCfdEPgSSX(-455690993 ^ -455737339));
                    }
                    else if (item == Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929624302))
                    {
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(900815776 ^ 1655684855 ^ 1461206597)
                            + Formatters.DateFormatter.FixText(item)
                            + Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1313034832));
                    }
                    else if (item == Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451599473))
                    {
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -256330719)
                            + Formatters.DateFormatter.FixText(item)
                            + Strings.StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 281145931));
                    }
                    else if (item == Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892140030) + ValdaLor.Controls.CurrencyLabel.Currency
                        + Strings.StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185666085))
                    {
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2086436019)
                            + Formatters.DateFormatter.FixText(item)
                            + Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43130056));
                    }
                }
                // Closes the header section before the data rows begin.
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277246436));
                // One wrapped row per cheque; the per-row opening and closing fragments come
                // before and after the inner column loop.
                for (int j = 0; j < list2.Count; j++)
                {
                    stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 3139138));
                    // The column count is read from the first row; the early return guarantees at
                    // least one row, and every row has list.Count slots, so list2[0] is always
                    // present here.
                    for (int k = 0; k < list2[0].Length; k++)
                    {
                        // The column is identified by its header label list[k], not by its index
                        // k, so reordering list moves the wrapping with the label while the data
                        // slots stay fixed.
                        if (list[k] == Strings.StringTable.aoCfdEPgSSX(-1148241575 ^ -1148255985))
                        {
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-525825885 ^ -525446223)
                                + Formatters.DateFormatter.FixText(list2[j][k])
                                + Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515469125));
                        }
                        else if (list[k] == Strings.StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1432231502))
                        {
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1713910655 ^ -1714350189)
                                + Formatters.DateFormatter.FixText(list2[j][k])
                                + Strings.StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1728016945));
                        }
                        else if (list[k] == Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929624282))
                        {
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545400414)
                                + Formatters.DateFormatter.FixText(list2[j][k])
                                + Strings.StringTable.aoCfdEPgSSX(-2133133741 ^ -2133179559));
                        }
                        else if (list[k] == Strings.StringTable.aoCfdEPgSSX(1731653178 ^ 1731212374))
                        {
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451456979)
                                + Formatters.DateFormatter.FixText(list2[j][k])
                                + Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140156223));
                        }
                        else if (list[k] == Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091803771))
                        {
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 311973106)
                                + Formatters.DateFormatter.FixText(list2[j][k])
                                + Strings.StringTable.aoCfdEPgSSX(-455690993 ^ -455737339));
                        }
                        else if (list[k] == Strings.StringTable.aoCfdEPgSSX(-173935699 ^ -173974271)
                            + ValdaLor.Controls.CurrencyLabel.Currency
                            + Strings.StringTable.aoCfdEPgSSX(1726716696 ^ 1726721158))
                        {
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277646528)
                                + Formatters.DateFormatter.FixText(list2[j][k])
                                + Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1837192172));
                        }
                    }
                    // Ends the current data row.
                    stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456617074));
                }
            }
            // Closing fragment matching the opener appended before the header.
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(760530101 ^ 760509149));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Produces one running line describing every cheque for referenceId: number, formatted
        /// date, formatted amount and currency, each cheque followed by a trailing piece. Returns
        /// "" when no cheque matches the filter.
        /// </summary>
        public static string BuildCheckSummary(int referenceId, int reportType)
        {
            // Built by repeated string concatenation rather than StringBuilder; cost grows with
            // the square of the cheque count, which matters only for long lists.
            string result = "";
            string filter = "";
            // Same report-type switch as the list builder but with its own entries; any other type
            // leaves the filter empty and still queries.
            if (reportType == 4)
            {
                filter = Strings.StringTable.aoCfdEPgSSX(-1148241575 ^ -1148298403);
            }
            else if (reportType == 5)
            {
                filter = Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118734080);
            }
            else if (reportType == 17)
            {
                filter = Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966758758);
            }
            else if (reportType == 18)
            {
                filter = Strings.StringTable.aoCfdEPgSSX(~-977369140 ^ 977279975);
            }
            List<Check> array = new List<Check>();
            array = Check.CheckFill(filter, referenceId);
            if (array.Count == 0)
            {
                return "";
            }
            // Appends, for each cheque in lookup order, a prefix, the cheque number, a separator,
            // the date, another separator, the amount, the currency and a trailing piece.
            for (int i = 0; i < array.Count; i++)
            {
                result = result
                    + Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418408324) + array[i].CheckNumber
                    + Strings.StringTable.aoCfdEPgSSX(-186331871 ^ -186509717) + Formatters.DateFormatter.ToPersianDate(array[i].CheckDate)
                    + Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118753220) + Utils.ToNumberString(array[i].CheckPrice, true)
                    + Strings.StringTable.aoCfdEPgSSX(-186331871 ^ -186325635) + ValdaLor.Controls.CurrencyLabel.Currency
                    + Strings.StringTable.aoCfdEPgSSX(1726716696 ^ 1726716042);
            }
            // Drops the last two characters of the accumulated text and then prefixes a leading
            // entry. For example, if three cheques produce 120 characters, the first 118 are kept.
            // The early return above guarantees result is non-empty before the cut.
            result = Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260566735) + result.Substring(0, result.Length - 2);
            return result;
        }

        /// <summary>
        /// Lays out the finance records of financeGroup for referenceId, their total, a cheque
        /// table for the cheques behind them, and optional balance lines. largeFonts picks between
        /// two font sets. totalPrice and previousBalance only feed the balance lines. The result is
        /// "" when no records exist and the previous-balance line is not produced.
        /// </summary>
        public static string BuildFinanceReport(int referenceId, string financeGroup, string checkGroup, string partyTitle, bool largeFonts, double totalPrice, double previousBalance)
        {
            // DisplayData is read once, and both its Fonts array and its FactorFinance,
            // FactorFinanceDebtor and PreDebtor switches shape the output.
            DisplayInfo DisplayData = Utils.DisplayData;
            // Slot 3 of this array is used for headings and totals and slot 4 for data cells.
            // Fonts 0–4 form the large set and 5–9 the small set.
            Font[] array = new Font[5];
            array[0] = DisplayData.Fonts[0];
            array[1] = DisplayData.Fonts[1];
            array[2] = DisplayData.Fonts[2];
            array[3] = DisplayData.Fonts[3];
            array[4] = DisplayData.Fonts[4];
            // The small set overwrites all five slots, so index positions carry the same role in
            // both sets.
            if (!largeFonts)
            {
                array[0] = DisplayData.Fonts[5];
                array[1] = DisplayData.Fonts[6];
                array[2] = DisplayData.Fonts[7];
                array[3] = DisplayData.Fonts[8];
                array[4] = DisplayData.Fonts[9];
            }
            // Records come from Finance.FinanceFill; their list order decides row numbering and
            // the order in which cheques are collected.
            List<Finance> finance_list = new List<Finance>();
            finance_list = Finance.FinanceFill(financeGroup, referenceId);
            // Cheques from every qualifying finance record are pooled here and passed as one list
            // to BuildCheckTable.
            List<Check> checkList = new List<Check>();
            // Running total of FinancePrice over all records; it feeds the table total and both
            // balance lines. It stays 0 when no records are found.
            double num = 0.0;
            StringBuilder stringBuilder = new StringBuilder();
            if (finance_list.Count > 0)
            {
                List<string> list = new List<string>();
                List<string[]> list2 = new List<string[]>();
                // Five header labels: row number, finance ID, two labels carrying partyTitle, and
                // an amount label with the currency inserted.
                list.Add(Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378377467));
                list.Add(Strings.StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684183830) + partyTitle);
                list.Add(Strings.StringTable.aoCfdEPgSSX(-1369901769 ^ -1369559487) + partyTitle);
                list.Add(Strings.StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015579980));
                list.Add(Strings.StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456615056)
                    + ValdaLor.Controls.CurrencyLabel.Currency + Strings.StringTable.aoCfdEPgSSX(925632844 ^ 925646546));
                // One row per finance record: index from 1, record ID, type text, formatted date
                // and formatted amount, matching the header order.
                for (int i = 0; i < finance_list.Count; i++)
                {
                    string[] array2 = new string[list.Count];
                    array2[0] = (i + 1).ToString();
                    array2[1] = finance_list[i].FinanceID.ToString();
                    // The stored FinanceType is turned into display text by
                    // Finance.GetFinanceType; the raw value is still used for the cheque test
                    // below.
                    array2[2] = Finance.GetFinanceType(finance_list[i].FinanceType);
                    array2[3] = Formatters.DateFormatter.ToPersianDate(finance_list[i].FinanceDate);
                    array2[4] = Utils.ToNumberString(finance_list[i].FinancePrice, true);
                    list2.Add(array2);
                    // Summed as double before formatting, so the total row shows the formatted
                    // sum, not a sum of formatted strings.
                    num += finance_list[i].FinancePrice;
                    // Only records whose raw FinanceType equals this one entry contribute cheques;
                    // other types add a row and an amount but no cheques.
                    if (finance_list[i].FinanceType == Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310640285))
                    {
                        List<Check> array3 = new List<Check>();
                        // Cheques are looked up by checkGroup with the finance record's own ID as
                        // the key, not referenceId.
                        array3 = Check.CheckFill(checkGroup, finance_list[i].FinanceID);
                        foreach (Check item in array3)
                        {
                            // Stamps each cheque with its owning finance ID so the cheque table
                            // can show which finance row it belongs to in its third column.
                            item.CheckTag = finance_list[i].FinanceID;
                        }
                        // AddRange keeps cheques grouped by finance record, in record order.
                        checkList.AddRange(array3);
                    }
                }
                // The finance table, its total and the cheque table appear only when FactorFinance
                // is 2. Otherwise records are still loaded and summed for the balance lines, but
                // nothing from this block is printed.
                if (DisplayData.FactorFinance == 2)
                {
                    // Several records get a full table with a total row; a single record gets the
                    // one-line form in the else branch instead.
                    if (finance_list.Count > 1)
                    {
                        // Section title built from partyTitle plus a suffix entry, wrapped with
                        // the heading font.
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015962238)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(partyTitle + Strings.StringTable.aoCfdEPgSSX(2075488206 ^ 2075374600)))
                            + Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -632250415));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400152021));
                        // Header cells are written out one by one from list[0] to list[4] with the
                        // heading font, rather than in a loop.
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(402901998 ^ 402988754)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[0]))
                            + Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418777534));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-653010601 ^ -652934521)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[1]))
                            + Strings.StringTable.aoCfdEPgSSX(-281025494 ^ -281063136));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -456743218)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[2]))
                            + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 312359658));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172084420)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[3]))
                            + Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -391758574));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -158627811)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[4]))
                            + Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352618408));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43130756));
                        // Data rows use font slot 4, with each of the five cells wrapped by its
                        // own opening and closing fragments.
                        for (int j = 0; j < list2.Count; j++)
                        {
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33730166));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966990098)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][0]))
                                + Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1837192172));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1674030082)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][1]))
                                + Strings.StringTable.aoCfdEPgSSX(1025689694 ^ 1025670484));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(992755728 - 2124515157) ^ -1131650045)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][2]))
                                + Strings.StringTable.aoCfdEPgSSX(1326547134 ^ 1326527924));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1396680984 ^ 1396274666)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][3]))
                                + Strings.StringTable.aoCfdEPgSSX(unchecked(-1907073921 + -2048508688) ^ 339356773));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1313160280)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][4]))
                                + Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400151273));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420675429));
                        }
                        // Total row: a label containing partyTitle and the currency, then num
                        // formatted. Example: records of 250,000 and 150,000 give num = 400,000,
                        // shown through Utils.ToNumberString.
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 3089031)
                            + FormatFontSpan(array[3], Strings.StringTable.aoCfdEPgSSX(-555002266 ^ -554857706) + partyTitle
                                + Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378237227) + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(-1106657527 ^ -1106671465))
                            + Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159019864)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num, true)))
                            + Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43130836));
                    }
                    else if (finance_list.Count == 1)
                    {
                        // Single-record line: partyTitle, the formatted date of the only row
                        // (list2[0][3]) and num, which here equals that record's price.
                        stringBuilder.Append(string.Concat(new string[5]
                        {
                            Strings.StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58250711),
                            FormatFontSpan(array[3], Strings.StringTable.aoCfdEPgSSX(1731653178 ^ 1731212280) + partyTitle
                                + Strings.StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661616601)
                                + Formatters.DateFormatter.FixText(list2[0][3])
                                + Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553839793)),
                            Strings.StringTable.aoCfdEPgSSX(1396680984 ^ 1396274318),
                            FormatFontSpan(array[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num, true))),
                            Strings.StringTable.aoCfdEPgSSX(1396680984 ^ 1396645638)
                        }));
                    }
                    // The cheque table follows the finance output; BuildCheckTable returns "" when
                    // no cheques were collected, so nothing extra appears.
                    stringBuilder.Append(BuildCheckTable(partyTitle, array, checkList));
                }
                // Remaining-balance line, independent of FactorFinance, driven by
                // FactorFinanceDebtor.
                if (DisplayData.FactorFinanceDebtor == 2)
                {
                    // Difference between the invoice total and what the finance records cover.
                    // Example: totalPrice 1,000,000 and num 600,000 give num2 = 400,000, the
                    // positive case.
                    double num2 = totalPrice - num;
                    string text2 = "";
                    // A positive difference picks one of two label pairs depending on whether
                    // financeGroup equals either of two entries.
                    if (num2 > 0.0)
                    {
                        if (financeGroup == Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140211995) || financeGroup == Strings.StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661861001))
                        {
                            text2 = Strings.StringTable.aoCfdEPgSSX(unchecked(-613732298 - 1630197757) ^ 2051442135) + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(unchecked(-1907073921 + -2048508688) ^ 339390193);
                        }
                        else
                        {
                            text2 = Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623368376)
                                + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -632283567);
                        }
                    }
                    else if (num2 < 0.0)
                    {
                        num2 *= -1.0;
                        if (financeGroup == Strings.StringTable.aoCfdEPgSSX(11050499 ^ 11125037) || financeGroup == Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553892783))
                        {
                            text2 = Strings.StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860768044) + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(-1917668705 ^ -1917680383);
                        }
                        else
                        {
                            text2 = Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1313159852) + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(-1980055168 ^ -1980041698);
                        }
                    }
                    // Exactly zero leaves text2 empty, and the line is skipped. This test compares
                    // doubles directly, so 0.5 still prints.
                    if (text2 != "")
                    {
                        stringBuilder.Append(string.Concat(new string[5]
                        {
                            Strings.StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015962832),
                            FormatFontSpan(array[3], text2),
                            Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929625876),
                            FormatFontSpan(array[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num2, true))),
                            Strings.StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 312359422)
                        }));
                    }
                }
            }
            // Previous-balance line appears only for one specific financeGroup entry and when
            // PreDebtor is 2. It runs even with no finance records, in which case num is 0.
            if (financeGroup == Strings.StringTable.aoCfdEPgSSX(-281025494 ^ -281101564) && Utils.DisplayData.PreDebtor == 2)
            {
                // Folds the prior balance into the outstanding amount. Example: totalPrice 800,
                // num 500 and previousBalance 200 give 500.
                double num3 = totalPrice - num + previousBalance;
                string text3 = "";
                // The sign test uses the value truncated to long, so anything strictly between -1
                // and 1 counts as zero. For example, 0.6 or -0.4 print nothing, unlike the double
                // test above.
                if ((long)num3 > 0L)
                {
                    text3 = Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400043437) + ValdaLor.Controls.CurrencyLabel.Currency
                        + Strings.StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162683123);
                }
                else if ((long)num3 < 0L)
                {
                    // Negated only for display; the label chosen in this branch carries the
                    // direction.
                    num3 *= -1.0;
                    text3 = Strings.StringTable.aoCfdEPgSSX(-1369901769 ^ -1369560137) + ValdaLor.Controls.CurrencyLabel.Currency
                        + Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -457159334);
                }
                if (text3 != "")
                {
                    stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091912679)
                        + FormatFontSpan(array[3], text3)
                        + Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515835865)
                        + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num3, true)))
                        + Strings.StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2119823756));
                }
            }
            // Contains whatever sections were enabled; "" when nothing was appended.
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Same six-column cheque table as BuildCheckListReport (number, ID, cheque number, payee,
        /// date, amount), but with its own filter, header and wrapping entries. Returns "" when the
        /// lookup is empty.
        /// </summary>
        public static string BuildCheckTableReport(int referenceId, int reportType)
        {
            // Report types other than 4, 5, 17 and 18 leave the filter empty and still reach
            // CheckFill.
            string filter = "";
            if (reportType == 4)
            {
                filter = Strings.StringTable.aoCfdEPgSSX(-2060808429 ^ -2060718825);
            }
            else if (reportType == 5)
            {
                filter = Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1160065188);
            }
            else if (reportType == 17)
            {
                filter = Strings.StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015669402);
            }
            else if (reportType == 18)
            {
                filter = Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118734668);
            }
            List<Check> array = new List<Check>();
            array = Check.CheckFill(filter, referenceId);
            // Without cheques the method returns before building any wrapper, so the caller gets
            // "".
            if (array.Count == 0)
            {
                return "";
            }
            // Header labels in column order; the data slots in each row below must follow this
            // order.
            List<string> list = new List<string>();
            List<string[]> list2 = new List<string[]>();
            list.Add(Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569617988));
            list.Add(Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118751776));
            list.Add(Strings.StringTable.aoCfdEPgSSX(1396272837 ^ 1396682773));
            list.Add(Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553911747));
            list.Add(Strings.StringTable.aoCfdEPgSSX(-455690993 ^ -456102927));
            list.Add(Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66367289)
                + ValdaLor.Controls.CurrencyLabel.Currency + Strings.StringTable.aoCfdEPgSSX(-653010601 ^ -653005111));
            // Rows are numbered from one; cheque ID, number, payee, date and amount fill slots 1
            // to 5.
            for (int i = 0; i < array.Count; i++)
            {
                string[] array2 = new string[list.Count];
                array2[0] = (i + 1).ToString();
                array2[1] = array[i].CheckID.ToString();
                array2[2] = array[i].CheckNumber;
                array2[3] = array[i].CheckTo;
                array2[4] = Formatters.DateFormatter.ToPersianDate(array[i].CheckDate);
                array2[5] = Utils.ToNumberString(array[i].CheckPrice, true);
                list2.Add(array2);
            }
            // Outer opening fragment, matched by the closing fragment appended just before return.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 2722312));
            if (list != null)
            {
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1278100994));
                // Header cells are wrapped according to which entry the label equals; a label
                // matching none is left out of the output.
                foreach (string item in list)
                {
                    if (item == Strings.StringTable.aoCfdEPgSSX(1037615636 ^ 1037966522))
                    {
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1674029934)
                            + Formatters.DateFormatter.FixText(item)
                            + Strings.StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456616758));
                    }
                    else if (item == Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815748738))
                    {
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216381874)
                            + Formatters.DateFormatter.FixText(item)
                            + Strings.StringTable.aoCfdEPgSSX(-1465365746 ^ -1465319932));
                    }
                    else if (item == Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150498810))
                    {
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621547011)
                            + Formatters.DateFormatter.FixText(item)
                            + Strings.StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172467594));
                    }
                    else if (item == Strings.StringTable.aoCfdEPgSSX(unchecked(-64326699 - -1380052949) ^ 1315618118))
                    {
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2086436019)
                            + Formatters.DateFormatter.FixText(item)
                            + Strings.StringTable.aoCfdEPgSSX(900815776 ^ 1655684855 ^ 1461604445));
                    }
                    else if (item == Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118751846))
                    {
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1465365746 ^ -1464954852)
                            + Formatters.DateFormatter.FixText(item)
                            + Strings.StringTable.aoCfdEPgSSX(-1369901769 ^ -1369948099));
                    }
                    else if (item == Strings.StringTable.aoCfdEPgSSX(unchecked(-64326699 - -1380052949) ^ 1315617952)
                            + ValdaLor.Controls.CurrencyLabel.Currency + Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -170356395))
                    {
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(428958990 ^ 429375004)
                            + Formatters.DateFormatter.FixText(item)
                            + Strings.StringTable.aoCfdEPgSSX(-455690993 ^ -455737339));
                    }
                }
                // Ends the header section before the data rows.
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1673643570));
                for (int k = 0; k < list2.Count; k++)
                {
                    stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939015226));
                    // Width is taken from the first row; every row has list.Count slots, and the
                    // early return ensures one exists.
                    for (int k2 = 0; k2 < list2[0].Length; k2++)
                    {
                        // The cell's wrapping is chosen by its column's header label, so the label
                        // list and these tests must change together.
                        if (list[k2] == Strings.StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661616807))
                        {
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1465365746 ^ -1464954852)
                                + Formatters.DateFormatter.FixText(list2[k][k2])
                                + Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553807397));
                        }
                        else if (list[k2] == Strings.StringTable.aoCfdEPgSSX(1707867869 ^ 1707941989))
                        {
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(2052491022 - -537596832) ^ -1704508996)
                                + Formatters.DateFormatter.FixText(list2[k][k2])
                                + Strings.StringTable.aoCfdEPgSSX(unchecked(-64326699 - -1380052949) ^ 1315755680));
                        }
                        else if (list[k2] == Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -392145208))
                        {
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-93169709 ^ -93025087)
                                + Formatters.DateFormatter.FixText(list2[k][k2])
                                + Strings.StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1431859470));
                        }
                        else if (list[k2] == Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623368264))
                        {
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091913177)
                                + Formatters.DateFormatter.FixText(list2[k][k2])
                                + Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -222120730));
                        }
                        else if (list[k2] == Strings.StringTable.aoCfdEPgSSX(1558912090 ^ 1559085732))
                        {
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621547011)
                                + Formatters.DateFormatter.FixText(list2[k][k2])
                                + Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118647186));
                        }
                        else if (list[k2] == Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542786222)
                            + ValdaLor.Controls.CurrencyLabel.Currency
                            + Strings.StringTable.aoCfdEPgSSX(unchecked(2052491022 - -537596832) ^ -1704874704))
                        {
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277646528)
                                + Formatters.DateFormatter.FixText(list2[k][k2])
                                + Strings.StringTable.aoCfdEPgSSX(unchecked(-1907073921 + -2048508688) ^ 339356773));
                        }
                    }
                    // Closes the current data row.
                    stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84278719));
                }
            }
            // Closing fragment for the outer wrapper.
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1394004284 ^ 1393977172));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Variant of BuildFinanceReport that labels by partyType, shows finance types through
        /// GetFinanceTypeEn, and delegates the cheque table to BuildCheckTableEn. Balance logic and
        /// font selection match the other variant.
        /// </summary>
        public static string BuildFinanceReportEn(int referenceId, string financeGroup, string partyType, string title, bool largeFonts, double totalPrice, double previousBalance)
        {
            // Default word used in the total label; replaced when partyType equals one specific
            // entry.
            string text = Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523310745);
            if (partyType == Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310543209))
            {
                text = Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 2723652);
            }
            // Same font switch as BuildFinanceReport: slots 0–4 from Fonts 0–4, or from 5–9 when
            // largeFonts is false.
            DisplayInfo DisplayData = Utils.DisplayData;
            Font[] array = new Font[5];
            array[0] = DisplayData.Fonts[0];
            array[1] = DisplayData.Fonts[1];
            array[2] = DisplayData.Fonts[2];
            array[3] = DisplayData.Fonts[3];
            array[4] = DisplayData.Fonts[4];
            if (!largeFonts)
            {
                array[0] = DisplayData.Fonts[5];
                array[1] = DisplayData.Fonts[6];
                array[2] = DisplayData.Fonts[7];
                array[3] = DisplayData.Fonts[8];
                array[4] = DisplayData.Fonts[9];
            }
            List<Finance> finance_list = new List<Finance>();
            finance_list = Finance.FinanceFill(financeGroup, referenceId);
            List<Check> checkList = new List<Check>();
            double num = 0.0;
            StringBuilder stringBuilder = new StringBuilder();
            if (finance_list.Count > 0)
            {
                List<string> list = new List<string>();
                List<string[]> list2 = new List<string[]>();
                // Header labels: row number, two labels prefixed by partyType, type and an amount
                // label carrying the currency.
                list.Add(Strings.StringTable.aoCfdEPgSSX(925632844 ^ 925554658));
                list.Add(partyType + Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118752164));
                list.Add(partyType + Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951153257));
                list.Add(Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118751846));
                list.Add(Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118752146)
                    + ValdaLor.Controls.CurrencyLabel.Currency + Strings.StringTable.aoCfdEPgSSX(unchecked(-(750475257)) ^ -750477415));

                for (int i = 0; i < finance_list.Count; i++)
                {
                    string[] array2 = new string[list.Count];
                    array2[0] = (i + 1).ToString();
                    array2[1] = finance_list[i].FinanceID.ToString();
                    // Type text comes from Finance.GetFinanceTypeEn, while the date still goes
                    // through ToPersianDate.
                    array2[2] = Finance.GetFinanceTypeEn(finance_list[i].FinanceType);
                    array2[3] = Formatters.DateFormatter.ToPersianDate(finance_list[i].FinanceDate);
                    array2[4] = Utils.ToNumberString(finance_list[i].FinancePrice, true);
                    list2.Add(array2);
                    // Running total used by the total row and both balance lines.
                    num += finance_list[i].FinancePrice;
                    // Only records whose raw type equals this entry pull in cheques.
                    if (finance_list[i].FinanceType == Strings.StringTable.aoCfdEPgSSX(-222813465 ^ -222806389))
                    {
                        List<Check> array3 = new List<Check>();
                        // The cheque lookup uses partyType as its first argument, keyed by the
                        // finance record's ID.
                        array3 = Check.CheckFill(partyType, finance_list[i].FinanceID);
                        foreach (Check item in array3)
                        {
                            // Each cheque records its owning finance ID, shown in the cheque
                            // table's third column.
                            item.CheckTag = finance_list[i].FinanceID;
                        }
                        checkList.AddRange(array3);
                    }
                }
                // Table, summary and cheque table are shown only when FactorFinance is 2.
                if (DisplayData.FactorFinance == 2)
                {
                    if (finance_list.Count > 1)
                    {
                        // Section title uses partyType through FixText and the heading font.
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 311972962)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(partyType))
                            + Strings.StringTable.aoCfdEPgSSX(-2133133741 ^ -2133180339));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1313034612));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 281514621)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[0]))
                            + Strings.StringTable.aoCfdEPgSSX(unchecked(-64326699 - -1380052949) ^ 1315755680));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1984844393 ^ 1984465337)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[1]))
                            + Strings.StringTable.aoCfdEPgSSX(153462028 ^ -1924566171 ^ -2073271453));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623367854)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[2]))
                            + Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815349044));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118751452)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[3]))
                            + Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66241849));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378239377)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[4]))
                            + Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216258474));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -158471313));
                        // One row per finance record, with five cells in font slot 4.
                        for (int j = 0; j < list2.Count; j++)
                        {
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(175533786 ^ 175560940));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1106657527 ^ -1106287589)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][0]))
                                + Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44886339));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(153462028 ^ -1924566171 ^ -2073425385)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][1]))
                                + Strings.StringTable.aoCfdEPgSSX(-1974471774 ^ -1974516056));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33867000)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][2]))
                                + Strings.StringTable.aoCfdEPgSSX(-1440235460 ^ -1440254666));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378237023)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][3]))
                                + Strings.StringTable.aoCfdEPgSSX(11050499 ^ 11021065));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -169968167)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][4]))
                                + Strings.StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209710377));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515468289));
                        }
                        // Total row: label built from the default-or-replaced word and the
                        // currency, followed by the formatted sum.
                        stringBuilder.Append(string.Concat(new string[5]
                        {
                            Strings.StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 332510576),
                            FormatFontSpan(array[3], Strings.StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420533875) + text
                                + Strings.StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172434920) + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789200456)),
                            Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66366885),
                            FormatFontSpan(array[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num, true))),
                            Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523419547)
                        }));
                    }
                    else if (finance_list.Count == 1)
                    {
                        // One-record form: the word, the record's formatted date from list2[0][3]
                        // and the amount, which equals num here.
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209290511)
                            + FormatFontSpan(array[3], Strings.StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209291095) + text
                                + Strings.StringTable.aoCfdEPgSSX(175533786 ^ 175157598)
                                + Formatters.DateFormatter.FixText(list2[0][3])
                                + Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1171157776))
                            + Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079516795)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num, true)))
                            + Strings.StringTable.aoCfdEPgSSX(428958990 ^ 428987152));
                    }
                    // Passes title, the font slots, the pooled cheques and partyType; an empty
                    // cheque list yields "".
                    stringBuilder.Append(BuildCheckTableEn(title, array, checkList, partyType));
                }
                // Balance line against totalPrice, shown when FactorFinanceDebtor is 2; no line
                // for an exact zero difference.
                if (DisplayData.FactorFinanceDebtor == 2)
                {
                    // Example: totalPrice 300 and num 450 give -150, which takes the negative
                    // branch and prints 150.
                    double num2 = totalPrice - num;
                    string text2 = "";
                    if (num2 > 0.0)
                    {
                        if (financeGroup == Strings.StringTable.aoCfdEPgSSX(1707867869 ^ 1707778547) || financeGroup == Strings.StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1727965115))
                        {
                            text2 = Strings.StringTable.aoCfdEPgSSX(-1713910655 ^ -1714351335) + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277278772);
                        }
                        else
                        {
                            text2 = Strings.StringTable.aoCfdEPgSSX(1984844393 ^ 1984466351)
                                + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(175533786 ^ 175528260);
                        }
                    }
                    else if (num2 < 0.0)
                    {
                        num2 *= -1.0;
                        // The wording in both branches depends on whether financeGroup equals
                        // either of two entries.
                        if (financeGroup == Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277219460) || financeGroup == Strings.StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2119706390))
                        {
                            text2 = Strings.StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965937483) + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965767443);
                        }
                        else
                        {
                            text2 = Strings.StringTable.aoCfdEPgSSX(1558912090 ^ 1559086018) + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(1558912090 ^ 1558916036);
                        }
                    }
                    // Skips the balance line when the difference is exactly zero.
                    if (text2 != "")
                    {
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515835747)
                            + FormatFontSpan(array[3], text2)
                            + Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545402074)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num2, true)))
                            + Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451562207));
                    }
                }
            }
            // Previous-balance line only for one financeGroup entry with PreDebtor set to 2.
            if (financeGroup == Strings.StringTable.aoCfdEPgSSX(unchecked(123939433 - -1607469971) ^ 1731357394) && Utils.DisplayData.PreDebtor == 2)
            {
                // Outstanding amount including the prior balance. Example: 1,000 - 400 + (-100) =
                // 500.
                double num3 = totalPrice - num + previousBalance;
                string text3 = "";
                // Truncation to long makes values in (-1, 1) count as zero, so such small
                // remainders print no line.
                if ((long)num3 > 0L)
                {
                    text3 = Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951153365) + ValdaLor.Controls.CurrencyLabel.Currency
                        + Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44854231);
                }
                else if ((long)num3 < 0L)
                {
                    // Made positive for printing; the label chosen in this branch states the
                    // direction.
                    num3 *= -1.0;
                    text3 = Strings.StringTable.aoCfdEPgSSX(-45228902 ^ -45400906) + ValdaLor.Controls.CurrencyLabel.Currency
                        + Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648390595);
                }
                if (text3 != "")
                {
                    stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621548605)
                        + FormatFontSpan(array[3], text3)
                        + Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966990742)
                        + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num3, true)))
                        + Strings.StringTable.aoCfdEPgSSX(-281025494 ^ -281062860));
                }
            }
            // Concatenation of the enabled sections, or "" if none were produced.
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Same structure as BuildFinanceReport, but without a font switch and with
        /// BuildDetailCheckTable for the cheque section.
        /// </summary>
        public static string BuildFinanceDetailReport(int referenceId, string financeGroup, string checkGroup, string partyTitle, double totalPrice, double previousBalance)
        {
            // Font slots always come from Fonts 10–14; slot 3 is used for headings and totals and
            // slot 4 for cells.
            DisplayInfo DisplayData = Utils.DisplayData;
            Font[] array = new Font[5];
            array[0] = DisplayData.Fonts[10];
            array[1] = DisplayData.Fonts[11];
            array[2] = DisplayData.Fonts[12];
            array[3] = DisplayData.Fonts[13];
            array[4] = DisplayData.Fonts[14];

            List<Finance> finance_list = new List<Finance>();
            finance_list = Finance.FinanceFill(financeGroup, referenceId);
            List<Check> checkList = new List<Check>();
            double num = 0.0;
            StringBuilder stringBuilder = new StringBuilder();
            // With no finance records only the previous-balance block below can add output.
            if (finance_list.Count > 0)
            {
                List<string> list = new List<string>();
                List<string[]> list2 = new List<string[]>();
                list.Add(Strings.StringTable.aoCfdEPgSSX(-1369901769 ^ -1369909727));
                list.Add(Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966801638));
                // The third header carries partyTitle; the others are fixed entries plus the
                // currency in the amount header.
                list.Add(Strings.StringTable.aoCfdEPgSSX(unchecked(852692946 + 252687267) ^ 1105467395) + partyTitle);
                list.Add(Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378382365));
                list.Add(Strings.StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684336342)
                        + ValdaLor.Controls.CurrencyLabel.Currency + Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 3106794));
                // Rows mirror the header order: index from 1, ID, type text, date and amount.
                for (int i = 0; i < finance_list.Count; i++)
                {
                    string[] array2 = new string[list.Count];
                    array2[0] = (i + 1).ToString();
                    array2[1] = finance_list[i].FinanceID.ToString();
                    array2[2] = Finance.GetFinanceType(finance_list[i].FinanceType);
                    array2[3] = Formatters.DateFormatter.ToPersianDate(finance_list[i].FinanceDate);
                    array2[4] = Utils.ToNumberString(finance_list[i].FinancePrice, true);
                    list2.Add(array2);
                    num += finance_list[i].FinancePrice;
                    // Records of this one raw type bring their cheques into checkList.
                    if (finance_list[i].FinanceType == Strings.StringTable.aoCfdEPgSSX(-5283729 ^ -5276669))
                    {
                        List<Check> array3 = new List<Check>();
                        // Looked up by checkGroup and keyed by the finance record ID.
                        array3 = Check.CheckFill(checkGroup, finance_list[i].FinanceID);
                        foreach (Check item in array3)
                        {
                            // Tagging lets BuildDetailCheckTable show the owning finance ID per
                            // cheque.
                            item.CheckTag = finance_list[i].FinanceID;
                        }
                        checkList.AddRange(array3);
                    }
                }
                // Table, one-line form and cheque table require FactorFinance == 2.
                if (DisplayData.FactorFinance == 2)
                {
                    // Two or more records produce a table and total; exactly one produces a single
                    // line.
                    if (finance_list.Count > 1)
                    {
                        // Title from partyTitle plus a suffix entry, heading font.
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1482652636 ^ 1482267578)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(partyTitle + Strings.StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965938507)))
                            + Strings.StringTable.aoCfdEPgSSX(-2135152149 ^ -2135121931));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685580109));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1326547134 ^ 1326929282)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[0]))
                            + Strings.StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456616758));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400042035)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[1]))
                            + Strings.StringTable.aoCfdEPgSSX(-1980055168 ^ -1980074870));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162594601)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[2]))
                            + Strings.StringTable.aoCfdEPgSSX(900815776 ^ 1655684855 ^ 1461604445));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100774115)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[3]))
                            + Strings.StringTable.aoCfdEPgSSX(-1369901769 ^ -1369948099));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1396272837 ^ 1396684053)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[4]))
                            + Strings.StringTable.aoCfdEPgSSX(1482652636 ^ 1482673878));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216257774));
                        // One row per record; cells in font slot 4.
                        for (int j = 0; j < list2.Count; j++)
                        {
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(428958990 ^ 428987192));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(237508305 - -1858200092) ^ 2096047103)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][0]))
                                + Strings.StringTable.aoCfdEPgSSX(1396272837 ^ 1396300751));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400042909)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][1]))
                                + Strings.StringTable.aoCfdEPgSSX(428958990 ^ 428986372));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951154129)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][2]))
                                + Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623509422));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185759049)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][3]))
                                + Strings.StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684338032));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -378705537)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][4]))
                                + Strings.StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789232860));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-525825885 ^ -525844755));
                        }
                        // Total row with partyTitle, currency and the formatted sum of all record
                        // prices.
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-186331871 ^ -186503797)
                            + FormatFontSpan(array[3], Strings.StringTable.aoCfdEPgSSX(-173935699 ^ -173592867) + partyTitle
                                + Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545402058) + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939048338))
                            + Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542801228)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num, true)))
                            + Strings.StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132567762));
                    }
                    else if (finance_list.Count == 1)
                    {
                        // Single-record line using the only row's date (list2[0][3]) and num.
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(127475729 + 2094531037) ^ -2072526524)
                            + FormatFontSpan(array[3], Strings.StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319922625) + partyTitle
                                + Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569617772)
                                + Formatters.DateFormatter.FixText(list2[0][3])
                                + Strings.StringTable.aoCfdEPgSSX(-1917668705 ^ -1917680383))
                            + Strings.StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 3088199)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num, true)))
                            + Strings.StringTable.aoCfdEPgSSX(900815776 ^ 1655684855 ^ 1461605193));
                    }
                    // Appends the detailed cheque table, or nothing when no cheque was collected.
                    stringBuilder.Append(BuildDetailCheckTable(partyTitle, array, checkList));
                }
                // Remaining-balance line: positive and negative differences pick label pairs by
                // financeGroup; exactly zero prints nothing.
                if (DisplayData.FactorFinanceDebtor == 2)
                {
                    double num2 = totalPrice - num;
                    string text2 = "";
                    if (num2 > 0.0)
                    {
                        if (financeGroup == Strings.StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860472862) || financeGroup == Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100361255))
                        {
                            text2 = Strings.StringTable.aoCfdEPgSSX(~416100451 ^ -416017806) + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260534273);
                        }
                        else
                        {
                            text2 = Strings.StringTable.aoCfdEPgSSX(-455690993 ^ -456103149)
                                + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(428958990 ^ 428954256);
                        }
                    }
                    else if (num2 < 0.0)
                    {
                        num2 *= -1.0;
                        // Negative case, already negated above: financeGroup chooses between two
                        // label pairs.
                        if (financeGroup == Strings.StringTable.aoCfdEPgSSX(-999641371 >> 2 ^ -249826153) || financeGroup == Strings.StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1431938184))
                        {
                            text2 = Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553911603) + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815382440);
                        }
                        else
                        {
                            text2 = Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -891980480) + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(unchecked(60869803 + -2034337399) ^ -1973456470);
                        }
                    }
                    if (text2 != "")
                    {
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100430435)
                            + FormatFontSpan(array[3], text2)
                            + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834428517)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num2, true)))
                            + Strings.StringTable.aoCfdEPgSSX(1394004284 ^ 1393977122));
                    }
                }
            }
            // Previous-balance line for one financeGroup entry with PreDebtor == 2, computed even
            // if no records were found.
            if (financeGroup == Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892143744) && Utils.DisplayData.PreDebtor == 2)
            {
                // Example: totalPrice 700, num 700 and previousBalance 0.9 give 0.9, which
                // truncates to 0, so no line.
                double num3 = totalPrice - num + previousBalance;
                string text3 = "";
                if ((long)num3 > 0L)
                {
                    text3 = Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966990926) + ValdaLor.Controls.CurrencyLabel.Currency
                        + Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100312407);
                }
                else if ((long)num3 < 0L)
                {
                    num3 *= -1.0;
                    text3 = Strings.StringTable.aoCfdEPgSSX(1558912090 ^ 1559085786) + ValdaLor.Controls.CurrencyLabel.Currency
                        + Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66209709);
                }
                if (text3 != "")
                {
                    stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929614376)
                        + FormatFontSpan(array[3], text3)
                        + Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629649251)
                        + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num3, true)))
                        + Strings.StringTable.aoCfdEPgSSX(-186331871 ^ -186352833));
                }
            }
            // Returns the enabled sections, or "".
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Builds a seven-column cheque table from an already collected list: row number, cheque
        /// ID, CheckTag, cheque number, payee, date and amount. A total row is added only when
        /// there are at least two cheques.
        /// </summary>
        private static string BuildDetailCheckTable(string title, Font[] fonts, List<Check> checks)
        {
            // With no cheques the method returns "" before any heading, so callers can append the
            // result unconditionally.
            if (checks.Count == 0)
            {
                return "";
            }
            StringBuilder stringBuilder = new StringBuilder();
            // Seven header labels, with title inserted into the third, which heads the CheckTag
            // column.
            List<string> list = new List<string>();
            List<string[]> list2 = new List<string[]>();
            list.Add(Strings.StringTable.aoCfdEPgSSX(2075488206 ^ 2075479256));
            list.Add(Strings.StringTable.aoCfdEPgSSX(unchecked(992755728 - 2124515157) ^ -1131773347));
            list.Add(Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -158628275) + title);
            list.Add(Strings.StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015962532));
            list.Add(Strings.StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319922799));
            list.Add(Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545220096));
            list.Add(Strings.StringTable.aoCfdEPgSSX(-2133133741 ^ -2133174017) + ValdaLor.Controls.CurrencyLabel.Currency
                + Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159160656));
            // Sum of CheckPrice over the list, used only by the total row.
            double num = 0.0;
            // Rows are numbered from one, in list order, which follows finance-record order when
            // built by the finance reports.
            for (int i = 0; i < checks.Count; i++)
            {
                string[] array = new string[list.Count];
                array[0] = (i + 1).ToString();
                array[1] = checks[i].CheckID.ToString();
                // CheckTag holds whatever the caller stamped; the finance builders set it to the
                // owning finance ID.
                array[2] = checks[i].CheckTag.ToString();
                array[3] = checks[i].CheckNumber;
                array[4] = checks[i].CheckTo;
                array[5] = Formatters.DateFormatter.ToPersianDate(checks[i].CheckDate);
                array[6] = Utils.ToNumberString(checks[i].CheckPrice, true);
                list2.Add(array);
                num += checks[i].CheckPrice;
            }
            // Section heading: title between two entries, passed through FixText and wrapped with
            // fonts[3].
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310706839)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1313146486) + title
                    + Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545218358)))
                + Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -222119950));
            // Opens the header row; the seven header cells follow, each written out explicitly.
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1394004284 ^ 1393977098));
            // Header cells use fonts[3]; a header added to list also needs its own Append here,
            // since there is no loop.
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621546541)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[0]))
                + Strings.StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58637809));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1386716213 << 6 ^ 1444816892)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[1]))
                + Strings.StringTable.aoCfdEPgSSX(2075488206 ^ 2075515588));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159022066)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[2]))
                + Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -391758574));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-555002266 ^ -554857034)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[3]))
                + Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -378863605));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-455690993 ^ -456103605)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[4]))
                + Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892133980));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(259291438 ^ 259173394)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[5]))
                + Strings.StringTable.aoCfdEPgSSX(-555002266 ^ -554966164));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260705359)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[6]))
                + Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118647186));
            // Ends the header row.
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685580085));
            // Each cheque becomes a row of seven cells in fonts[4], between row-opening and
            // row-closing fragments.
            for (int j = 0; j < list2.Count; j++)
            {
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860368646));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1159891498)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][0]))
                    + Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2086277803));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951152177)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][1]))
                    + Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159128516));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(852692946 + 252687267) ^ 1105467495)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][2]))
                    + Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378345895));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(~1747317020 ^ -1747135843)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][3]))
                    + Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -170388543));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1369901769 ^ -1369560635)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][4]))
                    + Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378345895));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456757550)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][5]))
                    + Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -158472149));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1907073921 + -2048508688) ^ 339494161)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][6]))
                    + Strings.StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1431859470));
                // Closes the current row.
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-2135152149 ^ -2135122011));
            }
            // The total row is skipped for a single cheque, because its own amount already shows
            // the total. With two cheques of 100 and 250, it shows 350.
            if (checks.Count > 1)
            {
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951138697)
                    + FormatFontSpan(fonts[3], Strings.StringTable.aoCfdEPgSSX(unchecked(852692946 + 252687267) ^ 1105470007) + title
                        + Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623367970) + ValdaLor.Controls.CurrencyLabel.Currency
                        + Strings.StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132535122))
                    + Strings.StringTable.aoCfdEPgSSX(1394004284 ^ 1393570256)
                    + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num, true)))
                    + Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685580133));
            }
            // Heading, header row, rows and optional total, in that order.
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Same flow as BuildFinanceDetailReport (fixed Fonts 10–14, finance table or single line,
        /// cheque section, balance lines), but its cheque section comes from BuildListCheckTable.
        /// </summary>
        public static string BuildFinanceListReport(int referenceId, string financeGroup, string checkGroup, string partyTitle, double totalPrice, double previousBalance)
        {
            // No largeFonts parameter here; slots 0–4 always map to Fonts 10–14.
            DisplayInfo DisplayData = Utils.DisplayData;
            Font[] array = new Font[5];
            array[0] = DisplayData.Fonts[10];
            array[1] = DisplayData.Fonts[11];
            array[2] = DisplayData.Fonts[12];
            array[3] = DisplayData.Fonts[13];
            array[4] = DisplayData.Fonts[14];

            List<Finance> finance_list = new List<Finance>();
            // Finance rows come back in FinanceFill order and are numbered from 1 in that order.
            finance_list = Finance.FinanceFill(financeGroup, referenceId);
            List<Check> checkList = new List<Check>();
            double num = 0.0;
            StringBuilder stringBuilder = new StringBuilder();
            if (finance_list.Count > 0)
            {
                List<string> list = new List<string>();
                List<string[]> list2 = new List<string[]>();
                list.Add(Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -457156142));
                list.Add(Strings.StringTable.aoCfdEPgSSX(-1713910655 ^ -1713899929));
                list.Add(Strings.StringTable.aoCfdEPgSSX(unchecked(2052491022 - -537596832) ^ -1704508968) + partyTitle);
                list.Add(Strings.StringTable.aoCfdEPgSSX(~416100451 ^ -416101588));
                list.Add(Strings.StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185631511)
                    + ValdaLor.Controls.CurrencyLabel.Currency + Strings.StringTable.aoCfdEPgSSX(-1440235460 ^ -1440221278));
                for (int i = 0; i < finance_list.Count; i++)
                {
                    string[] array2 = new string[list.Count];
                    array2[0] = (i + 1).ToString();
                    array2[1] = finance_list[i].FinanceID.ToString();
                    array2[2] = Finance.GetFinanceType(finance_list[i].FinanceType);
                    array2[3] = Formatters.DateFormatter.ToPersianDate(finance_list[i].FinanceDate);
                    array2[4] = Utils.ToNumberString(finance_list[i].FinancePrice, true);
                    list2.Add(array2);
                    num += finance_list[i].FinancePrice;
                    // Only this raw FinanceType value triggers the cheque lookup for the record.
                    if (finance_list[i].FinanceType == Strings.StringTable.aoCfdEPgSSX(-525825885 ^ -525822769))
                    {
                        List<Check> array3 = new List<Check>();
                        array3 = Check.CheckFill(checkGroup, finance_list[i].FinanceID);
                        foreach (Check item in array3)
                        {
                            // The finance ID stamp ends up in the cheque table's third column.
                            item.CheckTag = finance_list[i].FinanceID;
                        }
                        checkList.AddRange(array3);
                    }
                }
                // When FactorFinance is not 2, records are still summed for the balance lines but
                // no tables are written.
                if (DisplayData.FactorFinance == 2)
                {
                    if (finance_list.Count > 1)
                    {
                        // Title made of partyTitle and a suffix entry, heading font.
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(~416100451 ^ -416010560)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(partyTitle + Strings.StringTable.aoCfdEPgSSX(-1386716213 << 6 ^ 1444817158)))
                            + Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84278767));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570255258));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451456509)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[0]))
                            + Strings.StringTable.aoCfdEPgSSX(1326547134 ^ 1326527924));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648792417)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[1]))
                            + Strings.StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420675617));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2120195142)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[2]))
                            + Strings.StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42232317));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1984844393 ^ 1984465337)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[3]))
                            + Strings.StringTable.aoCfdEPgSSX(760530101 ^ 760508863));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1731653178 ^ 1731212778)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(list[4]))
                            + Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418777534));
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939015234));
                        // Five cells per finance row, each with its own wrapping entries.
                        for (int j = 0; j < list2.Count; j++)
                        {
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42232513));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1674029934)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][0]))
                                + Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506664780));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515834205)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][1]))
                                + Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506664780));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150498132)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][2]))
                                + Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43130056));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216383198)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][3]))
                                + Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1313034832));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -221979246)
                                + FormatFontSpan(array[4], Formatters.DateFormatter.FixText(list2[j][4]))
                                + Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951028777));
                            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2119823836));
                        }
                        // Total row assembled with string.Concat over five parts: opener, label
                        // span, separator, amount span, closer.
                        stringBuilder.Append(string.Concat(new string[5]
                        {
                            Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834428695),
                            FormatFontSpan(array[3], Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966990708) + partyTitle
                                + Strings.StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1277701554) + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1171157776)),
                            Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506522286),
                            FormatFontSpan(array[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num, true))),
                            Strings.StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789233608)
                        }));
                    }
                    else if (finance_list.Count == 1)
                    {
                        // One-record form; since only one price was summed, num equals that
                        // record's amount.
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33880542)
                            + FormatFontSpan(array[3], Strings.StringTable.aoCfdEPgSSX(-1386716213 << 6 ^ 1444818690) + partyTitle
                                + Strings.StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162594539)
                                + Formatters.DateFormatter.FixText(list2[0][3])
                                + Strings.StringTable.aoCfdEPgSSX(2075488206 ^ 2075482192))
                            + Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418405468)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num, true)))
                            + Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1313034588));
                    }
                    // An empty cheque list makes BuildListCheckTable return "", so no cheque
                    // section appears.
                    stringBuilder.Append(BuildListCheckTable(partyTitle, array, checkList));
                }
                // Balance line against totalPrice, driven by FactorFinanceDebtor == 2.
                if (DisplayData.FactorFinanceDebtor == 2)
                {
                    // Example: totalPrice 900 and num 900 give exactly 0.0, which matches neither
                    // branch, so text2 stays empty.
                    double num2 = totalPrice - num;
                    string text2 = "";
                    if (num2 > 0.0)
                    {
                        if (financeGroup == Strings.StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 2662533) || financeGroup == Strings.StringTable.aoCfdEPgSSX(unchecked(852692946 + 252687267) ^ 1105437685))
                        {
                            text2 = Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079516675) + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(2075488206 ^ 2075482192);
                        }
                        else
                        {
                            text2 = Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553911603)
                                + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892100816);
                        }
                    }
                    else if (num2 < 0.0)
                    {
                        num2 *= -1.0;
                        // For a negative difference, financeGroup selects which of two label pairs
                        // describes the amount owed.
                        if (financeGroup == Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939119906) || financeGroup == Strings.StringTable.aoCfdEPgSSX(925632844 ^ 925723084))
                        {
                            text2 = Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -256331473) + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -255960915);
                        }
                        else
                        {
                            text2 = Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100774217)
                                + ValdaLor.Controls.CurrencyLabel.Currency
                                + Strings.StringTable.aoCfdEPgSSX(2075488206 ^ 2075482192);
                        }
                    }
                    // Nothing is appended unless one of the sign branches set a label.
                    if (text2 != "")
                    {
                        stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33880542)
                            + FormatFontSpan(array[3], text2)
                            + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834428517)
                            + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num2, true)))
                            + Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378346163));
                    }
                }
            }
            // Previous-balance line only for one financeGroup entry and PreDebtor == 2.
            if (financeGroup == Strings.StringTable.aoCfdEPgSSX(-653010601 ^ -653097351) && Utils.DisplayData.PreDebtor == 2)
            {
                // Example: 1,500 - 2,000 + 300 = -200, which is negative, so it prints 200 with
                // the second label.
                double num3 = totalPrice - num + previousBalance;
                string text3 = "";
                // Uses the long-truncated value; fractions under one in magnitude produce no line.
                if ((long)num3 > 0L)
                {
                    text3 = Strings.StringTable.aoCfdEPgSSX(1396272837 ^ 1396682891) + ValdaLor.Controls.CurrencyLabel.Currency
                        + Strings.StringTable.aoCfdEPgSSX(unchecked(60869803 + -2034337399) ^ -1973456470);
                }
                else if ((long)num3 < 0L)
                {
                    num3 *= -1.0;
                    text3 = Strings.StringTable.aoCfdEPgSSX(~416100451 ^ -416018148) + ValdaLor.Controls.CurrencyLabel.Currency
                        + Strings.StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1728049317);
                }
                // Skipped when both sign tests failed.
                if (text3 != "")
                {
                    stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965944083)
                        + FormatFontSpan(array[3], text3)
                        + Strings.StringTable.aoCfdEPgSSX(91772200 ^ 92190148)
                        + FormatFontSpan(array[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num3, true)))
                        + Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621144847));
                }
            }
            // Returns the assembled sections, or "" when none applied.
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Seven-column cheque table with the same data layout as BuildDetailCheckTable (index, ID,
        /// CheckTag, number, payee, date, amount) but its own string-table entries. The total row
        /// appears only for two or more cheques.
        /// </summary>
        private static string BuildListCheckTable(string title, Font[] fonts, List<Check> checks)
        {
            // An empty list yields "" without a heading.
            if (checks.Count == 0)
            {
                return "";
            }
            StringBuilder stringBuilder = new StringBuilder();
            // Header labels; title is appended to the third one, which sits above the CheckTag
            // values.
            List<string> list = new List<string>();
            List<string[]> list2 = new List<string[]>();
            list.Add(Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159157720));
            list.Add(Strings.StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1673611930));
            list.Add(Strings.StringTable.aoCfdEPgSSX(900815776 ^ 1655684855 ^ 1461206587) + title);
            list.Add(Strings.StringTable.aoCfdEPgSSX(925632844 ^ 925553428));
            list.Add(Strings.StringTable.aoCfdEPgSSX(1726716696 ^ 1726824820));
            list.Add(Strings.StringTable.aoCfdEPgSSX(-1695134223 ^ -1695135423));
            list.Add(Strings.StringTable.aoCfdEPgSSX(428958990 ^ 428985250) + ValdaLor.Controls.CurrencyLabel.Currency
                + Strings.StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172435230));
            // Holds the sum of cheque prices for the total row.
            double result = 0.0;
            for (int i = 0; i < checks.Count; i++)
            {
                string[] array = new string[list.Count];
                array[0] = (i + 1).ToString();
                array[1] = checks[i].CheckID.ToString();
                // CheckTag is printed as set by the caller; the finance builders stamp it with the
                // finance record ID.
                array[2] = checks[i].CheckTag.ToString();
                array[3] = checks[i].CheckNumber;
                array[4] = checks[i].CheckTo;
                array[5] = Formatters.DateFormatter.ToPersianDate(checks[i].CheckDate);
                array[6] = Utils.ToNumberString(checks[i].CheckPrice, true);
                list2.Add(array);
                // Accumulated as double, then formatted once in the total row.
                result += checks[i].CheckPrice;
            }
            // Heading: title framed by two entries, through FixText, heading font.
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1170777550)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159010814) + title
                    + Strings.StringTable.aoCfdEPgSSX(153462028 ^ -1924566171 ^ -2073242605)))
                + Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685580133));
            // Opens the header row; the seven cells below are written individually, so the header
            // list and these appends must grow together.
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1369901769 ^ -1369947391));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553913875)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[0]))
                + Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100280259));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929628094)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[1]))
                + Strings.StringTable.aoCfdEPgSSX(unchecked(-613732298 - 1630197757) ^ 2051075379));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1482652636 ^ 1482272480)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[2]))
                + Strings.StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58637809));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1432228156)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[3]))
                + Strings.StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1278100798));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162592337)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[4]))
                + Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966837002));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515837811)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[5]))
                + Strings.StringTable.aoCfdEPgSSX(unchecked(992755728 - 2124515157) ^ -1131803215));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43282974)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[6]))
                + Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951028777));
            // Ends the header row before the data rows.
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188220263));
            // Each cheque becomes one row; all cells use fonts[4].
            for (int j = 0; j < list2.Count; j++)
            {
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -222119974));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569617408)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][0]))
                    + Strings.StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684338032));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-222813465 ^ -222365195)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][1]))
                    + Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378345895));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100420059)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][2]))
                    + Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553807397));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-222813465 ^ -222365195)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][3]))
                    + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834057091));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(423652133 ^ 424063031)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][4]))
                    + Strings.StringTable.aoCfdEPgSSX(1543867839 ^ 1543846069));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-2135152149 ^ -2135231751)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][5]))
                    + Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33729866));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542786010)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][6]))
                    + Strings.StringTable.aoCfdEPgSSX(unchecked(237508305 - -1858200092) ^ 2095664615));
                // Closes the current row.
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(~-977369140 ^ 977391229));
            }
            // The total row appears only when more than one cheque is listed; a single cheque's
            // amount is already its total.
            if (checks.Count > 1)
            {
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091927893)
                    + FormatFontSpan(fonts[3], Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079517871) + title
                        + Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515835849) + ValdaLor.Controls.CurrencyLabel.Currency
                        + Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1171157776))
                    + Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929614446)
                    + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(result, true)))
                    + Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118647430));
            }
            // Heading, header row, rows and optional total.
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Cheque table used by BuildFinanceReport, with the same seven-column layout as the other
        /// private table builders but different wrapping entries. A total row is written for two or
        /// more cheques.
        /// </summary>
        private static string BuildCheckTable(string title, Font[] fonts, List<Check> checks)
        {
            // Returns "" for an empty list so BuildFinanceReport can append it without checking.
            if (checks.Count == 0)
            {
                return "";
            }
            StringBuilder stringBuilder = new StringBuilder();
            List<string> list = new List<string>();
            List<string[]> list2 = new List<string[]>();
            list.Add(Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685546797));
            list.Add(Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629635525));
            // The third header combines a fixed entry with title and heads the CheckTag column.
            list.Add(Strings.StringTable.aoCfdEPgSSX(unchecked(127475729 + 2094531037) ^ -2072511870) + title);
            list.Add(Strings.StringTable.aoCfdEPgSSX(-525825885 ^ -525446405));
            list.Add(Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44729893));
            list.Add(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834077241));
            list.Add(Strings.StringTable.aoCfdEPgSSX(-1440235460 ^ -1440256368) + ValdaLor.Controls.CurrencyLabel.Currency
                + Strings.StringTable.aoCfdEPgSSX(-525825885 ^ -525811907));
            // Sum of cheque prices, printed only in the total row.
            double num = 0.0;
            for (int i = 0; i < checks.Count; i++)
            {
                string[] array = new string[list.Count];
                array[0] = (i + 1).ToString();
                array[1] = checks[i].CheckID.ToString();
                // Owning finance ID, as stamped by BuildFinanceReport before the call.
                array[2] = checks[i].CheckTag.ToString();
                array[3] = checks[i].CheckNumber;
                array[4] = checks[i].CheckTo;
                array[5] = Formatters.DateFormatter.ToPersianDate(checks[i].CheckDate);
                array[6] = Utils.ToNumberString(checks[i].CheckPrice, true);
                list2.Add(array);
                num += checks[i].CheckPrice;
            }
            // Section heading with title, heading font.
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515834317)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(Strings.StringTable.aoCfdEPgSSX(1396680984 ^ 1396262952) + title
                    + Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84232587)))
                + Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -255928019));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44886655));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(2060864798 + -2002766996) ^ 57693622)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[0]))
                + Strings.StringTable.aoCfdEPgSSX(unchecked(-(750475257)) ^ -750510835));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-64326699 - -1380052949) ^ 1315616406)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[1]))
                + Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277245608));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1907073921 + -2048508688) ^ 339496019)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[2]))
                + Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623509422));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378239377)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[3]))
                + Strings.StringTable.aoCfdEPgSSX(-1106657527 ^ -1106703869));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -891980636)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[4]))
                + Strings.StringTable.aoCfdEPgSSX(-1980055168 ^ -1980074870));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-93169709 ^ -93025277)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[5]))
                + Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84279035));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(402901998 ^ 402988754)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[6]))
                + Strings.StringTable.aoCfdEPgSSX(unchecked(60869803 + -2034337399) ^ -1973423298));
            // Ends the header row; the data rows follow.
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648422931));
            // One row per cheque, seven cells in fonts[4], in list order.
            for (int j = 0; j < list2.Count; j++)
            {
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(760530101 ^ 760509059));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1465365746 ^ -1464954852)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][0]))
                    + Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140156223));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162595967)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][1]))
                    + Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -158472149));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -378704365)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][2]))
                    + Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079932647));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(423652133 ^ 424063031)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][3]))
                    + Strings.StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319764745));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545402360)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][4]))
                    + Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648423767));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(2075488206 ^ 2075374512)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][5]))
                    + Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951028777));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1277700902)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[j][6]))
                    + Strings.StringTable.aoCfdEPgSSX(~1747317020 ^ -1747272727));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623509738));
            }
            // A single cheque gets no total row.
            if (checks.Count > 1)
            {
                // Total row built with string.Concat: opener, label with title and currency,
                // separator, formatted sum, closer.
                stringBuilder.Append(string.Concat(new string[5]
                {
                    Strings.StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1727601175),
                    FormatFontSpan(fonts[3], Strings.StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209303905) + title
                        + Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648794587) + ValdaLor.Controls.CurrencyLabel.Currency
                        + Strings.StringTable.aoCfdEPgSSX(-173935699 ^ -173947853)),
                    Strings.StringTable.aoCfdEPgSSX(~416100451 ^ -416017910),
                    FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num, true))),
                    Strings.StringTable.aoCfdEPgSSX(unchecked(-(-488126055)) ^ 488145017)
                }));
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Cheque table used by BuildFinanceReportEn. The layout is the same seven columns, but the
        /// third header and the heading are built from partyType, and the total label also uses
        /// partyType.
        /// </summary>
        private static string BuildCheckTableEn(string title, Font[] fonts, List<Check> checks, string partyType)
        {
            // An empty list returns "", so the caller can append it unconditionally.
            if (checks.Count == 0)
            {
                return "";
            }
            StringBuilder stringBuilder = new StringBuilder();
            List<string> list = new List<string>();
            List<string[]> list2 = new List<string[]>();
            list.Add(Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451457647));
            list.Add(Strings.StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162605709));
            // The third header is partyType followed by an entry and heads the CheckTag column.
            list.Add(partyType + Strings.StringTable.aoCfdEPgSSX(1558912090 ^ 1559085926));
            list.Add(Strings.StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1674023304));
            list.Add(Strings.StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1727604015));
            list.Add(Strings.StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1277701834));
            list.Add(Strings.StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42075133) + ValdaLor.Controls.CurrencyLabel.Currency
                + Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451595103));
            double num = 0.0;
            for (int i = 0; i < checks.Count; i++)
            {
                string[] array = new string[list.Count];
                array[0] = (i + 1).ToString();
                array[1] = checks[i].CheckID.ToString();
                // Prints the finance ID that BuildFinanceReportEn stamped on each cheque.
                array[2] = checks[i].CheckTag.ToString();
                array[3] = checks[i].CheckNumber;
                array[4] = checks[i].CheckTo;
                array[5] = Formatters.DateFormatter.ToPersianDate(checks[i].CheckDate);
                array[6] = Utils.ToNumberString(checks[i].CheckPrice, true);
                list2.Add(array);
                num += checks[i].CheckPrice;
            }
            // Heading from partyType plus a suffix entry, heading font.
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629635085)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(partyType + Strings.StringTable.aoCfdEPgSSX(-999641371 >> 2 ^ -249804385)))
                + Strings.StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965800083));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685580109));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-93169709 ^ -93027601)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[0]))
                + Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66241849));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -378707907)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[1]))
                + Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892133980));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553913875)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[2]))
                + Strings.StringTable.aoCfdEPgSSX(-1917668705 ^ -1917712491));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-222813465 ^ -222365733)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[3]))
                + Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621145115));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 3089313)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[4]))
                + Strings.StringTable.aoCfdEPgSSX(-281025494 ^ -281063136));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159020318)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[5]))
                + Strings.StringTable.aoCfdEPgSSX(423652133 ^ 423681583));
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66364687)
                + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(list[6]))
                + Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506664780));
            // Ends the header row.
            stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1037615636 ^ 1037595738));
            // Seven cells per cheque in fonts[4], in the order the finance loop collected them.
            for (int k = 0; k < list2.Count; k++)
            {
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(-1980055168 ^ -1980074058));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553910333)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[k][0]))
                    + Strings.StringTable.aoCfdEPgSSX(unchecked(123939433 - -1607469971) ^ 1731428598));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015962350)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[k][1]))
                    + Strings.StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162715239));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159020508)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[k][2]))
                    + Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159128516));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(~416100451 ^ -416017266)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[k][3]))
                    + Strings.StringTable.aoCfdEPgSSX(unchecked(2060864798 + -2002766996) ^ 58078592));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1396272837 ^ 1396683389)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[k][4]))
                    + Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939015942));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1707867869 ^ 1707942563)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[k][5]))
                    + Strings.StringTable.aoCfdEPgSSX(-1148241575 ^ -1148220333));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 2722662)
                    + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(list2[k][6]))
                    + Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569755112));
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216257774));
            }
            // Total row only when two or more cheques are listed.
            if (checks.Count > 1)
            {
                // Label from partyType and the currency, followed by the formatted sum of
                // CheckPrice.
                stringBuilder.Append(Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 2723160)
                    + FormatFontSpan(fonts[3], Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33880696) + partyType
                        + Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569610918) + ValdaLor.Controls.CurrencyLabel.Currency
                        + Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506632672))
                    + Strings.StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185758765)
                    + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(Utils.ToNumberString(num, true)))
                    + Strings.StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132567762));
            }
            // Heading, header row, rows and optional total.
            return stringBuilder.ToString();
        }
    }
}

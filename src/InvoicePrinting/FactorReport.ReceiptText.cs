/*
 * Builds a complete receipt document as one string by appending fragments looked up in StringTable
 * in a fixed order. The order is a header from BuildFishHeader, the title, optional number and
 * date lines, a table header, one table row per entry of rows, an optional totals row, summary
 * lines, optional signature, contact and print-date blocks, and a closing footer. Which lines and
 * cells appear depends on settings read from ValdaLor.Code.Utils.DisplayData, mostly compared with
 * 2, and on whether given entries of values are empty. The header loop, the row loop and the
 * totals row repeat the same visibility conditions and span counts, so changing one without the
 * others misaligns the table. The fonts array and headerStyle produced by BuildFishHeader are
 * shared by every later step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using DateFormatter = Formatters.DateFormatter;
using StringTable = Strings.StringTable;

namespace InvoicePrinting
{
    internal partial class FactorReport : PrintLayout.ReceiptFormatter
    {
        /// <summary>
        /// captions and values are parallel lists read by fixed index. captions[2], captions[6],
        /// values[2], values[4], values[5] and values[6] are read on every call, so both lists need
        /// at least seven entries, and higher indexes up to 17 are read when their settings call
        /// for them. columns must hold at least rows[0].Length entries, and every row must be at
        /// least that long. The result exists only as the returned string; nothing else is written.
        /// </summary>
        public static string BuildReceiptText(string title, List<string> columns, List<string[]> rows, List<string> captions, List<string> values, string extraHtml)
        {
            // display holds the settings object, but the FactorRoll checks below read it again
            // through ValdaLor.Code.Utils.DisplayData instead of through display.
            var display = ValdaLor.Code.Utils.DisplayData;
            // int.Parse throws a FormatException when FishWidth is not a plain integer, and it
            // throws on null. Nothing is built in either case.
            int width = int.Parse(display.FishWidth);
            // A FishWidth of "80" leaves width at 74. The width fragment at the start and the
            // digital signature size both use this reduced value.
            width -= 6;
            // Both headerStyle and fonts are filled by the out parameters of BuildFishHeader on
            // the next lines. headerStyle is reused later by the print-date block and the footer.
            string headerStyle = "";

            Font[] fonts;
            StringBuilder builder = new StringBuilder();
            // Later code indexes fonts[1] through fonts[4], so the array returned here needs at
            // least five entries. fonts[3] styles captions, headers and totals, fonts[4] styles
            // table cells and the width fragment, and fonts[1] and fonts[2] style the phone and
            // address texts.
            builder.Append(BuildFishHeader(out fonts, out headerStyle));

            // The reduced width is written into the text directly and is also passed with fonts[4]
            // to BuildFontSpecWithIndex. Both places therefore see the same number.
            builder.Append(StringTable.Get(unchecked(-1907073921 + -2048508688) ^ 339354879) + width.ToString() + StringTable.Get(-653010601 ^ -653040409) + BuildFontSpecWithIndex(fonts[4], width) + StringTable.Get(925632844 ^ 925678758));
            builder.Append(StringTable.Get(unchecked(992755728 - 2124515157) ^ -1131802995));

            // The title is converted with ToLocalDigits and wrapped in a fonts[3] span. The same
            // title is later searched in the signature block to pick a layout.
            builder.Append(StringTable.Get(-186331871 ^ -186395215) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(title)) + StringTable.Get(900815776 ^ 1655684855 ^ 1461604445));

            builder.Append(StringTable.Get(-93169709 ^ -93134435));
            builder.Append(StringTable.Get(-222813465 ^ -222784303));

            // The number line is written only when FactorNumber is 2. Only the caption gets a font
            // span, while values[0] is written with ToLocalDigits alone.
            if (display.FactorNumber == 2)
            {
                builder.Append(StringTable.Get(1396272837 ^ 1396300019));
                builder.Append(StringTable.Get(259291438 ^ 259164748) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(captions[0])) + DateFormatter.ToLocalDigits(values[0]) + StringTable.Get(-286763436 ^ -1434599554 ^ 1150639136));
                builder.Append(StringTable.Get(unchecked(127475729 + 2094531037) ^ -2072930400));
            }
            // The date line follows the same pattern as the number line, using index 1 and the
            // FactorDate setting.
            if (display.FactorDate == 2)
            {
                builder.Append(StringTable.Get(1707867869 ^ 1707821291));
                builder.Append(StringTable.Get(1984844393 ^ 1984471307) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(captions[1])) + DateFormatter.ToLocalDigits(values[1]) + StringTable.Get(-525825885 ^ -525845079));
                builder.Append(StringTable.Get(1707867869 ^ 1707821203));
            }

            builder.Append(StringTable.Get(1629788559 ^ 1629761473));
            builder.Append(StringTable.Get(unchecked(2052491022 - -537596832) ^ -1704907624));
            // The line for captions[2] and values[2] has no setting and is written on every call.
            builder.Append(StringTable.Get(unchecked(-831817832 + 990983990) ^ 159014316) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(captions[2])) + DateFormatter.ToLocalDigits(values[2]) + StringTable.Get(-1106657527 ^ -1106703869));
            builder.Append(StringTable.Get(-2086315937 ^ -2086277615));

            // colSpan starts at 1 and grows by one for each header cell that the loop below leaves
            // out. That widens the spanning column so the row keeps its overall width. Example:
            // FactorRow, FactorProductCode, FactorCount and FactorUnit all not 2 gives 5. With
            // FactorRoll 2, FactorAmountFi 2, FactorEndTime 2 and values[11] non-empty, no further
            // cell is hidden, so colSpan stays 5.
            int colSpan = 1;
            // Each of these four checks is the exact opposite of the condition under which the
            // header loop writes the matching column. A column that is not written therefore
            // always adds one to the span.
            if (display.FactorRow != 2)
            {
                colSpan++;
            }
            if (display.FactorProductCode != 2)
            {
                colSpan++;
            }
            if (display.FactorCount != 2)
            {
                colSpan++;
            }
            if (display.FactorUnit != 2)
            {
                colSpan++;
            }
            // For each FactorRoll value, the increments below are the negations of the conditions
            // that show the combined cells in the header loop. A FactorRoll other than 2, 3 or 4
            // adds nothing here, and it also writes none of those combined cells.
            if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
            {
                if (display.FactorAmountFi != 2)
                {
                    // Under FactorRoll 2, the amount cell is hidden only when FactorAmountFi is
                    // not 2 and its start-time part is also absent. The start-time part is absent
                    // when FactorStartTime is not 2 or when values[11] and values[14] are both
                    // empty.
                    if (display.FactorStartTime != 2 || (DateFormatter.IsEmptyValue(values[11]) && DateFormatter.IsEmptyValue(values[14])))
                    {
                        colSpan++;
                    }
                }
                // The end-time cell under FactorRoll 2 is shown only when FactorEndTime is 2 and
                // values[11] is non-empty. Otherwise it is hidden and the span grows.
                if (display.FactorEndTime != 2 || DateFormatter.IsEmptyValue(values[11]))
                {
                    colSpan++;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
            {
                if (display.FactorAmountFi != 2)
                {
                    // Under FactorRoll 3, the second part of the amount cell depends on
                    // DiscountUnit and values[11] rather than on the start-time setting.
                    if (display.DiscountUnit != 2 || DateFormatter.IsEmptyValue(values[11]))
                    {
                        colSpan++;
                    }
                }
                // This is the negation of the show condition for the start/discount cell in the
                // header loop. That cell appears when either its start-time part or its
                // DiscountUnit part is present.
                if ((display.FactorStartTime != 2 || (DateFormatter.IsEmptyValue(values[11]) && DateFormatter.IsEmptyValue(values[14]))) && (display.DiscountUnit != 2 || DateFormatter.IsEmptyValue(values[11])))
                {
                    colSpan++;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
            {
                if (display.FactorAmountFi != 2)
                {
                    if (display.ShopPrice != 2 || DateFormatter.IsEmptyValue(values[11]))
                    {
                        colSpan++;
                    }
                }
                // The two nested ifs together act as one AND. The cell is hidden only when both
                // its start-time part and its ShopPrice part are absent.
                if (display.FactorStartTime != 2 || (DateFormatter.IsEmptyValue(values[11]) && DateFormatter.IsEmptyValue(values[14])))
                {
                    if (display.ShopPrice != 2 || DateFormatter.IsEmptyValue(values[11]))
                    {
                        colSpan++;
                    }
                }
            }

            builder.Append(StringTable.Get(unchecked(852692946 + 252687267) ^ 1105360195));

            // Each header text is matched by ordinal equality against fixed StringTable entries. A
            // column whose text matches no branch writes nothing and is not counted in colSpan.
            foreach (string column in columns)
            {
                if (column == StringTable.Get(-255955149 ^ -255964123))
                {
                    if (display.FactorRow == 2)
                    {
                        // The row-number header cell is written only when FactorRow is 2. This
                        // mirrors the increment of colSpan when FactorRow is not 2.
                        builder.Append(StringTable.Get(-1713910655 ^ -1714365769) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(column)) + StringTable.Get(1624127018 << 4 ^ 216258474));
                    }
                }
                else if (column == StringTable.Get(991556403 ^ -2117968393 ^ -1160014814))
                {
                    if (display.FactorProductCode == 2)
                    {
                        builder.Append(StringTable.Get(-2100402343 ^ -2100727509) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(column)) + StringTable.Get(1352376039 >> 5 ^ 42232317));
                    }
                }
                else if (column == StringTable.Get(~1685544826 ^ -1685546801) || column == StringTable.Get(-1980055168 ^ -1979853010) || column == StringTable.Get(925632844 ^ 925848434))
                {
                    // Any of these three header texts always gets a cell, and it carries the
                    // computed colSpan. This cell absorbs the width of every hidden column.
                    builder.Append(StringTable.Get(-887516904 ^ 710915241 ^ -515842311) + colSpan.ToString() + StringTable.Get(991556403 ^ -2117968393 ^ -1159940084) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(column)) + StringTable.Get(1352376039 >> 5 ^ 42232317));
                }
                else if (column == StringTable.Get(unchecked(-(-860395824)) ^ 860397892))
                {
                    if (display.FactorCount == 2)
                    {
                        builder.Append(StringTable.Get(-1980055168 ^ -1979966830) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(column)) + StringTable.Get(1919819027 ^ -1045401791 ^ -1277245608));
                    }
                }
                else if (column == StringTable.Get(-281025494 ^ -281027416))
                {
                    if (display.FactorUnit == 2)
                    {
                        builder.Append(StringTable.Get(-705586786 ^ 657692786 ^ -221979906) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(column)) + StringTable.Get(401230631 >> 2 ^ 100280259));
                    }
                }
                else if (column == StringTable.Get(-1260522911 ^ -1260533617))
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
                    {
                        // Builds one combined cell from two optional parts: the column's own text,
                        // shown when FactorAmountFi is 2, and a second label taken from the string
                        // table. The second part needs FactorStartTime 2 and at least one of
                        // values[11] or values[14] non-empty. The cell is opened only when at
                        // least one part will be written.
                        if (display.FactorAmountFi == 2 || (display.FactorStartTime == 2 && (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))))
                        {
                            builder.Append(StringTable.Get(unchecked(-(750475257)) ^ -750619883));
                            if (display.FactorAmountFi == 2)
                            {
                                builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(column)));
                            }
                            // The separator goes in only when both parts are written. This keeps a
                            // cell with a single part free of a stray separator.
                            if (display.FactorAmountFi == 2 && display.FactorStartTime == 2)
                            {
                                if (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))
                                {
                                    builder.Append(StringTable.Get(428958990 ^ 428986462));
                                }
                            }
                            if (display.FactorStartTime == 2)
                            {
                                if (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))
                                {
                                    // The second label comes from the string table and not from
                                    // columns. It can therefore appear even though no column
                                    // carries that text.
                                    builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(StringTable.Get(-1369901769 ^ -1369912129))));
                                }
                            }
                            builder.Append(StringTable.Get(1726716696 ^ 1726688786));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
                    {
                        // Under FactorRoll 3, the second part of the combined cell depends on
                        // DiscountUnit being 2 and values[11] being non-empty.
                        if (display.FactorAmountFi == 2 || (display.DiscountUnit == 2 && !DateFormatter.IsEmptyValue(values[11])))
                        {
                            builder.Append(StringTable.Get(unchecked(-1182281814 + -1661086953) ^ 1451456979));
                            if (display.FactorAmountFi == 2)
                            {
                                builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(column)));
                            }
                            if (display.FactorAmountFi == 2 && display.DiscountUnit == 2 && !DateFormatter.IsEmptyValue(values[11]))
                            {
                                builder.Append(StringTable.Get(unchecked(992755728 - 2124515157) ^ -1131803157));
                            }
                            if (display.DiscountUnit == 2 && !DateFormatter.IsEmptyValue(values[11]))
                            {
                                builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(StringTable.Get(310633201 ^ 310630939))));
                            }
                            builder.Append(StringTable.Get(-173935699 ^ -173979993));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                    {
                        // FactorRoll 4 repeats the FactorRoll 3 layout, with ShopPrice taking the
                        // place of DiscountUnit.
                        if (display.FactorAmountFi == 2 || (display.ShopPrice == 2 && !DateFormatter.IsEmptyValue(values[11])))
                        {
                            builder.Append(StringTable.Get(-1728573076 ^ -564923689 ^ 1185757353));
                            if (display.FactorAmountFi == 2)
                            {
                                builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(column)));
                            }
                            if (display.FactorAmountFi == 2 && display.ShopPrice == 2 && !DateFormatter.IsEmptyValue(values[11]))
                            {
                                builder.Append(StringTable.Get(-5283729 ^ -5253825));
                            }
                            if (display.ShopPrice == 2 && !DateFormatter.IsEmptyValue(values[11]))
                            {
                                builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(StringTable.Get(-2133133741 ^ -2133162807))));
                            }
                            builder.Append(StringTable.Get(66220083 ^ 66241849));
                        }
                    }
                }
                else if (column == StringTable.Get(~-1621099282 ^ 1621113851) && ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
                {
                    // This branch is reached only under FactorRoll 2. Under other values, a column
                    // with this text falls through to the later comparisons. The cell pairs the
                    // column text with a second table label and is written only when FactorEndTime
                    // is 2 and values[11] is non-empty.
                    if (display.FactorEndTime == 2 && !DateFormatter.IsEmptyValue(values[11]))
                    {
                        builder.Append(StringTable.Get(unchecked(-(-488126055)) ^ 488566133));
                        builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(column)));
                        builder.Append(StringTable.Get(unchecked(-(632280625)) ^ -632251233));
                        builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(StringTable.Get(-1951064867 ^ -1951062017))));
                        builder.Append(StringTable.Get(11050499 ^ 11021065));
                    }
                }
                else if (column == StringTable.Get(1396680984 ^ 1396675008))
                {
                    // This column produces a combined cell only under FactorRoll 3 or 4. Its first
                    // part is the column text when the start-time condition holds, and its second
                    // part is a table label when DiscountUnit (roll 3) or ShopPrice (roll 4) is 2
                    // with values[11] non-empty.
                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
                    {
                        if ((display.FactorStartTime == 2 && (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))) || (display.DiscountUnit == 2 && !DateFormatter.IsEmptyValue(values[11])))
                        {
                            builder.Append(StringTable.Get(-173935699 ^ -173594433));
                            if (display.FactorStartTime == 2)
                            {
                                if (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))
                                {
                                    builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(column)));
                                }
                            }
                            // The start-time condition is checked twice. The first check writes
                            // the column text, and this one adds the separator only when the
                            // second part will follow.
                            if (display.FactorStartTime == 2)
                            {
                                if (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))
                                {
                                    if (display.DiscountUnit == 2 && !DateFormatter.IsEmptyValue(values[11]))
                                    {
                                        builder.Append(StringTable.Get(1326547134 ^ 1326527982));
                                    }
                                }
                            }
                            if (display.DiscountUnit == 2 && !DateFormatter.IsEmptyValue(values[11]))
                            {
                                builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(StringTable.Get(-1400121827 ^ -1400115905))));
                            }
                            builder.Append(StringTable.Get(-1506628674 ^ -1506664780));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                    {
                        if ((display.FactorStartTime == 2 && (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))) || (display.ShopPrice == 2 && !DateFormatter.IsEmptyValue(values[11])))
                        {
                            builder.Append(StringTable.Get(-1974471774 ^ -1974916944));
                            if (display.FactorStartTime == 2)
                            {
                                if (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))
                                {
                                    builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(column)));
                                }
                            }
                            if (display.FactorStartTime == 2)
                            {
                                if (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))
                                {
                                    if (display.ShopPrice == 2 && !DateFormatter.IsEmptyValue(values[11]))
                                    {
                                        builder.Append(StringTable.Get(-1828590831 >> 2 ^ -457125996));
                                    }
                                }
                            }
                            if (display.ShopPrice == 2 && !DateFormatter.IsEmptyValue(values[11]))
                            {
                                builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(StringTable.Get(735312517 ^ 735297959))));
                            }
                            builder.Append(StringTable.Get(-43166158 ^ -43130056));
                        }
                    }
                }
                else if (column == StringTable.Get(1005874251 << 3 ^ -542942952))
                {
                    // The last column's cell is always written. When FactorServiceFi is 2 and
                    // values[14] is non-empty, DisplayData.TaxText and a separator are placed
                    // before the column text.
                    builder.Append(StringTable.Get(unchecked(-(892098386)) ^ -891980868));
                    if (display.FactorServiceFi == 2 && !DateFormatter.IsEmptyValue(values[14]))
                    {
                        builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(ValdaLor.Code.Utils.DisplayData.TaxText)));
                        builder.Append(StringTable.Get(-281025494 ^ -281063046));
                    }
                    builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(column)));
                    builder.Append(StringTable.Get(1731653178 ^ 1731615536));
                }
            }

            builder.Append(StringTable.Get(-1695134223 ^ -1695089729));
            // With an empty rows list, the body gets no rows, and rows[0] is never read because
            // the loop condition fails first.
            for (int row = 0; row < rows.Count; row++)
            {
                builder.Append(StringTable.Get(-1974471774 ^ -1974516332));
                // Every row is walked up to rows[0].Length. A shorter row throws
                // IndexOutOfRangeException, and a shorter columns list throws
                // ArgumentOutOfRangeException.
                for (int col = 0; col < rows[0].Length; col++)
                {
                    // The branches below mirror the header loop cell for cell, using the same
                    // settings and values checks. A body row therefore has the same cells, and the
                    // same spans, as the header.
                    if (columns[col] == StringTable.Get(-1058509678 ^ -1566037297 ^ 1648387403))
                    {
                        if (display.FactorRow == 2)
                        {
                            builder.Append(StringTable.Get(-1058509678 ^ -1566037297 ^ 1648794959) + FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col])) + StringTable.Get(1091804875 ^ 1091775425));
                        }
                    }
                    else if (columns[col] == StringTable.Get(91772200 ^ 91779022))
                    {
                        if (display.FactorProductCode == 2)
                        {
                            builder.Append(StringTable.Get(unchecked(426916896 + -980752207) ^ -553910333) + FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col])) + StringTable.Get(-286763436 ^ -1434599554 ^ 1150639136));
                        }
                    }
                    else if (columns[col] == StringTable.Get(~-977369140 ^ 977354873) || columns[col] == StringTable.Get(-999641371 >> 2 ^ -249709289) || columns[col] == StringTable.Get(1352376039 >> 5 ^ 42436297))
                    {
                        // Body cells of the spanning column use the same colSpan as their header
                        // cell, so rows and header stay aligned.
                        builder.Append(StringTable.Get(unchecked(1942411925 + -280641164) ^ 1661626177) + colSpan.ToString() + StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051075357) + FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col])) + StringTable.Get(unchecked(2052491022 - -537596832) ^ -1704906844));
                    }
                    else if (columns[col] == StringTable.Get(-1506628674 ^ -1506634806))
                    {
                        if (display.FactorCount == 2)
                        {
                            builder.Append(StringTable.Get(-1465365746 ^ -1464954852) + FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col])) + StringTable.Get(402901998 ^ 402882276));
                        }
                    }
                    else if (columns[col] == StringTable.Get(1707867869 ^ 1707853407))
                    {
                        if (display.FactorUnit == 2)
                        {
                            builder.Append(StringTable.Get(1984844393 ^ 1984465275) + FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col])) + StringTable.Get(401230631 >> 2 ^ 100280259));
                        }
                    }
                    else if (columns[col] == StringTable.Get(unchecked(992755728 - 2124515157) ^ -1131773355))
                    {
                        // The combined amount cell reads the current cell plus a neighbouring cell
                        // further right in the same row, so rows must extend that far. For
                        // example, an amount column at index 5 reads index 8 under FactorRoll 2,
                        // index 6 under 3 and index 7 under 4.
                        if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
                        {
                            if (display.FactorAmountFi == 2 || (display.FactorStartTime == 2 && (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))))
                            {
                                builder.Append(StringTable.Get(-1523400581 ^ -1523311767));
                                if (display.FactorAmountFi == 2)
                                {
                                    builder.Append(FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col])));
                                }
                                if (display.FactorAmountFi == 2 && display.FactorStartTime == 2)
                                {
                                    if (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))
                                    {
                                        builder.Append(StringTable.Get(1326547134 ^ 1326527982));
                                    }
                                }
                                if (display.FactorStartTime == 2)
                                {
                                    if (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))
                                    {
                                        // Under FactorRoll 2, the start-time part takes its text
                                        // from three positions to the right of the amount column.
                                        builder.Append(FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col + 3])));
                                    }
                                }
                                builder.Append(StringTable.Get(-158507743 ^ -158472149));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
                        {
                            if (display.FactorAmountFi == 2 || (display.DiscountUnit == 2 && !DateFormatter.IsEmptyValue(values[11])))
                            {
                                builder.Append(StringTable.Get(-1713910655 ^ -1714350189));
                                if (display.FactorAmountFi == 2)
                                {
                                    builder.Append(FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col])));
                                }
                                if (display.FactorAmountFi == 2 && display.DiscountUnit == 2 && !DateFormatter.IsEmptyValue(values[11]))
                                {
                                    builder.Append(StringTable.Get(402901998 ^ 402882238));
                                }
                                if (display.DiscountUnit == 2 && !DateFormatter.IsEmptyValue(values[11]))
                                {
                                    // Under FactorRoll 3, the DiscountUnit part reads the cell
                                    // directly after the amount column.
                                    builder.Append(FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col + 1])));
                                }
                                builder.Append(StringTable.Get(423652133 ^ 423681583));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                        {
                            if (display.FactorAmountFi == 2 || (display.ShopPrice == 2 && !DateFormatter.IsEmptyValue(values[11])))
                            {
                                builder.Append(StringTable.Get(176155370 >> 6 ^ 3089593));
                                if (display.FactorAmountFi == 2)
                                {
                                    builder.Append(FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col])));
                                }
                                if (display.FactorAmountFi == 2 && display.ShopPrice == 2 && !DateFormatter.IsEmptyValue(values[11]))
                                {
                                    builder.Append(StringTable.Get(402901998 ^ 402882238));
                                }
                                if (display.ShopPrice == 2 && !DateFormatter.IsEmptyValue(values[11]))
                                {
                                    // Under FactorRoll 4, the ShopPrice part reads two positions
                                    // to the right.
                                    builder.Append(FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col + 2])));
                                }
                                builder.Append(StringTable.Get(-1313072966 ^ -1313034832));
                            }
                        }
                    }
                    else if (columns[col] == StringTable.Get(-2133133741 ^ -2133143879) && ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
                    {
                        // The end-time cell writes the current cell and the next one, with a
                        // separator between them. It appears only under FactorRoll 2 with
                        // FactorEndTime 2 and values[11] non-empty.
                        if (display.FactorEndTime == 2 && !DateFormatter.IsEmptyValue(values[11]))
                        {
                            builder.Append(StringTable.Get(unchecked(1238078683 + -222499551) ^ 1015962350));
                            builder.Append(FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col])));
                            builder.Append(StringTable.Get(-1713910655 ^ -1713931823));
                            builder.Append(FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col + 1])));
                            builder.Append(StringTable.Get(1543867839 ^ 1543846069));
                        }
                    }
                    else if (columns[col] == StringTable.Get(-158507743 ^ -158505479))
                    {
                        // For both FactorRoll 3 and 4, this cell shows its own value and, when the
                        // DiscountUnit or ShopPrice part is present, the value two positions to
                        // the right.
                        if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
                        {
                            if ((display.FactorStartTime == 2 && (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))) || (display.DiscountUnit == 2 && !DateFormatter.IsEmptyValue(values[11])))
                            {
                                builder.Append(StringTable.Get(364158991 << 2 ^ 1456757550));
                                if (display.FactorStartTime == 2)
                                {
                                    if (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))
                                    {
                                        builder.Append(FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col])));
                                    }
                                }
                                if (display.FactorStartTime == 2)
                                {
                                    if (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))
                                    {
                                        if (display.DiscountUnit == 2 && !DateFormatter.IsEmptyValue(values[11]))
                                        {
                                            builder.Append(StringTable.Get(unchecked(-1907073921 + -2048508688) ^ 339356735));
                                        }
                                    }
                                }
                                if (display.DiscountUnit == 2 && !DateFormatter.IsEmptyValue(values[11]))
                                {
                                    builder.Append(FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col + 2])));
                                }
                                builder.Append(StringTable.Get(-1440235460 ^ -1440254666));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                        {
                            if ((display.FactorStartTime == 2 && (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))) || (display.ShopPrice == 2 && !DateFormatter.IsEmptyValue(values[11])))
                            {
                                builder.Append(StringTable.Get(-1058509678 ^ -1566037297 ^ 1648794959));
                                if (display.FactorStartTime == 2)
                                {
                                    if (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))
                                    {
                                        builder.Append(FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col])));
                                    }
                                }
                                if (display.FactorStartTime == 2)
                                {
                                    if (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))
                                    {
                                        if (display.ShopPrice == 2 && !DateFormatter.IsEmptyValue(values[11]))
                                        {
                                            builder.Append(StringTable.Get(unchecked(1942411925 + -280641164) ^ 1661741401));
                                        }
                                    }
                                }
                                if (display.ShopPrice == 2 && !DateFormatter.IsEmptyValue(values[11]))
                                {
                                    builder.Append(FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col + 2])));
                                }
                                builder.Append(StringTable.Get(-1523400581 ^ -1523419791));
                            }
                        }
                    }
                    else if (columns[col] == StringTable.Get(1745883330 << 5 ^ 33694464))
                    {
                        builder.Append(StringTable.Get(-1139466716 >> 1 ^ -569617408));
                        // The tax prefix reads the cell just before this column. When this branch
                        // writes that prefix, the column cannot be at index 0.
                        if (display.FactorServiceFi == 2 && !DateFormatter.IsEmptyValue(values[14]))
                        {
                            builder.Append(FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col - 1])));
                            builder.Append(StringTable.Get(1919819027 ^ -1045401791 ^ -1277245694));
                        }

                        builder.Append(FormatFontSpan(fonts[4], DateFormatter.ToLocalDigits(rows[row][col])));
                        builder.Append(StringTable.Get(unchecked(938169577 - 1329908945) ^ -391758574));
                    }
                }
                builder.Append(StringTable.Get(unchecked(760156804 + 2102929780) ^ -1431859786));
            }

            // The totals row is built when at least one of its value cells has something to show.
            // That means values[4] or values[5] non-empty, the duration total, the service total,
            // or the roll-specific value in values[11].
            bool hasTotals = false;
            if (!DateFormatter.IsEmptyValue(values[4]))
            {
                hasTotals = true;
            }
            if (!DateFormatter.IsEmptyValue(values[5]))
            {
                hasTotals = true;
            }
            if (display.FactorCount == 2 && display.FactorDuration == 2 && !DateFormatter.IsEmptyValue(values[9]))
            {
                hasTotals = true;
            }
            if (display.FactorServiceFi == 2 && !DateFormatter.IsEmptyValue(values[14]))
            {
                hasTotals = true;
            }

            if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
            {
                if (display.FactorEndTime == 2 && !DateFormatter.IsEmptyValue(values[11]))
                {
                    hasTotals = true;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
            {
                if (display.DiscountUnit == 2 && !DateFormatter.IsEmptyValue(values[11]))
                {
                    hasTotals = true;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
            {
                if (display.ShopPrice == 2 && !DateFormatter.IsEmptyValue(values[11]))
                {
                    hasTotals = true;
                }
            }
            if (hasTotals)
            {
                // totalSpan is how many columns the totals caption cell covers before the first
                // value cell. Example: FactorCount not 2 gives 3 + 2 = 5. Under FactorRoll 2 with
                // FactorStartTime and FactorEndTime both not 2, two more are added, giving 7.
                int totalSpan = 3;
                // When the duration total is not shown, the caption also covers the count and unit
                // positions, which accounts for the fixed +2. Otherwise the branch below adds the
                // unit position only when FactorUnit is not 2.
                if (display.FactorCount != 2 || display.FactorDuration != 2 || DateFormatter.IsEmptyValue(values[9]))
                {
                    totalSpan = totalSpan + 2;
                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
                    {
                        if (display.FactorStartTime != 2 || (DateFormatter.IsEmptyValue(values[11]) && DateFormatter.IsEmptyValue(values[14])))
                        {
                            totalSpan++;
                        }
                        if (display.FactorEndTime != 2 || DateFormatter.IsEmptyValue(values[11]))
                        {
                            totalSpan++;
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
                    {
                        // Under FactorRoll 3, one more column is added when FactorAmountFi is 2,
                        // DiscountUnit is 2, or values[11] is non-empty.
                        if (display.FactorAmountFi == 2 || display.DiscountUnit == 2 || !DateFormatter.IsEmptyValue(values[11]))
                        {
                            totalSpan++;
                        }
                        if ((display.FactorStartTime != 2 || (DateFormatter.IsEmptyValue(values[11]) && DateFormatter.IsEmptyValue(values[14]))) && (display.DiscountUnit != 2 || DateFormatter.IsEmptyValue(values[11])))
                        {
                            totalSpan++;
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                    {
                        if (display.FactorAmountFi == 2 || display.ShopPrice == 2 || !DateFormatter.IsEmptyValue(values[11]))
                        {
                            totalSpan++;
                        }
                        if ((display.FactorStartTime != 2 || (DateFormatter.IsEmptyValue(values[11]) && DateFormatter.IsEmptyValue(values[14]))) && (display.ShopPrice != 2 || DateFormatter.IsEmptyValue(values[11])))
                        {
                            totalSpan++;
                        }
                    }
                }
                else
                {
                    // The duration total will have its own cell here. The caption therefore stops
                    // before it, and only hidden cells after that point still widen the span.
                    if (display.FactorUnit != 2)
                    {
                        totalSpan++;
                    }
                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
                    {
                        if (display.FactorAmountFi != 2)
                        {
                            if (display.FactorStartTime != 2 || (DateFormatter.IsEmptyValue(values[11]) && DateFormatter.IsEmptyValue(values[14])))
                            {
                                totalSpan++;
                            }
                        }
                        if (display.FactorEndTime != 2 || DateFormatter.IsEmptyValue(values[11]))
                        {
                            totalSpan++;
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
                    {
                        if (display.FactorAmountFi != 2)
                        {
                            if (display.DiscountUnit != 2 || DateFormatter.IsEmptyValue(values[11]))
                            {
                                totalSpan++;
                            }
                        }
                        if ((display.FactorStartTime != 2 || (DateFormatter.IsEmptyValue(values[11]) && DateFormatter.IsEmptyValue(values[14]))) && (display.DiscountUnit != 2 || DateFormatter.IsEmptyValue(values[11])))
                        {
                            totalSpan++;
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                    {
                        if (display.FactorAmountFi != 2)
                        {
                            if (display.ShopPrice != 2 || DateFormatter.IsEmptyValue(values[11]))
                            {
                                totalSpan++;
                            }
                        }
                        if (display.FactorStartTime != 2 || (DateFormatter.IsEmptyValue(values[11]) && DateFormatter.IsEmptyValue(values[14])))
                        {
                            if (display.ShopPrice != 2 || DateFormatter.IsEmptyValue(values[11]))
                            {
                                totalSpan++;
                            }
                        }
                    }
                }
                builder.Append(StringTable.Get(~-977369140 ^ 977391109));
                // captions[3] is wrapped in a font span without ToLocalDigits. Its cell spans
                // totalSpan columns.
                builder.Append(StringTable.Get(-898737382 ^ 1976526601 ^ -1079523493) + totalSpan.ToString() + StringTable.Get(-45228902 ^ -45430190) + FormatFontSpan(fonts[3], captions[3]) + StringTable.Get(1396272837 ^ 1396300751));
                if (display.FactorCount == 2 && display.FactorDuration == 2 && !DateFormatter.IsEmptyValue(values[9]))
                {
                    // The duration total is written only when FactorCount and FactorDuration are
                    // both 2 and values[9] is non-empty. It is formatted with FormatAmount, and a
                    // filler fragment follows that is chosen by which later columns are present.
                    builder.Append(StringTable.Get(unchecked(-(892098386)) ^ -891980868) + FormatFontSpan(fonts[3], DateFormatter.FormatAmount(values[9])) + StringTable.Get(-255955149 ^ -255927751));
                    if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
                    {
                        // amountShown is true when the start-time part is absent, meaning
                        // FactorStartTime is not 2 or values[11] and values[14] are both empty.
                        // Together with FactorUnit it selects one of three fillers, or none when
                        // neither applies.
                        bool amountShown = display.FactorStartTime != 2 || (DateFormatter.IsEmptyValue(values[11]) && DateFormatter.IsEmptyValue(values[14]));
                        if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && amountShown)
                        {
                            builder.Append(StringTable.Get(-1465365746 ^ -1464902168));
                        }
                        else if (display.FactorUnit == 2)
                        {
                            builder.Append(StringTable.Get(1731653178 ^ 1731328272));
                        }
                        else if (display.FactorAmountFi == 2 && amountShown)
                        {
                            builder.Append(StringTable.Get(-2086315937 ^ -2086514827));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
                    {
                        // Under FactorRoll 3, one fragment is used when FactorUnit, FactorAmountFi
                        // and DiscountUnit are all 2. Another is used when only some of them are
                        // 2, and nothing is added when none is.
                        if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && display.DiscountUnit == 2)
                        {
                            builder.Append(StringTable.Get(394593515 << 1 ^ 789389104));
                        }
                        else if (display.FactorUnit == 2 || display.FactorAmountFi == 2 || display.DiscountUnit == 2)
                        {
                            builder.Append(StringTable.Get(760530101 ^ 760468383));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                    {
                        if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && display.ShopPrice == 2)
                        {
                            builder.Append(StringTable.Get(unchecked(760156804 + 2102929780) ^ -1432343266));
                        }
                        else if (display.FactorUnit == 2 || display.FactorAmountFi == 2 || display.ShopPrice == 2)
                        {
                            builder.Append(StringTable.Get(1624127018 << 4 ^ 216298890));
                        }
                    }
                }
                // Under FactorRoll 2, the totals for the start-time and end-time parts go into
                // separate cells. Each is formatted with FormatAmount and follows the same
                // conditions as its header part.
                if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 2)
                {
                    if (display.FactorStartTime == 2)
                    {
                        if (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))
                        {
                            builder.Append(StringTable.Get(-1386716213 << 6 ^ 1444817362) + FormatFontSpan(fonts[3], DateFormatter.FormatAmount(values[10])) + StringTable.Get(-1951064867 ^ -1951028777));
                        }
                    }
                    if (display.FactorEndTime == 2 && !DateFormatter.IsEmptyValue(values[11]))
                    {
                        builder.Append(StringTable.Get(-1106657527 ^ -1106287589) + FormatFontSpan(fonts[3], DateFormatter.FormatAmount(values[13])) + StringTable.Get(-455690993 ^ -455737339));
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 3)
                {
                    // Under FactorRoll 3, values[10] and values[13] share one cell, just as in the
                    // header and body, with a separator only when both are present. Here they pass
                    // through ToLocalDigits rather than FormatAmount.
                    if (display.FactorStartTime == 2 && (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14])) || (display.DiscountUnit == 2 && !DateFormatter.IsEmptyValue(values[11])))
                    {
                        builder.Append(StringTable.Get(-1465365746 ^ -1464954852));
                        if (display.FactorStartTime == 2)
                        {
                            if (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))
                            {
                                builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(values[10])));
                            }
                        }
                        if (display.FactorStartTime == 2)
                        {
                            if (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))
                            {
                                if (display.DiscountUnit == 2 && !DateFormatter.IsEmptyValue(values[11]))
                                {
                                    builder.Append(StringTable.Get(-170350901 ^ -170388581));
                                }

                            }
                        }
                        if (display.DiscountUnit == 2 && !DateFormatter.IsEmptyValue(values[11]))
                        {
                            builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(values[13])));
                        }
                        builder.Append(StringTable.Get(-1728573076 ^ -564923689 ^ 1185633969));
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                {
                    // FactorRoll 4 repeats this combined total, with ShopPrice in place of
                    // DiscountUnit.
                    if (display.FactorStartTime == 2 && (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14])) || display.ShopPrice == 2 && !DateFormatter.IsEmptyValue(values[11]))
                    {
                        builder.Append(StringTable.Get(1037615636 ^ 1037965574));
                        if (display.FactorStartTime == 2)
                        {
                            if (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))
                            {
                                builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(values[10])));
                            }
                        }
                        if (display.FactorStartTime == 2)
                        {
                            if (!DateFormatter.IsEmptyValue(values[11]) || !DateFormatter.IsEmptyValue(values[14]))
                            {
                                if (display.ShopPrice == 2 && !DateFormatter.IsEmptyValue(values[11]))
                                {
                                    builder.Append(StringTable.Get(176155370 >> 6 ^ 2706171));
                                }
                            }
                        }
                        if (display.ShopPrice == 2 && !DateFormatter.IsEmptyValue(values[11]))
                        {
                            builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(values[13])));
                        }
                        builder.Append(StringTable.Get(-555002266 ^ -554966164));
                    }
                }
                // The final totals cell optionally places values[14] and a separator before
                // values[3]. This matches the tax prefix of the last column.
                builder.Append(StringTable.Get(11050499 ^ 11420945));
                if (display.FactorServiceFi == 2 && !DateFormatter.IsEmptyValue(values[14]))
                {
                    builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(values[14])));
                    builder.Append(StringTable.Get(-2135152149 ^ -2135122757));
                }
                builder.Append(FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(values[3])));
                builder.Append(StringTable.Get(unchecked(-(1162679661)) ^ -1162715239));
                builder.Append(StringTable.Get(unchecked(-1740300855 - 379479391) ^ -2119823836));
            }

            // The line for captions[4] and values[4] appears only when values[4] is non-empty,
            // which is also one of the triggers for the totals row. Both the caption and the value
            // go through FormatAmount.
            if (!DateFormatter.IsEmptyValue(values[4]))
            {
                builder.Append(StringTable.Get(~-977369140 ^ 977690873) + FormatFontSpan(fonts[3], DateFormatter.FormatAmount(captions[4])) + StringTable.Get(-1148241575 ^ -1148593739) + DateFormatter.FormatAmount(values[4]) + StringTable.Get(1482652636 ^ 1482673602));
            }
            if (!DateFormatter.IsEmptyValue(values[5]))
            {
                builder.Append(StringTable.Get(259291438 ^ 259219940) + FormatFontSpan(fonts[3], DateFormatter.FormatAmount(captions[5])) + StringTable.Get(1984844393 ^ 1984475781) + DateFormatter.FormatAmount(values[5]) + StringTable.Get(1726716696 ^ 1726688518));
            }

            // The line for captions[6] and values[6] has no setting and is written on every call.
            builder.Append(
                StringTable.Get(unchecked(-(-860395824)) ^ 860780718) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(captions[6])) + StringTable.Get(1005874251 << 3 ^ -542801228) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(values[6])) + StringTable.Get(unchecked(123939433 - -1607469971) ^ 1731429346));

            // When FactorAmountFi... FactorAmountLetter is 2, a line for captions[7] and values[7]
            // is added, with only the caption wrapped in a font span.
            if (display.FactorAmountLetter == 2)
            {
                builder.Append(StringTable.Get(-555002266 ^ -554938518) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(captions[7])) + StringTable.Get(1326547134 ^ 1326557410) + DateFormatter.ToLocalDigits(values[7]) + StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051075623));
            }

            // The profit line needs both ShowYourProfit set to 2 and values[12] non-empty.
            if (display.ShowYourProfit == 2 && !DateFormatter.IsEmptyValue(values[12]))
            {
                builder.Append(StringTable.Get(-525825885 ^ -525365143) + FormatFontSpan(fonts[3], DateFormatter.FormatAmount(captions[12])) + StringTable.Get(-1386716213 << 6 ^ 1444811308) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(values[12])) + StringTable.Get(-1523400581 ^ -1523419547));
            }

            // extraHtml is inserted unchanged at this point, between the summary lines and the
            // debtor lines. Appending a null string adds nothing.
            builder.Append(extraHtml);

            // This check keeps the captions[16] and values[16] reads in range for shorter lists. A
            // list of length 17 skips the letter line when both debtor settings are 2.
            if (captions.Count > 16)
            {
                if (display.FactorDebtor == 2)
                {
                    builder.Append(StringTable.Get(-2133133741 ^ -2132938979) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(captions[16])) + StringTable.Get(-1369901769 ^ -1369445079) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(values[16])) + StringTable.Get(378383533 ^ 378346163));
                }
                if (display.FactorDebtor == 2 && display.FactorDebtorLetter == 2 && captions.Count > 17 && values.Count > 17)
                {
                    builder.Append(StringTable.Get(unchecked(-(-1834076297)) ^ 1834406277) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(captions[17])) + StringTable.Get(364158991 << 2 ^ 1456646240) + DateFormatter.ToLocalDigits(values[17]) + StringTable.Get(1396272837 ^ 1396299995));
                }
                else if (display.FactorDebtorLetter == 2 && display.FactorDebtor != 2)
                {
                    // When only FactorDebtorLetter is 2, the letter-style line uses index 16
                    // instead of 17.
                    builder.Append(StringTable.Get(-1728573076 ^ -564923689 ^ 1185741495) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(captions[16])) + StringTable.Get(-281025494 ^ -281031562) + DateFormatter.ToLocalDigits(values[16]) + StringTable.Get(-455690993 ^ -455736559));
                }
            }
            // The description line needs FactorDesc 2 and a non-empty values[8]. Each occurrence
            // of one table string in values[8] is replaced by another before digit conversion.
            if (display.FactorDesc == 2 && values[8] != "")
            {
                builder.Append(StringTable.Get(-1917668705 ^ -1917566623) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(captions[8])) + StringTable.Get(unchecked(1426230147 + -1484821630) ^ -58597543) + DateFormatter.ToLocalDigits(values[8].Replace(StringTable.Get(-222813465 ^ -222798871), StringTable.Get(-1506628674 ^ -1506664722))) + StringTable.Get(-1139466716 >> 1 ^ -569755380));
            }
            // SignDescList is read at index 1, so it must hold at least two entries. Its Desc
            // receives the same kind of replacement as values[8].
            if (display.SignDescList[1].DescEnable && display.SignDescList[1].Desc != "")
            {
                builder.Append(StringTable.Get(364158991 << 2 ^ 1456763842) + DateFormatter.ToLocalDigits(display.SignDescList[1].Desc.Replace(StringTable.Get(-2060808429 ^ -2060782051), StringTable.Get(-281025494 ^ -281063046))) + StringTable.Get(unchecked(-(-1834076297)) ^ 1834057367));
            }
            // The line for captions[15] and values[15] needs TpUID 2 and a non-empty values[15].
            if (display.TpUID == 2 && values[15] != "")
            {
                builder.Append(StringTable.Get(unchecked(-126813308 - -1854852023) ^ 1727608005) + FormatFontSpan(fonts[3], DateFormatter.ToLocalDigits(captions[15])) + StringTable.Get(-5283729 ^ -5289933) + DateFormatter.ToLocalDigits(values[15]) + StringTable.Get(-281025494 ^ -281062860));
            }
            if (display.SignDescList[1].SignEnable)
            {
                // signContent starts as a fixed table string. With SignDigitalEnable it is
                // replaced by content built from width and Config.AppSetup.InstallDirectory.
                string signContent = StringTable.Get(-1713910655 ^ -1714344377);
                if (display.SignDescList[1].SignDigitalEnable)
                {
                    // The size is 40% of width, so 74 gives 29.6, written with the invariant
                    // culture, so the decimal separator is always a dot.
                    signContent = StringTable.Get(175533786 ^ 175151856) + (width * 0.4).ToString(System.Globalization.CultureInfo.InvariantCulture) + StringTable.Get(1394004284 ^ 1393567064) + Config.AppSetup.InstallDirectory + StringTable.Get(unchecked(1316448684 + -2131816934) ^ -815757092);
                }
                // When the title contains a given table string, signContent goes right after
                // Sign1. Otherwise it goes after the last signature in the first append. A
                // SignCount outside 1 to 4 writes no signature lines in either layout.
                if (title.Contains(StringTable.Get(-585572937 << 1 ^ -1170783198)))
                {
                    if (display.SignDescList[1].SignCount == 1)
                    {
                        builder.Append(StringTable.Get(925632844 ^ 925569244) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + StringTable.Get(378383533 ^ 378345981) + signContent + StringTable.Get(-705586786 ^ 657692786 ^ -221963336));
                    }
                    else if (display.SignDescList[1].SignCount == 2)
                    {
                        builder.Append(StringTable.Get(unchecked(-1182281814 + -1661086953) ^ 1451408209) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + StringTable.Get(-2133133741 ^ -2133179645) + signContent + StringTable.Get(1726716696 ^ 1726775474) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + StringTable.Get(-455690993 ^ -456109099));
                    }
                    else if (display.SignDescList[1].SignCount == 3)
                    {
                        // With three or four signatures, the extra ones go into a second append
                        // after the one holding signContent.
                        builder.Append(StringTable.Get(-1506628674 ^ -1506430418) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + StringTable.Get(unchecked(-(-488126055)) ^ 488145719) + signContent + StringTable.Get(1623489700 ^ 1623418638) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + StringTable.Get(929966722 ^ 929614936));
                        builder.Append(StringTable.Get(423652133 ^ 424112821) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign3) + StringTable.Get(1005874251 << 3 ^ -542867740));
                    }
                    else if (display.SignDescList[1].SignCount == 4)
                    {
                        builder.Append(StringTable.Get(unchecked(1316448684 + -2131816934) ^ -815698346) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + StringTable.Get(-2133133741 ^ -2133179645) + signContent + StringTable.Get(-1681396397 << 4 ^ -1132867942) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + StringTable.Get(1396272837 ^ 1396672543));
                        builder.Append(StringTable.Get(unchecked(-(-312381408)) ^ 312055408) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign3) + StringTable.Get(-1695134223 ^ -1695460429) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign4) + StringTable.Get(-1260522911 ^ -1260710725));
                    }
                }
                else if (display.SignDescList[1].SignCount == 1)
                {
                    builder.Append(StringTable.Get(900815776 ^ 1655684855 ^ 1461320903) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + StringTable.Get(-555002266 ^ -554966218) + signContent + StringTable.Get(900815776 ^ 1655684855 ^ 1461321475));
                }
                else if (display.SignDescList[1].SignCount == 2)
                {
                    // Without the title match, signContent comes after Sign2 rather than after
                    // Sign1.
                    builder.Append(StringTable.Get(687437100 << 2 ^ -1545417440) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + StringTable.Get(394593515 << 1 ^ 789387156) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + StringTable.Get(11050499 ^ 11021139) + signContent + StringTable.Get(91772200 ^ 91808566));
                }
                else if (display.SignDescList[1].SignCount == 3)
                {
                    builder.Append(StringTable.Get(-378817279 ^ -378753903) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + StringTable.Get(-1106657527 ^ -1106337461) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + StringTable.Get(-653010601 ^ -653038585) + signContent + StringTable.Get(175533786 ^ 175560900));
                    builder.Append(StringTable.Get(-1506628674 ^ -1506430418) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign3) + StringTable.Get(99225238 >> 5 ^ 2641096));
                }
                else if (display.SignDescList[1].SignCount == 4)
                {
                    builder.Append(StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051490217) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + StringTable.Get(1543867839 ^ 1543672829) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + StringTable.Get(687437100 << 2 ^ -1545248288) + signContent + StringTable.Get(99225238 >> 5 ^ 3139178));
                    builder.Append(StringTable.Get(1326547134 ^ 1326881070) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign3) + StringTable.Get(-1369901769 ^ -1369445515) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign4) + StringTable.Get(~-1621099282 ^ 1621550539));
                }
            }
            builder.Append(StringTable.Get(unchecked(-1182281814 + -1661086953) ^ 1451562153));

            // The contact block appears when Tel or Address is 3. The phone text uses fonts[1]
            // with ToLocalDigits, and the address uses fonts[2] without it.
            if (display.Tel == 3 || display.Address == 3)
            {
                string contactText = "";
                if (display.Tel == 3)
                {
                    contactText = contactText + FormatFontSpan(fonts[1], DateFormatter.ToLocalDigits(display.TelText)) + StringTable.Get(1623489700 ^ 1623509492);
                }
                if (display.Address == 3)
                {
                    contactText = contactText + FormatFontSpan(fonts[2], display.AddressText) + StringTable.Get(-222813465 ^ -222783561);
                }
                builder.Append(StringTable.Get(~-1621099282 ^ 1621144941));
                builder.Append(StringTable.Get(unchecked(-(-860395824)) ^ 860855420) + contactText + StringTable.Get(-2086315937 ^ -2086277803));
                builder.Append(StringTable.Get(-1728573076 ^ -564923689 ^ 1185634005));
            }
            // The print-date block uses a default colour string, which PrintDateColor 1 replaces.
            // It reuses headerStyle from BuildFishHeader.
            if (display.PrintDate == 2)
            {
                string dateColor = StringTable.Get(unchecked(1761608187 + -1480506042) ^ 281147055);
                if (display.PrintDateColor == 1)
                {
                    dateColor = StringTable.Get(91772200 ^ 91809592);
                }

                builder.Append(StringTable.Get(-898737382 ^ 1976526601 ^ -1079934467) + dateColor + StringTable.Get(60869803 + -2034337399 ^ -1973422004) + headerStyle + StringTable.Get(1834076297 ^ 1834055197));
                builder.Append(StringTable.Get(-1695134223 ^ -1695091877));
                // The time comes from DateTime.Now formatted with a pattern from the string table.
                // The date comes from DateFormatter.ToLocalDate(DateTime.Today), and both pass
                // through ToLocalDigits.
                builder.Append(StringTable.Get(929966722 ^ 929994176) + DateFormatter.ToLocalDigits(DateTime.Now.ToString(StringTable.Get(1396272837 ^ 1396300709))) + StringTable.Get(~-977369140 ^ 977389435) + DateFormatter.ToLocalDigits(DateFormatter.ToLocalDate(DateTime.Today)));
                builder.Append(StringTable.Get(unchecked(1238078683 + -222499551) ^ 1015551478));
            }
            // The footer is always written, whatever the settings. It reuses headerStyle and
            // inserts Config.AppSetup.DecodedValue04.
            builder.Append(StringTable.Get(unchecked(2052491022 - -537596832) ^ -1704909368) + headerStyle + StringTable.Get(-999641371 >> 2 ^ -249926753));
            builder.Append(StringTable.Get(-1828590831 >> 2 ^ -457126670));
            builder.Append(StringTable.Get(unchecked(938169577 - 1329908945) ^ -391760206) + Config.AppSetup.DecodedValue04 + StringTable.Get(-555002266 ^ -554966508));
            builder.Append(StringTable.Get(1543867839 ^ 1543846897));
            builder.Append(StringTable.Get(-1260522911 ^ -1260567543));
            builder.Append(StringTable.Get(~1747317020 ^ -1747281199));
            // The fragments are joined only here. Nothing is returned or written part-way if an
            // index or parse error is thrown earlier.
            return builder.ToString();
        }
    }
}

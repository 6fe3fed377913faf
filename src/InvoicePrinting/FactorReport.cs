/*
 * Builds the marked-up text of one sales invoice in the string form that ReceiptFormatter works
 * with, for either the A4 or the A5 layout. The text is assembled in a fixed order: the document
 * preamble and fonts, the buyer and header fields, the column header line, one record per row, an
 * optional totals footer, summary amounts, debtor and description lines, signatures, contact
 * details and the closing footer. The settings in Utils.DisplayData decide which columns appear.
 * Whenever a column is dropped, the same conditions widen the column span in the header, the rows
 * and the footer, so those counts and the column tests must change together. The caller passes
 * labels and values as parallel lists indexed by field position, and each position is read at
 * fixed places throughout the method.
 */
using ValdaLor.Code;
using ValdaLor.Controls;
using Formatters;
using PrintLayout;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace InvoicePrinting
{
    internal partial class FactorReport : ReceiptFormatter
    {
        // Methods
        public static string BuildInvoiceText2(string customer, List<string> columns, List<string[]> rows, bool isA4, List<string> labels, List<string> values, string extraText)
        {
            // Every show-or-hide test below reads this settings object. A field value of 2 is the
            // case that emits a column or line. The layout mode is chosen from FactorA4 when isA4
            // is true and from FactorA5 otherwise, and only modes 2, 3 and 4 have branches of
            // their own.
            DisplayInfo info = Utils.DisplayData;
            string footerText = "";
            // BuildPrintDocument hands back the fonts through an out parameter, so this array is
            // replaced by the call. Later code uses index 1 for the telephone, index 2 for the
            // address, index 3 for labels and totals, and index 4 for row cells and the heading
            // descriptor.
            Font[] fontArray = new Font[5];
            StringBuilder builder = new StringBuilder();
            // The preamble has to come first. This call also supplies footerText, which is only
            // used at the very end by BuildFooter.
            builder.Append(ReceiptFormatter.BuildPrintDocument(isA4, out fontArray, out footerText));
            // The descriptor for the row-cell font is placed between two underline rules, so the
            // heading block shows the font used for the table body.
            builder.Append("                            ______________" + "\r\n" + "                        " + ReceiptFormatter.FontDescriptor(fontArray[4]) + "\r\n");
            builder.Append("                            ______________" + "\r\n");
            builder.Append("\r\n");
            // The customer string is printed through FixText here. Its raw form is tested again
            // near the end for a marker that changes the order of the signature layout.
            builder.Append("*مشخصات خریدار: " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(customer)) + "\r\n");
            builder.Append("\r\n");
            builder.Append("*****مشخصات خدمات و کالاها*****" + "\r\n");
            // When the number and the date are both printed, they are indented by 5 and 6. If only
            // one of them is printed, that one is indented by 11. For example, with FactorNumber 2
            // and FactorDate 1, dateIndent becomes 11 but the date line is skipped, and
            // numberIndent becomes 11, giving "%11s" before the number label.
            int numberIndent = 5;
            int dateIndent = 6;
            if (info.FactorNumber != 2)
            {
                dateIndent = 11;
            }
            if (info.FactorDate != 2)
            {
                numberIndent = 11;
            }
            // labels[0]/values[0] hold the invoice number and labels[1]/values[1] hold the date.
            // Each line is written only when its own setting is 2, regardless of the indent chosen
            // above.
            if (info.FactorNumber == 2)
            {
                builder.Append("%" + numberIndent.ToString() + "s" + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(labels[0])) + DateFormatter.FixText(values[0]) + "\r\n");
            }
            if (info.FactorDate == 2)
            {
                builder.Append("%" + dateIndent.ToString() + "s" + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(labels[1])) + DateFormatter.FixText(values[1]) + "\r\n");
            }
            builder.Append("\r\n");
            builder.Append("\r\n");
            // Position 2 is always printed, with a fixed "%2s" prefix. This means labels and
            // values must contain at least three entries even when the number and date are hidden.
            builder.Append("%2s" + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(labels[2])) + DateFormatter.FixText(values[2]) + "\r\n");
            builder.Append("\r\n");
            // columnSpan starts at 1 and gains one for each table column that will be left out. It
            // becomes the width in the "%N." prefix of the amount columns, so the table stays
            // aligned when columns are dropped. For example, with only FactorProductCode hidden
            // and every value present, the span is 2.
            int columnSpan = 1;
            if (info.FactorRow != 2)
            {
                columnSpan++;
            }
            if (info.FactorProductCode != 2)
            {
                columnSpan++;
            }
            if (info.FactorCount != 2)
            {
                columnSpan++;
            }
            if (info.FactorUnit != 2)
            {
                columnSpan++;
            }
            if (info.FactorAmountFi != 2)
            {
                columnSpan++;
            }
            // The start-time column is dropped when its setting is not 2, or when values[11] and
            // values[14] are both zero or empty. This is the exact opposite of the test that
            // prints that column further down.
            if ((info.FactorStartTime != 2) || (DateFormatter.IsZeroOrEmpty(values[11]) && DateFormatter.IsZeroOrEmpty(values[14])))
            {
                columnSpan++;
            }
            // The service column is dropped when FactorServiceFi is not 2 or values[14] is zero or
            // empty, which matches the negation of the header and row tests for the TaxText
            // column.
            if ((info.FactorServiceFi != 2) || DateFormatter.IsZeroOrEmpty(values[14]))
            {
                columnSpan++;
            }
            // In mode 2 the end-time setting controls one discount-style column, in mode 3
            // DiscountUnit does, and in mode 4 ShopPrice does. In each mode, dropping that column
            // adds 2 to the span instead of 1. If the mode is none of 2, 3 or 4, nothing is added.
            if (isA4 && (Utils.DisplayData.FactorA4 == 2) || (!isA4 && (Utils.DisplayData.FactorA5 == 2)))
            {
                if ((info.FactorEndTime != 2) || DateFormatter.IsZeroOrEmpty(values[11]))
                {
                    columnSpan += 2;
                }
            }
            else if (isA4 && (Utils.DisplayData.FactorA4 == 3) || (!isA4 && (Utils.DisplayData.FactorA5 == 3)))
            {
                if ((info.DiscountUnit != 2) || DateFormatter.IsZeroOrEmpty(values[11]))
                {
                    columnSpan += 2;
                }
            }
            else if ((isA4 && (Utils.DisplayData.FactorA4 == 4)) || (!isA4 && (Utils.DisplayData.FactorA5 == 4)))
            {
                if ((info.ShopPrice != 2) || DateFormatter.IsZeroOrEmpty(values[11]))
                {
                    columnSpan += 2;
                }
            }
            // The same fixed header line is written before and after the column names, so the
            // names sit between two identical rows of format markers.
            builder.Append("%s                    %2s               %10s       %12s      %18s" + "\r\n");
            // Columns are handled in the order the caller lists them. Each recognised name writes
            // one line with its own padding and width marker. A name that matches no branch writes
            // nothing.
            foreach (string column in columns)
            {
                if (column == "RowCount")
                {
                    if (info.FactorRow == 2)
                    {
                        builder.Append("%s" + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(column)) + "       %5s" + "\r\n");
                    }
                }
                else if (column == "تعداد")
                {
                    if (info.FactorProductCode == 2)
                    {
                        builder.Append("%" + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(column)) + "   %10s" + "\r\n");
                    }
                }
                else if (((column == "مبلغ قیمت") || (column == "تخفیف قیمت")) || ((column == "مالیات تعداد") || (column == "مبلغ قابل پرداخت")))
                {
                    // The four amount columns are always written, and carry the computed span in
                    // their "%N." prefix. For example, with a span of 3 the prefix becomes "%3."
                    // followed by the styled name and a closing "s".
                    builder.Append("%" + columnSpan.ToString() + "." + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(column)) + "s" + "\r\n");
                }
                else if ((column == "تعداد/مدت") || (column == "مدت استفاده"))
                {
                    if (info.FactorCount == 2)
                    {
                        builder.Append("%           " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(column)) + "     %12s" + "\r\n");
                    }
                }
                else if (column == "واحد")
                {
                    if (info.FactorUnit == 2)
                    {
                        builder.Append("%        " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(column)) + "         %18s" + "\r\n");
                    }
                }
                else if (column == "کد کالا")
                {
                    if (info.FactorAmountFi == 2)
                    {
                        builder.Append("%        " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(column)) + "  %18s" + "\r\n");
                    }
                }
                else if (column == "تاریخ شروع")
                {
                    // The start-time header needs its setting to be 2 and at least one of
                    // values[11] or values[14] to be non-empty. This is the same test that kept
                    // the span from growing at the top of the method.
                    if ((info.FactorStartTime == 2) && (!DateFormatter.IsZeroOrEmpty(values[11]) || !DateFormatter.IsZeroOrEmpty(values[14])))
                    {
                        builder.Append("%               " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(column)) + "            %12s" + "\r\n");
                    }
                }
                else
                {
                    // In mode 2, "مبلغ تخفیف" and "مبلغ استفاده" are both controlled by
                    // FactorEndTime. When that column is hidden, continue skips every later test
                    // for this name, so it writes nothing.
                    if ((column == "مبلغ تخفیف") || (column == "مبلغ استفاده"))
                    {
                        if (isA4 && (Utils.DisplayData.FactorA4 == 2) || (!isA4 && (Utils.DisplayData.FactorA5 == 2)))
                        {
                            if ((info.FactorEndTime != 2) || DateFormatter.IsZeroOrEmpty(values[11]))
                            {
                                continue;
                            }
                            builder.Append("%                 " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(column)) + "              %16s" + "\r\n");
                            continue;
                        }
                    }
                    // In modes 3 and 4, only "مبلغ تخفیف" is matched here, controlled by
                    // DiscountUnit or by ShopPrice. Each branch ends with continue so that a
                    // handled name does not reach the tests below.
                    if (column == "مبلغ تخفیف")
                    {
                        if (isA4 && (Utils.DisplayData.FactorA4 == 3) || (!isA4 && (Utils.DisplayData.FactorA5 == 3)))
                        {
                            if ((info.DiscountUnit != 2) || DateFormatter.IsZeroOrEmpty(values[11]))
                            {
                                continue;
                            }
                            builder.Append("%               " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(column)) + "              %16s" + "\r\n");
                            continue;
                        }
                    }
                    if (column == "مبلغ تخفیف")
                    {
                        if ((isA4 && (Utils.DisplayData.FactorA4 == 4)) || (!isA4 && (Utils.DisplayData.FactorA5 == 4)))
                        {
                            if ((info.ShopPrice != 2) || DateFormatter.IsZeroOrEmpty(values[11]))
                            {
                                continue;
                            }
                            builder.Append("%              " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(column)) + " %16s" + "\r\n");
                            continue;
                        }
                    }
                    if (column == "تخفیف قیمت")
                    {
                        if (isA4 && (Utils.DisplayData.FactorA4 == 2) || (!isA4 && (Utils.DisplayData.FactorA5 == 2)))
                        {
                            if ((info.FactorEndTime == 2) && !DateFormatter.IsZeroOrEmpty(values[11]))
                            {
                                builder.Append("%               " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(column)) + "              %16s" + "\r\n");
                            }
                        }
                        else if (isA4 && (Utils.DisplayData.FactorA4 == 3) || (!isA4 && (Utils.DisplayData.FactorA5 == 3)))
                        {
                            if ((info.DiscountUnit == 2) && !DateFormatter.IsZeroOrEmpty(values[11]))
                            {
                                builder.Append("%               " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(column)) + "              %16s" + "\r\n");
                            }
                        }
                        else if (((isA4 && (Utils.DisplayData.FactorA4 == 4)) || (!isA4 && (Utils.DisplayData.FactorA5 == 4))) && ((info.ShopPrice == 2) && !DateFormatter.IsZeroOrEmpty(values[11])))
                        {
                            builder.Append("%              " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(column)) + " %16s" + "\r\n");
                        }
                    }
                    else if (column == Utils.DisplayData.TaxText)
                    {
                        // The header for the configured tax column is compared against the text
                        // held in TaxText. It prints only when FactorServiceFi is 2 and values[14]
                        // has a value.
                        if ((info.FactorServiceFi == 2) && !DateFormatter.IsZeroOrEmpty(values[14]))
                        {
                            builder.Append("%        " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(column)) + "               %10s" + "\r\n");
                        }
                    }
                    else if (column == ("مبلغ مالیات" + ValdaLor.Controls.CurrencyLabel.Currency))
                    {
                        // The tax-amount column name is built by adding the current currency
                        // label, so it only matches if the caller used the same label. Once
                        // matched, it is written with no setting test.
                        builder.Append("%          " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(column)) + "             %10s" + "\r\n");
                    }
                }
            }
            builder.Append("%s                    %2s               %10s       %12s      %18s" + "\r\n");
            builder.Append("----------------------------------------------------------------" + "\r\n");
            // Each row is wrapped in a "<rowrecord>" marker and a closing "%s" line. Cells go
            // through the same name tests as the header, using the row font instead of the label
            // font. When rows is empty, nothing is written and rows[0] is never read.
            for (int i = 0; i < rows.Count; i++)
            {
                builder.Append("<rowrecord>" + "\r\n");
                // The inner bound is taken from the first row. Every row must therefore have at
                // least that many cells, and columns must have at least that many names, because
                // columns[j] picks the branch for cell j.
                for (int j = 0; j < rows[0].Length; j++)
                {
                    if (columns[j] == "RowCount")
                    {
                        if (info.FactorRow == 2)
                        {
                            builder.Append("%s       " + ReceiptFormatter.FormatFontSpan(fontArray[4], DateFormatter.FixText(rows[i][j])) + "       %5s" + "\r\n");
                        }
                    }
                    else if (columns[j] == "تعداد")
                    {
                        if (info.FactorProductCode == 2)
                        {
                            builder.Append("%s   " + ReceiptFormatter.FormatFontSpan(fontArray[4], DateFormatter.FixText(rows[i][j])) + "   %10s" + "\r\n");
                        }
                    }
                    else if ((columns[j] == "مبلغ قیمت") || (columns[j] == "تخفیف قیمت") || (columns[j] == "مالیات تعداد") || (columns[j] == "مبلغ قابل پرداخت"))
                    {
                        // The amount cells reuse the same columnSpan as their headers. If the span
                        // were computed differently for rows, the body would no longer line up
                        // under the header.
                        builder.Append("%" + columnSpan.ToString() + "." + ReceiptFormatter.FormatFontSpan(fontArray[4], DateFormatter.FixText(rows[i][j])) + "s" + "\r\n");
                    }
                    else if ((columns[j] == "تعداد/مدت") || (columns[j] == "مدت استفاده"))
                    {
                        if (info.FactorCount == 2)
                        {
                            builder.Append("%s           " + ReceiptFormatter.FormatFontSpan(fontArray[4], DateFormatter.FixText(rows[i][j])) + "     %12s" + "\r\n");
                        }
                    }
                    else if (columns[j] == "واحد")
                    {
                        if (info.FactorUnit == 2)
                        {
                            builder.Append("%s        " + ReceiptFormatter.FormatFontSpan(fontArray[4], DateFormatter.FixText(rows[i][j])) + "         %18s" + "\r\n");
                        }
                    }
                    else if (columns[j] == "کد کالا")
                    {
                        if (info.FactorAmountFi == 2)
                        {
                            builder.Append("%s        " + ReceiptFormatter.FormatFontSpan(fontArray[4], DateFormatter.FixText(rows[i][j])) + "  %18s" + "\r\n");
                        }
                    }
                    else if (columns[j] == "تاریخ شروع")
                    {
                        if ((info.FactorStartTime == 2) && (!DateFormatter.IsZeroOrEmpty(values[11]) || !DateFormatter.IsZeroOrEmpty(values[14])))
                        {
                            builder.Append("%s               " + ReceiptFormatter.FormatFontSpan(fontArray[4], DateFormatter.FixText(rows[i][j])) + "            %12s" + "\r\n");
                        }
                    }
                    else
                    {
                        // The cell branches mirror the header ones. The mode, the setting and the
                        // test on values[11] decide whether a discount-style cell is written, and
                        // continue skips the remaining tests once a branch has decided.
                        if ((columns[j] == "مبلغ تخفیف") || (columns[j] == "مبلغ استفاده"))
                        {
                            if (isA4 && (Utils.DisplayData.FactorA4 == 2) || (!isA4 && (Utils.DisplayData.FactorA5 == 2)))
                            {
                                if ((info.FactorEndTime != 2) || DateFormatter.IsZeroOrEmpty(values[11]))
                                {
                                    continue;
                                }
                                builder.Append("%s                 " + ReceiptFormatter.FormatFontSpan(fontArray[4], DateFormatter.FixText(rows[i][j])) + "              %16s" + "\r\n");
                                continue;
                            }
                        }
                        if (columns[j] == "مبلغ تخفیف")
                        {
                            if (isA4 && (Utils.DisplayData.FactorA4 == 3) || (!isA4 && (Utils.DisplayData.FactorA5 == 3)))
                            {
                                if ((info.DiscountUnit != 2) || DateFormatter.IsZeroOrEmpty(values[11]))
                                {
                                    continue;
                                }
                                builder.Append("%s               " + ReceiptFormatter.FormatFontSpan(fontArray[4], DateFormatter.FixText(rows[i][j])) + "              %16s" + "\r\n");
                                continue;
                            }
                        }
                        if (columns[j] == "مبلغ تخفیف")
                        {
                            if ((isA4 && (Utils.DisplayData.FactorA4 == 4)) || (!isA4 && (Utils.DisplayData.FactorA5 == 4)))
                            {
                                if ((info.ShopPrice != 2) || DateFormatter.IsZeroOrEmpty(values[11]))
                                {
                                    continue;
                                }
                                builder.Append("%s              " + ReceiptFormatter.FormatFontSpan(fontArray[4], DateFormatter.FixText(rows[i][j])) + " %16s" + "\r\n");
                                continue;
                            }
                        }
                        if (columns[j] == "تخفیف قیمت")
                        {
                            if (isA4 && (Utils.DisplayData.FactorA4 == 2) || (!isA4 && (Utils.DisplayData.FactorA5 == 2)))
                            {
                                if ((info.FactorEndTime == 2) && !DateFormatter.IsZeroOrEmpty(values[11]))
                                {
                                    builder.Append("%s              " + ReceiptFormatter.FormatFontSpan(fontArray[4], DateFormatter.FixText(rows[i][j])) + "                 %16s" + "\r\n");
                                }
                            }
                            else if (isA4 && (Utils.DisplayData.FactorA4 == 3) || (!isA4 && (Utils.DisplayData.FactorA5 == 3)))
                            {
                                if ((info.DiscountUnit == 2) && !DateFormatter.IsZeroOrEmpty(values[11]))
                                {
                                    builder.Append("%s              " + ReceiptFormatter.FormatFontSpan(fontArray[4], DateFormatter.FixText(rows[i][j])) + "               %16s" + "\r\n");
                                }
                            }
                            else if (((isA4 && (Utils.DisplayData.FactorA4 == 4)) || (!isA4 && (Utils.DisplayData.FactorA5 == 4))) && ((info.ShopPrice == 2) && !DateFormatter.IsZeroOrEmpty(values[11])))
                            {
                                builder.Append("%s                 " + ReceiptFormatter.FormatFontSpan(fontArray[4], DateFormatter.FixText(rows[i][j])) + " %16s" + "\r\n");
                            }
                        }
                        else if (columns[j] == Utils.DisplayData.TaxText)
                        {
                            if ((info.FactorServiceFi == 2) && !DateFormatter.IsZeroOrEmpty(values[14]))
                            {
                                builder.Append("%s        " + ReceiptFormatter.FormatFontSpan(fontArray[4], DateFormatter.FixText(rows[i][j])) + "               %10s" + "\r\n");
                            }
                        }
                        else if (columns[j] == "مبلغ مالیات" + ValdaLor.Controls.CurrencyLabel.Currency)
                        {
                            builder.Append("%s      " + ReceiptFormatter.FormatFontSpan(fontArray[4], DateFormatter.FixText(rows[i][j])) + "             %10s" + "\r\n");
                        }
                    }
                }
                // This "%s" line closes the record opened by "<rowrecord>" for each row.
                builder.Append("%s" + "\r\n");
            }
            // The totals footer is written only when at least one total would show. That means
            // values[4] or values[5] is set, the count-and-duration total in values[9] is enabled
            // and set, the service total in values[14] is shown, or the mode's discount-style
            // total in values[11] is shown.
            bool hasTotals = false;
            if (!DateFormatter.IsZeroOrEmpty(values[4]))
            {
                hasTotals = true;
            }
            if (!DateFormatter.IsZeroOrEmpty(values[5]))
            {
                hasTotals = true;
            }
            if ((info.FactorCount == 2) && (info.FactorDuration == 2) && !DateFormatter.IsZeroOrEmpty(values[9]))
            {
                hasTotals = true;
            }
            if ((info.FactorServiceFi == 2) && !DateFormatter.IsZeroOrEmpty(values[14]))
            {
                hasTotals = true;
            }
            if (isA4 && (Utils.DisplayData.FactorA4 == 2) || (!isA4 && (Utils.DisplayData.FactorA5 == 2)))
            {
                if ((info.FactorEndTime == 2) && !DateFormatter.IsZeroOrEmpty(values[11]))
                {
                    hasTotals = true;
                }
            }
            else if (isA4 && (Utils.DisplayData.FactorA4 == 3) || (!isA4 && (Utils.DisplayData.FactorA5 == 3)))
            {
                if ((info.DiscountUnit == 2) && !DateFormatter.IsZeroOrEmpty(values[11]))
                {
                    hasTotals = true;
                }
            }
            else if ((isA4 && (Utils.DisplayData.FactorA4 == 4)) || (!isA4 && (Utils.DisplayData.FactorA5 == 4)))
            {
                if ((info.ShopPrice == 2) && !DateFormatter.IsZeroOrEmpty(values[11]))
                {
                    hasTotals = true;
                }
            }
            if (hasTotals)
            {
                // footerSpan is the width before the footer label. It starts at 3 and grows for
                // each column that will have no amount in the footer row, so the amounts below
                // line up with the table columns.
                int footerSpan = 3;
                // When the duration total is not printed, the mode adds a block width instead: 3
                // in mode 2 and 4 in modes 3 and 4. For example, in mode 2 with start time,
                // service and end time all shown, footerSpan ends at 6.
                if (((info.FactorCount != 2) || (info.FactorDuration != 2)) || DateFormatter.IsZeroOrEmpty(values[9]))
                {
                    if (isA4 && (Utils.DisplayData.FactorA4 == 2) || (!isA4 && (Utils.DisplayData.FactorA5 == 2)))
                    {
                        footerSpan += 3;
                    }
                    else if (isA4 && (Utils.DisplayData.FactorA4 == 3) || (!isA4 && (Utils.DisplayData.FactorA5 == 3)))
                    {
                        footerSpan += 4;
                    }
                    else if ((isA4 && (Utils.DisplayData.FactorA4 == 4)) || (!isA4 && (Utils.DisplayData.FactorA5 == 4)))
                    {
                        footerSpan += 4;
                    }
                }
                else
                {
                    // When the duration total is printed, the span grows by one for each hidden
                    // unit, hidden code column and, in modes 3 and 4, hidden discount-style
                    // column. The amount columns that are shown are then covered by the padding
                    // written after values[9].
                    if (info.FactorUnit != 2)
                    {
                        footerSpan++;
                    }
                    if (info.FactorAmountFi != 2)
                    {
                        footerSpan++;
                    }
                    if (isA4 && (Utils.DisplayData.FactorA4 == 3) || (!isA4 && (Utils.DisplayData.FactorA5 == 3)))
                    {
                        if ((info.DiscountUnit != 2) || DateFormatter.IsZeroOrEmpty(values[11]))
                        {
                            footerSpan++;
                        }
                    }
                    else if ((isA4 && (Utils.DisplayData.FactorA4 == 4)) || (!isA4 && (Utils.DisplayData.FactorA5 == 4)))
                    {
                        if ((info.ShopPrice != 2) || DateFormatter.IsZeroOrEmpty(values[11]))
                        {
                            footerSpan++;
                        }
                    }
                }
                // The additions below apply in both branches. Worked example: mode 3 with no
                // duration total, service hidden and discount hidden gives 3+4+1+1 = 9, with start
                // time shown.
                if ((info.FactorStartTime != 2) || DateFormatter.IsZeroOrEmpty(values[11]) && DateFormatter.IsZeroOrEmpty(values[14]))
                {
                    footerSpan++;
                }
                if ((info.FactorServiceFi != 2) || DateFormatter.IsZeroOrEmpty(values[14]))
                {
                    footerSpan++;
                }
                if (isA4 && (Utils.DisplayData.FactorA4 == 2) || (!isA4 && (Utils.DisplayData.FactorA5 == 2)))
                {
                    if ((info.FactorEndTime != 2) || DateFormatter.IsZeroOrEmpty(values[11]))
                    {
                        footerSpan += 2;
                    }
                }
                else if (isA4 && (Utils.DisplayData.FactorA4 == 3) || (!isA4 && (Utils.DisplayData.FactorA5 == 3)))
                {
                    if ((info.DiscountUnit != 2) || DateFormatter.IsZeroOrEmpty(values[11]))
                    {
                        footerSpan++;
                    }
                }
                else if ((isA4 && (Utils.DisplayData.FactorA4 == 4)) || (!isA4 && (Utils.DisplayData.FactorA5 == 4)))
                {
                    if ((info.ShopPrice != 2) || DateFormatter.IsZeroOrEmpty(values[11]))
                    {
                        footerSpan++;
                    }
                }
                // The footer row is enclosed in start and end markers, and consists of labels[3]
                // followed by the amounts in table order. Without the markers, the row is not
                // delimited from the lines that follow it.
                builder.Append("<Col><C5: Footer-05-Start></Col>" + "\r\n");
                // labels[3] is styled without the FixText step used for most other labels.
                builder.Append("%" + footerSpan.ToString() + "s" + ReceiptFormatter.FormatFontSpan(fontArray[3], labels[3]) + "\r\n");
                // The duration total in values[9] is followed by a run of spaces. The length of
                // that run depends on the mode and on which of the unit, code and discount-style
                // columns are shown. In mode 4, for example, all three shown gives one space and
                // two shown gives four.
                if ((info.FactorCount == 2) && (info.FactorDuration == 2) && !DateFormatter.IsZeroOrEmpty(values[9]))
                {
                    builder.Append(ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FormatAmount(values[9])) + "\r\n");
                    if (isA4 && (Utils.DisplayData.FactorA4 == 2) || (!isA4 && (Utils.DisplayData.FactorA5 == 2)))
                    {
                        if ((info.FactorUnit == 2) && (info.FactorAmountFi == 2))
                        {
                            builder.Append("  ");
                        }
                        else if ((info.FactorUnit == 2) || (info.FactorAmountFi == 2))
                        {
                            builder.Append(" ");
                        }
                    }
                    else if (isA4 && (Utils.DisplayData.FactorA4 == 3) || (!isA4 && (Utils.DisplayData.FactorA5 == 3)))
                    {
                        if ((info.FactorUnit == 2) && (info.FactorAmountFi == 2) && (info.DiscountUnit == 2) && !DateFormatter.IsZeroOrEmpty(values[11]))
                        {
                            builder.Append("    ");
                        }
                        else if (((info.FactorUnit == 2) && (info.FactorAmountFi == 2)) || (((info.FactorUnit == 2) && (info.DiscountUnit == 2)) && !DateFormatter.IsZeroOrEmpty(values[11])) || (((info.FactorAmountFi == 2) && (info.DiscountUnit == 2)) && !DateFormatter.IsZeroOrEmpty(values[11])))
                        {
                            builder.Append("   ");
                        }
                        else if ((info.FactorUnit == 2) || (info.FactorAmountFi == 2) || (info.DiscountUnit == 2))
                        {
                            builder.Append("  ");
                        }
                    }
                    else if ((isA4 && (Utils.DisplayData.FactorA4 == 4)) || (!isA4 && (Utils.DisplayData.FactorA5 == 4)))
                    {
                        if ((info.FactorUnit == 2) && (info.FactorAmountFi == 2) && (info.ShopPrice == 2) && !DateFormatter.IsZeroOrEmpty(values[11]))
                        {
                            builder.Append(" ");
                        }
                        else if (((info.FactorUnit == 2) && (info.FactorAmountFi == 2)) || (((info.FactorUnit == 2) && (info.ShopPrice == 2)) && !DateFormatter.IsZeroOrEmpty(values[11])) || (((info.FactorAmountFi == 2) && (info.ShopPrice == 2)) && !DateFormatter.IsZeroOrEmpty(values[11])))
                        {
                            builder.Append("    ");
                        }
                        else if ((info.FactorUnit == 2) || (info.FactorAmountFi == 2) || (info.ShopPrice == 2))
                        {
                            builder.Append("  ");
                        }
                    }
                }
                // The start-time total in values[10] is written under the same condition as the
                // start-time column, so the footer skips it whenever the column is missing.
                if (info.FactorStartTime == 2)
                {
                    if (!DateFormatter.IsZeroOrEmpty(values[11]) || !DateFormatter.IsZeroOrEmpty(values[14]))
                    {
                        builder.Append(ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FormatAmount(values[10])) + "                ");
                    }
                }
                // Mode 2 writes both values[11] and values[13]. Modes 3 and 4 write only
                // values[13]. In every mode, this only happens when the controlling setting is 2
                // and values[11] is set.
                if (isA4 && (Utils.DisplayData.FactorA4 == 2) || (!isA4 && (Utils.DisplayData.FactorA5 == 2)))
                {
                    if ((info.FactorEndTime == 2) && !DateFormatter.IsZeroOrEmpty(values[11]))
                    {
                        builder.Append(ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FormatAmount(values[11])) + "                 ");
                        builder.Append(ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FormatAmount(values[13])) + "              ");
                    }
                }
                else if (isA4 && (Utils.DisplayData.FactorA4 == 3) || (!isA4 && (Utils.DisplayData.FactorA5 == 3)))
                {
                    if ((info.DiscountUnit == 2) && !DateFormatter.IsZeroOrEmpty(values[11]))
                    {
                        builder.Append(ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FormatAmount(values[13])) + "              ");
                    }
                }
                else if ((isA4 && (Utils.DisplayData.FactorA4 == 4)) || (!isA4 && (Utils.DisplayData.FactorA5 == 4)))
                {
                    if ((info.ShopPrice == 2) && !DateFormatter.IsZeroOrEmpty(values[11]))
                    {
                        builder.Append(ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FormatAmount(values[13])) + "                ");
                    }
                }
                // The service total in values[14] follows the same test as the TaxText column.
                // values[3] then closes the footer row and is always written.
                if ((info.FactorServiceFi == 2) && !DateFormatter.IsZeroOrEmpty(values[14]))
                {
                    builder.Append(ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FormatAmount(values[14])) + "              ");
                }
                builder.Append(ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FormatAmount(values[3])) + "\r\n");
                builder.Append("<Col><C5: Footer-05-End></Col>" + "\r\n");
            }
            // These summary lines sit outside the footer markers. They are written for values[4]
            // and values[5] whenever those values are non-empty, and they also feed into hasTotals
            // above.
            if (!DateFormatter.IsZeroOrEmpty(values[4]))
            {
                builder.Append("   " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FormatAmount(labels[4])) + "       " + DateFormatter.FormatAmount(values[4]) + "\r\n");
            }
            if (!DateFormatter.IsZeroOrEmpty(values[5]))
            {
                builder.Append(" " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FormatAmount(labels[5])) + "          " + DateFormatter.FormatAmount(values[5]) + "\r\n");
            }
            // Position 6 is always written, and both its label and its value are styled with the
            // label font.
            builder.Append("    " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(labels[6])) + "          " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(values[6])) + "\r\n\r\n");
            if (info.FactorAmountLetter == 2)
            {
                builder.Append("      " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(labels[7])) + "     " + DateFormatter.FixText(values[7]) + "\r\n");
            }
            if ((info.ShowYourProfit == 2) && !DateFormatter.IsZeroOrEmpty(values[12]))
            {
                builder.Append("        " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FormatAmount(labels[12])) + "                 " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(values[12])) + "\r\n");
            }
            // extraText is added as-is, with no styling and no added line break. Any line endings
            // it needs must already be part of it.
            builder.Append(extraText);
            // Index 16 is read only when labels has more than 16 entries, and index 17 only when
            // it has more than 17. values is indexed at the same positions, so it needs at least
            // as many entries.
            if (labels.Count > 16)
            {
                if (info.FactorDebtor == 2)
                {
                    builder.Append("         " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(labels[16])) + "       " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(values[16])) + "\r\n");
                }
                // With both debtor settings at 2, the amount-in-words line comes from position 17.
                // With only FactorDebtorLetter at 2, position 16 is written again in a shorter
                // layout, without the label font on the value.
                if ((info.FactorDebtor == 2) && (info.FactorDebtorLetter == 2))
                {
                    if (labels.Count > 17)
                    {
                        builder.Append(" " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(labels[17])) + "   " + DateFormatter.FixText(values[17]) + "\r\n\r\n");
                    }
                }
                else if (info.FactorDebtorLetter == 2)
                {
                    builder.Append(" " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(labels[16])) + "     " + DateFormatter.FixText(values[16]) + "\r\n");
                }
            }
            // The description in values[8] is written only when it is non-empty. Each embedded
            // newline is followed by four spaces, so continuation lines are indented under the
            // first one.
            if ((info.FactorDesc == 2) && (values[8] != ""))
            {
                builder.Append("         " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(labels[8])) + "        " + DateFormatter.FixText(values[8].Replace("\n", "\n    ")) + "\r\n");
            }
            // The signature settings are always read from SignDescList[1], so that list must
            // contain at least two entries. The description text gets the same newline indentation
            // as values[8].
            if (info.SignDescList[1].DescEnable && (info.SignDescList[1].Desc != ""))
            {
                builder.Append("                            " + DateFormatter.FixText(info.SignDescList[1].Desc.Replace("\n", "\n    ")) + "\r\n\r\n");
            }
            // values[15] is read only when TpUID is 2, because the && operator short-circuits, so
            // shorter value lists are fine when that setting is off.
            if ((info.TpUID == 2) && (values[15] != ""))
            {
                builder.Append("  " + ReceiptFormatter.FormatFontSpan(fontArray[3], DateFormatter.FixText(labels[15])) + "      " + DateFormatter.FixText(values[15]) + "\r\n");
            }
            // signSpacer is empty unless digital signing is enabled. In that case it holds the
            // install directory with a space on each side. SignCount values other than 1 to 4
            // write no signature lines.
            if (info.SignDescList[1].SignEnable)
            {
                string signSpacer = "";
                if (info.SignDescList[1].SignDigitalEnable)
                {
                    signSpacer = " " + Config.AppSetup.InstallDirectory + " ";
                }
                // When the customer text contains the marked substring, signSpacer is placed after
                // Sign1 rather than after Sign2 in the two-, three- and four-signature layouts.
                // The one-signature line is the same in both cases.
                if (customer.Contains("||حقیقی||"))
                {
                    if (info.SignDescList[1].SignCount == 1)
                    {
                        builder.Append(" " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign1) + "                " + signSpacer + "\r\n");
                    }
                    else if (info.SignDescList[1].SignCount == 2)
                    {
                        builder.Append(" " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign1) + "                " + signSpacer + " " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign2) + "\r\n");
                    }
                    else if (info.SignDescList[1].SignCount == 3)
                    {
                        builder.Append("   " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign1) + "                     " + signSpacer + "          " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign2) + "\r\n");
                        builder.Append("     " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign3) + "\r\n");
                    }
                    else if (info.SignDescList[1].SignCount == 4)
                    {
                        builder.Append("                 " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign1) + " " + signSpacer + " " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign2) + "\r\n");
                        builder.Append("      " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign3) + "  " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign4) + "\r\n");
                    }
                }
                else if (info.SignDescList[1].SignCount == 1)
                {
                    builder.Append(" " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign1) + "                " + signSpacer + "\r\n");
                }
                else if (info.SignDescList[1].SignCount == 2)
                {
                    builder.Append(" " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign1) + "                " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign2) + " " + signSpacer + "\r\n");
                }
                else if (info.SignDescList[1].SignCount == 3)
                {
                    builder.Append("   " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign1) + "                     " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign2) + "          " + signSpacer + "\r\n");
                    builder.Append("    " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign3) + "\r\n");
                }
                else if (info.SignDescList[1].SignCount == 4)
                {
                    builder.Append("                 " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign1) + " " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign2) + " " + signSpacer + "\r\n");
                    builder.Append("      " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign3) + "     " + ReceiptFormatter.FormatFontSpan(fontArray[3], info.SignDescList[1].Sign4) + "\r\n");
                }
            }
            // The contact block uses setting value 3, not 2. Telephone and address are joined with
            // their own fonts before being written between blank lines and a separating rule.
            builder.Append("----------------------------------------------------------------" + "\r\n");
            if ((info.Tel == 3) || (info.Address == 3))
            {
                string contactText = "";
                if (info.Tel == 3)
                {
                    contactText = contactText + ReceiptFormatter.FormatFontSpan(fontArray[1], DateFormatter.FixText(info.TelText)) + " \r\n";
                }
                if (info.Address == 3)
                {
                    contactText = contactText + ReceiptFormatter.FormatFontSpan(fontArray[2], info.AddressText) + " \r\n";
                }
                builder.Append("\r\n");
                builder.Append(contactText + "\r\n");
                builder.Append("----------------------------------------------------------------" + "\r\n");
            }
            // footerText, which BuildPrintDocument returned at the start, is turned into the
            // document footer here, and a fixed row of asterisks ends the text.
            builder.Append(ReceiptFormatter.BuildFooter(footerText));
            builder.Append("                ***                ***                ***" + "\r\n");
            return builder.ToString();
        }
    }
}

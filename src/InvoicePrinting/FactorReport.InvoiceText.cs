/*
 * Builds the HTML text of a printed invoice table in one of two page sizes, A4 or the other one
 * chosen by isA4, and returns it as a string. The call first maps short titles to full ones.
 * BuildPrintDocumentVariant then supplies the opening markup, the fonts and the footer data. After
 * that the method writes the title and number/date rows, the column header row, one row per item,
 * a totals row, summary rows, notes, signatures, a contact line and the footer, in that order.
 * Every visibility decision reads settings from Utils.DisplayData and positional entries of
 * values. The same conditions are repeated in the description colspan, the header row, the body
 * rows and the totals row, so a column rule changed in one place has to be changed in all four for
 * the cells to stay aligned.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace InvoicePrinting
{
    /// <summary>
    /// Holds only the static builder below. It derives from ReceiptFormatter, yet calls that type's
    /// helpers through the fully qualified name.
    /// </summary>
    class FactorReport : PrintLayout.ReceiptFormatter
    {
        /// <summary>
        /// columnTitles gives the header text for each cell position, and every row in rows is read
        /// by those same positions. labels and values are read by fixed index rather than by name.
        /// values must hold at least indexes 0 to 6, because index 2, 4, 5 and 6 are read on every
        /// call, and the settings can make the method read indexes up to 16. extraRows is raw
        /// markup inserted unchanged into the table.
        /// </summary>
        public static string BuildInvoiceText(string title, List<string> columnTitles, List<string[]> rows, bool isA4, List<string> labels, List<string> values, string extraRows)
        {
            // Normalizes the incoming title. For example, "فروش", "فاکتور" and "صورتحساب فروش" all
            // become "فاکتور فروش", and "خرید" becomes "فاکتور خرید". A title matching no case
            // passes through unchanged, so callers may also pass a full title directly.
            switch (title)
            {
                case "فروش":
                case "فاکتور":
                case "صورتحساب فروش":
                    title = "فاکتور فروش";
                    break;
                case "خرید":
                    title = "فاکتور خرید";
                    break;
                case "پیش فاکتور فروش":
                    title = "پیش فاکتور";
                    break;
                case "برگشت از فروش":
                    title = "فاکتور برگشت از فروش";
                    break;
                case "برگشت از خرید":
                    title = "فاکتور برگشت از خرید";
                    break;
            }
            // The settings object is read through the local display for most checks. The page-size
            // layout numbers FactorA4 and FactorA5 are read through Utils.DisplayData directly
            // each time.
            DisplayInfo display = Utils.DisplayData;
            string footerData = "";
            var fonts = new Font[5];
            StringBuilder html = new StringBuilder();
            // BuildPrintDocumentVariant sets both out parameters and replaces the array created
            // above. Later code relies on slots 1 to 4: 3 for headings and labels, 4 for item
            // cells, 1 for the phone text and 2 for the address. footerData must be kept until the
            // final BuildFooter call, so this call has to come first.
            html.Append(PrintLayout.ReceiptFormatter.BuildPrintDocumentVariant(isA4, out fonts, out footerData));

            html.Append("<div align='" + PrintLayout.ReceiptFormatter.FontDescriptor(fonts[4]) + "'>");
            html.Append("</div>");
            // Every row written from here on sits inside this one table, which stays open until
            // the closing tags just before the return.
            html.Append("<table width='100%' style='padding:0px;border-collapse:collapse;'>");
            html.Append("<tbody>");
            html.Append("<tr>");
            // The normalized title is the first row, centered with a bottom border.
            html.Append("<td  align='center' style='border-bottom:1px solid black;padding:0px;'>" + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText(title)) + "</td>");
            html.Append("</tr>");
            html.Append("<tr>");
            // These are the default percentage widths for the number and date cells. Each is
            // widened to 11 when the other cell is hidden. Example: FactorNumber equal to 2 and
            // FactorDate not 2 gives a single number cell at 11%; both equal to 2 give 5% and 6%.
            int numberWidth = 5;
            int dateWidth = 6;
            if (display.FactorNumber != 2)
                dateWidth = 11;
            if (display.FactorDate != 2)
                numberWidth = 11;
            // The invoice number cell prints the fixed label followed by values[0]. It is emitted
            // only when FactorNumber is 2, so values[0] is read only then.
            if (display.FactorNumber == 2)
            {
                html.Append("<td width='" + numberWidth.ToString() + "%' align='center' style='border-bottom:1px solid black;padding:0px;'>" +
                            PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText("شماره فاکتور")) +
                            Formatters.DateFormatter.ToPersianText(values[0]) + "</td>");
            }
            // The date-and-time cell follows the same pattern with values[1], gated by FactorDate.
            if (display.FactorDate == 2)
            {
                html.Append("<td width='" + dateWidth.ToString() + "%' align='center' style='border-bottom:1px solid black;padding:0px;'>" +
                            PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText("تاريخ و ساعت")) +
                            Formatters.DateFormatter.ToPersianText(values[1]) + "</td>");
            }
            html.Append("</tr>");
            //سطر تاریخ
            string dateLabel = "";
            // The date row's label is empty unless labels[2] equals DateSystemPersian, in which
            // case DateSystemMiladi is shown instead. labels must therefore have at least three
            // entries on every call.
            if (labels[2] == display.DateSystemPersian)
                dateLabel = display.DateSystemMiladi;
            html.Append("<tr>");
            // values[2] is printed after two word replacements. The Persian names for Monday and
            // Tuesday are swapped for the display strings DateSystemDayOfWeekMo and
            // DateSystemDayOfWeekTu. Other weekday names are left as they are.
            html.Append("<td align='center' colspan='4' style='border-bottom:1px solid black;padding:0px;'>" +
                        PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText(dateLabel)) +
                        Formatters.DateFormatter.ToPersianText(values[2].Replace("دوشنبه", display.DateSystemDayOfWeekMo).Replace("سه شنبه", display.DateSystemDayOfWeekTu)) + " " +
                        "</td>");
            html.Append("</tr>");


            //تعداد دیفالت سطر ها 
            int columnSpan = 1;

            // columnSpan is the colspan of the description cell in both the header and the body.
            // It starts at 1 and grows for each column the later loops will not emit, so the
            // description absorbs the missing width. Example: FactorRow and FactorUnit not 2, the
            // other settings 2, and values[11] and values[14] non-empty gives 1 + 1 + 1 = 3. In
            // the start-time test, && binds tighter than ||, so the span grows when that setting
            // is not 2 or when both values[11] and values[14] are empty. That is exactly the case
            // in which the header skips that column.
            if (display.FactorRow != 2)
                columnSpan++;
            //شماره کالا
            if (display.FactorProductCode != 2)
                columnSpan++;
            //تعداد
            if (display.FactorCount != 2)
                columnSpan++;

            //واحد
            if (display.FactorUnit != 2)
                columnSpan++;

            // قیمت واحد
            if (display.FactorAmountFi != 2)
                columnSpan++;

            //فی مدت 
            if (display.FactorStartTime != 2 || Formatters.DateFormatter.IsEmptyValue(values[11]) && Formatters.DateFormatter.IsEmptyValue(values[14]))
                columnSpan = columnSpan + 1;

            // فی اضافی
            if (display.FactorServiceFi != 2 || Formatters.DateFormatter.IsEmptyValue(values[14]))
                columnSpan = columnSpan + 1;

            // جمع مدت
            if (isA4 && Utils.DisplayData.FactorA4 == 5 || !isA4 && Utils.DisplayData.FactorA5 == 5)
            {
                // In each page-size layout 5, 6 or 7, a hidden layout column group widens the
                // description by 2 instead of 1. In the page-size tests, && binds tighter than ||,
                // so A4 reads FactorA4 and the other size reads FactorA5.
                if (display.FactorEndTime != 2 || Formatters.DateFormatter.IsEmptyValue(values[11]))
                    columnSpan = columnSpan + 2;
            }
            else if (isA4 && Utils.DisplayData.FactorA4 == 6 || !isA4 && Utils.DisplayData.FactorA5 == 6)
            {
                //سطر برای تخقیف 
                if (display.DiscountUnit != 2 || Formatters.DateFormatter.IsEmptyValue(values[11]))
                    columnSpan = columnSpan + 2;
            }
            else if (isA4 && Utils.DisplayData.FactorA4 == 7 || !isA4 && Utils.DisplayData.FactorA5 == 7)
            {
                //سطر برای جمع مبلغ سطر نهایی 
                if (display.ShopPrice != 2 || Formatters.DateFormatter.IsEmptyValue(values[11]))
                    columnSpan = columnSpan + 2;
            }

            // This is the header row. Each title in columnTitles is tested in order against the
            // configured title strings, and a title that matches no branch produces no cell.
            html.Append("<tr>");
            foreach (string columnTitle in columnTitles)
            {
                // The row-number header is 40px wide and appears only when FactorRow is 2.
                // Otherwise the description span already counted the missing column.
                if (columnTitle == display.FactorTitleRow)
                {
                    if (display.FactorRow == 2)
                    {
                        html.Append("<td style='width:40px;border-bottom:1px solid black;'>" +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText(display.FactorTitleRow)) + "</td>");
                    }
                }
                else if (columnTitle == display.FactorTitleProductCode)
                {
                    // The product-code header is 80px wide, gated by FactorProductCode in the same
                    // way.
                    if (display.FactorProductCode == 2)
                    {
                        html.Append("<td style='width:80px;border-bottom:1px solid black;'>" +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText(display.FactorTitleProductCode)) + "</td>");
                    }
                }
                else if (columnTitle == "شرح کالا" || columnTitle == "نام کالا" || columnTitle == "شرح خدمات" || columnTitle == "شرح")
                {
                    // Any of four description titles produces the same fixed header text. It spans
                    // columnSpan columns, so this is where the hidden columns' width lands.
                    html.Append("<td colspan='" + columnSpan.ToString() + "' align='center' style='border-bottom:1px solid black;'>" +
                                PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText("شرح کالا")) + "</td>");
                }
                else if (columnTitle == display.FactorTitleCount || columnTitle == "مدت")
                {
                    // The count header also matches the title "مدت". Either way it prints
                    // FactorTitleCount, not the incoming title.
                    if (display.FactorCount == 2)
                    {
                        html.Append("<td style='border-bottom:1px solid black;'>" +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText(display.FactorTitleCount)) + "</td>");
                    }
                }
                else if (columnTitle == display.FactorTitleUnit)
                {
                    // The unit header is gated by FactorUnit.
                    if (display.FactorUnit == 2)
                    {
                        html.Append("<td style='border-bottom:1px solid black;'>" +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText(display.FactorTitleUnit)) + "</td>");
                    }
                }
                else if (columnTitle == display.FactorTitleAmountFi)
                {
                    // The unit-price header is gated by FactorAmountFi.
                    if (display.FactorAmountFi == 2)
                    {
                        html.Append("<td style='border-bottom:1px solid black;'>" +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText(display.FactorTitleAmountFi)) + "</td>");
                    }
                }
                else if (columnTitle == display.FactorTitleStartTime)
                {
                    // The start-time header needs FactorStartTime equal to 2 and at least one of
                    // values[11] and values[14] non-empty. This is the exact opposite of the
                    // condition that widened the description span.
                    if (display.FactorStartTime == 2 &&
                        (!Formatters.DateFormatter.IsEmptyValue(values[11]) ||
                        !Formatters.DateFormatter.IsEmptyValue(values[14])))
                    {
                        html.Append("<td style='width:90px;padding-left:7px;border-top:1px solid black;'>" +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText(display.FactorTitleStartTime)) + "</td>");
                    }
                }
                else
                {
                    // End-time and end-amount titles take a two-column cell only under layout 5. A
                    // continue skips every later test for this title, whether the cell was emitted
                    // or not. Under other layouts no continue runs, so the title falls through to
                    // the checks below and normally emits nothing.
                    if (columnTitle == display.FactorTitleEndTime || columnTitle == display.FactorTitleEndAmount)
                    {
                        if (isA4 && Utils.DisplayData.FactorA4 == 5 || !isA4 && Utils.DisplayData.FactorA5 == 5)
                        {
                            if (display.FactorEndTime != 2 || Formatters.DateFormatter.IsEmptyValue(values[11]))
                                continue;
                            html.Append("<td colspan='2' style='border-bottom:1px solid black;'>" +
                                        PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText(display.FactorTitleEndTime)) + "</td>");
                            continue;
                        }
                    }
                    // The discount-unit title works the same way, but only under layout 6. It is
                    // hidden when DiscountUnit is not 2 or values[11] is empty.
                    if (columnTitle == display.FactorTitleDiscountUnit)
                    {
                        if (isA4 && Utils.DisplayData.FactorA4 == 6 || !isA4 && Utils.DisplayData.FactorA5 == 6)
                        {
                            if (display.DiscountUnit != 2 || Formatters.DateFormatter.IsEmptyValue(values[11]))
                                continue;
                            html.Append("<td colspan='2' style='border-bottom:1px solid black;'>" +
                                        PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText(display.FactorTitleDiscountUnit)) + "</td>");
                            continue;
                        }
                    }
                    // The shop-price title follows the same pattern under layout 7, gated by
                    // ShopPrice and values[11].
                    if (columnTitle == display.FactorTitleShopPrice)
                    {
                        if (isA4 && Utils.DisplayData.FactorA4 == 7 || !isA4 && Utils.DisplayData.FactorA5 == 7)
                        {
                            if (display.ShopPrice != 2 || Formatters.DateFormatter.IsEmptyValue(values[11]))
                                continue;
                            html.Append("<td colspan='2' style='border-bottom:1px solid black;'>" +
                                        PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText(display.FactorTitleShopPrice)) + "</td>");
                            continue;
                        }
                    }
                    // The "جمع" title gets a layout-specific heading: "جمع مدت" under layout 5,
                    // "جمع تخفیف" under 6 and "مبلغ نهایی" under 7. Each needs its layout's
                    // setting equal to 2 and values[11] non-empty. Under any other layout no cell
                    // is emitted.
                    if (columnTitle == "جمع")
                    {
                        if (isA4 && Utils.DisplayData.FactorA4 == 5 || !isA4 && Utils.DisplayData.FactorA5 == 5)
                        {
                            if (display.FactorEndTime == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11]))
                            {
                                html.Append("<td style='border-bottom:1px solid black;'>" +
                                            PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText("جمع مدت")) + "</td>");
                            }
                        }
                        else if (isA4 && Utils.DisplayData.FactorA4 == 6 || !isA4 && Utils.DisplayData.FactorA5 == 6)
                        {
                            if (display.DiscountUnit == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11]))
                            {
                                html.Append("<td style='border-bottom:1px solid black;'>" +
                                            PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText("جمع تخفیف")) + "</td>");
                            }
                        }
                        else if ((isA4 && Utils.DisplayData.FactorA4 == 7 || !isA4 && Utils.DisplayData.FactorA5 == 7) &&
                                 (display.ShopPrice == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11])))
                        {
                            html.Append("<td style='border-bottom:1px solid black;'>" +
                                        PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText("مبلغ نهایی")) + "</td>");
                        }
                    }
                    else if (columnTitle == Utils.DisplayData.TaxText)
                    {
                        // The tax column is matched by the TaxText setting and echoes the incoming
                        // title. It appears only when FactorServiceFi is 2 and values[14] is
                        // non-empty, the same pair that decides whether the description span grew.
                        if (display.FactorServiceFi == 2 && !Formatters.DateFormatter.IsEmptyValue(values[14]))
                        {
                            html.Append("<td style='width:90px;border-bottom:1px solid black;'>" +
                                        PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText(columnTitle)) + "</td>");
                        }
                    }
                    // این مورد برای وقتی که مبلغ بن فعال نیست در سر فاکتور کلمه مبلغ درج شود
                    else if (columnTitle == "مبلغ (" + CurrencyLabel.Currency + ")")
                    {
                        // The amount column has no setting gate. Its title is rebuilt from
                        // CurrencyLabel.Currency at comparison time, so it only matches when the
                        // caller built the title from the same currency text.
                        html.Append("<td style='width:70px;border-bottom:1px solid black;'>" +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText("مبلغ (" + CurrencyLabel.Currency + ")")) + "</td>");
                    }
                }
            }
            // The empty row after the header carries only a top border to separate the header from
            // the item rows.
            html.Append("</tr>");
            html.Append("<tr style='border-top:1px solid black;'></tr>");
            //---------------- سطر های فاکتور---------------//
            for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++)
            {
                html.Append("<tr>");
                // Each item row walks positions 0 to rows[0].Length - 1. Every row therefore needs
                // at least as many cells as the first, and columnTitles at least as many entries.
                // An empty rows list skips the loop, leaving only the header.
                for (int columnIndex = 0; columnIndex < rows[0].Length; columnIndex++)
                {
                    // The branches below mirror the header loop one for one, with fonts[4] for
                    // item text. A cell emitted here without the matching header branch, or the
                    // reverse, shifts every later column.
                    if (columnTitles[columnIndex] == display.FactorTitleRow)
                    {
                        if (display.FactorRow == 2)
                        {
                            html.Append("<td>" +
                                        PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.ToPersianText(rows[rowIndex][columnIndex])) +
                                        "</td>");
                        }
                    }
                    else if (columnTitles[columnIndex] == display.FactorTitleProductCode)
                    {
                        if (display.FactorProductCode == 2)
                        {
                            // The product-code cell carries no width of its own here; the 80px
                            // width is set only on the header cell.
                            html.Append("<td>" +
                                        PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.ToPersianText(rows[rowIndex][columnIndex])) +
                                        "</td>");
                        }
                    }
                    else if (columnTitles[columnIndex] == "شرح کالا" || columnTitles[columnIndex] == "نام کالا" ||
                             columnTitles[columnIndex] == "شرح خدمات" || columnTitles[columnIndex] == "شرح")
                    {
                        // The description cell reuses columnSpan, so item rows stay as wide as the
                        // header.
                        html.Append("<td colspan='" + columnSpan.ToString() + "' align='center'>" +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.ToPersianText(rows[rowIndex][columnIndex])) + "</td>");
                    }
                    else if (columnTitles[columnIndex] == display.FactorTitleCount || columnTitles[columnIndex] == "مدت")
                    {
                        // Cells under the "مدت" title follow the FactorCount gate, just as in the
                        // header.
                        if (display.FactorCount == 2)
                        {
                            html.Append("<td>" +
                                        PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.ToPersianText(rows[rowIndex][columnIndex])) + "</td>");
                        }
                    }
                    else if (columnTitles[columnIndex] == display.FactorTitleUnit)
                    {
                        if (display.FactorUnit == 2)
                        {
                            html.Append("<td>" +
                                        PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.ToPersianText(rows[rowIndex][columnIndex])) + "</td>");
                        }
                    }
                    else if (columnTitles[columnIndex] == display.FactorTitleAmountFi)
                    {
                        if (display.FactorAmountFi == 2)
                        {
                            html.Append("<td>" +
                                        PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.ToPersianText(rows[rowIndex][columnIndex])) + "</td>");
                        }
                    }
                    else if (columnTitles[columnIndex] == display.FactorTitleStartTime)
                    {
                        // The start-time cell uses the same three-part condition as its header, so
                        // the two appear together.
                        if (display.FactorStartTime == 2 &&
                        (!Formatters.DateFormatter.IsEmptyValue(values[11]) ||
                        !Formatters.DateFormatter.IsEmptyValue(values[14])))
                        {
                            html.Append("<td>" +
                                        PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.ToPersianText(rows[rowIndex][columnIndex])) +
                                        "</td>");
                        }
                    }
                    else
                    {
                        // Under layout 5, end-time and end-amount cells span two columns to match
                        // their header, and continue ends the processing of this position. Under
                        // other layouts they fall through as in the header.
                        if (columnTitles[columnIndex] == display.FactorTitleEndTime || columnTitles[columnIndex] == display.FactorTitleEndAmount)
                        {
                            if (isA4 && Utils.DisplayData.FactorA4 == 5 || !isA4 && Utils.DisplayData.FactorA5 == 5)
                            {
                                if (display.FactorEndTime != 2 || Formatters.DateFormatter.IsEmptyValue(values[11]))
                                    continue;
                                html.Append("<td colspan='2'>" +
                                            PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.ToPersianText(rows[rowIndex][columnIndex])) + "</td>");
                                continue;
                            }
                        }
                        // Discount-unit cells follow their header only under layout 6.
                        if (columnTitles[columnIndex] == display.FactorTitleDiscountUnit)
                        {
                            if (isA4 && Utils.DisplayData.FactorA4 == 6 || !isA4 && Utils.DisplayData.FactorA5 == 6)
                            {
                                if (display.DiscountUnit != 2 || Formatters.DateFormatter.IsEmptyValue(values[11]))
                                    continue;
                                html.Append("<td colspan='2'>" +
                                            PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.ToPersianText(rows[rowIndex][columnIndex])) + "</td>");
                                continue;
                            }
                        }
                        // Shop-price cells follow their header only under layout 7.
                        if (columnTitles[columnIndex] == display.FactorTitleShopPrice)
                        {
                            if (isA4 && Utils.DisplayData.FactorA4 == 7 || !isA4 && Utils.DisplayData.FactorA5 == 7)
                            {
                                if (display.ShopPrice != 2 || Formatters.DateFormatter.IsEmptyValue(values[11]))
                                    continue;
                                html.Append("<td colspan='2'>" +
                                            PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.ToPersianText(rows[rowIndex][columnIndex])) + "</td>");
                                continue;
                            }
                        }
                        // Cells under "جمع" are emitted on the same layout and setting conditions
                        // as the header text chosen for that column.
                        if (columnTitles[columnIndex] == "جمع")
                        {
                            if (isA4 && Utils.DisplayData.FactorA4 == 5 || !isA4 && Utils.DisplayData.FactorA5 == 5)
                            {
                                if (display.FactorEndTime == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11]))
                                {
                                    html.Append("<td>" +
                                                PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.ToPersianText(rows[rowIndex][columnIndex])) + "</td>");
                                }
                            }
                            else if (isA4 && Utils.DisplayData.FactorA4 == 6 || !isA4 && Utils.DisplayData.FactorA5 == 6)
                            {
                                if (display.DiscountUnit == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11]))
                                {
                                    html.Append("<td>" +
                                                PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.ToPersianText(rows[rowIndex][columnIndex])) + "</td>");
                                }
                            }
                            else if ((isA4 && Utils.DisplayData.FactorA4 == 7 || !isA4 && Utils.DisplayData.FactorA5 == 7) &&
                                     (display.ShopPrice == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11])))
                            {
                                html.Append("<td>" +
                                            PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.ToPersianText(rows[rowIndex][columnIndex])) + "</td>");
                            }
                        }
                        else if (columnTitles[columnIndex] == Utils.DisplayData.TaxText)
                        {
                            // Tax cells require FactorServiceFi equal to 2 and a non-empty
                            // values[14], matching their header.
                            if (display.FactorServiceFi == 2 && !Formatters.DateFormatter.IsEmptyValue(values[14]))
                            {
                                html.Append("<td>" +
                                            PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.ToPersianText(rows[rowIndex][columnIndex])) + "</td>");
                            }
                        }
                        else if (columnTitles[columnIndex] == "مبلغ (" + CurrencyLabel.Currency + ")")
                        {
                            // Amount cells are always written and are the only item cells aligned
                            // left.
                            html.Append("<td align='left'>" +
                                        PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.ToPersianText(rows[rowIndex][columnIndex])) + "</td>");
                        }
                    }
                }
                // Each item row is closed after its last position.
                html.Append("</tr>");
            }
            // ---------------نمایش سطر جمعها --------------- //
            bool hasTotals = false;
            // hasTotals decides whether a totals row is written at all. Any one of these
            // conditions turns it on: a non-empty values[4] or values[5], a shown count total, a
            // shown tax total, or the active layout's column being shown. Example: only values[5]
            // is non-empty and every optional column is hidden. The totals row still appears,
            // showing just the label and values[3].
            if (!Formatters.DateFormatter.IsEmptyValue(values[4]))
            {
                hasTotals = true;
            }
            if (!Formatters.DateFormatter.IsEmptyValue(values[5]))
            {
                hasTotals = true;
            }
            // The count total in values[9] counts only when both FactorCount and FactorDuration
            // are 2.
            if (display.FactorCount == 2 && display.FactorDuration == 2 && !Formatters.DateFormatter.IsEmptyValue(values[9]))
            {
                hasTotals = true;
            }
            if (display.FactorServiceFi == 2 && !Formatters.DateFormatter.IsEmptyValue(values[14]))
            {
                hasTotals = true;
            }

            // Only the page-size layout in force (5, 6 or 7) is checked here. Each layout brings
            // its own setting, always together with a non-empty values[11].
            if (isA4 && Utils.DisplayData.FactorA4 == 5 || !isA4 && Utils.DisplayData.FactorA5 == 5)
            {
                if (display.FactorEndTime == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11]))
                {
                    hasTotals = true;
                }
            }
            else if (isA4 && Utils.DisplayData.FactorA4 == 6 || !isA4 && Utils.DisplayData.FactorA5 == 6)
            {
                if (display.DiscountUnit == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11]))
                {
                    hasTotals = true;
                }
            }
            else if (isA4 && Utils.DisplayData.FactorA4 == 7 || !isA4 && Utils.DisplayData.FactorA5 == 7)
            {
                if (display.ShopPrice == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11]))
                {
                    hasTotals = true;
                }
            }
            if (hasTotals)
            {
                // totalSpan is the colspan of the "جمع" label cell, sized so that the total cells
                // after it line up under their columns. It starts at 3. Without a count total,
                // layout 5 adds 3 and layouts 6 and 7 add 4. With a count total, the unit,
                // unit-price and layout columns are counted one by one instead. Example: no count
                // total, layout 5, start time and tax hidden, end time hidden: 3 + 3 + 1 + 1 + 2 =
                // 10.
                int totalSpan = 3;
                // This branch is taken whenever the count-total cell will not be emitted. That is
                // the exact opposite of the condition that emits values[9] further down.
                if (display.FactorCount != 2 || display.FactorDuration != 2 || Formatters.DateFormatter.IsEmptyValue(values[9]))
                {
                    if (isA4 && Utils.DisplayData.FactorA4 == 5 || !isA4 && Utils.DisplayData.FactorA5 == 5) 
                    {
                        totalSpan = totalSpan + 3;
                    }
                    else if (isA4 && Utils.DisplayData.FactorA4 == 6 || !isA4 && Utils.DisplayData.FactorA5 == 6) 
                    {
                        totalSpan = totalSpan + 4;
                    }
                    else if (isA4 && Utils.DisplayData.FactorA4 == 7 || !isA4 && Utils.DisplayData.FactorA5 == 7) 
                    {
                        totalSpan = totalSpan + 4;
                    }
                }
                else
                {
                    // When the count total is shown, each hidden unit or unit-price column adds
                    // one to the label span. Shown ones are covered instead by the blank gap cell
                    // written after values[9].
                    if (display.FactorUnit != 2)
                        totalSpan++;
                    //قیمت واحد
                    if (display.FactorAmountFi != 2)
                        totalSpan++;
                    // Under layout 6 or 7, a hidden layout column adds one here. The shared check
                    // below adds one more under the same condition.
                    if (isA4 && Utils.DisplayData.FactorA4 == 6 || !isA4 && Utils.DisplayData.FactorA5 == 6)
                    {
                        //سطر برای تخقیف 
                        if (display.DiscountUnit != 2 || Formatters.DateFormatter.IsEmptyValue(values[11]))
                            totalSpan++;
                    }
                    //سطر برای جمع مبلغ سطر نهایی 
                    else if (isA4 && Utils.DisplayData.FactorA4 == 7 || !isA4 && Utils.DisplayData.FactorA5 == 7) 
                    {
                        if (display.ShopPrice != 2 || Formatters.DateFormatter.IsEmptyValue(values[11]))
                            totalSpan++;
                    }
                }
                // From here on the checks apply whichever branch ran. The start-time and tax
                // conditions repeat the ones used for columnSpan, so a hidden column widens the
                // label cell by one.
                if (display.FactorStartTime != 2 || Formatters.DateFormatter.IsEmptyValue(values[11]) && Formatters.DateFormatter.IsEmptyValue(values[14]))
                    totalSpan++;
                if (display.FactorServiceFi != 2 || Formatters.DateFormatter.IsEmptyValue(values[14]))
                    totalSpan = totalSpan + 1;
                // Under layout 5 a hidden end-time column adds two to the label span, while
                // layouts 6 and 7 add one.
                if (isA4 && Utils.DisplayData.FactorA4 == 5 || !isA4 && Utils.DisplayData.FactorA5 == 5)
                {
                    if (display.FactorEndTime != 2 || Formatters.DateFormatter.IsEmptyValue(values[11]))
                        totalSpan = totalSpan + 2;
                }
                else if (isA4 && Utils.DisplayData.FactorA4 == 6 || !isA4 && Utils.DisplayData.FactorA5 == 6)
                {
                    if (display.DiscountUnit != 2 || Formatters.DateFormatter.IsEmptyValue(values[11]))
                        totalSpan++;
                }
                else if (isA4 && Utils.DisplayData.FactorA4 == 7 || !isA4 && Utils.DisplayData.FactorA5 == 7)
                {
                    if (display.ShopPrice != 2 || Formatters.DateFormatter.IsEmptyValue(values[11]))
                        totalSpan++;
                }
                html.Append("<tr>");
                // The label cell uses fonts[3] and the fixed text "جمع", and it draws the top
                // border of the totals row.
                html.Append("<td colspan='" + totalSpan.ToString() + "' style='border-top:1px solid black;padding:0px;'>" +
                            PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], "جمع") + "</td>");
                // The count total values[9] is written only on the same three conditions that kept
                // it out of the wider label span. A blank gap cell then follows, sized by the
                // number of shown columns between it and the next total.
                if (display.FactorCount == 2 && display.FactorDuration == 2 &&
                    !Formatters.DateFormatter.IsEmptyValue(values[9]))
                {
                    html.Append("<td style='padding:0px;border-top:1px solid black;width:20%;'>" +
                                PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianNumber(values[9])) + "</td>");
                    if (isA4 && Utils.DisplayData.FactorA4 == 5 || !isA4 && Utils.DisplayData.FactorA5 == 5)
                    {
                        // Under layout 5 the gap covers the shown unit and unit-price columns: two
                        // when both are shown, one when either is, none otherwise.
                        if (display.FactorUnit == 2 && display.FactorAmountFi == 2)
                        {
                            html.Append("<td colspan='2' style='padding:0px;border-top:1px solid black;'></td>");
                        }
                        else if (display.FactorUnit == 2 || display.FactorAmountFi == 2)
                        {
                            html.Append("<td style='padding:0px;border-top:1px solid black;'></td>");
                        }
                    }
                    else if (isA4 && Utils.DisplayData.FactorA4 == 6 || !isA4 && Utils.DisplayData.FactorA5 == 6)
                    {
                        // Under layout 6 the gap counts three candidates: unit, unit price and
                        // discount unit, the last only with a non-empty values[11]. Three shown
                        // gives colspan 3, any two give 2, and one gives a single cell. The
                        // single-cell test checks DiscountUnit without values[11].
                        if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && display.DiscountUnit == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11]))
                        {
                            html.Append("<td colspan='3' style='padding:0px;border-top:1px solid black;'></td>");
                        }
                        else if ((display.FactorUnit == 2 && display.FactorAmountFi == 2) ||
                                 (display.FactorUnit == 2 && display.DiscountUnit == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11])) ||
                                 (display.FactorAmountFi == 2 && display.DiscountUnit == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11])))
                        {
                            html.Append("<td colspan='2' style='padding:0px;border-top:1px solid black;'></td>");
                        }
                        else if (display.FactorUnit == 2 || display.FactorAmountFi == 2 || display.DiscountUnit == 2)
                        {
                            html.Append("<td style='padding:0px;border-top:1px solid black;'></td>");
                        }
                    }
                    else if (isA4 && Utils.DisplayData.FactorA4 == 7 || !isA4 && Utils.DisplayData.FactorA5 == 7)
                    {
                        // Layout 7 uses the same three-way count with ShopPrice in place of
                        // DiscountUnit, and each gap cell is given a 20% width.
                        if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && display.ShopPrice == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11]))
                        {
                            html.Append("<td colspan='3' style='width:20%;padding:0px;border-top:1px solid black;'></td>");
                        }
                        else if ((display.FactorUnit == 2 && display.FactorAmountFi == 2) ||
                                 (display.FactorUnit == 2 && display.ShopPrice == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11])) ||
                                 (display.FactorAmountFi == 2 && display.ShopPrice == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11])))
                        {
                            html.Append("<td colspan='2' style='width:20%;padding:0px;border-top:1px solid black;'></td>");
                        }
                        else if (display.FactorUnit == 2 || display.FactorAmountFi == 2 || display.ShopPrice == 2)
                        {
                            html.Append("<td style='width:20%;padding:0px;border-top:1px solid black;'></td>");
                        }
                    }
                }
                // values[10] fills the start-time column. It is written only when FactorStartTime
                // is 2 and values[11] or values[14] is non-empty, the same rule as the column
                // header.
                if (display.FactorStartTime == 2) 
                {
                    if (!Formatters.DateFormatter.IsEmptyValue(values[11]) ||
                            !Formatters.DateFormatter.IsEmptyValue(values[14]))    
                        html.Append("<td style='width:90px;padding-left:7px;border-top:1px solid black;'>" +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianNumber(values[10])) + "</td>");
                }
                if (isA4 && Utils.DisplayData.FactorA4 == 5 || !isA4 && Utils.DisplayData.FactorA5 == 5)
                {
                    // Under layout 5 two totals are written, values[11] and then values[13], to
                    // fill the two-column end-time header.
                    if (display.FactorEndTime == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11]))
                    {
                        html.Append("<td style='border-top:1px solid black;'>" +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianNumber(values[11])) + "</td>");
                        html.Append("<td style='border-top:1px solid black;'>" +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianNumber(values[13])) + "</td>");
                    }
                }
                else if (isA4 && Utils.DisplayData.FactorA4 == 6 || !isA4 && Utils.DisplayData.FactorA5 == 6)
                {
                    // Layouts 6 and 7 write only values[13] under their layout column. values[11]
                    // serves only as the non-empty gate.
                    if (display.DiscountUnit == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11]))
                    {
                        html.Append("<td style='border-top:1px solid black;'>" +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianNumber(values[13])) + "</td>");
                    }
                }
                else if (isA4 && Utils.DisplayData.FactorA4 == 7 || !isA4 && Utils.DisplayData.FactorA5 == 7)
                {
                    if (display.ShopPrice == 2 && !Formatters.DateFormatter.IsEmptyValue(values[11]))
                    {
                        html.Append("<td style='border-top:1px solid black;'>" +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianNumber(values[13])) + "</td>");
                    }
                }

                // The tax total values[14] appears under the same condition as the tax column.
                if (display.FactorServiceFi == 2 && !Formatters.DateFormatter.IsEmptyValue(values[14]))
                    html.Append("<td style='padding-right:7px;border-top:1px solid black;'>" +
                                PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianNumber(values[14])) + "</td>");

                // values[3] is always the last cell of the totals row and lines up with the amount
                // column.
                html.Append("<td style='padding-right:7px;border-top:1px solid black;'>" +
                            PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianNumber(values[3])) + "</td>");
                html.Append("</tr>");
            }
            // This summary row is written whenever values[4] is non-empty, independently of the
            // totals row above. The label is built from fixed text plus the currency name.
            if (!Formatters.DateFormatter.IsEmptyValue(values[4]))
            {
                html.Append("<tr><td colspan='2'>" +
                            PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianNumber("جمع تخفیف (" + CurrencyLabel.Currency + ")")) +
                            "</td><td>" + Formatters.DateFormatter.ToPersianNumber(values[4]) + "</td></tr>");
            }
            // Unlike the other summary rows, this one takes its label from labels[5], so labels
            // needs at least six entries whenever values[5] is non-empty.
            if (!Formatters.DateFormatter.IsEmptyValue(values[5]))
            {
                html.Append("<tr><td colspan='2'>" +
                            PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianNumber(labels[5])) +
                            "</td><td>" + Formatters.DateFormatter.ToPersianNumber(values[5]) + "</td></tr>");
            }
            // The grand total row with values[6] is written on every call, even when values[6] is
            // empty.
            html.Append("<tr><td colspan='2'>" +
                        PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText("جمع کل (" + CurrencyLabel.Currency + ")")) +
                        "</td><td>" + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText(values[6])) + "</td></tr>");

            // The profit row needs ShowYourProfit equal to 2 and a non-empty values[12].
            if (display.ShowYourProfit == 2 && !Formatters.DateFormatter.IsEmptyValue(values[12]))
            {
                html.Append("<tr><td colspan='2'>" +
                            PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianNumber("سود شما (" + CurrencyLabel.Currency + ")")) +
                            "</td><td>" + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText(values[12])) + "</td></tr>");
            }
            // extraRows is inserted exactly as given after the profit row and before the balance
            // and notes. The caller must supply complete row markup, because nothing here wraps or
            // checks it.
            html.Append(extraRows);
            //اگر دور قبلی بیش از 16 باشد
            if (labels.Count > 16 && display.FactorDebtor == 2)
            {
                // The balance row reads values[16]. Whenever labels has more than 16 entries and
                // FactorDebtor is 2, values must therefore have at least 17.
                html.Append("<tr style='border-top:1px solid black; border-bottom:1px solid black'><td>" +
                            PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText("مانده حساب")) +
                            "</td><td>" + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText(values[16])) + "</td></tr>");
            }
            //اگر توضیحات فعال باشد
            if (display.FactorDesc == 2 && values[8] != "")
            {
                // The notes row needs FactorDesc equal to 2 and a non-empty values[8]. Only
                // opening "<p>" tags are removed from the text before printing.
                html.Append("<tr><td>" + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText("توضیحات:")) + " " +
                            Formatters.DateFormatter.ToPersianText(values[8].Replace("<p>", "")) + "</td></tr>");
            }
            //اگر توضیحات امضا ستون اول فعال باشد
            if (display.SignDescList[1].DescEnable && display.SignDescList[1].Desc != "")
            {
                // The signature description comes from SignDescList[1]. It is printed only when
                // enabled and non-empty, with opening "<p>" tags removed.
                html.Append("<tr><td style='border-bottom:1px solid black;'>" +
                            Formatters.DateFormatter.ToPersianText(display.SignDescList[1].Desc.Replace("<p>", "")) + "</td></tr>");
            }
            // values[15] gates this row and is printed after labels[15].
            if (display.TpUID == 2 && values[15] != "")
            {
                // This row also needs TpUID equal to 2. The row is skipped when values[15] is an
                // empty string.
                html.Append("<tr><td style='border-bottom:1px solid black;'>" +
                            PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.ToPersianText(labels[15])) + ": " +
                            Formatters.DateFormatter.ToPersianText(values[15]) + "</td></tr>");
            }
            // Signature rows are driven by SignDescList[1]. SignCount selects how many of Sign1 to
            // Sign4 are printed. A count outside 1 to 4 adds no signature rows.
            if (display.SignDescList[1].SignEnable)
            {
                string signImage = "";
                // signImage stays empty unless SignDigitalEnable is set, so the concatenations
                // below add nothing when the digital signature is off.
                if (display.SignDescList[1].SignDigitalEnable)
                    signImage = "<img src='" + Config.AppSetup.InstallDirectory + "'/> ";
                // The layout of the signature labels depends on whether the title, after
                // normalization, contains "يک". None of the titles the switch produces contain it,
                // so those titles always take the quoted layout in the else branch.
                if (title.Contains("يک"))
                {
                    if (display.SignDescList[1].SignCount == 1)
                    {
                        // In this layout the image always follows Sign1. For counts 3 and 4 the
                        // remaining labels go on a second row, spanning three columns when there
                        // is only one label.
                        html.Append("<tr><td>" + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + "<span>" + signImage +
                                    "</span></td>" + "</tr>");
                    }
                    else if (display.SignDescList[1].SignCount == 2)
                    {
                        html.Append("<tr><td>" + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + "<span>" + signImage +
                                    "</span></td>" +
                                    "<td>" + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) +
                                    "</td>" + "</tr>");
                    }
                    else if (display.SignDescList[1].SignCount == 3)
                    {
                        html.Append("<tr><td>" + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + "<span>" + signImage +
                                    "</span></td>" +
                                    "<td>" + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) +
                                    "</td>" + "</tr>");
                        html.Append("<tr><td colspan='3'>" + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign3) +
                                    "</td>" + "</tr>");
                    }
                    else if (display.SignDescList[1].SignCount == 4)
                    {
                        html.Append("<tr><td>" + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + "<span>" + signImage +
                                    "</span></td>" +
                                    "<td>" + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) +
                                    "</td>" +
                            "</tr>");
                        html.Append("<tr>" +
                                    "<td>" + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign3) + "</td>" +
                                    "<td>" + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign4) +
                                    "</td>" +
                                    "</tr>");
                    }
                }
                else
                {
                    if (display.SignDescList[1].SignCount == 1)
                    {
                        // The quoted layout wraps labels in fixed-width inline spans and places
                        // the image after the last label of the first row. Example: with SignCount
                        // 2, the image follows Sign2 rather than Sign1.
                        html.Append("<tr>" +
                                    "<td><span style='width:33%;display:inline-block;'>“ " +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + " " + signImage + " ”" +
                                    "</span></td>" +
                                    "</tr>");
                    }
                    else if (display.SignDescList[1].SignCount == 2)
                    {
                        html.Append("<tr>" +
                                    "<td><span style='width:25%;display:inline-block;'>“ " +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) +
                                    "</span></td>" +
                                    "<td><span style='width:30%;display:inline-block;'>" +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + " " + signImage + " ”" +
                                    "</span></td>" +
                                    "</tr>");
                    }
                    else if (display.SignDescList[1].SignCount == 3)
                    {
                        html.Append("<tr>" +
                                    "<td><span style='width:25%;display:inline-block;'>“ " +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) +
                                    "</span></td>" +
                                    "<td><span style='width:30%;display:inline-block;'>’ " +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) +
                                    "<span style='margin-right:15px;width:30%;display:inline-block;'>" + signImage + "  ”</span>" +
                                    "</span></td>" +
                                    "</tr>");
                        // A third label gets its own full-width row spanning two columns.
                        html.Append("<tr>" +
                                    "<td colspan='2'><span style='display:block; width:100%;'>“ " +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign3) + " ” " +
                                    "</span></td>" +
                                    "</tr>");
                    }
                    else if (display.SignDescList[1].SignCount == 4)
                    {
                        html.Append("<tr>" +
                                    "<td><span style='width:25%;display:inline-block;'>“ " +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) +
                                    "</span></td>" +
                                    "<td><span style='width:30%;display:inline-block;'>’ " +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + "   " + signImage + " ”" +
                                    "</span></td>" +
                                    "</tr>");
                        // With four labels, Sign3 and Sign4 share one two-column cell as two
                        // quarter-width spans.
                        html.Append("<tr>" +
                                    "<td colspan='2'><span style='width:25%;display:inline-block;'>“ " +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign3) + " ” " +
                                    "</span>" +
                                    "<span style='width:25%;display:inline-block;'>“ " +
                                    PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], display.SignDescList[1].Sign4) + " ” " +
                                    "</span></td>" +
                                    "</tr>");
                    }
                }
            }
            // A borderless row and cell are opened here. The optional contact table and the footer
            // markup are appended after this opening tag.
            html.Append("<tr><td style='border:0px;margin:0px;padding:0px;'>");
            //نمایش آدرس و شماره تلفن معرفی در سر صفحه
            if (display.Tel == 3 || display.Address == 3)
            {
                //آدرس و شماره تلفن
                string contactLine = "";
                // The contact line is built only when Tel or Address is 3. Either piece may appear
                // alone, each followed by a space.
                if (display.Tel == 3)
                {
                    // The phone text uses fonts[1].
                    contactLine = contactLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[1], Formatters.DateFormatter.ToPersianText(display.TelText)) + " ";
                }
                if (display.Address == 3)
                {
                    //آدرس
                    contactLine = contactLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[2], display.AddressText) + " ";
                }
                // The contact line sits in its own nested table, with a top border separating it
                // from the signatures.
                html.Append("<table width='100%' style='border-collapse:collapse;'>");
                html.Append("<tr style='border-top:1px solid black;'><td align='center'>" + contactLine + "</td></tr>");
                html.Append("</table>");
            }

            // The footer is built from the footerData that BuildPrintDocumentVariant returned at
            // the start.
            html.Append(PrintLayout.ReceiptFormatter.BuildFooter(footerData));

            // These tags close the table opened after the title preamble.
            html.Append("</tbody>");
            html.Append("</table>");
            // The caller receives one HTML string. Nothing here prints it or keeps it.
            return html.ToString();

        }
    }
}

/*
 * Builds receipt pages as HTML strings from a document name, a list of column names, rows of cell
 * text, and two parallel lists of field labels (d_list) and values (text_list). The settings
 * object ValdaLor.Code.Utils.DisplayData decides which fields and columns appear. Two builders lay
 * out a full page through BuildPageHeader and BuildPageFooter, and the other two lay out a narrow
 * strip sized from FishWidth through BuildFishHeader and BuildFishTitle. Every builder works in
 * the same order: title, document name, header fields, a column header row, one table row per data
 * row, then duration, description, signature lines, contact lines and the footer. Columns are
 * matched by exact name. Hidden columns are dropped and their width is handed to a neighbour or to
 * the "数量" column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using CalendarHelpers;
using ValdaLor.Code;

namespace ReceiptPrinting
{
    /// <summary>
    /// Holds only static builders. BuildPageHeader, BuildFishHeader, BuildTitle, BuildFishTitle,
    /// WithFont and BuildPageFooter are called without qualification and are not declared here, so
    /// they come from Helpers.PrintTemplateBase. Each builder returns a complete HTML document and
    /// keeps no state between calls.
    /// </summary>
    internal class ReceiptPrinter : Helpers.PrintTemplateBase
    {
        /// <summary>
        /// Builds the page-width receipt. d_list and text_list are read by position: 0 number, 1
        /// date, 2 a selector pair, 3 description, 4 duration, and 5 to 8 in the "终端号" block. Their
        /// lengths must cover every index that the flags and d_list[2] reach. isA4 is only
        /// forwarded to BuildPageHeader.
        /// </summary>
        public static string BuildFactorReceipt(string str_san_de, List<string> list_display_columns, List<string[]> list_display_rows, bool isA4, List<string> d_list, List<string> text_list)
        {
            // Every visibility, signature and contact decision in this method reads from this one
            // settings object, so changing a flag between calls changes the next page built.
            var displayInfo = ValdaLor.Code.Utils.DisplayData;
            string lnSpc = "";
            // This array is replaced by the out argument of BuildPageHeader. In this method index
            // 1 formats the phone text, 2 the address, 3 labels and column headers, and 4 the
            // title and row cell values.
            var fonts = new Font[5];
            var builder = new StringBuilder();

            // Must run before any WithFont call, because fonts and lnSpc only hold their real
            // values once the header has been built. lnSpc is handed back to BuildPageFooter at
            // the end.
            builder.Append(BuildPageHeader(isA4, out fonts, out lnSpc));

            // Used only as the colspan of the document-name row. Every other full-width row in
            // this table spans a fixed 4 columns.
            var columnCount = list_display_columns.Count;

            // Opens the single table that holds the whole receipt. It is closed by the "</TABLE>"
            // appended just before returning.
            builder.Append("<table border=0 cellpadding=" + 0 + " cellspacing=" + 0 + " style=\"border-style:dotted; border-width:0px\" width=\"100%\">");

            builder.Append("<tr align=\"center\" ><td colspan=4   style='FONT-FAMILY:黑体'><b>");
            // The title is drawn with fonts[4] inside a bold cell that spans the four layout
            // columns.
            builder.Append(BuildTitle(fonts[4])
                        + "</b></td></tr>");
            builder.Append("<tr>");
            // A 90%-wide rule separates the title from the document name. The same hr markup is
            // repeated between the later sections.
            builder.Append("<td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td>");
            builder.Append("</tr>");
            // str_san_de is the visible document name. Later it is also tested with
            // Contains("销售单") to choose the signature layout, so the text passed in affects more
            // than this row.
            builder.Append("<tr align='center'><td colspan=" + columnCount + ">"
                            + WithFont(fonts[3], Formatter.Localize(str_san_de)) + "</td></tr>");
            builder.Append("<tr>");
            builder.Append("<td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td>");
            builder.Append("</tr>");

            // yhbh is the colspan of the number value and sptm the colspan of the date value. Each
            // widens when the other field is hidden. With both fields shown the row has label 1 +
            // value 1 + label 1 + value 2 cells. With only the number shown, its value spans 4.
            int yhbh = 1;
            int sptm = 2;
            // Hiding the number lets the date value take its space: sptm becomes 4.
            if (displayInfo.FactorNumber != YesOrNo.Yes)
            {
                sptm = 4;
            }

            // Hiding the date lets the number value take its space: yhbh becomes 4.
            if (displayInfo.FactorDate != YesOrNo.Yes)
            {
                yhbh = 4;
            }

            // The row is opened only when at least one of the two fields is shown, and it is
            // closed further down under the same condition. Both tests must change together or the
            // markup loses its balance.
            if (displayInfo.FactorNumber == YesOrNo.Yes || displayInfo.FactorDate == YesOrNo.Yes)
            {
                builder.Append("<tr>");
            }

            if (displayInfo.FactorNumber == YesOrNo.Yes)
            {
                // The label comes from d_list[0] in fonts[3], followed by a full-width colon. The
                // value from text_list[0] is localized but not wrapped in a font.
                builder.Append("<td  align=left>" + WithFont(fonts[3], Formatter.Localize(d_list[0]))
                            + "：</td>");
                builder.Append("<td align=left colspan=\"" + yhbh + "\">" + Formatter.Localize(text_list[0])
                               + "</td>");
            }

            if (displayInfo.FactorDate == YesOrNo.Yes)
            {
                // The date pair uses index 1 of both lists and sits in the same row as the number
                // pair.
                builder.Append("<td  align=left>" + WithFont(fonts[3], Formatter.Localize(d_list[1]))
                            + "：</td>");

                builder.Append("<td  align=left colspan=\"" + sptm + "\">" + Formatter.Localize(text_list[1]) + "</td>");
            }

            if (displayInfo.FactorNumber == YesOrNo.Yes || displayInfo.FactorDate == YesOrNo.Yes)
            {
                builder.Append("</tr>");
            }

            // d_list[2] acts as a selector. Any other label prints as one plain row, "终端号" gets
            // the extended block below, and "机器号" prints nothing at all for this pair.
            if (d_list[2] != "终端号" && d_list[2] != "机器号")
            {
                builder.Append("<tr>");
                builder.Append("<td  align=left>" + WithFont(fonts[3], Formatter.Localize(d_list[2]))
                            + "：</td>");
                // The value spans 3 columns, so that with its one-column label it fills the
                // four-column grid.
                builder.Append("<td align=left colspan=\"3\">" + Formatter.Localize(text_list[2]) + "</td>");
                builder.Append("</tr>");
            }

            // Initialized here only so the variable exists. It is recomputed further down before
            // any cell uses it.
            int columnSpan = 1;
            // The "终端号" block prints the index-2 pair, optionally the index-5 pair, a rule, the
            // index-6 pair and a bold index-7 pair. text_list must then have at least 8 entries,
            // or 9 when FactorUnit is Yes.
            if (d_list[2] == "终端号")
            {
                // yhbh is reused here as the colspan of the index-2 value. It is 1 when the
                // index-5 pair shares the row and 4 when that pair is hidden.
                yhbh = 1;
                if (displayInfo.FactorTableName != YesOrNo.Yes)
                {
                    yhbh = 4;
                }

                builder.Append("<tr>");
                builder.Append("<td  align=left>" + WithFont(fonts[3], Formatter.Localize(d_list[2]))
                                + "：</td>");
                builder.Append("<td  align=left colspan=\"" + yhbh + "\">" + Formatter.Localize(text_list[2]) + "</td>");

                // The index-5 pair is tied to FactorTableName, the same flag that later controls
                // the "台帐编号" column.
                if (displayInfo.FactorTableName == YesOrNo.Yes)
                {
                    builder.Append("<td  align=left>" + WithFont(fonts[3], Formatter.Localize(d_list[5]))
                                    + "：</td>");
                    builder.Append("<td  align=left colspan=\"3\">" + Formatter.Localize(text_list[5]) + "</td>");
                }

                builder.Append("</tr>");
                builder.Append(
                    "<tr><td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td></tr>");

                builder.Append("<tr><td  align=left>" + WithFont(fonts[3], Formatter.Localize(d_list[6]))
                                + "：</td>");
                builder.Append("<td  align=left colspan=\"3\">" + Formatter.Localize(text_list[6]) + "</td></tr>");

                // Left empty unless FactorUnit is Yes. The index-7 value is then printed followed
                // by "×" and this text, so with units off the value simply ends in "×".
                string unitStr = "";
                if (displayInfo.FactorUnit == YesOrNo.Yes)
                {
                    unitStr = Formatter.Localize(text_list[8]);
                }

                builder.Append("<tr><td  align=left><b>" + WithFont(fonts[3], Formatter.Localize(d_list[7]))
                                + "：</td>");
                // Example: with text_list[7] "3" and text_list[8] "kg", the cell reads 3×kg after
                // each piece is passed through Formatter.Localize.
                builder.Append("<td align=left colspan=\"3\"><b>" + Formatter.Localize(text_list[7]) + "×" + unitStr +
                               "</td>");
                builder.Append("</tr>");
            }

            // Resets the two colspans for the item table. yhbh is now the span of "流水号" and sptm
            // the span of "商品编码". Each becomes 2 when the other column is hidden, so together they
            // keep occupying two layout columns.
            yhbh = 1;
            sptm = 1;
            if (displayInfo.FactorRow != YesOrNo.Yes)
            {
                sptm = 2;
            }

            if (displayInfo.FactorProductCode != YesOrNo.Yes)
            {
                yhbh = 2;
            }

            // columnSpan is the width of the "数量" column, which absorbs the space of hidden
            // columns. Example: row number and product code hidden (+2), unit price hidden (+1),
            // FactorCount not Yes (+1) and table name shown gives 1 + 2 + 1 + 1 = 5.
            columnSpan = 1;
            if (displayInfo.FactorRow != YesOrNo.Yes && displayInfo.FactorProductCode != YesOrNo.Yes)
            {
                columnSpan += 2;
            }

            if (displayInfo.FactorUnit != YesOrNo.Yes)
            {
                columnSpan++;
            }

            // FactorCount never hides "数量". It only adds one to its span.
            if (displayInfo.FactorCount != YesOrNo.Yes)
            {
                columnSpan++;
            }

            // Only the page-width and narrow item receipts include this term, because only they
            // have a "台帐编号" column.
            if (displayInfo.FactorTableName != YesOrNo.Yes)
            {
                columnSpan++;
            }

            // The header row follows the order of list_display_columns. A name that matches none
            // of the six literals below produces no cell. The same colspans are used in the data
            // rows, so the header and the cells stay lined up.
            builder.Append("<tr>");
            foreach (var pdName in list_display_columns)
            {
                // Each block ends with continue so that one name is handled by exactly one block.
                // A hidden column still consumes its name without output.
                if (pdName == "流水号")
                {
                    if (displayInfo.FactorRow == YesOrNo.Yes)
                    {
                        builder.Append("<td style='border-top:1px dotted #000000' colspan=\"" + yhbh +
                                       "\">" +
                                       WithFont(fonts[3], Formatter.Localize(pdName)) + "</td>");
                    }

                    continue;
                }

                if (pdName == "商品编码")
                {
                    if (displayInfo.FactorProductCode == YesOrNo.Yes)
                    {
                        builder.Append("<td style='border-top:1px dotted #000000' colspan=\"" + sptm + "\">" +
                                       WithFont(fonts[3], Formatter.Localize(pdName)) + "</td>");
                    }

                    continue;
                }

                // "数量" is printed whatever the flags, with the combined span computed above.
                if (pdName == "数量")
                {
                    builder.Append("<td style='border-top:1px dotted #000000' colspan=\"" + columnSpan +
                                   "\">" +
                                   WithFont(fonts[3], Formatter.Localize(pdName)) + "</td>");
                    continue;
                }

                // "台帐编号" occupies one column and appears only when FactorTableName is Yes. When
                // hidden, its column has already been added to columnSpan.
                if (pdName == "台帐编号")
                {
                    if (displayInfo.FactorTableName == YesOrNo.Yes)
                    {
                        builder.Append("<td style='border-top:1px dotted #000000' >" +
                                       WithFont(fonts[3], Formatter.Localize(pdName)) + "</td>");
                    }

                    continue;
                }

                // "单价" is hidden when FactorUnit is not Yes. That is the same flag that adds the
                // unit text after the index-7 value.
                if (pdName == "单价")
                {
                    if (displayInfo.FactorUnit == YesOrNo.Yes)
                    {
                        builder.Append("<td style='border-top:1px dotted #000000' >" +
                                       WithFont(fonts[3], Formatter.Localize(pdName)) + "</td>");
                    }

                    continue;
                }

                // "金额" has no flag and is always printed when its name is present in the list.
                if (pdName == "金额")
                {
                    builder.Append("<td style='border-top:1px dotted #000000'>" + WithFont(fonts[3], Formatter.Localize(pdName)) +
                                   "</td>");
                }
            }

            builder.Append("</tr>");
            // Unlike the narrow builders, the page-width layouts draw a rule between the column
            // header row and the first data row.
            builder.Append("<tr><td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td></tr>");

            // An empty list_display_rows prints no data rows, and list_display_rows[0] is then
            // never read.
            foreach (var strRow in list_display_rows)
            {
                builder.Append("<tr>");
                // The cell count comes from the first row for every row. Each row must therefore
                // have at least that many cells, and list_display_columns at least that many
                // names, or the indexers throw.
                for (int col = 0; col < list_display_rows[0].Length; col++)
                {
                    // Cells are paired with column names by position, so strRow[col] belongs to
                    // the column named list_display_columns[col].
                    var cname = list_display_columns[col];
                    if (cname == "流水号")
                    {
                        if (displayInfo.FactorRow == YesOrNo.Yes)
                        {
                            // Data cells use fonts[4] while the header uses fonts[3]. Each cell
                            // reuses the span of its header cell so the columns align.
                            builder.Append("<td  align=left  colspan=\"" + yhbh + "\">" +
                                           WithFont(fonts[4], Formatter.Localize(strRow[col])) + "</td>");
                        }
                    }
                    else if (cname == "商品编码")
                    {
                        if (displayInfo.FactorProductCode == YesOrNo.Yes)
                        {
                            builder.Append("<td  align=left  colspan=\"" + sptm + "\">" + WithFont(fonts[4], Formatter.Localize(strRow[col]))
                                            + "</td>");
                        }
                    }
                    else if (cname == "数量")
                    {
                        builder.Append("<td  align=left  colspan=\"" + columnSpan + "\">" +
                                       WithFont(fonts[4], Formatter.Localize(strRow[col])) + "</td>");
                    }
                    else if (cname == "台帐编号")
                    {
                        if (displayInfo.FactorTableName == YesOrNo.Yes)
                        {
                            builder.Append("<td>" + WithFont(fonts[4], Formatter.Localize(strRow[col])) + "</td>");
                        }
                    }
                    else if (cname == "单价")
                    {
                        if (displayInfo.FactorUnit == YesOrNo.Yes)
                        {
                            // Money columns are right-aligned in the data rows, while their header
                            // cells keep the default alignment.
                            builder.Append("<td  align='right' >" + WithFont(fonts[4], Formatter.Localize(strRow[col]))
                                            + "</td>");
                        }
                    }
                    else if (cname == "金额")
                    {
                        builder.Append("<td  align='right'>" + WithFont(fonts[4], Formatter.Localize(strRow[col])) + "</td>");
                    }
                }

                builder.Append("</tr>");
            }

            // The duration row is skipped when its text equals either of the two exact timestamp
            // strings. The comparison is on the text as given, so the same moment written in any
            // other format is still printed.
            if (displayInfo.FactorDuration == YesOrNo.Yes
                    && text_list[4] != "1970-1-1 0:00:00"
                    && text_list[4] != "1900-1-1 0:00:00")
            {
                builder.Append("<tr>"
                            + "<td  align=left>" + WithFont(fonts[3], Formatter.Localize(d_list[4])) + "："
                            + "</td>"
                            + "<td  align=left colspan=3>"
                            + WithFont(fonts[3], Formatter.Localize(text_list[4]))
                            + "</td></tr>");
            }

            // An empty description is skipped. CRLF pairs become <br> before localizing, so
            // multi-line text keeps its breaks inside the cell, which is drawn in fonts[4].
            if (displayInfo.FactorDesc == YesOrNo.Yes && text_list[3] != "")
            {
                builder.Append("<tr>"
                            + "<td  align=left>" + WithFont(fonts[3], Formatter.Localize(d_list[3])) + "："
                            + "</td>"
                            + "<td  align=left colspan=3 >"
                            + WithFont(fonts[4], Formatter.Localize(text_list[3].Replace("\r\n", "<br>"))) + "</td></tr>");
            }

            // Every signature setting comes from element 2 of SignDescList, so that list needs at
            // least three entries. The free-text note above the signature lines gets the same
            // CRLF-to-<br> treatment.
            if (displayInfo.SignDescList[2].DescEnable && displayInfo.SignDescList[2].Desc != "")
            {
                builder.Append("<tr><td colspan=4>"
                            + Formatter.Localize(displayInfo.SignDescList[2].Desc.Replace("\r\n", "<br>")) + "</td></tr>");
            }

            // Only SignCount values 1 to 4 produce signature rows. Any other count leaves the
            // block empty even when SignEnable is true.
            if (displayInfo.SignDescList[2].SignEnable)
            {
                // Stays empty unless SignDigitalEnable is set, so the concatenations below then
                // add nothing extra.
                string chooseSignButton = "";
                if (displayInfo.SignDescList[2].SignDigitalEnable)
                {
                    // The button's onclick refers to Branding.BrandInfo.SignaturePageUrl. The text
                    // is inserted as it stands, without escaping.
                    chooseSignButton = "<br><input type='button' onclick=\"location.href('" + Branding.BrandInfo.SignaturePageUrl + "')\" value='选择手写签名'>";
                }

                // Names containing "销售单" get the stacked layout, with the button under the first
                // label. Other names get a side-by-side layout, with the button in its own
                // right-hand cell.
                if (str_san_de.Contains("销售单"))
                {
                    if (displayInfo.SignDescList[2].SignCount == 1)
                    {
                        builder.Append("<tr><td colspan=4>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                                    + ":<br>" + chooseSignButton + "</td></tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 2)
                    {
                        // Two signers split the row 2 + 2 columns, and only the first label
                        // carries the button.
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                                    + ":<br>" + chooseSignButton + "</td><td  align=left colspan=2>"
                                    + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2) + ":</td></tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 3)
                    {
                        // The third signer gets a full-width row of its own below the first two.
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                                    + ":<br>" + chooseSignButton + "</td><td  align=left colspan=2>"
                                    + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2) + ":</td></tr>");
                        builder.Append("<tr><td colspan=4>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3)
                                    + ":</td></tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 4)
                    {
                        // Four signers fill two rows of two half-width cells each.
                        builder.Append("<tr><td align='left' colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                                    + ":<br>" + chooseSignButton + "</td><td  align=left colspan=2>"
                                    + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2) + ":</td></tr>");
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3)
                                    + ":</td><td  align=left colspan=2>"
                                    + WithFont(fonts[3], displayInfo.SignDescList[2].Sign4) + ":</td></tr>");
                    }
                }
                else if (displayInfo.SignDescList[2].SignCount == 1)
                {
                    builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                                   + ":</td><td align='left' colspan=2>" + chooseSignButton + "</td></tr>");
                }
                else if (displayInfo.SignDescList[2].SignCount == 2)
                {
                    // Here two one-column labels share the row with the 2-column button cell.
                    builder.Append("<tr><td  align=left>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                                   + ":</td><td  align=left>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                                   + ":</td><td align='left' colspan=2>" + chooseSignButton + "</td></tr>");
                }
                else if (displayInfo.SignDescList[2].SignCount == 3)
                {
                    builder.Append("<tr><td  align=left>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                                   + ":</td><td  align=left>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                                   + ":</td><td align='left' colspan=2>" + chooseSignButton + "</td></tr>");
                    // With three signers the third label takes a full-width row of its own.
                    builder.Append("<tr><td  align=left colspan=4>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3)
                                   + ":</td></tr>");
                }
                else if (displayInfo.SignDescList[2].SignCount == 4)
                {
                    builder.Append("<tr><td  align=left>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                                   + ":</td><td  align=left>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                                   + ":</td><td align='left' colspan=2>" + chooseSignButton + "</td></tr>");
                    builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3)
                                   + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign4)
                                   + ":</td></tr>");
                }
            }

            builder.Append("<tr><td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td></tr>");

            // The contact block needs YesOrNo.Always. A value of Yes on Tel or Address does not
            // print it.
            if (displayInfo.Tel == YesOrNo.Always || displayInfo.Address == YesOrNo.Always)
            {
                string contactInfo = "";
                if (displayInfo.Tel == YesOrNo.Always)
                {
                    // The phone text is localized and set in fonts[1]. Each line ends in <BR> so
                    // the phone and address stack inside one cell.
                    contactInfo = contactInfo + WithFont(fonts[1], Formatter.Localize(displayInfo.TelText)) +
                                  "<BR>";
                }

                if (displayInfo.Address == YesOrNo.Always)
                {
                    // The address text goes through WithFont only. It is not passed through
                    // Formatter.Localize.
                    contactInfo = contactInfo + WithFont(fonts[2], displayInfo.AddressText) + "<BR>";
                }

                builder.Append("<tr>");
                builder.Append("<td  align=left colspan=4>" + contactInfo + "</td></tr>");
                builder.Append("<tr><td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td></tr>");
            }

            // The footer content comes from BuildPageFooter using the lnSpc produced by the
            // header. The markup after it closes the table and the document.
            builder.Append(BuildPageFooter(lnSpc));
            builder.Append("</TABLE></body></html>");

            return builder.ToString();
        }

        /// <summary>
        /// Builds the narrow receipt for a strip printer from the same inputs as
        /// BuildFactorReceipt, minus isA4. It uses the same list indexes, but prints each header
        /// field on its own full-width row, with label and value in one cell.
        /// </summary>
        public static string BuildFishWidthReceipt(string str_san_de, List<string> list_display_columns, List<string[]> list_display_rows, List<string> d_list, List<string> text_list)
        {
            var displayInfo = ValdaLor.Code.Utils.DisplayData;
            // int.Parse throws on a FishWidth that is not an integer, so that setting must hold
            // plain digits. Example: "256" becomes 256, then 250 after the subtraction below, and
            // 250 is the table width in pixels.
            var fishWidth = int.Parse(displayInfo.FishWidth);
            fishWidth -= 6;
            string lnSpc = "";
            var fonts = new Font[5];
            var builder = new StringBuilder();

            // The narrow header fills fonts and lnSpc through out parameters and must run before
            // any WithFont call.
            builder.Append(BuildFishHeader(out fonts, out lnSpc));

            builder.Append("<table border=0 cellpadding=" + 0 + " cellspacing=" + 0 + " width=\"" + fishWidth + "\">");

            // BuildFishTitle also receives the reduced width, so the title is laid out against the
            // same width as the table.
            builder.Append("<tr align='center'><td colspan=4 style='font-family:宋体'><b>" + BuildFishTitle(fonts[4], fishWidth) + "</b></td></tr>");
            builder.Append("<tr>");
            // The document name is left-aligned across the fixed 4 columns here, not across the
            // column count as in the page-width layout.
            builder.Append("<td align='left' colspan=4>" + WithFont(fonts[3], Formatter.Localize(str_san_de)) + "</td></tr>");
            builder.Append("<tr><td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td></tr>");

            // Label and value sit in one 4-column cell with nothing between them, so any separator
            // has to come from the label text in d_list.
            if (displayInfo.FactorNumber == YesOrNo.Yes)
            {
                builder.Append("<tr>");
                builder.Append("<td  align=left colspan=4>" + WithFont(fonts[3], Formatter.Localize(d_list[0]))
                        + Formatter.Localize(text_list[0]) + "</td>");
                builder.Append("</tr>");
            }

            if (displayInfo.FactorDate == YesOrNo.Yes)
            {
                builder.Append("<tr>");
                builder.Append("<td  align=left colspan=4>" + WithFont(fonts[3], Formatter.Localize(d_list[1]))
                        + Formatter.Localize(text_list[1]) + "</td>");
                builder.Append("</tr>");
            }

            // Same selector rule as the page-width layout. "机器号" suppresses this pair and "终端号"
            // moves it into the block below.
            if (d_list[2] != "终端号" && d_list[2] != "机器号")
            {
                builder.Append("<tr>");
                builder.Append("<td  align=left colspan=4>" + WithFont(fonts[3], Formatter.Localize(d_list[2]))
                        + Formatter.Localize(text_list[2]) + "</td>");
                builder.Append("</tr>");
            }

            var columnSpan = 1;

            // A narrow form of the "终端号" block: the same indexes and order, but one row per pair,
            // with no rule and no bold text.
            if (d_list[2] == "终端号")
            {
                builder.Append("<tr>");
                builder.Append("<td align=left  colspan=4>" + WithFont(fonts[3], Formatter.Localize(d_list[2]))
                        + Formatter.Localize(text_list[2]) + "</td>");
                builder.Append("</tr>");
                if (displayInfo.FactorTableName == YesOrNo.Yes)
                {
                    builder.Append("<tr>");
                    builder.Append("<td  align=left colspan=4>" + WithFont(fonts[3], Formatter.Localize(d_list[5]))
                            + Formatter.Localize(text_list[5]) + "</td>");
                    builder.Append("</tr>");
                }

                builder.Append("<tr>");
                builder.Append("<td align='left'  colspan=4>" + WithFont(fonts[3], Formatter.Localize(d_list[6]))
                        + Formatter.Localize(text_list[6]) + "</td>");
                builder.Append("</tr>");
                string unitStr = "";
                // The unit suffix follows the same rule as the page-width layout: an empty suffix
                // after "×" when FactorUnit is not Yes.
                if (displayInfo.FactorUnit == YesOrNo.Yes)
                {
                    unitStr = Formatter.Localize(text_list[8]);
                }

                builder.Append("<tr>");
                builder.Append("<td align=left colspan=4>" + WithFont(fonts[3], Formatter.Localize(d_list[7]))
                    + Formatter.Localize(text_list[7]) + "×" + unitStr + "</td>");
                builder.Append("</tr>");
            }

            // Same colspan rules as the page-width item table. yhbh widens "流水号" and sptm widens
            // "商品编码" when the other one is hidden.
            int yhbh = 1;
            var sptm = 1;
            if (displayInfo.FactorRow != YesOrNo.Yes)
            {
                sptm = 2;
            }

            if (displayInfo.FactorProductCode != YesOrNo.Yes)
            {
                yhbh = 2;
            }

            // Same formula as the page-width layout, including the "台帐编号" term. Example: with
            // every flag Yes the quantity span stays 1.
            columnSpan = 1;
            if (displayInfo.FactorRow != YesOrNo.Yes && displayInfo.FactorProductCode != YesOrNo.Yes)
            {
                columnSpan += 2;
            }

            if (displayInfo.FactorUnit != YesOrNo.Yes)
            {
                columnSpan++;
            }

            if (displayInfo.FactorCount != YesOrNo.Yes)
            {
                columnSpan++;
            }

            if (displayInfo.FactorTableName != YesOrNo.Yes)
            {
                columnSpan++;
            }

            // Header cells follow list order and skip unknown names and hidden columns, exactly as
            // in the page-width builder.
            builder.Append("<tr>");
            foreach (var pdName in list_display_columns)
            {
                if (pdName == "流水号")
                {
                    if (displayInfo.FactorRow == YesOrNo.Yes)
                    {
                        builder.Append("<td style='border-top:1px dotted #000000' colspan=\"" + yhbh + "\">" +
                                       WithFont(fonts[3], Formatter.Localize(pdName)) + "</td>");
                    }

                    continue;
                }

                if (pdName == "商品编码")
                {
                    if (displayInfo.FactorProductCode == YesOrNo.Yes)
                    {
                        builder.Append("<td style='border-top:1px dotted #000000' colspan=\"" + sptm +
                                       "\">" +
                                       WithFont(fonts[3], Formatter.Localize(pdName)) + "</td>");
                    }

                    continue;
                }

                if (pdName == "数量")
                {
                    builder.Append("<td style='border-top:1px dotted #000000' colspan=\"" + columnSpan +
                                   "\">" +
                                   WithFont(fonts[3], Formatter.Localize(pdName)) + "</td>");
                    continue;
                }

                if (pdName == "台帐编号")
                {
                    if (displayInfo.FactorTableName == YesOrNo.Yes)
                    {
                        builder.Append("<td style='border-top:1px dotted #000000'>" +
                                       WithFont(fonts[3], Formatter.Localize(pdName)) + "</td>");
                    }

                    continue;
                }

                if (pdName == "单价")
                {
                    if (displayInfo.FactorUnit == YesOrNo.Yes)
                    {
                        builder.Append("<td style='border-top:1px dotted #000000'>" +
                                       WithFont(fonts[3], Formatter.Localize(pdName)) + "</td>");
                    }

                    continue;
                }

                if (pdName == "金额")
                {
                    builder.Append("<td style='border-top:1px dotted #000000'>" +
                                   WithFont(fonts[3], Formatter.Localize(pdName)) + "</td>");
                }
            }

            // No rule follows the header row in this layout, so the first data row comes straight
            // after it.
            builder.Append("</tr>");

            // As before, the loop bound comes from the first row. An empty row list prints
            // nothing, and shorter rows or fewer column names make the indexers throw.
            foreach (var strRow in list_display_rows)
            {
                builder.Append("<tr>");
                for (int col = 0; col < list_display_rows[0].Length; col++)
                {
                    var sTitleText = list_display_columns[col];
                    if (sTitleText == "流水号")
                    {
                        // The early continue skips a hidden "流水号" cell. Every branch ends in
                        // continue, so each cell is handled by at most one branch.
                        if (displayInfo.FactorRow != YesOrNo.Yes)
                        {
                            continue;
                        }

                        builder.Append("<td  align=left  colspan=\"" + yhbh + "\">" +
                                       WithFont(fonts[4], Formatter.Localize(strRow[col])) + "</td>");
                        continue;
                    }

                    if (sTitleText == "商品编码")
                    {
                        if (displayInfo.FactorProductCode == YesOrNo.Yes)
                        {
                            builder.Append("<td  align=left  colspan=\"" + sptm + "\">" +
                                           WithFont(fonts[4], Formatter.Localize(strRow[col])) + "</td>");
                        }

                        continue;
                    }

                    if (sTitleText == "数量")
                    {
                        builder.Append("<td  align=left  colspan=\"" + columnSpan + "\">" +
                                       WithFont(fonts[4], Formatter.Localize(strRow[col])) + "</td>");
                        continue;
                    }

                    if (sTitleText == "台帐编号")
                    {
                        if (displayInfo.FactorTableName == YesOrNo.Yes)
                        {
                            builder.Append("<td>" + WithFont(fonts[4], Formatter.Localize(strRow[col])) + "</td>");
                        }

                        continue;
                    }

                    if (sTitleText == "单价")
                    {
                        if (displayInfo.FactorUnit == YesOrNo.Yes)
                        {
                            // The unit price is not right-aligned in this layout. Only "金额" is.
                            builder.Append("<td>" + WithFont(fonts[4], Formatter.Localize(strRow[col])) + "</td>");
                        }

                        continue;
                    }

                    if (sTitleText == "金额")
                    {
                        builder.Append("<td align=right>" + WithFont(fonts[4], Formatter.Localize(strRow[col])) + "</td>");
                    }
                }

                builder.Append("</tr>");
            }

            // Even in the narrow layout the duration uses a label cell plus a 3-column value cell.
            // It is skipped for the same two exact timestamp strings.
            if (displayInfo.FactorDuration == YesOrNo.Yes && text_list[4] != "1970-1-1 0:00:00" && text_list[4] != "1900-1-1 0:00:00")
            {
                builder.Append("<tr>" + "<td  align=left>" + WithFont(fonts[3], Formatter.Localize(d_list[4]))
                        + "：" + "</td>" + "<td  align=left colspan=3>"
                        + WithFont(fonts[3], Formatter.Localize(text_list[4])) + "</td></tr>");
            }

            if (displayInfo.FactorDesc == YesOrNo.Yes && text_list[3] != "")
            {
                // The description value here gets the CRLF-to-<br> treatment but is not wrapped in
                // a font.
                builder.Append("<tr>" + "<td  align=left>" + WithFont(fonts[3], Formatter.Localize(d_list[3]))
                        + "：" + "</td>" + "<td  align=left colspan=3 >"
                        + Formatter.Localize(text_list[3].Replace("\r\n", "<br>")) + "</td></tr>");
            }

            // The note from SignDescList[2] is left-aligned here. Otherwise it matches the
            // page-width version.
            if (displayInfo.SignDescList[2].DescEnable && displayInfo.SignDescList[2].Desc != "")
            {
                builder.Append("<tr><td align=left colspan=4>"
                        + Formatter.Localize(displayInfo.SignDescList[2].Desc.Replace("\r\n", "<br>")) + "</td></tr>");
            }

            if (displayInfo.SignDescList[2].SignEnable)
            {
                string chooseSignButton = "";
                if (displayInfo.SignDescList[2].SignDigitalEnable)
                {
                    // The button is given a width of 40% of the table. With a table width of 250
                    // the result is width=100.
                    chooseSignButton = "<br><input type='button' width=" + (fishWidth * 0.4) + " onclick=\"location.href('" + Branding.BrandInfo.SignaturePageUrl + "')\" " + "value='选择手写签名'>";
                }

                // Uses the same two layouts as the page-width builder, chosen by whether the
                // document name contains "销售单".
                if (str_san_de.Contains("销售单"))
                {
                    if (displayInfo.SignDescList[2].SignCount == 1)
                    {
                        builder.Append(
                            "<tr>" + "<td  align=left colspan=4>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                                + ":<br>" + chooseSignButton + "</td>"
                                + "</tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 2)
                    {
                        builder.Append("<tr>"
                                + "<td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                                + ":<br>" + chooseSignButton + "</td>" + "<td  align=left colspan=2>"
                                + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2) + ":" + "</td>"
                                + "</tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 3)
                    {
                        builder.Append("<tr>"
                                + "<td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                                + ":<br>" + chooseSignButton + "</td>" + "<td  align=left colspan=2>"
                                + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2) + ":" + "</td>"
                                + "</tr>");
                        builder.Append("<tr align=left>" + "<td  align=left colspan=4>"
                                + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3) + ":" + "</td>" + "</tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 4)
                    {
                        builder.Append("<tr>"
                                + "<td align='left' colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                                + ":<br>" + chooseSignButton + "</td>" + "<td  align=left colspan=2>"
                                + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2) + ":" + "</td>"
                                + "</tr>");
                        builder.Append("<tr>" + "<td  align=left colspan=2>"
                                + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3) + ":</td>"
                                + "<td  align=left colspan=2>"
                                + WithFont(fonts[3], displayInfo.SignDescList[2].Sign4) + ":" + "</td>" + "</tr>");
                    }
                }
                else if (displayInfo.SignDescList[2].SignCount == 1)
                {
                    // In the non-sales layout, one signer uses a 2-column label, with the button
                    // in the other 2 columns.
                    builder.Append("<tr>" + "<td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":" + "</td>" + "<td align='left' colspan=2>" + chooseSignButton
                            + "</td>" + "</tr>");
                }
                else if (displayInfo.SignDescList[2].SignCount == 2)
                {
                    builder.Append("<tr>"
                        + "<td  align=left>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1) + ":"
                        + "</td>" + "<td  align=left>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2) + ":"
                        + "</td>" + "<td align='left' colspan=2>" + chooseSignButton + "</td>" + "</tr>");
                }
                else if (displayInfo.SignDescList[2].SignCount == 3)
                {
                    builder.Append("<tr>"
                        + "<td  align=left>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1) + ":"
                        + "</td>" + "<td  align=left>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2) + ":"
                        + "</td>" + "<td align='left' colspan=2>" + chooseSignButton + "</td>" + "</tr>");
                    builder.Append("<tr>" + "<td  align=left colspan=4>"
                        + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3) + ":" + "</td></tr>");
                }
                else if (displayInfo.SignDescList[2].SignCount == 4)
                {
                    // Four signers in the non-sales layout: two one-column labels and the button
                    // on the first row, then two half-width labels on the second.
                    builder.Append("<tr>"
                        + "<td  align=left>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1) + ":"
                        + "</td>" + "<td  align=left>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2) + ":"
                        + "</td>" + "<td align='left' colspan=2>" + chooseSignButton + "</td>" + "</tr>");
                    builder.Append("<tr>" + "<td  align=left colspan=2>"
                        + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3) + ":" + "</td>" + "<td  align=left colspan=2>"
                        + WithFont(fonts[3], displayInfo.SignDescList[2].Sign4) + ":" + "</td></tr>");
                }
            }

            // This rule is always drawn, whether or not the contact block follows.
            builder.Append("<tr>" + "<td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td></tr>");
            // Phone and address print only for YesOrNo.Always, the same rule as the page-width
            // layout.
            if (displayInfo.Tel == YesOrNo.Always || displayInfo.Address == YesOrNo.Always)
            {
                string fourthRow = "";
                if (displayInfo.Tel == YesOrNo.Always)
                {
                    fourthRow = fourthRow + WithFont(fonts[1], Formatter.Localize(displayInfo.TelText)) + "<BR>";
                }

                if (displayInfo.Address == YesOrNo.Always)
                {
                    // The address is again not passed through Formatter.Localize.
                    fourthRow = fourthRow + WithFont(fonts[2], displayInfo.AddressText) + "<BR>";
                }

                builder.Append("<tr>");
                builder.Append("<td  align=left colspan=4>" + fourthRow + "</td></tr>");
                builder.Append("<tr><td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td></tr>");
            }

            // The narrow layouts print their own footer instead of calling BuildPageFooter. The
            // print-time block only appears when PrintDate is Yes.
            if (displayInfo.PrintDate == YesOrNo.Yes)
            {
                string colorText = " style=\"color: #FF0000\"";
                // Only an explicit No on PrintDateColor removes the red style. Any other value
                // keeps it.
                if (displayInfo.PrintDateColor == YesOrNo.No)
                {
                    colorText = "";
                }

                // lnSpc from the narrow header is placed inside the styled span, so the colour
                // applies to it.
                builder.Append("<tr><td align=right colspan=4><span" + colorText + ">" + lnSpc + "</span>");
                builder.Append("</td></tr>");
                // DateTime.Now and DateTime.Today are read separately. The time uses the 24-hour
                // "HH:mm:ss" pattern, and the date comes from Formatter.ToShortDate, with two
                // non-breaking spaces between them.
                builder.Append("<tr><td align=right colspan=4>" + Formatter.Localize(DateTime.Now.ToString("HH:mm:ss"))
                        + "&nbsp;&nbsp;" + Formatter.Localize(Formatter.ToShortDate(DateTime.Today)));
                builder.Append("</td></tr>");
            }

            // lnSpc is written once more here whether or not the print-time block ran.
            builder.Append("<tr><td align=right colspan=4>" + lnSpc + "</td></tr>");

            builder.Append("<tr>");
            // Branding.BrandInfo.FooterText is placed into the cell as it stands and closes the
            // receipt, right-aligned.
            builder.Append("<td  align=right colspan=4>" + Branding.BrandInfo.FooterText + "</td>");
            builder.Append("</tr>");
            builder.Append("</TABLE>");
            builder.Append("</BODY></HTML>");
            return builder.ToString();
        }

        /// <summary>
        /// Builds the page-width service receipt. The positions in d_list and text_list differ from
        /// BuildFactorReceipt: 0 number, 1 date, 2 service name, 3 service count, 4 description, 5
        /// duration. There is no "终端号" block and no "台帐编号" column.
        /// </summary>
        public static string BuildServiceReceipt(string str_san_de, List<string> list_display_columns, List<string[]> list_display_rows, bool isA4, List<string> d_list, List<string> text_list)
        {
            var displayInfo = ValdaLor.Code.Utils.DisplayData;
            string lnSpc = "";
            var fonts = new Font[5];

            var builder = new StringBuilder();
            // As in the other page-width builder, this must come first so that fonts and lnSpc are
            // set before any WithFont call or the footer.
            builder.Append(BuildPageHeader(isA4, out fonts, out lnSpc));

            var columnCount = list_display_columns.Count;

            builder.Append("<table border=0 cellpadding="
                    + 0 + " cellspacing="
                    + 0 + " style=\"border-style:dotted; border-width:0px\" width=\"100%\">");

            builder.Append("<tr  align=\"center\" ><td colspan=4   style='FONT-FAMILY:黑体'><b>" + BuildTitle(fonts[4])
                    + "</b></td></tr>");
            builder.Append("<tr>");
            builder.Append("<td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td>");

            builder.Append("</tr>");
            // The document name spans list_display_columns.Count columns. It is also tested later
            // for "销售单" and "支付表" to choose the signature layout.
            builder.Append(
                "<tr align='center'><td colspan=" + columnCount + ">"
                    + WithFont(fonts[3], Formatter.Localize(str_san_de)) + "</td></tr>");
            builder.Append("<tr>");
            builder.Append("<td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td>");
            builder.Append("</tr>");

            // Three spans shape the number/date row. yhbh is the number value span, pdbh the date
            // label span and sptm the date value span. Example: number hidden gives date label 2 +
            // date value 3 = 5. Date hidden gives number label 1 + value 3 = 4.
            int yhbh = 1;
            int sptm = 1;
            int pdbh = 1;
            if (displayInfo.FactorNumber != YesOrNo.Yes)
            {
                sptm = 3;
                pdbh = 2;
            }

            if (displayInfo.FactorDate != YesOrNo.Yes)
            {
                yhbh = 3;
            }
            // The opening and closing of the row share this condition, so no empty row is emitted
            // when both fields are hidden.
            if (displayInfo.FactorNumber == YesOrNo.Yes || displayInfo.FactorDate == YesOrNo.Yes)
            {
                builder.Append("<tr>");
            }

            if (displayInfo.FactorNumber == YesOrNo.Yes)
            {
                builder.Append("<td  align=left>" + WithFont(fonts[3], Formatter.Localize(d_list[0])) + "：</td>");
                builder.Append("<td  align=left colspan=\"" + yhbh + "\">" + Formatter.Localize(text_list[0])
                               + "</td>");
            }

            if (displayInfo.FactorDate == YesOrNo.Yes)
            {
                // Unlike the page-width factor receipt, the date label carries its own colspan,
                // pdbh.
                builder.Append("<td  align=left colspan=\"" + pdbh + "\">" + WithFont(fonts[3], Formatter.Localize(d_list[1])) + "：</td>");

                builder.Append("<td  align=left colspan=\"" + sptm + "\">" + Formatter.Localize(text_list[1]) + "</td>");
            }

            if (displayInfo.FactorNumber == YesOrNo.Yes || displayInfo.FactorDate == YesOrNo.Yes)
            {
                builder.Append("</tr>");
            }

            // All three spans reset and take the same meaning for the service name and service
            // count pair: pdbh and sptm widen when the name is hidden, and yhbh widens when the
            // count is hidden.
            yhbh = 1;
            sptm = 1;
            pdbh = 1;

            // Example: with the service name hidden, the count label spans 2 and its value spans
            // 3. With the count hidden, the name value spans 3.
            if (displayInfo.FactorServiceName != YesOrNo.Yes)
            {
                sptm = 3;
                pdbh = 2;
            }

            if (displayInfo.FactorServiceCount != YesOrNo.Yes)
            {
                yhbh = 3;
            }

            if (displayInfo.FactorServiceName == YesOrNo.Yes || displayInfo.FactorServiceCount == YesOrNo.Yes)
            {
                builder.Append("<tr>");
            }

            if (displayInfo.FactorServiceName == YesOrNo.Yes)
            {
                // The service name pair uses index 2 of both lists, and the service count pair
                // uses index 3.
                builder.Append("<td align='left'  >" + WithFont(fonts[3], Formatter.Localize(d_list[2])) + "：</td>");
                builder.Append("<td align='left' colspan=\"" + yhbh + "\">" + Formatter.Localize(text_list[2]) + "</td>");
            }

            if (displayInfo.FactorServiceCount == YesOrNo.Yes)
            {
                builder.Append("<td align='left' colspan=\"" + pdbh + "\">" + WithFont(fonts[3], Formatter.Localize(d_list[3]))
                               + "：</td>");
                builder.Append("<td align='left' colspan =\"" + sptm + "\">" + Formatter.Localize(text_list[3])
                               + "</td>");
            }

            if (displayInfo.FactorServiceName == YesOrNo.Yes || displayInfo.FactorServiceCount == YesOrNo.Yes)
            {
                builder.Append("</tr>");
            }

            // The spans are reused a third time for the item table, with the same pairing as the
            // factor receipt: each of "流水号" and "商品编码" spans 2 when the other is hidden.
            yhbh = 1;
            sptm = 1;

            if (displayInfo.FactorRow != YesOrNo.Yes)
            {
                sptm = 2;
            }

            if (displayInfo.FactorProductCode != YesOrNo.Yes)
            {
                yhbh = 2;
            }

            // There is no "台帐编号" term because this layout has no such column. Example: everything
            // hidden except the quantity and amount gives 1 + 2 + 1 + 1 = 5.
            int columnSpan = 1;
            if (displayInfo.FactorRow != YesOrNo.Yes && displayInfo.FactorProductCode != YesOrNo.Yes)
            {
                columnSpan += 2;
            }

            if (displayInfo.FactorUnit != YesOrNo.Yes)
            {
                columnSpan++;
            }

            if (displayInfo.FactorCount != YesOrNo.Yes)
            {
                columnSpan++;
            }

            builder.Append("<tr>");
            // A "台帐编号" name, if present in the list, matches nothing here and gets no header cell.
            foreach (var pdName in list_display_columns)
            {
                if (pdName == "流水号")
                {
                    if (displayInfo.FactorRow == YesOrNo.Yes)
                    {
                        builder.Append("<td style='border-top:1px dotted #000000' colspan=\"" + yhbh + "\">" + WithFont(fonts[3], Formatter.Localize(pdName)) + "</td>");
                    }

                    continue;
                }

                if (pdName == "商品编码")
                {
                    if (displayInfo.FactorProductCode == YesOrNo.Yes)
                    {
                        // The span is written without quotes here. It is still a plain integer, so
                        // the attribute value is the same.
                        builder.Append("<td style='border-top:1px dotted #000000' colspan=" + sptm
                                   +
                                   ">" + WithFont(fonts[3], Formatter.Localize(pdName)) + "</td>");
                    }

                    continue;
                }

                if (pdName == "数量")
                {
                    builder.Append("<td style='border-top:1px dotted #000000' colspan=\"" + columnSpan +
                                   "\">" +
                                   WithFont(fonts[3], Formatter.Localize(pdName)) + "</td>");
                    continue;
                }

                if (pdName == "单价")
                {
                    if (displayInfo.FactorUnit == YesOrNo.Yes)
                    {
                        builder.Append("<td style='border-top:1px dotted #000000' >" + WithFont(fonts[3], Formatter.Localize(pdName)) + "</td>");
                    }

                    continue;
                }

                if (pdName == "金额")
                {
                    builder.Append("<td style='border-top:1px dotted #000000'>" + WithFont(fonts[3], Formatter.Localize(pdName)) + "</td>");
                }
            }

            builder.Append("</tr>");
            builder.Append("<tr><td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td></tr>");

            // Data rows follow the same positional pairing and first-row length rule as the other
            // builders. A "台帐编号" cell is skipped because no branch matches it.
            foreach (var strRow in list_display_rows)
            {
                builder.Append("<tr>");
                for (int col = 0; col < list_display_rows[0].Length; col++)
                {
                    string cname = list_display_columns[col];
                    if (cname == "流水号")
                    {
                        if (displayInfo.FactorRow == YesOrNo.Yes)
                        {
                            builder.Append(
                                "<td  align=left  colspan=" + yhbh + ">" + WithFont(fonts[4], Formatter.Localize(strRow[col]))
                                    + "</td>");
                        }
                    }
                    else if (cname == "商品编码")
                    {
                        if (displayInfo.FactorProductCode == YesOrNo.Yes)
                        {
                            builder.Append("<td  align=left  colspan=" + sptm + ">" + WithFont(fonts[4], Formatter.Localize(strRow[col]))
                                        + "</td>");
                        }
                    }
                    else if (cname == "数量")
                    {
                        builder.Append("<td  align=left  colspan=\"" + columnSpan + "\">" +
                                       WithFont(fonts[4], Formatter.Localize(strRow[col])) + "</td>");
                    }
                    else if (cname == "单价")
                    {
                        if (displayInfo.FactorUnit == YesOrNo.Yes)
                        {
                            builder.Append("<td  align='right' >" + WithFont(fonts[4], Formatter.Localize(strRow[col]))
                                        + "</td>");
                        }
                    }
                    else if (cname == "金额")
                    {
                        builder.Append("<td  align='right'>" + WithFont(fonts[4], Formatter.Localize(strRow[col])) + "</td>");
                    }
                }

                builder.Append("</tr>");
            }

            // The duration comes from index 5 here, not index 4, and is skipped for the same two
            // exact timestamp strings.
            if (displayInfo.FactorDuration == YesOrNo.Yes && text_list[5] != "1970-1-1 0:00:00" &&
                     text_list[5] != "1900-1-1 0:00:00")
            {
                builder.Append("<tr>" + "<td  align=left>" + WithFont(fonts[3], Formatter.Localize(d_list[5]))
                            + "：" + "</td>" + "<td  align=left colspan=3>"
                            + WithFont(fonts[3], Formatter.Localize(text_list[5])) + "</td></tr>");
            }

            // The description comes from index 4. Here it is printed without the CRLF-to-<br>
            // replacement the other builders apply, so line breaks inside it stay as raw text in
            // the HTML.
            if (displayInfo.FactorDesc == YesOrNo.Yes && text_list[4] != "")
            {
                builder.Append("<tr>" + "<td  align=left>" + WithFont(fonts[3], Formatter.Localize(d_list[4]))
                            + "：" + "</td>" + "<td  align=left colspan=3 >"
                            + WithFont(fonts[4], Formatter.Localize(text_list[4])) + "</td></tr>");
            }
            // The note text from SignDescList[2] still gets its CRLF pairs turned into <br>.
            if (displayInfo.SignDescList[2].DescEnable && displayInfo.SignDescList[2].Desc != "")
            {
                builder.Append("<tr><td  colspan=4>"
                    + Formatter.Localize(displayInfo.SignDescList[2].Desc.Replace("\r\n", "<br>"))
                    + "</td></tr>");
            }

            // This builder never adds the digital-signature button. SignDigitalEnable is not read
            // here.
            if (displayInfo.SignDescList[2].SignEnable)
            {
                // Three layouts are chosen by document name. "销售单" is tested first, so a name
                // containing both words takes the "销售单" rows.
                if (str_san_de.Contains("销售单"))
                {
                    if (displayInfo.SignDescList[2].SignCount == 1)
                    {
                        builder.Append("<tr><td colspan=4>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td></tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 2)
                    {
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 3)
                    {
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                        builder.Append("<tr><td align=left colspan=4>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3)
                            + ":</td></tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 4)
                    {
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign4)
                            + ":</td></tr>");
                    }
                }
                else if (str_san_de.Contains("支付表"))
                {
                    if (displayInfo.SignDescList[2].SignCount == 1)
                    {
                        builder.Append("<tr><td colspan=4>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td></tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 2)
                    {
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 3)
                    {
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                        builder.Append("<tr><td align=left colspan=4>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3)
                            + ":</td></tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 4)
                    {
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign4)
                            + ":</td></tr>");
                    }
                }
                else if (displayInfo.SignDescList[2].SignCount == 1)
                {
                    builder.Append("<tr><td  align=left colspan=4>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td></tr>");
                }
                else if (displayInfo.SignDescList[2].SignCount == 2)
                {
                    builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                }
                else if (displayInfo.SignDescList[2].SignCount == 3)
                {
                    builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                    builder.Append("<tr><td  align=left colspan=4>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3)
                            + ":</td></tr>");
                }
                else if (displayInfo.SignDescList[2].SignCount == 4)
                {
                    builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                    builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign4)
                            + ":</td></tr>");
                }
            }

            builder.Append("<tr><td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td></tr>");

            // The same contact rule applies: the phone and address lines need YesOrNo.Always, and
            // only the phone text is localized.
            if (displayInfo.Tel == YesOrNo.Always || displayInfo.Address == YesOrNo.Always)
            {
                string thirdRow = "";
                if (displayInfo.Tel == YesOrNo.Always)
                {
                    thirdRow = thirdRow + WithFont(fonts[1], Formatter.Localize(displayInfo.TelText))
                        + "<BR>";
                }

                if (displayInfo.Address == YesOrNo.Always)
                {
                    thirdRow = thirdRow + WithFont(fonts[2], displayInfo.AddressText) + "<BR>";
                }

                builder.Append("<tr>");
                builder.Append("<td  align=left colspan=4>" + thirdRow + "</td></tr>");
                builder.Append("<tr><td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td></tr>");
            }

            // The footer comes from BuildPageFooter with the lnSpc set by BuildPageHeader, as in
            // the factor receipt.
            builder.Append(BuildPageFooter(lnSpc));
            builder.Append("</TABLE></body></html>");

            return builder.ToString();
        }

        /// <summary>
        /// Builds the narrow service receipt. It uses the index layout of BuildServiceReceipt and
        /// the width, header and footer handling of BuildFishWidthReceipt. It has no
        /// digital-signature button and no "台帐编号" column.
        /// </summary>
        public static string BuildCompactReceipt(string str_san_de, List<string> list_display_columns, List<string[]> list_display_rows, List<string> d_list, List<string> text_list)
        {
            var displayInfo = ValdaLor.Code.Utils.DisplayData;
            // The same width rule as the other narrow builder: FishWidth must parse as an integer,
            // and the table is 6 less, for example "256" gives 250.
            var fishWidth = int.Parse(displayInfo.FishWidth);
            fishWidth -= 6;
            string lnSpc = "";
            var fonts = new Font[5];
            var builder = new StringBuilder();

            builder.Append(BuildFishHeader(out fonts, out lnSpc));

            builder.Append("<table border=0 cellpadding=" + 0 + " cellspacing=" + 0 + " width='"
                    + fishWidth + "'>");
            builder.Append("<tr align='center'><td colspan=4 style='font-family:宋体'><b>" + BuildFishTitle(fonts[4], fishWidth)
                    + "</b></td></tr>");
            // This layout draws a rule between the title and the document name as well as after
            // the name.
            builder.Append(
                "<tr align='center'><td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td></tr>");
            builder.Append("<tr align='left'><td colspan=4>" + WithFont(fonts[3], Formatter.Localize(str_san_de))
                    + "</td></tr>");

            builder.Append("<tr><td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td></tr>");

            // Each header field gets its own full-width row, with label and value joined in one
            // cell.
            if (displayInfo.FactorNumber == YesOrNo.Yes)
            {
                builder.Append("<tr>");
                builder.Append("<td  align=left colspan=4>" + WithFont(fonts[3], Formatter.Localize(d_list[0]))
                        + Formatter.Localize(text_list[0]) + "</td>");
                builder.Append("</tr>");
            }

            if (displayInfo.FactorDate == YesOrNo.Yes)
            {
                builder.Append("<tr>");
                builder.Append("<td  align=left colspan=4>" + WithFont(fonts[3], Formatter.Localize(d_list[1]))
                        + Formatter.Localize(text_list[1]) + "</td>");
                builder.Append("</tr>");
            }

            // The service name (index 2) and service count (index 3) are independent rows here, so
            // no span adjustment is needed.
            if (displayInfo.FactorServiceName == YesOrNo.Yes)
            {
                builder.Append("<tr>");
                builder.Append("<td align='left' colspan=4>" + WithFont(fonts[3], Formatter.Localize(d_list[2]))
                        + Formatter.Localize(text_list[2]) + "</td>");
                builder.Append("</tr>");
            }

            if (displayInfo.FactorServiceCount == YesOrNo.Yes)
            {
                builder.Append("<tr>");
                builder.Append("<td align='left' colspan=4>" + WithFont(fonts[3], Formatter.Localize(d_list[3]))
                        + Formatter.Localize(text_list[3]) + "</td>");
                builder.Append("</tr>");
            }

            // The roles of the two names are swapped from the other builders. sptm becomes the
            // "流水号" span and widens when the product code is hidden, and yhbh becomes the "商品编码"
            // span and widens when the row number is hidden. The resulting widths match the other
            // layouts.
            int yhbh = 1;
            int sptm = 1;
            if (displayInfo.FactorRow != YesOrNo.Yes)
            {
                yhbh = 2;
            }

            if (displayInfo.FactorProductCode != YesOrNo.Yes)
            {
                sptm = 2;
            }

            // The quantity span is built as in BuildServiceReceipt, with no "台帐编号" term. Example:
            // unit price and count flags both off adds 2, giving 3.
            int columnSpan = 1;
            if (displayInfo.FactorRow != YesOrNo.Yes && displayInfo.FactorProductCode != YesOrNo.Yes)
            {
                columnSpan += 2;
            }

            if (displayInfo.FactorUnit != YesOrNo.Yes)
            {
                columnSpan++;
            }

            if (displayInfo.FactorCount != YesOrNo.Yes)
            {
                columnSpan++;
            }

            builder.Append("<tr>");
            // An else-if chain replaces the continue statements. Header cells here have no dotted
            // top border, and "数量" and "金额" are right-aligned in the header as well.
            foreach (var pdName in list_display_columns)
            {
                if (pdName == "流水号")
                {
                    if (displayInfo.FactorRow == YesOrNo.Yes)
                    {
                        builder.Append("<td align=left colspan=" + sptm + ">" + WithFont(fonts[3], Formatter.Localize(pdName))
                                    + "</td>");
                    }
                }
                else if (pdName == "商品编码")
                {
                    if (displayInfo.FactorProductCode == YesOrNo.Yes)
                    {
                        builder.Append("<td colspan=" + yhbh + ">" + WithFont(fonts[3], Formatter.Localize(pdName))
                                    + "</td>");
                    }
                }
                else if (pdName == "数量")
                {
                    // border-right: 0 is set on both the quantity header and its data cells, so
                    // the two stay consistent.
                    builder.Append("<td  align='right' style=\"border-right: 0\" colspan=" + columnSpan + ">"
                            + WithFont(fonts[3], Formatter.Localize(pdName)) + "</td>");
                }
                else if (pdName == "单价")
                {
                    if (displayInfo.FactorUnit == YesOrNo.Yes)
                    {
                        builder.Append("<td > " + WithFont(fonts[3], Formatter.Localize(pdName))
                                    + "</td>");
                    }
                }
                else if (pdName == "金额")
                {
                    builder.Append("<td  align='right'>" + WithFont(fonts[3], Formatter.Localize(pdName))
                            + "</td>");
                }
            }

            builder.Append("</tr>");

            // The same first-row length rule and positional pairing apply. An empty row list
            // prints nothing.
            foreach (var strRow in list_display_rows)
            {
                builder.Append("<tr>");
                for (int col = 0; col < list_display_rows[0].Length; col++)
                {
                    var cname = list_display_columns[col];
                    if (cname == "流水号")
                    {
                        if (displayInfo.FactorRow == YesOrNo.Yes)
                        {
                            builder.Append("<td  align=left  colspan=" + sptm + ">" + WithFont(fonts[4], Formatter.Localize(strRow[col]))
                                            + "</td>");
                        }
                    }
                    else if (cname == "商品编码")
                    {
                        if (displayInfo.FactorProductCode == YesOrNo.Yes)
                        {
                            builder.Append("<td  align=left  colspan=" + yhbh + ">" + WithFont(fonts[4], Formatter.Localize(strRow[col]))
                                            + "</td>");
                        }
                    }
                    else if (cname == "数量")
                    {
                        builder.Append("<td align='right' style=\"border-right: 0\"  colspan=\""
                                + columnSpan + "\">" + WithFont(fonts[4], Formatter.Localize(strRow[col]))
                                + "</td>");
                    }
                    else if (cname == "单价")
                    {
                        if (displayInfo.FactorUnit == YesOrNo.Yes)
                        {
                            // Both money columns are right-aligned in this layout, unlike the unit
                            // price in the other narrow builder.
                            builder.Append("<td align='right'>" + WithFont(fonts[4], Formatter.Localize(strRow[col])) + "</td>");
                        }
                    }
                    else if (cname == "金额")
                    {
                        builder.Append("<td align='right'>" + WithFont(fonts[4], Formatter.Localize(strRow[col])) + "</td>");
                    }
                }

                builder.Append("</tr>");
            }


            // Duration and description use indexes 5 and 4, as in BuildServiceReceipt. The same
            // two exact timestamp strings suppress the duration.
            if (displayInfo.FactorDuration == YesOrNo.Yes && text_list[5] != "1970-1-1 0:00:00" && text_list[5] != "1900-1-1 0:00:00")
            {
                builder.Append("<tr>" + "<td  align=left>" + WithFont(fonts[3], Formatter.Localize(d_list[5]))
                        + "：" + "</td>" + "<td  align=left colspan=3>"
                        + WithFont(fonts[3], Formatter.Localize(text_list[5])) + "</td></tr>");
            }


            // The description gets the CRLF-to-<br> replacement here but no font wrapper.
            if (displayInfo.FactorDesc == YesOrNo.Yes && text_list[4] != "")
            {
                builder.Append("<tr>" + "<td  align=left>" + WithFont(fonts[3], Formatter.Localize(d_list[4]))
                            + "：" + "</td>" + "<td  align=left colspan=3 >"
                            + Formatter.Localize(text_list[4].Replace("\r\n", "<br>")) + "</td></tr>");
            }

            if (displayInfo.SignDescList[2].DescEnable && displayInfo.SignDescList[2].Desc != "")
            {
                builder.Append(
                    "<tr><td  colspan=4 >" + Formatter.Localize(displayInfo.SignDescList[2].Desc.Replace("\r\n", "<br>"))
                        + "</td></tr>");
            }

            // Signature rows follow BuildServiceReceipt exactly: the "销售单", "支付表" and fallback
            // branches, with no button.
            if (displayInfo.SignDescList[2].SignEnable)
            {
                if (str_san_de.Contains("销售单"))
                {
                    if (displayInfo.SignDescList[2].SignCount == 1)
                    {
                        builder.Append("<tr><td colspan=4>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td></tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 2)
                    {
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 3)
                    {
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                        builder.Append("<tr><td colspan=4>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3)
                            + ":</td></tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 4)
                    {
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign4)
                            + ":</td></tr>");
                    }
                }
                else if (str_san_de.Contains("支付表"))
                {
                    if (displayInfo.SignDescList[2].SignCount == 1)
                    {
                        builder.Append("<tr><td colspan=4>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td></tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 2)
                    {
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 3)
                    {
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                        builder.Append("<tr><td colspan=4>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3)
                            + ":</td></tr>");
                    }
                    else if (displayInfo.SignDescList[2].SignCount == 4)
                    {
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                        builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign4)
                            + ":</td></tr>");
                    }
                }
                else if (displayInfo.SignDescList[2].SignCount == 1)
                {
                    builder.Append("<tr><td  align=left colspan=4>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td></tr>");
                }
                else if (displayInfo.SignDescList[2].SignCount == 2)
                {
                    builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                }
                else if (displayInfo.SignDescList[2].SignCount == 3)
                {
                    builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                    builder.Append("<tr><td  align=left colspan=4>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3)
                            + ":</td></tr>");
                }
                else if (displayInfo.SignDescList[2].SignCount == 4)
                {
                    builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign1)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign2)
                            + ":</td></tr>");
                    builder.Append("<tr><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign3)
                            + ":</td><td  align=left colspan=2>" + WithFont(fonts[3], displayInfo.SignDescList[2].Sign4)
                            + ":</td></tr>");
                }
            }

            builder
                .Append("<tr><td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td></tr>");
            // The contact block is shown only for YesOrNo.Always on Tel or Address, and a rule is
            // drawn after it.
            if (displayInfo.Tel == YesOrNo.Always || displayInfo.Address == YesOrNo.Always)
            {
                string contactInfo = "";
                if (displayInfo.Tel == YesOrNo.Always)
                {
                    contactInfo = contactInfo + WithFont(fonts[1], Formatter.Localize(displayInfo.TelText)) + "<BR>";
                }

                if (displayInfo.Address == YesOrNo.Always)
                {
                    contactInfo = contactInfo + WithFont(fonts[2], displayInfo.AddressText) + "<BR>";
                }

                builder.Append("<tr>");
                builder.Append("<td  align=left colspan=4>" + contactInfo + "</td></tr>");
                builder.Append(
                    "<tr><td colspan=4><hr width=\"90%\" color=\"#000000\" size=1></td></tr>");
            }

            // The print-time block is identical to the one in BuildFishWidthReceipt: red unless
            // PrintDateColor is No, then the time and short date right-aligned.
            if (displayInfo.PrintDate == YesOrNo.Yes)
            {
                string colorText = " style=\"color: #FF0000\"";
                if (displayInfo.PrintDateColor == YesOrNo.No)
                {
                    colorText = "";
                }

                builder.Append("<tr><td align='right' colspan=4><span" + colorText + ">" + lnSpc + "</span>");
                builder.Append("</td></tr>");
                builder.Append("<tr><td align='right' colspan=4>" + Formatter.Localize(DateTime.Now.ToString("HH:mm:ss"))
                        + "&nbsp;&nbsp;" + Formatter.Localize(Formatter.ToShortDate(DateTime.Today)));
                builder.Append("</td></tr>");
            }

            // lnSpc and Branding.BrandInfo.FooterText end the strip, followed by the closing table
            // and document tags.
            builder.Append("<tr><td align='right' colspan=4>" + lnSpc + "</td></tr>");
            builder.Append("<tr>");
            builder.Append("<td  align=right colspan=4>" + Branding.BrandInfo.FooterText + "</td>");
            builder.Append("</tr>");
            builder.Append("</TABLE>");
            builder.Append("</BODY></HTML>");
            return builder.ToString();
        }
    }
}

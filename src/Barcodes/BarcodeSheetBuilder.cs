/*
 * Turns tabular rows into one markup string for a barcode label sheet, in a general layout (A4 or
 * A5) and a "fish" layout. Each builder first appends a style sheet and a font set, then a header,
 * then one block per row. In each block, every non-empty cell becomes a barcode, a logo reference
 * or a captioned text field, depending on its column name. GetBarcodeFormat gives both builders
 * their barcode format token, and the Numeral helpers validate and encode the barcode values. Rows
 * are grouped into pages of itemsPerPage blocks, and the finished sheet is returned as text.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Barcodes
{
    /// <summary>
    /// Holds only static methods, so no state carries over between calls.
    /// </summary>
    class BarcodeSheetBuilder : PrintLayout.ReceiptFormatter
    {
        /// <summary>
        /// Joins a size string picked by barcodeType with a suffix picked by both barcodeType and
        /// language. Types 2 and 3 share a suffix, and so do types 4 and 5, but each type keeps its
        /// own size string. A type outside 0–5 gives an empty string, and a language outside 0–2
        /// leaves only the size part. For example, type 3 with language 1 yields "58" + "과", while
        /// type 3 with language 7 yields "58".
        /// </summary>
        private static String GetBarcodeFormat(int barcodeType, int language)
        {
            string b = "";
            switch (barcodeType)
            {
                case 0:
                    b = "2.8";
                    break;

                case 1:
                    b = "A4";
                    break;

                case 2:
                    b = "76";
                    break;

                case 3:
                    b = "58";
                    break;

                case 4:
                    b = "50";
                    break;

                case 5:
                    b = "38";
                    break;

            }
        string E = "";
            switch (barcodeType)
            {
                case 0:
               		if (language == 0) {
                   		E = "的";
                    } else if (language == 1) {
                    	E = "덕";
                    } else if (language == 2) {
                    	E = "德";
                    }
                    break;
            
                case 1:
                    if (language == 0) {
                        E = "這";
                    } else if (language == 1) {
                        E = "이";
                    } else if (language == 2) {
                        E = "这";
                    }
                    break;
                case 2:
                case 3:
                    if (language == 0) {
                        E = "的";
                    } else if (language == 1) {
                        E = "과";
                    } else if (language == 2) {
                        E = "过";
                    }
                    break;
                case 4:
                case 5:
                    if (language == 0) {
                        E = "紙";
                    } else if (language == 1) {
                        E = "종";
                    } else if (language == 2) {
                        E = "纸";
                    }
                    break;
            }
            return b +E;
        }
        /// <summary>
        /// Rows are read by position against columns, so every row array needs at least
        /// columns.Count entries. barcodeType picks both the encoder and the format token, while
        /// language only affects the token. numberStyle, numberWidth and numberHeight feed the
        /// per-item font spec, and numberStyle 0 also adds a marker to the header.
        /// </summary>
        public static string BuildBarcodeSheet(List<string> columns, List<string[]> rows, bool isA4, bool showCaptions, int itemsPerPage, int barcodeType, int language, int numberStyle, int numberWidth, int numberHeight)
        {
            string I = GetBarcodeFormat(barcodeType, language);
            ValdaLor.Code.DisplayInfo EY = ValdaLor.Code.Utils.DisplayData;
            string name;
            System.Drawing.Font[] fonts;
            var sb = new StringBuilder();

            // The style sheet is written first and also fills fonts. fonts[4] is read for every
            // item, so the array must hold at least five entries.
            sb.Append(BuildStyleSheet(isA4, out fonts, out name));

            // The logo size follows the page format: the A4 size when isA4 is set, otherwise the
            // A5 size.
            string lSize = EY.LogoSizeA4;
            if (!isA4)
            {
                lSize = EY.LogoSizeA5;
            }
            string b = "厂";
            if (numberStyle != 0)
            {
                b = "";
            }
            sb.Append("公    " + b + "\n");
            // y counts the items on the current page, and fd records that an item has been written
            // since the last page break. Together they decide where separators go.
            int y = 0;
            bool fd = false;
            foreach (var dt in rows)
            {
                // A separator goes before every item except the first on a page. With itemsPerPage
                // 2 and three rows, row one gets none and row two gets one. The page then closes,
                // and row three starts a new page without a separator.
                if (y < itemsPerPage && fd)
                {
                    sb.Append("-\n");
                }
                fd = true;
                sb.Append("{");
                sb.Append(Strings.StringTable.aoCfdEPgSSX(288942) + BuildFontSpecWithNumbers(fonts[4], numberStyle, numberWidth, numberHeight) + "]\n");
                for (var i = 0; i < columns.Count; i++)
                {
                    // Empty cells are skipped, so a row whose cells are all empty still gives an
                    // item block holding only its opening and closing markup.
                    if (dt[i] != "")
                    {
                        // Both BarCode and QRCode columns go through the same linear encoder
                        // chosen by barcodeType. Column names are compared after passing through
                        // FixText.
                        if (Formatters.DateFormatter.FixText(columns[i]) == "BarCode" || Formatters.DateFormatter.FixText(columns[i]) == "QRCode" )
                        {
                            // A value that fails validation for the chosen type is dropped, with
                            // no output and no error.
                            if (ValdaLor.Classes.Numeral.BarcodeValid(barcodeType, dt[i]))
                            {
                                var c1 = dt[i];
                                // Types 0 and 1 encode as EAN-13, types 2 and 3 as Code 128, and
                                // types 4 and 5 as Code 39. Any other type passes the raw value
                                // through unchanged.
                                switch (barcodeType)
                                {
                                    case 0:
                                    case 1:
                                        c1 = ValdaLor.Classes.Numeral.EAN13(c1);
                                        break;
                                    case 2:
                                    case 3:
                                        c1 = ValdaLor.Classes.Numeral.Code128(c1);
                                        break;
                                    case 4:
                                    case 5:
                                        c1 = ValdaLor.Classes.Numeral.Code39(c1);
                                        break;
                                }
                                string d1 = "";
                                // With captions on, a flag is inserted before the format token.
                                if (showCaptions)
                                {
                                    d1 = "{";
                                }
                                sb.Append("Q");
                                sb.Append(Strings.StringTable.aoCfdEPgSSX(46658) + d1 + "0" + I + Strings.StringTable.aoCfdEPgSSX(289140) + c1 + "]\n");
                                sb.Append("^\n");
                            }
                        }
                        else if (Formatters.DateFormatter.FixText(columns[i]) == "Logo" )
                        {
                            // A logo cell's text is not used beyond being non-empty. The output
                            // refers to the install directory and the layout's logo size instead.
                            string d1 = "";
                            if (showCaptions)
                            {
                                d1 = "J";
                            }
                            sb.Append("-\n");
                            sb.Append("{" + d1 + "0" + lSize + "{|"+ Config.AppSetup.InstallDirectory + "]\n");
                            sb.Append("^\n");
                        }
                        else
                        {
                            // Ordinary fields print an optional caption taken from the column
                            // name, then the value, both passed through FixText.
                            sb.Append("）");
                            // The caption is written only when showCaptions is set, but the value
                            // line is always written.
                            if (showCaptions)
                            {
                                sb.Append("{" + Formatters.DateFormatter.FixText(columns[i]) + "{");
                            }
                            sb.Append("]:{" + Formatters.DateFormatter.FixText(dt[i]) + "]\n");
                            sb.Append("_\n");
                        }
                    }
                }
                // Every item ends with these two lines, wherever it falls on the page.
                sb.Append("z\n");
                sb.Append("U\n");
                y++;
                // When a page is full, an extra closing line is written and both counters reset,
                // so the next item opens a fresh page. If itemsPerPage is 0 or negative, y never
                // equals it and y < itemsPerPage is always false, so no page breaks and no
                // separators are written.
                if (y == itemsPerPage)
                {
                    sb.Append("z\n");
                    y = 0;
                    fd = false;
                }
            }
            // fd is true only when items were written after the last page break, so a partly
            // filled final page gets a trailing separator. An empty rows list, or one that exactly
            // fills its last page, gets none.
            if (fd)
            {
                sb.Append("-\n");
            }
            // The footer closes the sheet after all rows.
            sb.Append("公   ".ToString());
            sb.Append("^\n");
            return sb.ToString();
        }

        /// <summary>
        /// Uses the same page, cell and separator logic as BuildBarcodeSheet, but with the fish
        /// style sheet and the fish logo size in place of the A4/A5 choice, so it takes no isA4
        /// parameter.
        /// </summary>
        public static string BuildFishBarcodeSheet(List<string> columns, List<string[]> rows, bool showCaptions, int itemsPerPage, int barcodeType, int language, int numberStyle, int numberWidth, int numberHeight)
        {
            string aa = GetBarcodeFormat(barcodeType, language); 
            ValdaLor.Code.DisplayInfo EY = ValdaLor.Code.Utils.DisplayData;
            string name;
            System.Drawing.Font[] fonts;
            var sb = new StringBuilder();
            // fonts must again hold at least five entries, because fonts[4] is read for each item.
            sb.Append(BuildFishStyleSheet(out fonts, out name));
            String fishID = EY.LogoSizeFish;
            string b = "厂";
            if (numberStyle != 0)
            {
                b = "";
            }
            sb.Append("公   " + b + "\n");
            int y = 0;
            bool fd = false;
            foreach (var dt in rows)
            {
                // Separators follow the same y/fd rule as the general builder: one before every
                // item except the first on a page.
                if (y < itemsPerPage && fd)
                {
                    sb.Append("-\n");
                }
                fd = true;
                sb.Append("{");
                sb.Append(Strings.StringTable.aoCfdEPgSSX(288942) + BuildFontSpecWithNumbers(fonts[4], numberStyle, numberWidth, numberHeight) + "]\n");
                for (var i = 0; i < columns.Count; i++)
                {
                    if (dt[i] != "")
                    {
                        if (Formatters.DateFormatter.FixText(columns[i]) == "BarCode" || Formatters.DateFormatter.FixText(columns[i]) == "QRCode" )
                        {
                            // Barcode values that fail validation produce no output here either.
                            if (ValdaLor.Classes.Numeral.BarcodeValid(barcodeType, dt[i]))
                            {
                                var c1 = dt[i];
                                switch (barcodeType)
                                {
                                    case 0:
                                    case 1:
                                        c1 = ValdaLor.Classes.Numeral.EAN13(c1);
                                        break;
                                    case 2:
                                    case 3:
                                        c1 = ValdaLor.Classes.Numeral.Code128(c1);
                                        break;
                                    case 4:
                                    case 5:
                                        c1 = ValdaLor.Classes.Numeral.Code39(c1);
                                        break;
                                }
                                string d1 = "";
                                if (showCaptions)
                                {
                                    d1 = "{";
                                }
                                sb.Append("Q");
                                sb.Append(Strings.StringTable.aoCfdEPgSSX(46658) + d1 + "0" + aa + Strings.StringTable.aoCfdEPgSSX(289140) + c1 + "]\n");
                                sb.Append("^\n");
                            }
                        }
                        else if (Formatters.DateFormatter.FixText(columns[i]) == "Logo" )
                        {
                            string d1 = "";
                            if (showCaptions)
                            {
                                d1 = "J";
                            }
                            sb.Append("-\n");
                            // The logo line uses the fish logo size taken from the display data.
                            sb.Append("{" + d1 + "0" + fishID + "{|" + Config.AppSetup.InstallDirectory + "]\n");
                            sb.Append("^\n");
                        }
                        else
                        {
                            sb.Append("）");
                            if (showCaptions)
                            {
                                sb.Append("{" + Formatters.DateFormatter.FixText(columns[i]) + "{");
                            }
                            sb.Append("]:{" + Formatters.DateFormatter.FixText(dt[i]) + "]\n");
                            sb.Append("_\n");
                        }
                    }
                }
                sb.Append("z\n");
                sb.Append("U\n");
                y++;
                // A full page writes its extra closing line and resets y and fd, exactly as in the
                // general builder.
                if (y == itemsPerPage)
                {
                    sb.Append("z\n");
                    y = 0;
                    fd = false;
                }
            }
            // A partly filled last page gets a trailing separator, and an empty or exactly filled
            // one does not.
            if (fd)
            {
                sb.Append("-\n");
            }
            sb.Append("公   ".ToString());
            sb.Append("^\n");
            return sb.ToString();
        }
    }
}

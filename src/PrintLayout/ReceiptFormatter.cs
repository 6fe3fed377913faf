/*
 * Builds printable receipt and report text by joining fixed fragments from Strings.StringTable
 * with font settings, colours, logo paths and company details read from the shared
 * ValdaLor.Code.Utils.DisplayData. Small helpers such as FormatFontSpan and FontDescriptor wrap
 * text in fragments derived from a Font. The header builders (BuildPrintDocument and its variants,
 * BuildStyleSheet, BuildFishHeader) pick a five-font set and a line size for the paper type and
 * embed the block produced by BuildContactBlock or BuildTitleBlock. BuildFullTableReport then
 * appends column titles, data rows, memo and sum rows, signatures and BuildFooter, in that order.
 * ParseFont works the other way, reading a font description string back into a Font. No member
 * keeps state of its own; every setting comes from DisplayData and Config.AppSetup on each call.
 */
namespace PrintLayout
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Text;
    using ValdaLor.Code;

    /// <summary>
    /// All members are static and the class declares no fields, so each call reads DisplayData and
    /// Config.AppSetup afresh and nothing carries over between calls. BuildContactBlock is
    /// protected rather than private, so derived classes can reuse the contact header too.
    /// </summary>
    internal class ReceiptFormatter
    {
        /// <summary>
        /// Wraps title in fragments taken from the font and the caller's style string, and returns
        /// the joined text. The family name, the size and the style string come first, each
        /// separated by fixed table fragments. The bold and italic fragments go before the title in
        /// bold-then-italic order and after it in italic-then-bold order, so the pairs nest.
        /// Example: a bold italic font gives bold fragment, italic fragment, title, second italic
        /// fragment, second bold fragment, then the final fragment. A regular font gives only the
        /// leading pieces, the title and the final fragment.
        /// </summary>
        public static string FormatStyledText(Font font, string title, string style)
        {
            string str = Strings.StringTable.aoCfdEPgSSX(unchecked(852692946 + 252687267) ^ 1105549311) + font.FontFamily.Name;
            // font.Size is a float and ToString() here uses the current culture, so the decimal
            // separator depends on the machine; 8.25 can come out as 8,25. ParseFont reads sizes
            // with the invariant culture, so the two do not always round-trip.
            str = str + Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929676864) + font.Size.ToString() + Strings.StringTable.aoCfdEPgSSX(-5283729 ^ -5704561);
            str = str + Strings.StringTable.aoCfdEPgSSX(-222813465 ^ -222316583) + style + Strings.StringTable.aoCfdEPgSSX(~1747317020 ^ -1747272761);
            // Bold is tested before italic here and after italic at the end of the method. Keep
            // the two orders mirrored if either block changes, or the fragments will no longer
            // nest.
            if (font.Bold)
            {
                str = str + Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079596735);
            }
            if (font.Italic)
            {
                str = str + Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84074157);
            }
            // The title is inserted as given. Callers that want it normalised pass it through
            // FixText first, as the table builders do.
            str = str + title;
            if (font.Italic)
            {
                str = str + Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951233605);
            }
            if (font.Bold)
            {
                str = str + Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939466622);
            }
            // This final fragment is always appended, whatever the font style, so every result
            // ends the same way.
            str = str + Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84074127);
            return str;
        }

        /// <summary>
        /// Does the same as FormatStyledText but takes no style argument, so only family, size,
        /// bold and italic shape the wrapper around title. Most headers, names, phone numbers,
        /// addresses, column titles, memo, sum and signature text in this class pass through this
        /// method, so a change to its fragments changes nearly every printed page. Plain data cells
        /// in BuildFullTableReport are the main text that bypasses it.
        /// </summary>
        public static string FormatFontSpan(Font font, string title)
        {
            string str = Strings.StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661667459) + font.FontFamily.Name;
            str = str + Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648874143) + font.Size.ToString() + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 312023664);
            if (font.Bold)
            {
                str = str + Strings.StringTable.aoCfdEPgSSX(unchecked(127475729 + 2094531037) ^ -2072595268);
            }
            if (font.Italic)
            {
                str = str + Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -256247185);
            }
            // The bold and italic fragments around the title mirror each other here as well: bold
            // then italic before it, italic then bold after it.
            str = str + title;
            if (font.Italic)
            {
                str = str + Strings.StringTable.aoCfdEPgSSX(unchecked(127475729 + 2094531037) ^ -2072595320);
            }
            if (font.Bold)
            {
                str = str + Strings.StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789421220);
            }
            str = str + Strings.StringTable.aoCfdEPgSSX(423652133 ^ 424148571);
            return str;
        }

        /// <summary>
        /// Produces the font fragments without any inner text: family and size joined by table
        /// fragments, then bold and italic markers, then a closing fragment. BuildFullTableReport
        /// uses it with fontArray[4] for the piece that opens the data table, so that font governs
        /// every cell without its own wrapper.
        /// </summary>
        public static string FontDescriptor(Font font)
        {
            // Size is again formatted with the current culture, as in the other helpers.
            string str = Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515788735) + font.FontFamily.Name + Strings.StringTable.aoCfdEPgSSX(-2133133741 ^ -2132974959) + font.Size.ToString() + Strings.StringTable.aoCfdEPgSSX(unchecked(-64326699 - -1380052949) ^ 1315698102);
            if (font.Bold)
            {
                str = str + Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939465812);
            }
            if (font.Italic)
            {
                str = str + Strings.StringTable.aoCfdEPgSSX(175533786 ^ 175241308);
            }
            str = str + Strings.StringTable.aoCfdEPgSSX(402901998 ^ 402939228);
            return str;
        }

        /// <summary>
        /// Like FontDescriptor, but it also writes numeric underline, strike-out and height values.
        /// The underline piece appears only when underLine is non-zero, while strikeOut and height
        /// are always written, zero included. Example: underLine 0, strikeOut 0, height 20 gives no
        /// underline piece, then the strikeOut piece holding 0 and the height piece holding 20.
        /// </summary>
        public static string BuildFontSpecWithNumbers(Font font, int underLine, int strikeOut, int height)
        {
            string str = Strings.StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58301707) + font.FontFamily.Name + Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150451176) + font.Size.ToString() + Strings.StringTable.aoCfdEPgSSX(1025689694 ^ 1025859138);
            if (font.Bold)
            {
                str = str + Strings.StringTable.aoCfdEPgSSX(1482652636 ^ 1482222976);
            }
            if (font.Italic)
            {
                str = str + Strings.StringTable.aoCfdEPgSSX(-45228902 ^ -45463012);
            }
            // Zero means no underline piece at all, not an explicit zero. This is the only one of
            // the three numbers that gets that treatment.
            if (underLine != 0)
            {
                str = str + Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553995671) + underLine.ToString() + Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -158675987);
            }
            str = str + Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553995769) + strikeOut.ToString() + Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -392093996);
            str = str + Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079596313) + height.ToString() + Strings.StringTable.aoCfdEPgSSX(11050499 ^ 11471055);
            str = str + Strings.StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1016010574);
            return str;
        }

        /// <summary>
        /// Writes family and font size, then the size argument twice, each time between its own
        /// table fragments, followed by the bold and italic markers and a closing fragment. The
        /// argument is separate from font.Size, so the two numbers can differ in the output.
        /// </summary>
        public static string BuildFontSpecWithIndex(Font font, int size)
        {
            string str = Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352560978) + font.FontFamily.Name + Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378157167) + font.Size.ToString() + Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515788121) + size.ToString() + Strings.StringTable.aoCfdEPgSSX(unchecked(852692946 + 252687267) ^ 1105548315) + size.ToString() + Strings.StringTable.aoCfdEPgSSX(1326547134 ^ 1326847602);
            if (font.Bold)
            {
                str = str + Strings.StringTable.aoCfdEPgSSX(1726716696 ^ 1726745924);
            }
            if (font.Italic)
            {
                str = str + Strings.StringTable.aoCfdEPgSSX(-93169709 ^ -92946091);
            }
            str = str + Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100694549);
            return str;
        }

        /// <summary>
        /// Reads a font description made of a family name, a separator, a size with optional
        /// trailing letters and an optional style section, and returns a new Font. Null or blank
        /// input returns null instead of throwing. Anything missing keeps the defaults: 8.25,
        /// FontStyle.Regular and GraphicsUnit.Point. The returned font always uses Point whatever
        /// letters follow the number. Malformed sizes or style sections raise exceptions, mostly a
        /// plain Exception with no message.
        /// </summary>
        public static Font ParseFont(string s)
        {
            // The invariant culture is used for the list separator and for the number conversion,
            // so parsing does not depend on the machine's regional settings.
            CultureInfo culture = CultureInfo.InvariantCulture;
            if (s == null)
            {
                return null;
            }
            // Only the outer whitespace is trimmed here. Spaces just before the separator stay
            // part of the family name: "Tahoma ;12" yields family "Tahoma ".
            string text = s.Trim();
            if (text.Length == 0)
            {
                return null;
            }
            // The separators are tried in this order: Arabic semicolon, semicolon, the invariant
            // culture's list separator (written into slot 2 on the next line), then comma. The one
            // that wins also splits the style names later on.
            char[] separators = new char[] { '؛', ';', '\0', ',' };
            separators[2] = culture.TextInfo.ListSeparator[0];
            char ch = separators[0];
            string s1 = text;
            string str3 = null;
            float emSize = 8.25f;
            FontStyle style = FontStyle.Regular;
            GraphicsUnit unit = GraphicsUnit.Point;
            int index = -1;
            // A separator qualifies only at a position greater than zero, so the family name can
            // never be empty. The first qualifying separator ends the loop. If none qualifies,
            // index keeps the last search result, ch is left as the comma, and the whole trimmed
            // text becomes the family name. Example: for "Tahoma;12" the Arabic semicolon gives
            // -1, the semicolon gives 6, so ch is ';' and index is 6.
            foreach (char ch2 in separators)
            {
                index = text.IndexOf(ch2);
                ch = ch2;
                if (index > 0)
                {
                    break;
                }
            }
            // With no usable separator, every setting keeps its default and only the family comes
            // from the input.
            if (index > 0)
            {
                s1 = text.Substring(0, index);
                // If the separator is the last character, as in "Tahoma;", nothing follows it. The
                // family is taken and size and style keep their defaults.
                if (index < (text.Length - 1))
                {
                    // Looks for the table fragment that starts the style section. When found, the
                    // style section runs from that position to the end of the text, and the size
                    // part is whatever lies between the separator and it.
                    int length = text.IndexOf(Strings.StringTable.aoCfdEPgSSX(1731653178 ^ 1731295658));
                    string str4;
                    if (length != -1)
                    {
                        str3 = text.Substring(length, text.Length - length);
                        // The style section must also begin with a second table fragment.
                        // Otherwise a plain Exception with no message is thrown, so the call fails
                        // instead of quietly ignoring the styles.
                        if (!str3.StartsWith(Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1159972524)))
                        {
                            throw new Exception();
                        }
                        // Length arithmetic example: separator at index 6 and marker at index 12
                        // give a size part of 12 - 6 - 1 = 5 characters, starting at index 7.
                        str4 = text.Substring(index + 1, (length - index) - 1);
                    }
                    else
                    {
                        // Without a style marker, the size part runs from just after the separator
                        // to the end of the text.
                        str4 = text.Substring(index + 1, (text.Length - index) - 1);
                    }
                    string str5 = null;
                    string str6 = null;
                    str4 = str4.Trim();
                    int num4 = str4.Length;
                    // An empty size part leaves both str5 and str6 null, so emSize stays at 8.25.
                    if (num4 > 0)
                    {
                        int num5;
                        // The loop body is empty on purpose; the loop only advances num5 to the
                        // first letter. Everything before it (digits, signs, decimal point,
                        // separators) becomes the size text str5, and everything from the first
                        // letter on becomes str6. Example: "12" gives num5 = 2, so str5 is "12"
                        // and str6 stays null. "abc" gives num5 = 0, so str5 stays null.
                        for (num5 = 0; (num5 < num4) && !char.IsLetter(str4[num5]); num5++)
                        {
                        }
                        // Trimming both the chosen separator and spaces lets inputs such as "12;"
                        // or " 12 " reduce to "12" before conversion.
                        char[] trimChars = new char[] { ch, ' ' };
                        if (num5 > 0)
                        {
                            str5 = str4.Substring(0, num5).Trim(trimChars);
                        }
                        if (num5 < num4)
                        {
                            str6 = str4.Substring(num5).TrimEnd(trimChars);
                        }
                    }
                    if (str5 != null)
                    {
                        // This replacement applies only to the size text, before conversion. It
                        // substitutes one table fragment for another so the invariant-culture
                        // converter can read the number.
                        str5 = str5.Replace(Strings.StringTable.aoCfdEPgSSX(-1440235460 ^ -1440722638), Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648434469));
                    }
                    string[] strArray2 = new string[] { str5, str6 };
                    if (strArray2[0] != null)
                    {
                        try
                        {
                            // Uses float's TypeConverter with the invariant culture, so a period
                            // is the decimal separator. Example: "10.5" becomes 10.5f. Any
                            // conversion failure is replaced by a plain Exception without the
                            // original as inner exception.
                            emSize = (float)TypeDescriptor.GetConverter(typeof(float)).ConvertFromString(null, culture, strArray2[0]);
                        }
                        catch (Exception)
                        {
                            throw new Exception();
                        }
                    }
                    // Style names are read only when the style marker was found and passed the
                    // prefix check above.
                    if (str3 != null)
                    {
                        // The style list starts one character after the position of this fragment
                        // inside str3. Its length is str3.Length minus the length of another table
                        // fragment, so the two fragments' lengths decide where the list ends.
                        int num6 = str3.IndexOf(Strings.StringTable.aoCfdEPgSSX(-45228902 ^ -45312692));
                        string str8 = str3.Substring(num6 + 1, str3.Length - Strings.StringTable.aoCfdEPgSSX(423652133 ^ 424148149).Length);
                        // Style names are split on the same separator that split family from size,
                        // so a description using ';' must also use ';' between style names.
                        foreach (string str9 in str8.Split(new char[] { ch }))
                        {
                            string name = str9.Trim();
                            try
                            {
                                // Parsing ignores case, and each result is ORed into style, so
                                // repeats are harmless: "Bold;bold" still yields just Bold. Styles
                                // accumulate on top of Regular, which is zero.
                                style |= (FontStyle)Enum.Parse(typeof(FontStyle), name, true);
                            }
                            catch (Exception exception1)
                            {
                                // Enum.Parse reports unknown or empty names with
                                // ArgumentException, which becomes a plain Exception here. Only an
                                // InvalidEnumArgumentException is rethrown unchanged.
                                if (!(exception1 is InvalidEnumArgumentException))
                                {
                                    throw new Exception();
                                }
                                throw;
                            }
                            // Enum.Parse also accepts numeric strings, so a name like "16" parses
                            // to a value outside the four defined flags. It is caught here because
                            // 16 | 15 = 31 differs from 15, and the InvalidEnumArgumentException
                            // carries the offending combined value.
                            FontStyle style2 = FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout;
                            if ((style | style2) != style2)
                            {
                                throw new InvalidEnumArgumentException(Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310670673), (int)style, typeof(FontStyle));
                            }
                        }
                    }
                }
            }
            // The family string is passed as read. Separate styles are combined into one
            // FontStyle, and the unit is always Point.
            return new Font(s1, emSize, style, unit);
        }

        /// <summary>
        /// Returns the style-section text for a report and hands back, through the out parameters,
        /// the five fonts and the line size the caller should use. A4 takes displayData.Fonts[0..4]
        /// and other paper takes Fonts[5..9]; the same index split is used by every paper-dependent
        /// builder here. Unlike BuildPrintDocument, it adds no contact block, logo or date.
        /// </summary>
        public static string BuildStyleSheet(bool isA4, out Font[] font, out string lineSize)
        {
            ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
            // The array holds references to the same Font objects stored in displayData.Fonts; no
            // copies are made. Callers share them with DisplayData rather than owning them.
            font = new Font[5];
            font[0] = displayData.Fonts[0];
            font[1] = displayData.Fonts[1];
            font[2] = displayData.Fonts[2];
            font[3] = displayData.Fonts[3];
            font[4] = displayData.Fonts[4];
            lineSize = Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66219211);
            // The A4 values are assigned first and then overwritten for other paper, so lineSize
            // and all five slots are set on every path.
            if (!isA4)
            {
                font[0] = displayData.Fonts[5];
                font[1] = displayData.Fonts[6];
                font[2] = displayData.Fonts[7];
                font[3] = displayData.Fonts[8];
                font[4] = displayData.Fonts[9];
                lineSize = Strings.StringTable.aoCfdEPgSSX(900815776 ^ 1655684855 ^ 1461647755);
            }
            // Fragment order matters: the even and odd row colours, the line colour, then header
            // and title colours (each used twice) are placed between fixed fragments. Moving an
            // Append moves a colour into another rule.
            StringBuilder builder = new StringBuilder();
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091776551));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1106657527 ^ -1106702163));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1707867869 ^ 1707823461) + displayData.BackColorEven + Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553806631));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523421079) + displayData.BackColorOdd + Strings.StringTable.aoCfdEPgSSX(1726716696 ^ 1726688016));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515788257) + displayData.Line + Strings.StringTable.aoCfdEPgSSX(1482652636 ^ 1482673108));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(91772200 ^ 92177596));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1726716696 ^ 1726827258));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515785325));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42229935));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132567514) + displayData.BackColorHeader + Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118648298));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1159889462) + displayData.BackColorHeader + Strings.StringTable.aoCfdEPgSSX(259291438 ^ 259311708));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(91772200 ^ 91808854) + displayData.BackColorTitle + Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545247294));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400044165) + displayData.BackColorTitle + Strings.StringTable.aoCfdEPgSSX(unchecked(123939433 - -1607469971) ^ 1731429518));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1394004284 ^ 1393978472));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58252129) + displayData.BackColorHeader + Strings.StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132567486));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(153462028 ^ -1924566171 ^ -2073426521) + displayData.BackColorTitle + Strings.StringTable.aoCfdEPgSSX(unchecked(237508305 - -1858200092) ^ 2095663519));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1394004284 ^ 1393558810) + displayData.BackColorOdd + Strings.StringTable.aoCfdEPgSSX(735312517 ^ 735267831));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209709561));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(91772200 ^ 91809562));
            return builder.ToString();
        }

        /// <summary>
        /// Fish variant of BuildStyleSheet. It always uses displayData.Fonts[10..14] and one fixed
        /// line size, and takes no paper flag. Of the display colours, only Line is inserted; the
        /// row, header and title colours are not used.
        /// </summary>
        public static string BuildFishStyleSheet(out Font[] font, out string lineSize)
        {
            ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
            font = new Font[5];
            font[0] = displayData.Fonts[10];
            font[1] = displayData.Fonts[11];
            font[2] = displayData.Fonts[12];
            font[3] = displayData.Fonts[13];
            font[4] = displayData.Fonts[14];
            lineSize = Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2086320985);
            StringBuilder builder = new StringBuilder();
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015557904));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1695134223 ^ -1695096235));
            // displayData.Line is the only value from DisplayData in this section; the other
            // fragments are fixed.
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1482652636 ^ 1482222706) + displayData.Line + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834055809));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-653010601 ^ -653040369));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33727696));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162717601));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188218413));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(2060864798 + -2002766996) ^ 58080714));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892135942));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623510398));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-5283729 ^ -5254563));
            return builder.ToString();
        }

        /// <summary>
        /// Builds the page header for A4 or smaller paper and returns the fonts and line size
        /// through out parameters. The first part is the same colour-driven section as
        /// BuildStyleSheet. It then adds the contact block from BuildContactBlock, a block around
        /// Config.AppSetup.DecodedValue04, and, when enabled, the current Persian date and time.
        /// BuildFullTableReport starts every table report with this method's output.
        /// </summary>
        public static string BuildPrintDocument(bool isA4, out Font[] font, out string lineSize)
        {
            ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
            font = new Font[5];
            font[0] = displayData.Fonts[0];
            font[1] = displayData.Fonts[1];
            font[2] = displayData.Fonts[2];
            font[3] = displayData.Fonts[3];
            font[4] = displayData.Fonts[4];
            // Despite their names, backColorEven and backColorOdd hold fixed table strings chosen
            // by paper size, not the DisplayData row colours. They are placed around
            // DecodedValue04 and the date block further down.
            string backColorEven = Strings.StringTable.aoCfdEPgSSX(91772200 ^ 91769332);
            lineSize = Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1837234714);
            // The logo size follows the paper: LogoSizeA4 by default and LogoSizeA5 in the non-A4
            // branch. It is passed to BuildContactBlock as its logoSizeA4 argument whichever one
            // was chosen.
            string logoSizeA4 = displayData.LogoSizeA4;
            string backColorOdd = Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100285547);
            if (!isA4)
            {
                font[0] = displayData.Fonts[5];
                font[1] = displayData.Fonts[6];
                font[2] = displayData.Fonts[7];
                font[3] = displayData.Fonts[8];
                font[4] = displayData.Fonts[9];
                backColorEven = Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310640177);
                lineSize = Strings.StringTable.aoCfdEPgSSX(91772200 ^ 91769332);
                logoSizeA4 = displayData.LogoSizeA5;
                backColorOdd = Strings.StringTable.aoCfdEPgSSX(unchecked(237508305 - -1858200092) ^ 2095677433);
            }
            // The contact block is built after the paper branch because it needs the chosen
            // font[0..2] and logo size. Calling it earlier would always produce the A4 look.
            string fontTitle = BuildContactBlock(font, logoSizeA4);
            StringBuilder builder = new StringBuilder();
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1025689694 ^ 1025664690));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418779924));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515470839) + displayData.BackColorEven + Strings.StringTable.aoCfdEPgSSX(-222813465 ^ -222784785));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570256830) + displayData.BackColorOdd + Strings.StringTable.aoCfdEPgSSX(-555002266 ^ -554965394));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(735312517 ^ 735267557) + displayData.Line + Strings.StringTable.aoCfdEPgSSX(-1695134223 ^ -1695089159));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(925632844 ^ 925554904));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352510784));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150499610));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(91772200 ^ 91810160));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(402901998 ^ 402881272) + displayData.BackColorHeader + Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569754016));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1726716696 ^ 1726826518) + displayData.BackColorHeader + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 332912942));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(91772200 ^ 91808854) + displayData.BackColorTitle + Strings.StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 281146931));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(~416100451 ^ -416015110) + displayData.BackColorTitle + Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418778566));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1558912090 ^ 1558946062));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623371582) + displayData.BackColorHeader + Strings.StringTable.aoCfdEPgSSX(1025689694 ^ 1025669420));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685163189) + displayData.BackColorTitle + Strings.StringTable.aoCfdEPgSSX(900815776 ^ 1655684855 ^ 1461605413));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-173935699 ^ -173594741) + displayData.BackColorOdd + Strings.StringTable.aoCfdEPgSSX(unchecked(123939433 - -1607469971) ^ 1731429518));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 281147035));
            // s selects one of two fragments for the date line. Only PrintDateColor 1 switches it,
            // and any other value keeps the default.
            string s = Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -632252383);
            if (displayData.PrintDateColor == 1)
            {
                s = Strings.StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132566752);
            }
            builder.Append(Strings.StringTable.aoCfdEPgSSX(11050499 ^ 11021361));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(2075488206 ^ 2075516278));
            // The paper-dependent strings and DecodedValue04 from Config.AppSetup are placed
            // between fixed fragments here; the contact block follows on the next line.
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1106657527 ^ -1106703251) + backColorOdd + Strings.StringTable.aoCfdEPgSSX(760530101 ^ 760510411) + backColorEven + Strings.StringTable.aoCfdEPgSSX(1558912090 ^ 1558947868) + Config.AppSetup.DecodedValue04 + Strings.StringTable.aoCfdEPgSSX(-222813465 ^ -222783851));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015559510) + fontTitle + Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815349044));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684337438) + backColorOdd + Strings.StringTable.aoCfdEPgSSX(11050499 ^ 11021693) + backColorEven + Strings.StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661741329) + s + Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629760683));
            // PrintDate 2 is the only value that prints the date. Today's Persian date and the
            // current time go through FixText separately, and the time format string comes from
            // the table. Today and Now are read in two calls, so a run across midnight can pair
            // one day's date with the next day's time.
            if (displayData.PrintDate == 2)
            {
                builder.Append(Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648423793) + Formatters.DateFormatter.FixText(Formatters.DateFormatter.ToPersianDate(DateTime.Today)) + Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685580331) + Formatters.DateFormatter.FixText(DateTime.Now.ToString(Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621145201))));
            }
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2119824032));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84278943));
            return builder.ToString();
        }

        /// <summary>
        /// Same structure as BuildPrintDocument: same font indices, paper branch, contact block,
        /// date rules and colour section. It differs in placing Config.AppSetup.DecodedValue01
        /// where the other uses DecodedValue04, and in drawing on its own set of table fragments. A
        /// change to one of the two methods does not carry over to the other.
        /// </summary>
        public static string BuildPrintDocumentVariant(bool isA4, out Font[] font, out string lineSize)
        {
            ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
            font = new Font[5];
            font[0] = displayData.Fonts[0];
            font[1] = displayData.Fonts[1];
            font[2] = displayData.Fonts[2];
            font[3] = displayData.Fonts[3];
            font[4] = displayData.Fonts[4];
            // As in BuildPrintDocument, these locals hold table strings picked by paper size, not
            // DisplayData colours.
            string backColorEven = Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378384497);
            lineSize = Strings.StringTable.aoCfdEPgSSX(-1980055168 ^ -1980048008);
            string logoSizeA4 = displayData.LogoSizeA4;
            string backColorOdd = Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2086275331);
            if (!isA4)
            {
                font[0] = displayData.Fonts[5];
                font[1] = displayData.Fonts[6];
                font[2] = displayData.Fonts[7];
                font[3] = displayData.Fonts[8];
                font[4] = displayData.Fonts[9];
                backColorEven = Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929969730);
                lineSize = Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378384497);
                logoSizeA4 = displayData.LogoSizeA5;
                backColorOdd = Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939003164);
            }
            // Built after the paper branch for the same reason as in BuildPrintDocument: it needs
            // the chosen fonts and logo size.
            string fontTitle = BuildContactBlock(font, logoSizeA4);
            StringBuilder builder = new StringBuilder();
            builder.Append(Strings.StringTable.aoCfdEPgSSX(428958990 ^ 428985314));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -170391185));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1025689694 ^ 1025664998) + displayData.BackColorEven + Strings.StringTable.aoCfdEPgSSX(-525825885 ^ -525846357));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523421079) + displayData.BackColorOdd + Strings.StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 2707363));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44887081) + displayData.Line + Strings.StringTable.aoCfdEPgSSX(~416100451 ^ -416120940));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1482652636 ^ 1482271304));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33868194));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(123939433 - -1607469971) ^ 1731585996));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 312357816));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815348016) + displayData.BackColorHeader + Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1171191268));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84121855) + displayData.BackColorHeader + Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629759741));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260567777) + displayData.BackColorTitle + Strings.StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1673642254));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -169970259) + displayData.BackColorTitle + Strings.StringTable.aoCfdEPgSSX(423652133 ^ 423680599));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570257656));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834425107) + displayData.BackColorHeader + Strings.StringTable.aoCfdEPgSSX(175533786 ^ 175562664));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277648484) + displayData.BackColorTitle + Strings.StringTable.aoCfdEPgSSX(-2060808429 ^ -2060829087));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -456741150) + displayData.BackColorOdd + Strings.StringTable.aoCfdEPgSSX(-2060808429 ^ -2060829087));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648424839));
            string s = Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523420779);
            if (displayData.PrintDateColor == 1)
            {
                s = Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -170388261);
            }
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185632649));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1731653178 ^ 1731294930));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-613732298 - 1630197757) ^ 2051074909) + backColorOdd + Strings.StringTable.aoCfdEPgSSX(-555002266 ^ -554965736) + backColorEven + Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091775117) + Config.AppSetup.DecodedValue01 + Strings.StringTable.aoCfdEPgSSX(-1386716213 << 6 ^ 1444431538));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1440235460 ^ -1440254826) + fontTitle + Strings.StringTable.aoCfdEPgSSX(-2135152149 ^ -2135122719));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939014508) + backColorOdd + Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277247188) + backColorEven + Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118647168) + s + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 332914040));
            // The date appears only when PrintDate is 2, with the Persian date and the time both
            // passed through FixText.
            if (displayData.PrintDate == 2)
            {
                builder.Append(Strings.StringTable.aoCfdEPgSSX(1396680984 ^ 1396191372) + Formatters.DateFormatter.FixText(Formatters.DateFormatter.ToPersianDate(DateTime.Today)) + Strings.StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661741401) + Formatters.DateFormatter.FixText(DateTime.Now.ToString(Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100280233))));
            }
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515469125));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-488126055)) ^ 488145673));
            return builder.ToString();
        }

        /// <summary>
        /// Header for invoices. The paper and font choice matches BuildPrintDocument, but the block
        /// beside it comes from BuildTitleBlock (name and logo only, no phone or address). An extra
        /// paper-dependent string s is added. Invoice number and date are printed when DisplayData
        /// enables them. The four factor arguments are caller-supplied texts and are not checked
        /// for null or empty before use.
        /// </summary>
        public static string BuildPrintDocumentWithFactors(bool isA4, out Font[] font, out string lineSize, string factorNumberTitle, string factorNumber, string factorDateTitle, string factorDate)
        {
            ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
            font = new Font[5];
            font[0] = displayData.Fonts[0];
            font[1] = displayData.Fonts[1];
            font[2] = displayData.Fonts[2];
            font[3] = displayData.Fonts[3];
            font[4] = displayData.Fonts[4];
            string backColorEven = Strings.StringTable.aoCfdEPgSSX(-653010601 ^ -653015669);
            lineSize = Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1837234714);
            // s is one more paper-dependent table string, overwritten in the non-A4 branch, and is
            // used in the block that holds the invoice number and date.
            string s = Strings.StringTable.aoCfdEPgSSX(-93169709 ^ -93169367);
            string logoSizeA4 = displayData.LogoSizeA4;
            string backColorOdd = Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -222122162);
            if (!isA4)
            {
                font[0] = displayData.Fonts[5];
                font[1] = displayData.Fonts[6];
                font[2] = displayData.Fonts[7];
                font[3] = displayData.Fonts[8];
                font[4] = displayData.Fonts[9];
                backColorEven = Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1160007164);
                lineSize = Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33686684);
                s = Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1160006704);
                logoSizeA4 = displayData.LogoSizeA5;
                backColorOdd = Strings.StringTable.aoCfdEPgSSX(428958990 ^ 428991002);
            }
            // BuildTitleBlock is used here instead of BuildContactBlock, so phone and address
            // never appear in this header even when Tel or Address is 2.
            string fontTitle = BuildTitleBlock(font, logoSizeA4);
            StringBuilder builder = new StringBuilder();
            builder.Append(Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 3145368));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -391764036));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1731653178 ^ 1731608962) + displayData.BackColorEven + Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515467847));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(750475257)) ^ -750512107) + displayData.BackColorOdd + Strings.StringTable.aoCfdEPgSSX(1482652636 ^ 1482673108));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629759983) + displayData.Line + Strings.StringTable.aoCfdEPgSSX(-2060808429 ^ -2060828901));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319921559));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(~-977369140 ^ 977775057));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1025689694 ^ 1025776238));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834054865));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(760530101 ^ 760509859) + displayData.BackColorHeader + Strings.StringTable.aoCfdEPgSSX(259291438 ^ 259311708));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1369901769 ^ -1369561543) + displayData.BackColorHeader + Strings.StringTable.aoCfdEPgSSX(1543867839 ^ 1543847117));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84277903) + displayData.BackColorTitle + Strings.StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1431860598));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1313158180) + displayData.BackColorTitle + Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150638168));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -170386529));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-281025494 ^ -281462864) + displayData.BackColorHeader + Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310596483));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091915013) + displayData.BackColorTitle + Strings.StringTable.aoCfdEPgSSX(1558912090 ^ 1558949160));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352511620) + displayData.BackColorOdd + Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545247294));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648424839));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1695134223 ^ -1695088701));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1037615636 ^ 1037594796));
            // string.Concat over an object array joins the paper-dependent strings and
            // DecodedValue04 in the given order, with table fragments between them.
            builder.Append(string.Concat(new object[] { Strings.StringTable.aoCfdEPgSSX(1326547134 ^ 1326527450), backColorOdd, Strings.StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420676181), backColorEven, Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -170388851), Config.AppSetup.DecodedValue04, Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553807709) }));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-455690993 ^ -455736923) + fontTitle + Strings.StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185633969));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -632251733) + backColorOdd + Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523420411) + s + Strings.StringTable.aoCfdEPgSSX(1037615636 ^ 1037566514));
            // Only FactorNumber 2 prints the number. Both the title and the value pass through
            // FixText, joined by a table fragment.
            if (displayData.FactorNumber == 2)
            {
                builder.Append(Formatters.DateFormatter.FixText(factorNumberTitle) + Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079597655) + Formatters.DateFormatter.FixText(factorNumber) + Strings.StringTable.aoCfdEPgSSX(1396680984 ^ 1396644936));
            }
            // Only FactorDate 2 prints the date, title and value through FixText. If both flags
            // are 2, the number part comes first and ends with its own fragment before the date.
            if (displayData.FactorDate == 2)
            {
                builder.Append(Formatters.DateFormatter.FixText(factorDateTitle) + Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1313111808) + Formatters.DateFormatter.FixText(factorDate));
            }
            builder.Append(Strings.StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684338032));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58637717));
            return builder.ToString();
        }

        /// <summary>
        /// Returns the closing section of a page. When the ConfigFlags.DisplaySettings2.vyXSm6Hg3c
        /// flag is true, it returns an empty string. Otherwise it writes lineSize,
        /// Config.AppSetup.InstallDirectory and DecodedValue02 between fixed fragments.
        /// BuildFullTableReport passes the lineSize it received from BuildPrintDocument, so the
        /// footer matches the paper chosen for the header.
        /// </summary>
        public static string BuildFooter(string lineSize)
        {
            StringBuilder builder = new StringBuilder();
            if (!AppConfig.ConfigFlags.DisplaySettings2.vyXSm6Hg3c)
            {
                builder.Append(Strings.StringTable.aoCfdEPgSSX(-525825885 ^ -525356635) + lineSize + Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -169918711));
                builder.Append(Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091831615));
                builder.Append(Strings.StringTable.aoCfdEPgSSX(1396680984 ^ 1396192094) + Config.AppSetup.InstallDirectory + Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815706636));
                builder.Append(Strings.StringTable.aoCfdEPgSSX(11050499 ^ 11469993) + Config.AppSetup.DecodedValue02 + Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091872217));
                builder.Append(Strings.StringTable.aoCfdEPgSSX(-1917668705 ^ -1917713199));
                builder.Append(Strings.StringTable.aoCfdEPgSSX(-93169709 ^ -92942809));
                builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -631827829));
                builder.Append(Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44886535));
                builder.Append(Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079932293));
            }
            return builder.ToString();
        }

        /// <summary>
        /// Header for the fish layout. It takes the same fonts as BuildFishStyleSheet
        /// (displayData.Fonts[10..14]) and a fixed line size, and embeds BuildContactBlock output
        /// sized by LogoSizeFish. It has no paper flag and no date or colour section.
        /// </summary>
        public static string BuildFishHeader(out Font[] font, out string lineSize)
        {
            ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
            font = new Font[5];
            font[0] = displayData.Fonts[10];
            font[1] = displayData.Fonts[11];
            font[2] = displayData.Fonts[12];
            font[3] = displayData.Fonts[13];
            font[4] = displayData.Fonts[14];
            lineSize = Strings.StringTable.aoCfdEPgSSX(925632844 ^ 925636020);
            string logoSizeA4 = displayData.LogoSizeFish;
            // The fish logo size goes in as the logoSizeA4 argument; the parameter name does not
            // restrict it to A4.
            string fontTitle = BuildContactBlock(font, logoSizeA4);
            StringBuilder builder = new StringBuilder();
            builder.Append(Strings.StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684336278));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58632031));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100280757) + displayData.Line + Strings.StringTable.aoCfdEPgSSX(-45228902 ^ -45257582));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2086280185));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(900815776 ^ 1655684855 ^ 1461606855));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506666638));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-613732298 - 1630197757) ^ 2051073341));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -632253297));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277243642));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(750475257)) ^ -750511651));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(91772200 ^ 91809562));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216257756));
            // The contact block sits between two fixed fragments here, after the style fragments
            // and before the closing one.
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1917668705 ^ -1917712843) + fontTitle + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 332914006));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506664752));
            return builder.ToString();
        }

        /// <summary>
        /// Builds the company block from DisplayData. font[0] is used for the name, font[1] for the
        /// phone and font[2] for the address. When Name is 2, Logo 1 to 5 picks the order of name,
        /// logo image, phone and address. A Logo value outside 1 to 5 returns an empty string.
        /// Phone and address appear only when Tel or Address is 2. The value 3 is not handled here;
        /// BuildFullTableReport prints those fields below the table instead. The logo fragment
        /// combines logoSizeA4 with Config.AppSetup.InstallDirectory.
        /// </summary>
        protected static string BuildContactBlock(Font[] font, string logoSizeA4)
        {
            ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
            string fonTtitle = "";
            if (displayData.Name == 2)
            {
                switch (displayData.Logo)
                {
                    // Logo 1 prints no image: the name, then the phone if Tel is 2, then the
                    // address if Address is 2, each followed by its own fragment.
                    case 1:
                        // Address text is inserted without the FixText pass that name and phone
                        // get.
                        fonTtitle = fonTtitle + FormatFontSpan(font[0], Formatters.DateFormatter.FixText(displayData.NameText)) + Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66241891);
                        if (displayData.Tel == 2)
                        {
                            fonTtitle = fonTtitle + FormatFontSpan(font[1], Formatters.DateFormatter.FixText(displayData.TelText)) + Strings.StringTable.aoCfdEPgSSX(-525825885 ^ -525845005);
                        }
                        // Any Address value other than 2 ends the block here, including 3, which
                        // BuildFullTableReport handles later.
                        if (displayData.Address != 2)
                        {
                            return fonTtitle;
                        }
                        return (fonTtitle + FormatFontSpan(font[2], displayData.AddressText) + Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277245694));

                    // Logo 2 puts the logo image first, then name, phone and address. Otherwise it
                    // follows the same Tel and Address rules as case 1.
                    case 2:
                        fonTtitle = fonTtitle + Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216258006) + logoSizeA4 + Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515468765) + Config.AppSetup.InstallDirectory + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834057505);
                        fonTtitle = fonTtitle + FormatFontSpan(font[0], Formatters.DateFormatter.FixText(displayData.NameText)) + Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451562897);
                        if (displayData.Tel == 2)
                        {
                            fonTtitle = fonTtitle + FormatFontSpan(font[1], Formatters.DateFormatter.FixText(displayData.TelText)) + Strings.StringTable.aoCfdEPgSSX(2075488206 ^ 2075515550);
                        }
                        if (displayData.Address != 2)
                        {
                            return fonTtitle;
                        }
                        return (fonTtitle + FormatFontSpan(font[2], displayData.AddressText) + Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140156261));

                    // Logo 3 prints the name first, then the logo image, then the optional phone
                    // and address.
                    case 3:
                        fonTtitle = fonTtitle + FormatFontSpan(font[0], Formatters.DateFormatter.FixText(displayData.NameText)) + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860367968);
                        fonTtitle = fonTtitle + Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569755548) + logoSizeA4 + Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1160046250) + Config.AppSetup.InstallDirectory + Strings.StringTable.aoCfdEPgSSX(1025689694 ^ 1025671158);
                        if (displayData.Tel == 2)
                        {
                            fonTtitle = fonTtitle + FormatFontSpan(font[1], Formatters.DateFormatter.FixText(displayData.TelText)) + Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929996754);
                        }
                        if (displayData.Address != 2)
                        {
                            return fonTtitle;
                        }
                        return (fonTtitle + FormatFontSpan(font[2], displayData.AddressText) + Strings.StringTable.aoCfdEPgSSX(1543867839 ^ 1543846127));

                    // Logo 4 wraps the block in an outer fragment and prints the name, then the
                    // logo image. Phone and address go into a shared inner group that is added
                    // only when at least one of them is 2.
                    case 4:
                        fonTtitle = fonTtitle + Strings.StringTable.aoCfdEPgSSX(428958990 ^ 428987100);
                        fonTtitle = fonTtitle + Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -632254011) + FormatFontSpan(font[0], Formatters.DateFormatter.FixText(displayData.NameText)) + Strings.StringTable.aoCfdEPgSSX(-1974471774 ^ -1974516056);
                        fonTtitle = fonTtitle + Strings.StringTable.aoCfdEPgSSX(1543867839 ^ 1543845155) + logoSizeA4 + Strings.StringTable.aoCfdEPgSSX(1731653178 ^ 1731615144) + Config.AppSetup.InstallDirectory + Strings.StringTable.aoCfdEPgSSX(-2135152149 ^ -2135125853);
                        fonTtitle += Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929995980);
                        // Example: Tel 2 and Address 3 give a group holding only the phone, with
                        // no separator. The address is then printed below the table by
                        // BuildFullTableReport.
                        if (displayData.Tel == 2 || displayData.Address == 2)
                        {
                            fonTtitle += Strings.StringTable.aoCfdEPgSSX(-2133133741 ^ -2133176541);
                            if (displayData.Tel == 2)
                            {
                                fonTtitle += FormatFontSpan(font[1], Formatters.DateFormatter.FixText(displayData.TelText));
                            }
                            // The separator fragment goes between phone and address only when both
                            // are shown, so a lone item never has a dangling separator.
                            if ((displayData.Tel == 2) && (displayData.Address == 2))
                            {
                                fonTtitle += Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352618482);
                            }
                            if (displayData.Address == 2)
                            {
                                fonTtitle += FormatFontSpan(font[2], displayData.AddressText);
                            }
                            fonTtitle += Strings.StringTable.aoCfdEPgSSX(-1974471774 ^ -1974516292);
                        }
                        // The outer closing fragment is appended whether or not the inner group
                        // was added, so the wrapper stays balanced.
                        fonTtitle += Strings.StringTable.aoCfdEPgSSX(-555002266 ^ -554967026);
                        return fonTtitle;

                    // Logo 5 uses the same wrapper and phone/address group as case 4 but puts the
                    // logo image before the name.
                    case 5:
                        fonTtitle += Strings.StringTable.aoCfdEPgSSX(-1386716213 << 6 ^ 1444431122);
                        fonTtitle = fonTtitle + Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1313037668) + logoSizeA4 + Strings.StringTable.aoCfdEPgSSX(992755728 - 2124515157 ^ -1131802839) + Config.AppSetup.InstallDirectory + Strings.StringTable.aoCfdEPgSSX(-120133218 - -2085888751 ^ 1965798853);
                        fonTtitle = fonTtitle + Strings.StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319767251) + FormatFontSpan(font[0], Formatters.DateFormatter.FixText(displayData.NameText)) + Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1171190172);
                        fonTtitle += Strings.StringTable.aoCfdEPgSSX(unchecked(-613732298 - 1630197757) ^ 2051075703);
                        if (displayData.Tel == 2 || displayData.Address == 2)
                        {
                            fonTtitle += Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553804383);
                            if (displayData.Tel == 2)
                            {
                                fonTtitle += FormatFontSpan(font[1], Formatters.DateFormatter.FixText(displayData.TelText));
                            }
                            if ((displayData.Tel == 2) && (displayData.Address == 2))
                            {
                                fonTtitle += Strings.StringTable.aoCfdEPgSSX(~1747317020 ^ -1747272781);
                            }
                            if (displayData.Address == 2)
                            {
                                fonTtitle += FormatFontSpan(font[2], displayData.AddressText);
                            }
                            fonTtitle += Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400152061);
                        }
                        fonTtitle += Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542911440);
                        return fonTtitle;
                }
                // Reached only when Name is 2 and Logo is outside 1 to 5, so the block is empty.
                return fonTtitle;
            }
            // When Name is not 2, the name is never printed. The logo image is added for every
            // Logo value except 1, including values outside 1 to 5, and then the phone and address
            // follow under the usual ==2 rules.
            if (displayData.Logo != 1)
            {
                fonTtitle = fonTtitle + Strings.StringTable.aoCfdEPgSSX(unchecked(127475729 + 2094531037) ^ -2072930664) + logoSizeA4 + Strings.StringTable.aoCfdEPgSSX(992755728 - 2124515157 ^ -1131802839) + Config.AppSetup.InstallDirectory + Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43130470);
            }
            if (displayData.Tel == 2)
            {
                fonTtitle = fonTtitle + FormatFontSpan(font[1], Formatters.DateFormatter.FixText(displayData.TelText)) + Strings.StringTable.aoCfdEPgSSX(unchecked(852692946 + 252687267) ^ 1105360421);
            }
            if (displayData.Address == 2)
            {
                fonTtitle = fonTtitle + FormatFontSpan(font[2], displayData.AddressText) + Strings.StringTable.aoCfdEPgSSX(~1747317020 ^ -1747272781);
            }
            return fonTtitle;
        }

        /// <summary>
        /// Reduced form of BuildContactBlock used by BuildPrintDocumentWithFactors. It uses the
        /// same Name and Logo rules and the same logo fragment built from logoSizeA4 and
        /// InstallDirectory, but it never adds phone or address. Only font[0] is read.
        /// </summary>
        private static string BuildTitleBlock(Font[] font, string logoSizeA4)
        {
            ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
            string str = "";
            if (displayData.Name == 2)
            {
                switch (displayData.Logo)
                {
                    // Logo 1: the name only, followed by its fragment.
                    case 1:
                        str = str + FormatFontSpan(font[0], Formatters.DateFormatter.FixText(displayData.NameText)) + Strings.StringTable.aoCfdEPgSSX(11050499 ^ 11021139);
                        return str;

                    // Logo 2: the logo image, then the name with no trailing fragment after it,
                    // unlike the other cases.
                    case 2:
                        str = str + Strings.StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965800443) + logoSizeA4 + Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33730514) + Config.AppSetup.InstallDirectory + Strings.StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188220033);
                        return (str + FormatFontSpan(font[0], Formatters.DateFormatter.FixText(displayData.NameText)));

                    // Logo 3: the name first, then the logo image.
                    case 3:
                        str = str + FormatFontSpan(font[0], Formatters.DateFormatter.FixText(displayData.NameText)) + Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159128478);
                        str = str + Strings.StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58638221) + logoSizeA4 + Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100375349) + Config.AppSetup.InstallDirectory + Strings.StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319972143);
                        return str;

                    // Logo 4: an outer wrapper holding the name, then the logo image.
                    case 4:
                        str += Strings.StringTable.aoCfdEPgSSX(900815776 ^ 1655684855 ^ 1461604997);
                        str = str + Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 3139710) + FormatFontSpan(font[0], Formatters.DateFormatter.FixText(displayData.NameText)) + Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892133980);
                        str = str + Strings.StringTable.aoCfdEPgSSX(-999641371 >> 2 ^ -249949403) + logoSizeA4 + Strings.StringTable.aoCfdEPgSSX(~416100451 ^ -416122866) + Config.AppSetup.InstallDirectory + Strings.StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1728020083);
                        str += Strings.StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42232217);
                        return str;

                    // Logo 5: the same wrapper with the logo image before the name.
                    case 5:
                        str += Strings.StringTable.aoCfdEPgSSX(-999641371 >> 2 ^ -249947029);
                        str = str + Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 3140178) + logoSizeA4 + Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621144707) + Config.AppSetup.InstallDirectory + Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091774339);
                        str = str + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834054233) + FormatFontSpan(font[0], Formatters.DateFormatter.FixText(displayData.NameText)) + Strings.StringTable.aoCfdEPgSSX(-455690993 ^ -455737339);
                        str += Strings.StringTable.aoCfdEPgSSX(1731653178 ^ 1731615572);
                        return str;
                }
                // Name 2 with a Logo value outside 1 to 5 gives an empty block.
                return str;
            }
            // When Name is not 2, only the logo image can appear, and it is skipped when Logo is
            // 1.
            if (displayData.Logo != 1)
            {
                str = str + Strings.StringTable.aoCfdEPgSSX(unchecked(2052491022 - -537596832) ^ -1704907304) + logoSizeA4 + Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629761053) + Config.AppSetup.InstallDirectory + Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685579987);
            }
            return str;
        }

        /// <summary>
        /// Convenience overload with no memo or extra memo rows; it forwards to
        /// BuildFullTableReport through BuildTableReportWithHeaders.
        /// </summary>
        public static string BuildTableReport(string title, List<string> lineTitles, List<string[]> lines, string[] lineSum, bool isA4)
        {
            return BuildTableReportWithHeaders(title, lineTitles, lines, lineSum, isA4, null);
        }

        /// <summary>
        /// Adds one memo row above the data and leaves the two later memo rows null.
        /// </summary>
        public static string BuildTableReportWithHeaders(string title, List<string> lineTitles, List<string[]> lines, string[] lineSum, bool isA4, string[] lineMemo)
        {
            return BuildFullTableReport(title, lineTitles, lines, lineSum, isA4, lineMemo, null, null);
        }

        /// <summary>
        /// Produces a complete table report. It starts with the BuildPrintDocument header for the
        /// chosen paper, then adds a title row spanning every column, the column titles, the
        /// optional lineMemo row, the data rows, the optional sum and extra memo rows, the
        /// signature rows, and phone or address placed below the table. It ends with BuildFooter.
        /// lineTitles.Count sets the column count used for every span. fontArray[3] styles titles,
        /// memo, sum and signature text, and fontArray[4] styles the table itself. lineTitles and
        /// lines must not be null.
        /// </summary>
        public static string BuildFullTableReport(string title, List<string> lineTitles, List<string[]> lines, string[] lineSum, bool isA4, string[] lineMemo, string[] lineMemo1, string[] lineMemo2)
        {
            ValdaLor.Code.DisplayInfo displayData = ValdaLor.Code.Utils.DisplayData;
            Font[] fontArray;
            string lineSize;
            StringBuilder builder = new StringBuilder();
            // The header must be appended first: it fills fontArray and lineSize, which every
            // later step and the footer rely on.
            builder.Append(BuildPrintDocument(isA4, out fontArray, out lineSize));
            int count = lineTitles.Count;
            // The table opens with a descriptor of fontArray[4], so plain data cells, which get no
            // font wrapper of their own, take that font.
            builder.Append(Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -457126072) + FontDescriptor(fontArray[4]) + Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -255927591));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(1394004284 ^ 1393558550));
            // The report title is written with count as its span, so it stretches across every
            // column.
            builder.Append(string.Concat(new object[] { Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834057081), count.ToString(), Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685162615), FormatFontSpan(fontArray[3], Formatters.DateFormatter.FixText(title)), Strings.StringTable.aoCfdEPgSSX(unchecked(-(750475257)) ^ -750510567) }));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1907073921 + -2048508688) ^ 339357529));
            // Each column title is passed through FixText and wrapped with fontArray[3]. The
            // number of titles fixes the column count for the whole report.
            foreach (string lineTitle in lineTitles)
            {
                builder.Append(Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506509182) + FormatFontSpan(fontArray[3], Formatters.DateFormatter.FixText(lineTitle)) + Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815349044));
            }
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834057415));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 332512514));
            // In memo rows, entry 0 is a label that spans the columns left over, and each later
            // entry gets one cell. Example: 6 columns and a 3-entry array give a label spanning 6
            // - 2 = 4 columns plus 2 cells, 6 in all. If there are as many or more later entries
            // than columns, the whole row is skipped.
            if (lineMemo != null)
            {
                int num6 = lineMemo.Length - 1;
                if ((count - num6) > 0)
                {
                    builder.Append(Strings.StringTable.aoCfdEPgSSX(-555002266 ^ -554966122) + (count - num6).ToString() + Strings.StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 3090985) + FormatFontSpan(fontArray[3], Formatters.DateFormatter.FixText(lineMemo[0])) + Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159128516));
                    for (int e = 1; e < lineMemo.Length; e++)
                    {
                        builder.Append(Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -456740872) + FormatFontSpan(fontArray[3], Formatters.DateFormatter.FixText(lineMemo[e])) + Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623509422));
                    }
                    builder.Append(Strings.StringTable.aoCfdEPgSSX(-281025494 ^ -281062812));
                }
            }
            // Every row prints exactly lines[0].Length cells, so every row must have at least as
            // many entries as the first; a shorter row throws IndexOutOfRangeException, and extra
            // entries in longer rows are dropped. An empty list produces no rows, and lines[0] is
            // never read in that case.
            foreach (string[] strArray2 in lines)
            {
                builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188220191));
                for (int i = 0; i < lines[0].Length; i++)
                {
                    // Cells containing the marker are appended raw, without FixText, so they
                    // can carry their own markup.
                    if ((strArray2[i] != null) && strArray2[i].Contains(Strings.StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58252681)))
                    {
                        builder.Append(Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542911484) + strArray2[i] + Strings.StringTable.aoCfdEPgSSX(1726716696 ^ 1726688786));
                    }
                    else
                    {
                        // Ordinary cells pass through FixText and get no per-cell font wrapper;
                        // the table-level descriptor of fontArray[4] governs them.
                        builder.Append(Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84278701) + Formatters.DateFormatter.FixText(strArray2[i]) + Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685580401));
                    }
                }
                builder.Append(Strings.StringTable.aoCfdEPgSSX(925632844 ^ 925679362));
            }
            // The sum row follows the data rows. Entry 0 is a label; only the later entries that
            // are not "" get cells, and the label's span makes up the difference.
            if (lineSum != null)
            {
                int num3 = 0;
                // Counting starts at 1 because entry 0 is the label. A null entry is not equal to
                // "", so it counts as a cell. Example: 5 columns and {label, "", "10", "20"} give
                // num3 = 2, so the label spans 3 columns, followed by two cells.
                for (int num4 = 1; num4 < lineSum.Length; num4++)
                {
                    if (lineSum[num4] != "")
                    {
                        num3++;
                    }
                }
                // When the filled entries reach or exceed the column count, the label span would
                // be zero or negative, and the whole sum row is skipped.
                if ((count - num3) > 0)
                {
                    builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(127475729 + 2094531037) ^ -2072931298) + (count - num3).ToString() + Strings.StringTable.aoCfdEPgSSX(1482652636 ^ 1482272350) + FormatFontSpan(fontArray[3], Formatters.DateFormatter.FixText(lineSum[0])) + Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951028777));
                    // This loop uses the same "" test as the count above, so the cells written
                    // always match the span that was subtracted.
                    for (int num5 = 1; num5 < lineSum.Length; num5++)
                    {
                        if (lineSum[num5] != "")
                        {
                            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(992755728 - 2124515157) ^ -1131647609) + FormatFontSpan(fontArray[3], Formatters.DateFormatter.FixText(lineSum[num5])) + Strings.StringTable.aoCfdEPgSSX(-173935699 ^ -173979993));
                        }
                    }
                    builder.Append(Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352617708));
                }
            }
            // Second memo row, printed after the sums with the same span rule as lineMemo: label
            // over count minus the later entries, and skipped when that is not positive.
            if (lineMemo1 != null)
            {
                int num7 = lineMemo1.Length - 1;
                if ((count - num7) > 0)
                {
                    builder.Append(Strings.StringTable.aoCfdEPgSSX(423652133 ^ 423681749) + (count - num7).ToString() + Strings.StringTable.aoCfdEPgSSX(-1974471774 ^ -1974934166) + FormatFontSpan(fontArray[3], Formatters.DateFormatter.FixText(lineMemo1[0])) + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860367930));
                    for (int num9 = 1; num9 < lineMemo1.Length; num9++)
                    {
                        builder.Append(Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216381874) + FormatFontSpan(fontArray[3], Formatters.DateFormatter.FixText(lineMemo1[num9])) + Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44886339));
                    }
                    builder.Append(Strings.StringTable.aoCfdEPgSSX(-1980055168 ^ -1980074034));
                }
            }
            // Third memo row, same rule again, printed last among the table rows.
            if (lineMemo2 != null)
            {
                int num7 = lineMemo2.Length - 1;
                if ((count - num7) > 0)
                {
                    builder.Append(Strings.StringTable.aoCfdEPgSSX(-999641371 >> 2 ^ -249946551) + (count - num7).ToString() + Strings.StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172082434) + FormatFontSpan(fontArray[3], Formatters.DateFormatter.FixText(lineMemo2[0])) + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 312359658));
                    for (int num8 = 1; num8 < lineMemo2.Length; num8++)
                    {
                        builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965939121) + FormatFontSpan(fontArray[3], Formatters.DateFormatter.FixText(lineMemo2[num8])) + Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277245608));
                    }
                    builder.Append(Strings.StringTable.aoCfdEPgSSX(~1747317020 ^ -1747273555));
                }
            }
            int columnCount = lineTitles.Count;
            // Signature settings come from entry 4 of SignDescList. The description row is printed
            // only when enabled and non-empty. It spans all columns, one table fragment is
            // replaced with another in it, and ToLocalDigits then converts its digits; it does not
            // go through FixText.
            if (displayData.SignDescList[4].DescEnable && displayData.SignDescList[4].Desc != "")
            {
                builder.Append(string.Concat(new object[] { Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629760639), columnCount.ToString(), Strings.StringTable.aoCfdEPgSSX(-120133218 - -2085888751 ^ 1965946859), Formatters.DateFormatter.ToLocalDigits(displayData.SignDescList[4].Desc.Replace(Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -457178166), Strings.StringTable.aoCfdEPgSSX(-(1188199209) ^ -1188220537))), Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1160046374) }));
            }
            if (displayData.SignDescList[4].SignEnable)
            {
                // The sign fragment defaults to a table string. When SignDigitalEnable is set, it
                // becomes an image fragment built from InstallDirectory.
                string sign = Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -378710073);
                if (displayData.SignDescList[4].SignDigitalEnable)
                {
                    sign = Strings.StringTable.aoCfdEPgSSX(~1747317020 ^ -1747085911) + Config.AppSetup.InstallDirectory + Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43332214);
                }
                // SignCount 1 to 4 produces that many rows, each spanning all columns and holding
                // Sign1, Sign2 and so on in fontArray[3]. The sign fragment is attached only to
                // the Sign1 row. Any other count adds no signature rows, even when signing is
                // enabled. The sign texts go into FormatFontSpan without FixText.
                if (displayData.SignDescList[4].SignCount == 1)
                {
                    builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(123939433 - -1607469971) ^ 1731428364) + columnCount.ToString() + Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66448363) + FormatFontSpan(fontArray[3], displayData.SignDescList[4].Sign1) + Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -378863535) + sign + Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -457126694));
                }
                else if (displayData.SignDescList[4].SignCount == 2)
                {
                    builder.Append(string.Concat(new object[] { Strings.StringTable.aoCfdEPgSSX(-(1188199209) ^ -1188220633), columnCount.ToString(), Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966908504), FormatFontSpan(fontArray[3], displayData.SignDescList[4].Sign1), Strings.StringTable.aoCfdEPgSSX(~416100451 ^ -416122164), sign, Strings.StringTable.aoCfdEPgSSX(-(1162679661) ^ -1162716019) }));
                    builder.Append(Strings.StringTable.aoCfdEPgSSX(-2135152149 ^ -2135122917) + columnCount.ToString() + Strings.StringTable.aoCfdEPgSSX(-2133133741 ^ -2132973049) + FormatFontSpan(fontArray[3], displayData.SignDescList[4].Sign2) + Strings.StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172002382));
                }
                else if (displayData.SignDescList[4].SignCount == 3)
                {
                    builder.Append(Strings.StringTable.aoCfdEPgSSX(1396680984 ^ 1396645096) + columnCount.ToString() + Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 2673696) + FormatFontSpan(fontArray[3], displayData.SignDescList[4].Sign1) + Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140156261) + sign + Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553807153));
                    builder.Append(Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118647144) + columnCount.ToString() + Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951235959) + FormatFontSpan(fontArray[3], displayData.SignDescList[4].Sign2) + Strings.StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1673981106));
                    builder.Append(Strings.StringTable.aoCfdEPgSSX(-1713910655 ^ -1713931919) + columnCount.ToString() + Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -631786085) + FormatFontSpan(fontArray[3], displayData.SignDescList[4].Sign3) + Strings.StringTable.aoCfdEPgSSX(1482652636 ^ 1482221330));
                }
                else if (displayData.SignDescList[4].SignCount == 4)
                {
                    builder.Append(Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150639322) + columnCount.ToString() + Strings.StringTable.aoCfdEPgSSX(1984844393 ^ 1984548413) + FormatFontSpan(fontArray[3], displayData.SignDescList[4].Sign1) + Strings.StringTable.aoCfdEPgSSX(1707867869 ^ 1707821965) + sign + Strings.StringTable.aoCfdEPgSSX(-1917668705 ^ -1917713279));
                    builder.Append(Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418777416) + columnCount.ToString() + Strings.StringTable.aoCfdEPgSSX(1707867869 ^ 1707893385) + FormatFontSpan(fontArray[3], displayData.SignDescList[4].Sign2) + Strings.StringTable.aoCfdEPgSSX(1731653178 ^ 1731293940));
                    builder.Append(Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310597377) + columnCount.ToString() + Strings.StringTable.aoCfdEPgSSX(423652133 ^ 424146801) + FormatFontSpan(fontArray[3], displayData.SignDescList[4].Sign3) + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860816894));
                    builder.Append(Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648423853) + columnCount.ToString() + Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118833356) + FormatFontSpan(fontArray[3], displayData.SignDescList[4].Sign4) + Strings.StringTable.aoCfdEPgSSX(925632844 ^ 925603202));
                }
            }
            // Closes the table before the optional phone and address section, which sits outside
            // it.
            builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1728016723));
            // Read is called on the shared DisplayData before the Tel and Address checks below, so
            // those checks see the state it leaves. The header built earlier used the values from
            // before this call.
            displayData.Read();
            // The value 3 places phone and address here, below the table, using fontArray[1] and
            // fontArray[2]. The value 2 puts them in the header through BuildContactBlock instead,
            // so one field never prints in both places.
            if ((displayData.Tel == 3) || (displayData.Address == 3))
            {
                string badgeAddress = "";
                if (displayData.Tel == 3)
                {
                    badgeAddress = badgeAddress + FormatFontSpan(fontArray[1], Formatters.DateFormatter.FixText(displayData.TelText)) + Strings.StringTable.aoCfdEPgSSX(-1980055168 ^ -1980074800);
                }
                if (displayData.Address == 3)
                {
                    badgeAddress = badgeAddress + FormatFontSpan(fontArray[2], displayData.AddressText) + Strings.StringTable.aoCfdEPgSSX(259291438 ^ 259312766);
                }
                builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1728016711));
                builder.Append(Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -170389463) + badgeAddress + Strings.StringTable.aoCfdEPgSSX(-93169709 ^ -93134119));
                builder.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162715139));
            }
            // The footer receives the lineSize chosen by BuildPrintDocument, and the final
            // fragment is appended after it.
            builder.Append(BuildFooter(lineSize));
            builder.Append(Strings.StringTable.aoCfdEPgSSX(175533786 ^ 175569640));
            return builder.ToString();
        }

        /// <summary>
        /// Shorthand for BuildAddressLineWithPersons with empty member and national codes, which
        /// then never print.
        /// </summary>
        public static string BuildAddressLine(string title, string Tel, string Mobile, string Address, ValdaLor.Code.PrintTypes printType)
        {
            return BuildAddressLineWithPersons(title, Tel, Mobile, Address, printType, "", "");
        }

        /// <summary>
        /// Joins a title with the phone, mobile and address the settings allow, then appends member
        /// and national codes if enabled. Every string argument is trimmed, so a null argument
        /// throws NullReferenceException. Whitespace-only values count as empty and are skipped.
        /// </summary>
        public static string BuildAddressLineWithPersons(string title, string Tel, string Mobile, string Address, ValdaLor.Code.PrintTypes printType, string MemberCode, string MemberMelliCode)
        {
            string str = "";
            // Each item appears only when it is non-blank and its DisplayData switch (FactorTel,
            // FactorMobile, FactorAddress) is 2. It is written trimmed and followed by its own
            // separator fragment.
            if ((Tel.Trim() != "") && (ValdaLor.Code.Utils.DisplayData.FactorTel == 2))
            {
                str = str + Tel.Trim() + Strings.StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661812297);
            }
            if ((Mobile.Trim() != "") && (ValdaLor.Code.Utils.DisplayData.FactorMobile == 2))
            {
                str = str + Mobile.Trim() + Strings.StringTable.aoCfdEPgSSX(unchecked(127475729 + 2094531037) ^ -2073001042);
            }
            if ((Address.Trim() != "") && (ValdaLor.Code.Utils.DisplayData.FactorAddress == 2))
            {
                str = str + Address.Trim() + Strings.StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58698427);
            }
            // Cutting the last three characters removes the separator that follows the final item.
            // This works only while each of the three separator fragments is exactly three
            // characters long. Example: only a phone "123" leaves "123" after the cut.
            if (str != "")
            {
                str = str.Substring(0, str.Length - 3);
            }
            string str2 = "";
            // Thermal printing joins the title and the items with a single fragment. Other print
            // types wrap the items between two fragments. With no items, the title is returned
            // alone in both cases.
            if (printType == ValdaLor.Code.PrintTypes.Thermal)
            {
                str2 = ((str == "") ? title : (title + Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1313034774) + str));
            }
            else
            {
                str2 = (str == "") ? title : (title + Strings.StringTable.aoCfdEPgSSX(1707867869 ^ 1707854773) + str + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 332881858));
            }
            // The member code and then the national code are appended after the address part, each
            // only when non-blank and enabled by PersonCode or PersonMelliCode being 2.
            if ((MemberCode.Trim() != "") && (ValdaLor.Code.Utils.DisplayData.PersonCode == 2))
            {
                str2 = str2 + Strings.StringTable.aoCfdEPgSSX(1025689694 ^ 1025856892) + MemberCode.Trim() + Strings.StringTable.aoCfdEPgSSX(402901998 ^ 402914416);
            }
            if ((MemberMelliCode.Trim() != "") && (ValdaLor.Code.Utils.DisplayData.PersonMelliCode == 2))
            {
                str2 = str2 + Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159069070) + MemberMelliCode.Trim() + Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542943802);
            }
            return str2;
        }
    }
}

/*
 * Builds one invoice as a single HTML string. It starts from the head returned by
 * BuildPrintDocumentWithFactors, then appends fragments from StringTable.aoCfdEPgSSX around values
 * passed through FormatFontSpan, FixText and FormatAmount. The order is fixed: title, a two-part
 * header whose order depends on the title, the item table's header row and body rows, an optional
 * summary row, single-line totals and notes, signatures, an optional footer line, the print date
 * and BuildFooter. Column visibility comes from settings on the object read from
 * Utils.DisplayData, mostly by whether a setting equals 2. The same decisions are repeated in the
 * span counts, the header loop, the body loop and the summary row, so the widened cells make up
 * for the hidden ones. The fonts array and styleText come from the first call and are reused by
 * every later fragment.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Config;
using Formatters;
using PrintLayout;
using Strings;

namespace InvoicePrinting
{
    partial class FactorReport : ReceiptFormatter
    {
        /// <summary>
        /// Returns the complete markup and prints nothing itself. labels and values are parallel
        /// lists addressed by fixed positions. values needs at least 13 entries because values[12]
        /// is always read, and more when the settings reach values[17], values[18], values[20] and
        /// beyond. labels needs at least 13 because labels[12] is always read. headers must cover
        /// every cell index of rows[0], and each row must be at least as long as rows[0]. title
        /// selects both the header layout and the signature layout. printOption is only forwarded,
        /// and extraSection is inserted as given.
        /// </summary>
        public static string BuildInvoiceHtml(string title, List<string> headers, List<string[]> rows, bool printOption, List<string> labels, List<string> values, string extraSection)
        {

            // display is read once here, but later tests of FactorRasmi and TaxText go through
            // Utils.DisplayData directly instead of this local.
            ValdaLor.Code.DisplayInfo display = ValdaLor.Code.Utils.DisplayData;
            string styleText = "";
            // Both fonts and styleText are assigned through the out parameters of the call below,
            // as the language requires. Later code uses fonts[1] through fonts[4]: fonts[3] for
            // captions and headers, fonts[4] for body cells, and fonts[1] and fonts[2] in the
            // footer line.
            Font[] fonts = new Font[5];
            // All output accumulates in this builder and becomes a string only at the return.
            StringBuilder html = new StringBuilder();
            // The document head comes first and receives the first two label/value pairs, so the
            // header sections below start at labels[2].
            html.Append(BuildPrintDocumentWithFactors(printOption, out fonts, out styleText, labels[0], values[0], labels[1], values[1]));

            // FontDescriptor is applied to fonts[4], the same font later used for every body cell
            // of the item table.
            html.Append(StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -222120864) + FontDescriptor(fonts[4]) + StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1278100958));

            html.Append(StringTable.aoCfdEPgSSX(1984844393 ^ 1984464707));

            html.Append(StringTable.aoCfdEPgSSX(378383533 ^ 378346139));

            // The title is the only caller text in this opening block. It passes through FixText
            // and is wrapped in a fonts[3] span.
            html.Append(StringTable.aoCfdEPgSSX(1623489700 ^ 1623361448) + FormatFontSpan(fonts[3], DateFormatter.FixText(title)) + StringTable.aoCfdEPgSSX(-1106657527 ^ -1106703869));

            html.Append(StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420675429));

            // A table string found anywhere inside title picks the header layout. Both branches
            // emit the labels[2] to labels[8] pairs and the seller fields taken from display, but
            // in opposite order. This branch puts the label/value pairs first and the display
            // fields second.
            if (title.Contains(StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277653730)))
            {
                html.Append(StringTable.aoCfdEPgSSX(1570277292 ^ 1570255258));
                // A fixed heading, itself a table string passed through FixText, opens the
                // label/value part.
                html.Append(StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -221965452) + FormatFontSpan(fonts[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(1394004284 ^ 1393673192))) + StringTable.aoCfdEPgSSX(-1713910655 ^ -1713931893));
                html.Append(StringTable.aoCfdEPgSSX(-1148241575 ^ -1148219625));
                html.Append(StringTable.aoCfdEPgSSX(1025689694 ^ 1025670760));
                // Each caption goes through FixText inside a fonts[3] span. The matching value on
                // the following line gets FixText only, with no font span of its own.
                html.Append(StringTable.aoCfdEPgSSX(2075488206 ^ 2075362676) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[2])) + StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545248326));
                html.Append(StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621561829) + DateFormatter.FixText(values[2]) + StringTable.aoCfdEPgSSX(-2086315937 ^ -2086277803));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -631817583) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[3])) + StringTable.aoCfdEPgSSX(-1713910655 ^ -1713931893));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -554027121) + DateFormatter.FixText(values[3]) + StringTable.aoCfdEPgSSX(378383533 ^ 378345895));
                html.Append(StringTable.aoCfdEPgSSX(-1369901769 ^ -1369446807) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[4])) + StringTable.aoCfdEPgSSX(-1966815236 ^ -1966837002));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2120111308) + DateFormatter.FixText(values[4]) + StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684338032));
                html.Append(StringTable.aoCfdEPgSSX(91772200 ^ 91808614));
                html.Append(StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209710613));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 311977306) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[5])) + StringTable.aoCfdEPgSSX(unchecked(123939433 - -1607469971) ^ 1731428598));
                html.Append(StringTable.aoCfdEPgSSX(139606148 << 5 ^ 171967092) + DateFormatter.FixText(values[5]) + StringTable.aoCfdEPgSSX(1091804875 ^ 1091775425));
                html.Append(StringTable.aoCfdEPgSSX(-1386716213 << 6 ^ 1444929950) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[6])) + StringTable.aoCfdEPgSSX(unchecked(992755728 - 2124515157) ^ -1131803215));
                html.Append(StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569533364) + DateFormatter.FixText(values[6]) + StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621145115));
                html.Append(StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209210237) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[7])) + StringTable.aoCfdEPgSSX(1984844393 ^ 1984882531));
                html.Append(StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140327787) + DateFormatter.FixText(values[7]) + StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185633969));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015560114));
                html.Append(StringTable.aoCfdEPgSSX(-1400121827 ^ -1400152021));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162608599) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[8])) + StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1431859470));
                html.Append(StringTable.aoCfdEPgSSX(925632844 ^ 925571836) + DateFormatter.FixText(values[8]) + StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150639136));
                html.Append(StringTable.aoCfdEPgSSX(-2100402343 ^ -2100375273));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162715995));
                // A second fixed heading introduces the seller fields that come from display
                // rather than from the caller's lists.
                html.Append(StringTable.aoCfdEPgSSX(~-977369140 ^ 977693355) + FormatFontSpan(fonts[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(-255955149 ^ -256279767))) + StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569755112));
                html.Append(StringTable.aoCfdEPgSSX(-281025494 ^ -281062812));
                html.Append(StringTable.aoCfdEPgSSX(1731653178 ^ 1731614732));
                // Comparing CompanyType with a table string only chooses the caption text. The
                // value appended next is display.SellerText in either case.
                if (display.CompanyType == StringTable.aoCfdEPgSSX(-1313072966 ^ -1313051676))
                {
                    html.Append(StringTable.aoCfdEPgSSX(1396680984 ^ 1396261794) + FormatFontSpan(fonts[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140327949))) + StringTable.aoCfdEPgSSX(1731653178 ^ 1731615536));
                }
                else
                {
                    html.Append(StringTable.aoCfdEPgSSX(-186331871 ^ -186505317) + FormatFontSpan(fonts[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(310633201 ^ 310703783))) + StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545248326));
                }
                html.Append(StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 3075423) + DateFormatter.FixText(display.SellerText) + StringTable.aoCfdEPgSSX(unchecked(-(-488126055)) ^ 488145773));
                // labels[3] already captions values[3] above and is reused here as the caption for
                // EconomicalCodeText. labels[6], labels[7] and labels[8] are reused the same way
                // as captions for PostalCodeText, TelText and AddressText.
                html.Append(StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860850798) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[3])) + StringTable.aoCfdEPgSSX(378383533 ^ 378345895));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451405727) + DateFormatter.FixText(display.EconomicalCodeText) + StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185633969));
                // A second CompanyType test chooses the caption placed before NationalCodeText.
                if (display.CompanyType == StringTable.aoCfdEPgSSX(-1313072966 ^ -1313051676))
                {
                    html.Append(StringTable.aoCfdEPgSSX(900815776 ^ 1655684855 ^ 1461319177) + FormatFontSpan(fonts[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1727832511))) + StringTable.aoCfdEPgSSX(1731653178 ^ 1731615536));
                }
                else
                {
                    html.Append(StringTable.aoCfdEPgSSX(423652133 ^ 424114299) + FormatFontSpan(fonts[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1432342644))) + StringTable.aoCfdEPgSSX(1543867839 ^ 1543846069));
                }
                html.Append(StringTable.aoCfdEPgSSX(-2086315937 ^ -2086515967) + DateFormatter.FixText(display.NationalCodeText) + StringTable.aoCfdEPgSSX(1025689694 ^ 1025670484));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860368766));
                html.Append(StringTable.aoCfdEPgSSX(1984844393 ^ 1984881759));
                // A third CompanyType test chooses the caption placed before ShShText. Like the
                // other two, it changes only the caption and not which value follows.
                if (display.CompanyType == StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 281097247))
                {
                    html.Append(StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 3085585) + FormatFontSpan(fonts[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(735312517 ^ 735091729))) + StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1160045618));
                }
                else
                {
                    html.Append(StringTable.aoCfdEPgSSX(1396272837 ^ 1396671615) + FormatFontSpan(fonts[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(unchecked(-(750475257)) ^ -750535539))) + StringTable.aoCfdEPgSSX(-1523400581 ^ -1523419791));
                }
                html.Append(StringTable.aoCfdEPgSSX(-1951064867 ^ -1951265239) + DateFormatter.FixText(display.ShShText) + StringTable.aoCfdEPgSSX(-1951064867 ^ -1951028777));
                html.Append(StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545418770) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[6])) + StringTable.aoCfdEPgSSX(66220083 ^ 66241849));
                html.Append(StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216297982) + DateFormatter.FixText(display.PostalCodeText) + StringTable.aoCfdEPgSSX(-173935699 ^ -173979993));
                html.Append(StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1159938662) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[7])) + StringTable.aoCfdEPgSSX(-1465365746 ^ -1465319932));
                html.Append(StringTable.aoCfdEPgSSX(-1713910655 ^ -1714364449) + DateFormatter.FixText(display.TelText) + StringTable.aoCfdEPgSSX(-1106657527 ^ -1106703869));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(-64326699 - -1380052949) ^ 1315755492));
                html.Append(StringTable.aoCfdEPgSSX(-2100402343 ^ -2100375185));
                html.Append(StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -221975722) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[8])) + StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159128516));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(2060864798 + -2002766996) ^ 57774906) + DateFormatter.FixText(display.AddressText) + StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545248326));
                html.Append(StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140156539));
            }
            else
            {
                // The other layout emits the display fields first and the labels[2] to labels[8]
                // pairs after their own heading. It reuses labels[3], labels[6], labels[7] and
                // labels[8] as captions just like the first branch.
                html.Append(StringTable.aoCfdEPgSSX(352596642 ^ 352617620));
                html.Append(StringTable.aoCfdEPgSSX(-170350901 ^ -169888685) + FormatFontSpan(fonts[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(1396272837 ^ 1396603921))) + StringTable.aoCfdEPgSSX(1037615636 ^ 1037596446));
                html.Append(StringTable.aoCfdEPgSSX(1025689694 ^ 1025670672));
                html.Append(StringTable.aoCfdEPgSSX(-1695134223 ^ -1695089721));
                // Same caption choice for SellerText as in the first branch, driven by
                // CompanyType.
                if (display.CompanyType == StringTable.aoCfdEPgSSX(-1386716213 << 6 ^ 1444446622))
                {
                    html.Append(StringTable.aoCfdEPgSSX(-1369901769 ^ -1369563251) + FormatFontSpan(fonts[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(402901998 ^ 402972630))) + StringTable.aoCfdEPgSSX(423652133 ^ 423681583));
                }
                else
                {
                    html.Append(StringTable.aoCfdEPgSSX(~-977369140 ^ 977769097) + FormatFontSpan(fonts[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(-525825885 ^ -525361931))) + StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 312359658));
                }
                html.Append(StringTable.aoCfdEPgSSX(1558912090 ^ 1558974126) + DateFormatter.FixText(display.SellerText) + StringTable.aoCfdEPgSSX(402901998 ^ 402882276));
                html.Append(StringTable.aoCfdEPgSSX(1396680984 ^ 1396226630) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[3])) + StringTable.aoCfdEPgSSX(unchecked(-64326699 - -1380052949) ^ 1315755680));
                html.Append(StringTable.aoCfdEPgSSX(66220083 ^ 66413421) + DateFormatter.FixText(display.EconomicalCodeText) + StringTable.aoCfdEPgSSX(unchecked(2060864798 + -2002766996) ^ 58078592));
                if (display.CompanyType == StringTable.aoCfdEPgSSX(378383533 ^ 378396659))
                {
                    html.Append(StringTable.aoCfdEPgSSX(-173935699 ^ -173612813) + FormatFontSpan(fonts[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420695983))) + StringTable.aoCfdEPgSSX(-1951064867 ^ -1951028777));
                }
                else
                {
                    html.Append(StringTable.aoCfdEPgSSX(-1695134223 ^ -1695457617) + FormatFontSpan(fonts[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(-1506628674 ^ -1506426934))) + StringTable.aoCfdEPgSSX(-555002266 ^ -554966164));
                }
                html.Append(StringTable.aoCfdEPgSSX(66220083 ^ 66413421) + DateFormatter.FixText(display.NationalCodeText) + StringTable.aoCfdEPgSSX(352596642 ^ 352618408));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(852692946 + 252687267) ^ 1105360187));
                html.Append(StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621144871));
                if (display.CompanyType == StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815397736))
                {
                    html.Append(StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 2734798) + FormatFontSpan(fonts[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(-1980055168 ^ -1980127468))) + StringTable.aoCfdEPgSSX(-1980055168 ^ -1980074870));
                }
                else
                {
                    html.Append(StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185745153) + FormatFontSpan(fonts[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(unchecked(60869803 + -2034337399) ^ -1973923138))) + StringTable.aoCfdEPgSSX(929966722 ^ 929996680));
                }
                html.Append(StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789388066) + DateFormatter.FixText(display.ShShText) + StringTable.aoCfdEPgSSX(402901998 ^ 402882276));
                html.Append(StringTable.aoCfdEPgSSX(735312517 ^ 735373787) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[6])) + StringTable.aoCfdEPgSSX(1394004284 ^ 1393976374));
                html.Append(StringTable.aoCfdEPgSSX(~1747317020 ^ -1747116611) + DateFormatter.FixText(display.PostalCodeText) + StringTable.aoCfdEPgSSX(423652133 ^ 423681583));
                html.Append(StringTable.aoCfdEPgSSX(-1980055168 ^ -1979854114) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[7])) + StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815349044));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1727583333) + DateFormatter.FixText(display.TelText) + StringTable.aoCfdEPgSSX(-555002266 ^ -554966164));
                html.Append(StringTable.aoCfdEPgSSX(-1917668705 ^ -1917713199));
                html.Append(StringTable.aoCfdEPgSSX(1707867869 ^ 1707821291));
                html.Append(StringTable.aoCfdEPgSSX(~416100451 ^ -416013018) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[8])) + StringTable.aoCfdEPgSSX(-1917668705 ^ -1917712491));
                html.Append(StringTable.aoCfdEPgSSX(-45228902 ^ -45428950) + DateFormatter.FixText(display.AddressText) + StringTable.aoCfdEPgSSX(-1837229794 ^ -1837192172));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(992755728 - 2124515157) ^ -1131802891));
                html.Append(StringTable.aoCfdEPgSSX(1558912090 ^ 1558948460));
                // Fixed heading for the label/value part, followed by the same pairs in the same
                // order as in the first branch.
                html.Append(StringTable.aoCfdEPgSSX(1326547134 ^ 1326879270) + FormatFontSpan(fonts[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(1570277292 ^ 1570739126))) + StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 3138942));
                html.Append(StringTable.aoCfdEPgSSX(-1523400581 ^ -1523419595));
                html.Append(StringTable.aoCfdEPgSSX(-653010601 ^ -653037727));
                html.Append(StringTable.aoCfdEPgSSX(735312517 ^ 735383615) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[2])) + StringTable.aoCfdEPgSSX(11050499 ^ 11021065));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(2052491022 - -537596832) ^ -1704556454) + DateFormatter.FixText(values[2]) + StringTable.aoCfdEPgSSX(423652133 ^ 423681583));
                html.Append(StringTable.aoCfdEPgSSX(-1951064867 ^ -1951264893) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[3])) + StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -457125938));
                html.Append(StringTable.aoCfdEPgSSX(-281025494 ^ -281479308) + DateFormatter.FixText(values[3]) + StringTable.aoCfdEPgSSX(1629788559 ^ 1629760645));
                html.Append(StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132870034) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[4])) + StringTable.aoCfdEPgSSX(-158507743 ^ -158472149));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1673945890) + DateFormatter.FixText(values[4]) + StringTable.aoCfdEPgSSX(-1951064867 ^ -1951028777));
                html.Append(StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172467918));
                html.Append(StringTable.aoCfdEPgSSX(1707867869 ^ 1707821291));
                html.Append(StringTable.aoCfdEPgSSX(1623489700 ^ 1623365150) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[5])) + StringTable.aoCfdEPgSSX(-2100402343 ^ -2100374957));
                html.Append(StringTable.aoCfdEPgSSX(~1685544826 ^ -1685081487) + DateFormatter.FixText(values[5]) + StringTable.aoCfdEPgSSX(-1148241575 ^ -1148220333));
                html.Append(StringTable.aoCfdEPgSSX(153462028 ^ -1924566171 ^ -2073311945) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[6])) + StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553807397));
                html.Append(StringTable.aoCfdEPgSSX(1623489700 ^ 1623420922) + DateFormatter.FixText(values[6]) + StringTable.aoCfdEPgSSX(1396272837 ^ 1396300751));
                html.Append(StringTable.aoCfdEPgSSX(-2100402343 ^ -2100726777) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[7])) + StringTable.aoCfdEPgSSX(-281025494 ^ -281063136));
                html.Append(StringTable.aoCfdEPgSSX(-2133133741 ^ -2132941555) + DateFormatter.FixText(values[7]) + StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 312359658));
                html.Append(StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 3139130));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 332914282));
                html.Append(StringTable.aoCfdEPgSSX(929966722 ^ 929611832) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[8])) + StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1160045618));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58268491) + DateFormatter.FixText(values[8]) + StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 3138942));
                html.Append(StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1171190496));
            }

            // descriptionSpan starts at 1 for the wide cell itself and grows with each hidden
            // optional column, so the cells matched by the four wide header names absorb the width
            // of every column that is left out. Example: FactorRow and FactorUnit are not 2, every
            // other single column is shown, and the mode columns are shown. That gives 1 + 1 + 1 =
            // 3.
            int descriptionSpan = 1;
            if (display.FactorRow != 2)
            {
                descriptionSpan++;
            }
            if (display.FactorProductCode != 2)
            {
                descriptionSpan++;
            }
            // FactorCount governs the count column here and is also required for the duration
            // figure in the summary row.
            if (display.FactorCount != 2)
            {
                descriptionSpan++;
            }
            if (display.FactorUnit != 2)
            {
                descriptionSpan++;
            }
            if (display.FactorAmountFi != 2)
            {
                descriptionSpan++;
            }
            // The Start-time column gets the same widening as the other columns, but its hide rule
            // is compound. It counts as hidden when FactorStartTime is not 2, or when the
            // IsZeroOrEmpty test holds for both values[17] and values[20]. This test must match the
            // header test and the cell test below exactly, or the row widths disagree.
            if (display.FactorStartTime != 2 || (DateFormatter.IsZeroOrEmpty(values[17]) && DateFormatter.IsZeroOrEmpty(values[20])))
            {
                descriptionSpan++;
            }
            // The service column counts as hidden when FactorServiceFi is not 2 or values[20]
            // passes the IsZeroOrEmpty test. This is the exact negation of the test that draws the
            // TaxText header and cells.
            if (display.FactorServiceFi != 2 || DateFormatter.IsZeroOrEmpty(values[20]))
            {
                descriptionSpan++;
            }
            // FactorRasmi picks which setting controls the mode-dependent columns: FactorEndTime
            // in mode 2, DiscountUnit in mode 3 and ShopPrice in mode 4, each combined with a test
            // on values[17]. Hiding them adds 2 in every mode. Any other FactorRasmi value adds
            // nothing here, and the loops below then draw none of those columns.
            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
            {
                if (display.FactorEndTime != 2 || DateFormatter.IsZeroOrEmpty(values[17]))
                {
                    descriptionSpan += 2;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
            {
                if (display.DiscountUnit != 2 || DateFormatter.IsZeroOrEmpty(values[17]))
                {
                    descriptionSpan += 2;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
            {
                if (display.ShopPrice != 2 || DateFormatter.IsZeroOrEmpty(values[17]))
                {
                    descriptionSpan += 2;
                }
            }

            // Opens the header row. Each entry of headers is then matched by exact string
            // comparison against table strings.
            html.Append(StringTable.aoCfdEPgSSX(-1148241575 ^ -1148219537));

            // A header that matches none of the comparisons emits nothing, and the body loop drops
            // its cells the same way. Such a column disappears from the table without any change
            // to descriptionSpan.
            foreach (string header in headers)
            {
                if (header == StringTable.aoCfdEPgSSX(1623489700 ^ 1623475442))
                {
                    // Optional single columns are drawn only when their setting is 2. Otherwise
                    // nothing is emitted, and descriptionSpan already includes the missing width.
                    if (display.FactorRow == 2)
                    {
                        html.Append(StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2120201236) + FormatFontSpan(fonts[3], DateFormatter.FixText(header)) + StringTable.aoCfdEPgSSX(-281025494 ^ -281063136));
                    }
                }
                else if (header == StringTable.aoCfdEPgSSX(-1837229794 ^ -1837227652))
                {
                    if (display.FactorProductCode == 2)
                    {
                        html.Append(StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100425995) + FormatFontSpan(fonts[3], DateFormatter.FixText(header)) + StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1171190172));
                    }
                }
                else if (header == StringTable.aoCfdEPgSSX(-1400121827 ^ -1400115669) || header == StringTable.aoCfdEPgSSX(-418823352 ^ -418398360) || header == StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 45024809) || header == StringTable.aoCfdEPgSSX(-1106657527 ^ -1106672541))
                {
                    // These four names share one cell layout that carries descriptionSpan as its
                    // span count between two fragments. They are drawn regardless of any setting.
                    html.Append(StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542795504) + descriptionSpan.ToString() + StringTable.aoCfdEPgSSX(118676632 ^ 118753562) + FormatFontSpan(fonts[3], DateFormatter.FixText(header)) + StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553807397));
                }
                else if (header == StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172435700) || header == StringTable.aoCfdEPgSSX(-1440235460 ^ -1440220244))
                {
                    // Either of two header names is treated as the count column and follows
                    // FactorCount.
                    if (display.FactorCount == 2)
                    {
                        html.Append(StringTable.aoCfdEPgSSX(-173935699 ^ -173594991) + FormatFontSpan(fonts[3], DateFormatter.FixText(header)) + StringTable.aoCfdEPgSSX(unchecked(-(750475257)) ^ -750510835));
                    }
                }
                else if (header == StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621113747))
                {
                    if (display.FactorUnit == 2)
                    {
                        html.Append(StringTable.aoCfdEPgSSX(-1980055168 ^ -1979968324) + FormatFontSpan(fonts[3], DateFormatter.FixText(header)) + StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456616758));
                    }
                }
                else if (header == StringTable.aoCfdEPgSSX(-653010601 ^ -653008423))
                {
                    if (display.FactorAmountFi == 2)
                    {
                        html.Append(StringTable.aoCfdEPgSSX(-1465365746 ^ -1464951246) + FormatFontSpan(fonts[3], DateFormatter.FixText(header)) + StringTable.aoCfdEPgSSX(-255955149 ^ -255927751));
                    }
                }
                else if (header == StringTable.aoCfdEPgSSX(735312517 ^ 735298141))
                {
                    // This is the inverse of the compound span test. The header is drawn when
                    // FactorStartTime is 2 and at least one of values[17] or values[20] fails the
                    // IsZeroOrEmpty test.
                    if (display.FactorStartTime == 2 && (!DateFormatter.IsZeroOrEmpty(values[17]) || !DateFormatter.IsZeroOrEmpty(values[20])))
                    {
                        html.Append(StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420536343) + FormatFontSpan(fonts[3], DateFormatter.FixText(header)) + StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815349044));
                    }
                }
                else
                {
                    // In mode 2 these two names are decided here, and continue skips the remaining
                    // checks. In other modes they fall through and emit nothing unless they equal
                    // one of the later names.
                    if (header == StringTable.aoCfdEPgSSX(929966722 ^ 929960552) || header == StringTable.aoCfdEPgSSX(unchecked(127475729 + 2094531037) ^ -2072962494))
                    {
                        if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                        {
                            if (display.FactorEndTime != 2 || DateFormatter.IsZeroOrEmpty(values[17]))
                            {
                                // Hidden in mode 2: move to the next header without emitting
                                // anything.
                                continue;
                            }
                            html.Append(StringTable.aoCfdEPgSSX(-1695134223 ^ -1695508275) + FormatFontSpan(fonts[3], DateFormatter.FixText(header)) + StringTable.aoCfdEPgSSX(1629788559 ^ 1629760645));
                            continue;
                        }
                    }
                    // Mode 3 has one name of its own, drawn when DiscountUnit is 2 and values[17]
                    // fails the IsZeroOrEmpty test. Because the FactorRasmi test is part of the
                    // condition, in other modes this name falls through to the later checks.
                    if (header == StringTable.aoCfdEPgSSX(118676632 ^ 118678588) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                    {
                        if (display.DiscountUnit == 2 && !DateFormatter.IsZeroOrEmpty(values[17]))
                        {
                            html.Append(StringTable.aoCfdEPgSSX(~1685544826 ^ -1685162567) + FormatFontSpan(fonts[3], DateFormatter.FixText(header)) + StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162715239));
                        }
                    }
                    else if (header == StringTable.aoCfdEPgSSX(-525825885 ^ -525815777) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                    {
                        if (display.ShopPrice == 2 && !DateFormatter.IsZeroOrEmpty(values[17]))
                        {
                            html.Append(StringTable.aoCfdEPgSSX(1707867869 ^ 1707944929) + FormatFontSpan(fonts[3], DateFormatter.FixText(header)) + StringTable.aoCfdEPgSSX(-1695134223 ^ -1695090437));
                        }
                    }
                    else if (header == StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892104618))
                    {
                        if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                        {
                            if (display.FactorEndTime == 2 && !DateFormatter.IsZeroOrEmpty(values[17]))
                            {
                                html.Append(StringTable.aoCfdEPgSSX(~1685544826 ^ -1685162567) + FormatFontSpan(fonts[3], DateFormatter.FixText(header)) + StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1673643382));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                        {
                            if (display.DiscountUnit == 2 && !DateFormatter.IsZeroOrEmpty(values[17]))
                            {
                                html.Append(StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -392143580) + FormatFontSpan(fonts[3], DateFormatter.FixText(header)) + StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860367930));
                            }
                        }
                        else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && display.ShopPrice == 2 && !DateFormatter.IsZeroOrEmpty(values[17]))
                        {
                            html.Append(StringTable.aoCfdEPgSSX(~416100451 ^ -416015712) + FormatFontSpan(fonts[3], DateFormatter.FixText(header)) + StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -391758574));
                        }
                    }
                    else if (header == ValdaLor.Code.Utils.DisplayData.TaxText)
                    {
                        if (display.FactorServiceFi == 2 && !DateFormatter.IsZeroOrEmpty(values[20]))
                        {
                            html.Append(StringTable.aoCfdEPgSSX(unchecked(2052491022 - -537596832) ^ -1704505454) + FormatFontSpan(fonts[3], DateFormatter.FixText(header)) + StringTable.aoCfdEPgSSX(1731653178 ^ 1731615536));
                        }
                    }
                    else if (header == StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661773077) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 332881858))
                    {
                        html.Append(StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451456509) + FormatFontSpan(fonts[3], DateFormatter.FixText(header)) + StringTable.aoCfdEPgSSX(-378817279 ^ -378863605));
                    }
                }
            }

            // Two fixed fragments separate the header row from the body rows.
            html.Append(StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132567682));
            html.Append(StringTable.aoCfdEPgSSX(66220083 ^ 66364781));

            // An empty rows list emits no body rows and never touches rows[0]. Each row is
            // enclosed by the fragments appended before and after the inner loop.
            for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++)
            {
                html.Append(StringTable.aoCfdEPgSSX(760530101 ^ 760509059));
                // The cell count for every row comes from rows[0], and headers[col] names each
                // cell. headers therefore needs at least rows[0].Length entries, and each row
                // needs at least that many cells.
                for (int col = 0; col < rows[0].Length; col++)
                {
                    // Each branch below repeats the header loop's name and visibility test for the
                    // same column. Changing one without the other leaves cells under the wrong
                    // headers.
                    if (headers[col] == StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58601645))
                    {
                        if (display.FactorRow == 2)
                        {
                            html.Append(StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2120195208) + FormatFontSpan(fonts[4], DateFormatter.FixText(rows[rowIndex][col])) + StringTable.aoCfdEPgSSX(-1260522911 ^ -1260566677));
                        }
                    }
                    else if (headers[col] == StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185668057))
                    {
                        if (display.FactorProductCode == 2)
                        {
                            html.Append(StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1432231702) + FormatFontSpan(fonts[4], DateFormatter.FixText(rows[rowIndex][col])) + StringTable.aoCfdEPgSSX(1482652636 ^ 1482673878));
                        }
                    }
                    else if (headers[col] == StringTable.aoCfdEPgSSX(-186331871 ^ -186321641) || headers[col] == StringTable.aoCfdEPgSSX(310633201 ^ 310714065) || headers[col] == StringTable.aoCfdEPgSSX(-43166158 ^ -43119534) || headers[col] == StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100313507))
                    {
                        // Wide cells repeat descriptionSpan, so body rows keep the same width as
                        // the header row.
                        html.Append(StringTable.aoCfdEPgSSX(-173935699 ^ -173602587) + descriptionSpan.ToString() + StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150639118) + FormatFontSpan(fonts[4], DateFormatter.FixText(rows[rowIndex][col])) + StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1431859470));
                    }
                    else if (headers[col] == StringTable.aoCfdEPgSSX(unchecked(992755728 - 2124515157) ^ -1131773745) || headers[col] == StringTable.aoCfdEPgSSX(-1713910655 ^ -1713899759))
                    {
                        if (display.FactorCount == 2)
                        {
                            html.Append(StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185757353) + FormatFontSpan(fonts[4], DateFormatter.FixText(rows[rowIndex][col])) + StringTable.aoCfdEPgSSX(-418823352 ^ -418777534));
                        }
                    }
                    else if (headers[col] == StringTable.aoCfdEPgSSX(-1523400581 ^ -1523386119))
                    {
                        if (display.FactorUnit == 2)
                        {
                            html.Append(StringTable.aoCfdEPgSSX(-455690993 ^ -456102371) + FormatFontSpan(fonts[4], DateFormatter.FixText(rows[rowIndex][col])) + StringTable.aoCfdEPgSSX(-455690993 ^ -455737339));
                        }
                    }
                    else if (headers[col] == StringTable.aoCfdEPgSSX(1326547134 ^ 1326561328))
                    {
                        if (display.FactorAmountFi == 2)
                        {
                            html.Append(StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420534841) + FormatFontSpan(fonts[4], DateFormatter.FixText(rows[rowIndex][col])) + StringTable.aoCfdEPgSSX(-173935699 ^ -173979993));
                        }
                    }
                    else if (headers[col] == StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58601507))
                    {
                        // Start-time cells use the same compound test as the start-time header and
                        // the span count.
                        if (display.FactorStartTime == 2 && (!DateFormatter.IsZeroOrEmpty(values[17]) || !DateFormatter.IsZeroOrEmpty(values[20])))
                        {
                            html.Append(StringTable.aoCfdEPgSSX(-1400121827 ^ -1400042225) + FormatFontSpan(fonts[4], DateFormatter.FixText(rows[rowIndex][col])) + StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209710377));
                        }
                    }
                    else
                    {
                        // Same mode-2 handling as in the header loop: continue moves to the next
                        // column, so neither a cell nor the later tests run.
                        if (headers[col] == StringTable.aoCfdEPgSSX(760530101 ^ 760544351) || headers[col] == StringTable.aoCfdEPgSSX(~1685544826 ^ -1685546199))
                        {
                            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                            {
                                if (display.FactorEndTime != 2 || DateFormatter.IsZeroOrEmpty(values[17]))
                                {
                                    continue;
                                }
                                html.Append(StringTable.aoCfdEPgSSX(1707867869 ^ 1707943375) + FormatFontSpan(fonts[4], DateFormatter.FixText(rows[rowIndex][col])) + StringTable.aoCfdEPgSSX(760530101 ^ 760508863));
                                continue;
                            }
                        }
                        // Mode 3 cell for the mode's own column, shown under DiscountUnit and
                        // values[17].
                        if (headers[col] == StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684306142) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                        {
                            if (display.DiscountUnit == 2 && !DateFormatter.IsZeroOrEmpty(values[17]))
                            {
                                html.Append(StringTable.aoCfdEPgSSX(unchecked(-(750475257)) ^ -750619883) + FormatFontSpan(fonts[4], DateFormatter.FixText(rows[rowIndex][col])) + StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216258474));
                            }
                        }
                        else if (headers[col] == StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1431895228) && ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                        {
                            if (display.ShopPrice == 2 && !DateFormatter.IsZeroOrEmpty(values[17]))
                            {
                                html.Append(StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150497336) + FormatFontSpan(fonts[4], DateFormatter.FixText(rows[rowIndex][col])) + StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 281145931));
                            }
                        }
                        else if (headers[col] == StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 281116601))
                        {
                            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                            {
                                if (display.FactorEndTime == 2 && !DateFormatter.IsZeroOrEmpty(values[17]))
                                {
                                    html.Append(StringTable.aoCfdEPgSSX(-1313072966 ^ -1313160280) + FormatFontSpan(fonts[4], DateFormatter.FixText(rows[rowIndex][col])) + StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621145115));
                                }
                            }
                            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                            {
                                if (display.DiscountUnit == 2 && !DateFormatter.IsZeroOrEmpty(values[17]))
                                {
                                    html.Append(StringTable.aoCfdEPgSSX(1396272837 ^ 1396684247) + FormatFontSpan(fonts[4], DateFormatter.FixText(rows[rowIndex][col])) + StringTable.aoCfdEPgSSX(unchecked(-(-488126055)) ^ 488145773));
                                }
                            }
                            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && display.ShopPrice == 2 && !DateFormatter.IsZeroOrEmpty(values[17]))
                            {
                                html.Append(StringTable.aoCfdEPgSSX(-1974471774 ^ -1974916944) + FormatFontSpan(fonts[4], DateFormatter.FixText(rows[rowIndex][col])) + StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569755112));
                            }
                        }
                        else if (headers[col] == ValdaLor.Code.Utils.DisplayData.TaxText)
                        {
                            // The tax cell follows the tax header rule: it is shown only when
                            // FactorServiceFi is 2 and values[20] fails the IsZeroOrEmpty test.
                            if (display.FactorServiceFi == 2 && !DateFormatter.IsZeroOrEmpty(values[20]))
                            {
                                html.Append(StringTable.aoCfdEPgSSX(175533786 ^ 175158728) + FormatFontSpan(fonts[4], DateFormatter.FixText(rows[rowIndex][col])) + StringTable.aoCfdEPgSSX(1396680984 ^ 1396644882));
                            }
                        }
                        else if (headers[col] == StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420641847) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.aoCfdEPgSSX(-1695134223 ^ -1695122833))
                        {
                            html.Append(StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159020508) + FormatFontSpan(fonts[4], DateFormatter.FixText(rows[rowIndex][col])) + StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319764745));
                        }
                    }
                }
                // Closes the current body row before the next row starts.
                html.Append(StringTable.aoCfdEPgSSX(900815776 ^ 1655684855 ^ 1461605145));
            }

            // The summary row is drawn if any of its figures would be visible: values[10] or
            // values[11] failing the IsZeroOrEmpty test, the duration figure, the values[20]
            // figure or the mode-dependent figure. Otherwise the whole row, including values[9] at
            // its end, is left out.
            bool hasSummary = false;
            if (!DateFormatter.IsZeroOrEmpty(values[10]))
            {
                hasSummary = true;
            }
            if (!DateFormatter.IsZeroOrEmpty(values[11]))
            {
                hasSummary = true;
            }
            // The duration total counts only when the count column and FactorDuration are both
            // shown and values[15] fails the IsZeroOrEmpty test.
            if (display.FactorCount == 2 && display.FactorDuration == 2 && !DateFormatter.IsZeroOrEmpty(values[15]))
            {
                hasSummary = true;
            }
            if (display.FactorServiceFi == 2 && !DateFormatter.IsZeroOrEmpty(values[20]))
            {
                hasSummary = true;
            }
            // The mode-dependent figure counts under the same test that shows the mode's columns.
            if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
            {
                if (display.FactorEndTime == 2 && !DateFormatter.IsZeroOrEmpty(values[17]))
                {
                    hasSummary = true;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
            {
                if (display.DiscountUnit == 2 && !DateFormatter.IsZeroOrEmpty(values[17]))
                {
                    hasSummary = true;
                }
            }
            else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && display.ShopPrice == 2 && !DateFormatter.IsZeroOrEmpty(values[17]))
            {
                hasSummary = true;
            }

            if (hasSummary)
            {
                // totalSpan is the width of the caption cell, which covers every column before the
                // first figure shown. It starts at 3 and grows by the columns the row does not
                // fill with figures.
                int totalSpan = 3;
                // Without the duration figure, the caption also covers a fixed block: 3 more
                // columns in mode 2, 4 in modes 3 and 4, and none in other modes. Example: mode 3,
                // start-time column shown, values[20] passing the IsZeroOrEmpty test, DiscountUnit
                // 2 and values[17] failing it. That gives 3 + 4, plus 1 for the hidden service
                // column, so 8.
                if (display.FactorCount != 2 || display.FactorDuration != 2 || DateFormatter.IsZeroOrEmpty(values[15]))
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                    {
                        totalSpan += 3;
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                    {
                        totalSpan += 4;
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                    {
                        totalSpan += 4;
                    }
                }
                else
                {
                    // When the duration figure is printed, only the unit and amount columns
                    // between the label and that figure are absorbed. In modes 3 and 4, the
                    // discount or shop-price column is also absorbed when it is hidden or when
                    // values[11] passes the IsZeroOrEmpty test.
                    if (display.FactorUnit != 2)
                    {
                        totalSpan++;
                    }
                    if (display.FactorAmountFi != 2)
                    {
                        totalSpan++;
                    }
                    if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                    {
                        if (display.DiscountUnit != 2 || DateFormatter.IsZeroOrEmpty(values[11]))
                        {
                            totalSpan++;
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                    {
                        if (display.ShopPrice != 2 || DateFormatter.IsZeroOrEmpty(values[11]))
                        {
                            totalSpan++;
                        }
                    }
                }
                // A hidden start-time or service column widens the caption by one each, using the
                // same tests as descriptionSpan.
                if (display.FactorStartTime != 2 || (DateFormatter.IsZeroOrEmpty(values[17]) && DateFormatter.IsZeroOrEmpty(values[20])))
                {
                    totalSpan++;
                }
                if (display.FactorServiceFi != 2 || DateFormatter.IsZeroOrEmpty(values[20]))
                {
                    totalSpan++;
                }
                // In mode 2 a hidden end-time pair adds 2, matching the two figures drawn for
                // values[17] and values[19] further down. In modes 3 and 4 a hidden column adds 1,
                // matching the single values[19] figure those modes draw.
                if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                {
                    if (display.FactorEndTime != 2 || DateFormatter.IsZeroOrEmpty(values[17]))
                    {
                        totalSpan += 2;
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                {
                    if (display.DiscountUnit != 2 || DateFormatter.IsZeroOrEmpty(values[17]))
                    {
                        totalSpan++;
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                {
                    if (display.ShopPrice != 2 || DateFormatter.IsZeroOrEmpty(values[17]))
                    {
                        totalSpan++;
                    }
                }

                html.Append(StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661741631));
                // The caption cell carries totalSpan and labels[9] in a fonts[3] span. Unlike most
                // captions, labels[9] is not passed through FixText.
                html.Append(StringTable.aoCfdEPgSSX(1731653178 ^ 1731204466) + totalSpan.ToString() + StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172082434) + FormatFontSpan(fonts[3], labels[9]) + StringTable.aoCfdEPgSSX(925632844 ^ 925678662));

                if (display.FactorCount == 2 && display.FactorDuration == 2 && !DateFormatter.IsZeroOrEmpty(values[15]))
                {
                    // values[15] and the other summary figures pass through FormatAmount, while the
                    // header text passes through FixText.
                    html.Append(StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44730741) + FormatFontSpan(fonts[3], DateFormatter.FormatAmount(values[15])) + StringTable.aoCfdEPgSSX(-158507743 ^ -158472149));
                    // After the duration figure, mode 2 appends one of two fixed fragments, chosen
                    // by whether both the unit and amount columns are shown or only one. With
                    // neither shown, nothing is added.
                    if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                    {
                        if (display.FactorUnit == 2 && display.FactorAmountFi == 2)
                        {
                            html.Append(StringTable.aoCfdEPgSSX(~416100451 ^ -416009250));
                        }
                        else if (display.FactorUnit == 2 || display.FactorAmountFi == 2)
                        {
                            html.Append(StringTable.aoCfdEPgSSX(-1974471774 ^ -1974923484));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                    {
                        if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && display.DiscountUnit == 2 && !DateFormatter.IsZeroOrEmpty(values[11]))
                        {
                            html.Append(StringTable.aoCfdEPgSSX(-173935699 ^ -173600993));
                        }
                        else if ((display.FactorUnit == 2 && display.FactorAmountFi == 2) || (display.FactorUnit == 2 && display.DiscountUnit == 2 && !DateFormatter.IsZeroOrEmpty(values[11])) || (display.FactorAmountFi == 2 && display.DiscountUnit == 2 && !DateFormatter.IsZeroOrEmpty(values[11])))
                        {
                            html.Append(StringTable.aoCfdEPgSSX(unchecked(-(750475257)) ^ -750627771));
                        }
                        else if (display.FactorUnit == 2 || display.FactorAmountFi == 2 || display.DiscountUnit == 2)
                        {
                            html.Append(StringTable.aoCfdEPgSSX(91772200 ^ 92187054));
                        }
                    }
                    else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                    {
                        if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && display.ShopPrice == 2 && !DateFormatter.IsZeroOrEmpty(values[11]))
                        {
                            html.Append(StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542794006));
                        }
                        else if ((display.FactorUnit == 2 && display.FactorAmountFi == 2) || (display.FactorUnit == 2 && display.ShopPrice == 2 && !DateFormatter.IsZeroOrEmpty(values[11])) || (display.FactorAmountFi == 2 && display.ShopPrice == 2 && !DateFormatter.IsZeroOrEmpty(values[11])))
                        {
                            html.Append(StringTable.aoCfdEPgSSX(1731653178 ^ 1731203704));
                        }
                        else if (display.FactorUnit == 2 || display.FactorAmountFi == 2 || display.ShopPrice == 2)
                        {
                            html.Append(StringTable.aoCfdEPgSSX(-1106657527 ^ -1106295921));
                        }
                    }
                }

                // The start-time figure is values[16], while its visibility test looks at
                // values[17] and values[20]. This is the same test that governs the start-time
                // column.
                if (display.FactorStartTime == 2)
                {
                    if (!DateFormatter.IsZeroOrEmpty(values[17]) || !DateFormatter.IsZeroOrEmpty(values[20]))
                    {
                        html.Append(StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015960768) + FormatFontSpan(fonts[3], DateFormatter.FormatAmount(values[16])) + StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789232860));
                    }
                }

                // Mode 2 draws two figures, values[17] then values[19]. Modes 3 and 4 draw only
                // values[19]. All pass through FormatAmount.
                if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2)
                {
                    if (display.FactorEndTime == 2 && !DateFormatter.IsZeroOrEmpty(values[17]))
                    {
                        html.Append(StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -456740872) + FormatFontSpan(fonts[3], DateFormatter.FormatAmount(values[17])) + StringTable.aoCfdEPgSSX(-1837229794 ^ -1837192172));
                        html.Append(StringTable.aoCfdEPgSSX(428958990 ^ 429371442) + FormatFontSpan(fonts[3], DateFormatter.FormatAmount(values[19])) + StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1278100798));
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3)
                {
                    if (display.DiscountUnit == 2 && !DateFormatter.IsZeroOrEmpty(values[17]))
                    {
                        html.Append(StringTable.aoCfdEPgSSX(-186331871 ^ -186509283) + FormatFontSpan(fonts[3], DateFormatter.FormatAmount(values[19])) + StringTable.aoCfdEPgSSX(735312517 ^ 735268751));
                    }
                }
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4 && display.ShopPrice == 2 && !DateFormatter.IsZeroOrEmpty(values[17]))
                {
                    html.Append(StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553913875) + FormatFontSpan(fonts[3], DateFormatter.FormatAmount(values[19])) + StringTable.aoCfdEPgSSX(-555002266 ^ -554966164));
                }

                // values[20] appears under the same test as the TaxText column.
                if (display.FactorServiceFi == 2 && !DateFormatter.IsZeroOrEmpty(values[20]))
                {
                    html.Append(StringTable.aoCfdEPgSSX(1091804875 ^ 1091914743) + FormatFontSpan(fonts[3], DateFormatter.FormatAmount(values[20])) + StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216258474));
                }

                // values[9] closes every summary row, whatever the settings.
                html.Append(StringTable.aoCfdEPgSSX(310633201 ^ 310720461) + FormatFontSpan(fonts[3], DateFormatter.FormatAmount(values[9])) + StringTable.aoCfdEPgSSX(1025689694 ^ 1025670484));
                html.Append(StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150639972));
            }

            // values[10] and values[11] get their own lines only when they fail the IsZeroOrEmpty
            // test. The same test was used above to decide whether the summary row exists.
            if (!DateFormatter.IsZeroOrEmpty(values[10]))
            {
                // Here the caption labels[10] also goes through FormatAmount, and the figure is
                // appended without a font span.
                html.Append(StringTable.aoCfdEPgSSX(1482652636 ^ 1482262314) + FormatFontSpan(fonts[3], DateFormatter.FormatAmount(labels[10])) + StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100429641) + DateFormatter.FormatAmount(values[10]) + StringTable.aoCfdEPgSSX(unchecked(-(-488126055)) ^ 488145017));
            }
            if (!DateFormatter.IsZeroOrEmpty(values[11]))
            {
                html.Append(StringTable.aoCfdEPgSSX(-999641371 >> 2 ^ -249800881) + FormatFontSpan(fonts[3], DateFormatter.FormatAmount(labels[11])) + StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33875392) + DateFormatter.FormatAmount(values[11]) + StringTable.aoCfdEPgSSX(-1523400581 ^ -1523419547));
            }

            // labels[12] and values[12] are always printed, each in its own fonts[3] span.
            html.Append(StringTable.aoCfdEPgSSX(-2086315937 ^ -2086427219) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[12])) + StringTable.aoCfdEPgSSX(-1951064867 ^ -1951145237) + FormatFontSpan(fonts[3], DateFormatter.FixText(values[12])) + StringTable.aoCfdEPgSSX(-418823352 ^ -418777770));

            if (display.FactorAmountLetter == 2)
            {
                // The values[13] line depends only on FactorAmountLetter. Its value passes through
                // FixText without a font span.
                html.Append(StringTable.aoCfdEPgSSX(~1685544826 ^ -1685168409) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[13])) + StringTable.aoCfdEPgSSX(1037615636 ^ 1037625928) + DateFormatter.FixText(values[13]) + StringTable.aoCfdEPgSSX(352596642 ^ 352617660));
            }

            // The profit line requires ShowYourProfit to be 2 and also requires values[18] to fail
            // the IsZeroOrEmpty test.
            if (display.ShowYourProfit == 2 && !DateFormatter.IsZeroOrEmpty(values[18]))
            {
                // In this line the caption goes through FormatAmount and the value through
                // FixText.
                html.Append(StringTable.aoCfdEPgSSX(1025689694 ^ 1025782952) + FormatFontSpan(fonts[3], DateFormatter.FormatAmount(labels[18])) + StringTable.aoCfdEPgSSX(175533786 ^ 175149914) + FormatFontSpan(fonts[3], DateFormatter.FixText(values[18])) + StringTable.aoCfdEPgSSX(900815776 ^ 1655684855 ^ 1461605193));
            }

            // extraSection is appended exactly as given, after the totals and before the debtor
            // lines. No formatting is applied to it here.
            html.Append(extraSection);

            // The debtor lines are considered only when labels has more than 22 entries. They read
            // values[22] and, when both debtor settings are 2, labels[23] and values[23].
            if (labels.Count > 22)
            {
                if (display.FactorDebtor == 2)
                {
                    html.Append(StringTable.aoCfdEPgSSX(-158507743 ^ -158621485) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[22])) + StringTable.aoCfdEPgSSX(118676632 ^ 118760110) + FormatFontSpan(fonts[3], DateFormatter.FixText(values[22])) + StringTable.aoCfdEPgSSX(-2086315937 ^ -2086277567));
                }
                // With both settings 2, the debtor line above is followed by the labels[23] and
                // values[23] line. With only FactorDebtorLetter 2, a single line in another layout
                // shows labels[22] and values[22]. Either way the labels[22] pair appears once
                // whenever either setting is 2.
                if (display.FactorDebtor == 2 && display.FactorDebtorLetter == 2)
                {
                    html.Append(StringTable.aoCfdEPgSSX(-255955149 ^ -256339631) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[23])) + StringTable.aoCfdEPgSSX(-281025494 ^ -281031562) + DateFormatter.FixText(values[23]) + StringTable.aoCfdEPgSSX(unchecked(60869803 + -2034337399) ^ -1973424086));
                }
                else if (display.FactorDebtorLetter == 2)
                {
                    html.Append(StringTable.aoCfdEPgSSX(unchecked(-(750475257)) ^ -750627227) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[22])) + StringTable.aoCfdEPgSSX(-1695134223 ^ -1695128147) + DateFormatter.FixText(values[22]) + StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456616994));
                }
            }

            // Only an exactly empty values[14] suppresses this line. Before FixText, every
            // occurrence of one table string in the value is replaced by another.
            if (display.FactorDesc == 2 && values[14] != "")
            {
                html.Append(StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420525965) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[14])) + StringTable.aoCfdEPgSSX(~1685544826 ^ -1685550887) + DateFormatter.FixText(values[14].Replace(StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 281099855), StringTable.aoCfdEPgSSX(unchecked(-64326699 - -1380052949) ^ 1315755770))) + StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58638053));
            }

            // SignDescList[1] is the only entry this method uses, for this note and for all
            // signature settings below, so the list needs at least two entries.
            if (display.SignDescList[1].DescEnable && display.SignDescList[1].Desc != "")
            {
                html.Append(StringTable.aoCfdEPgSSX(unchecked(60869803 + -2034337399) ^ -1973831534) + DateFormatter.FixText(display.SignDescList[1].Desc.Replace(StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100330439), StringTable.aoCfdEPgSSX(~416100451 ^ -416122164))) + StringTable.aoCfdEPgSSX(423652133 ^ 423681339));
            }

            // Both list counts are checked before index 21 is read, so shorter lists just skip
            // this line. TpUID must be 2 and the value non-empty.
            if (display.TpUID == 2 && values.Count > 21 && labels.Count > 21 && values[21] != "")
            {
                html.Append(StringTable.aoCfdEPgSSX(-281025494 ^ -281470324) + FormatFontSpan(fonts[3], DateFormatter.FixText(labels[21])) + StringTable.aoCfdEPgSSX(-1966815236 ^ -1966805088) + DateFormatter.FixText(values[21]) + StringTable.aoCfdEPgSSX(~-977369140 ^ 977391149));
            }

            if (display.SignDescList[1].SignEnable)
            {
                // signImage starts as a fixed table fragment. It becomes a fragment built around
                // AppSetup.InstallDirectory when SignDigitalEnable is set. Either way it is placed
                // inside whichever signature layout is drawn.
                string signImage = StringTable.aoCfdEPgSSX(-173935699 ^ -173600405);
                if (display.SignDescList[1].SignDigitalEnable)
                {
                    signImage = StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172094078) + AppSetup.InstallDirectory + StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420525617);
                }
                // A table string in title chooses the signature layout. In this layout signImage
                // follows Sign1. With SignCount 3 or 4, the remaining names go into a second
                // appended fragment. Counts other than 1 to 4 add no signature block in either
                // layout.
                if (title.Contains(StringTable.aoCfdEPgSSX(~-977369140 ^ 977766271)))
                {
                    if (display.SignDescList[1].SignCount == 1)
                    {
                        html.Append(StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542794496) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + StringTable.aoCfdEPgSSX(153462028 ^ -1924566171 ^ -2073271495) + signImage + StringTable.aoCfdEPgSSX(unchecked(2060864798 + -2002766996) ^ 57770134));
                    }
                    else if (display.SignDescList[1].SignCount == 2)
                    {
                        html.Append(StringTable.aoCfdEPgSSX(-170350901 ^ -169977453) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172467664) + signImage + StringTable.aoCfdEPgSSX(-1695134223 ^ -1695462269) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + StringTable.aoCfdEPgSSX(unchecked(2052491022 - -537596832) ^ -1704493964));
                    }
                    else if (display.SignDescList[1].SignCount == 3)
                    {
                        html.Append(StringTable.aoCfdEPgSSX(428958990 ^ 429365846) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569755070) + signImage + StringTable.aoCfdEPgSSX(-93169709 ^ -92973407) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + StringTable.aoCfdEPgSSX(-1966815236 ^ -1966989018));
                        html.Append(StringTable.aoCfdEPgSSX(unchecked(2060864798 + -2002766996) ^ 57704402) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign3) + StringTable.aoCfdEPgSSX(-1313072966 ^ -1313138114));
                    }
                    else if (display.SignDescList[1].SignCount == 4)
                    {
                        html.Append(StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684193058) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + StringTable.aoCfdEPgSSX(1726716696 ^ 1726688840) + signImage + StringTable.aoCfdEPgSSX(~1747317020 ^ -1747120239) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515849365));
                        html.Append(StringTable.aoCfdEPgSSX(unchecked(-(750475257)) ^ -750626977) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign3) + StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42195197) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign4) + StringTable.aoCfdEPgSSX(-281025494 ^ -281476368));
                    }
                }
                else if (display.SignDescList[1].SignCount == 1)
                {
                    html.Append(StringTable.aoCfdEPgSSX(-1465365746 ^ -1464945578) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + StringTable.aoCfdEPgSSX(352596642 ^ 352618482) + signImage + StringTable.aoCfdEPgSSX(925632844 ^ 925567312));
                }
                else if (display.SignDescList[1].SignCount == 2)
                {
                    html.Append(StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188332657) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + StringTable.aoCfdEPgSSX(-525825885 ^ -525366103) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + StringTable.aoCfdEPgSSX(1984844393 ^ 1984882489) + signImage + StringTable.aoCfdEPgSSX(-2100402343 ^ -2100375225));
                }
                else if (display.SignDescList[1].SignCount == 3)
                {
                    html.Append(StringTable.aoCfdEPgSSX(-1974471774 ^ -1974924038) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + StringTable.aoCfdEPgSSX(-93169709 ^ -92974119) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + StringTable.aoCfdEPgSSX(-2086315937 ^ -2086277873) + signImage + StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1278101034));
                    html.Append(StringTable.aoCfdEPgSSX(1984844393 ^ 1984474417) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign3) + StringTable.aoCfdEPgSSX(~1747317020 ^ -1747121049));
                }
                else if (display.SignDescList[1].SignCount == 4)
                {
                    html.Append(StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015971492) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + StringTable.aoCfdEPgSSX(unchecked(237508305 - -1858200092) ^ 2096037095) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277245694) + signImage + StringTable.aoCfdEPgSSX(-2133133741 ^ -2133180339));
                    html.Append(StringTable.aoCfdEPgSSX(-1148241575 ^ -1148598783) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign3) + StringTable.aoCfdEPgSSX(-1369901769 ^ -1369444035) + FormatFontSpan(fonts[3], display.SignDescList[1].Sign4) + StringTable.aoCfdEPgSSX(-1506628674 ^ -1506521756));
                }
            }

            // A fixed fragment follows the signature area whether or not any signatures were
            // drawn.
            html.Append(StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42232479));

            // A value of 3 for Tel or Address places that text in the footer rather than in the
            // header. The telephone text passes through FixText and uses fonts[1], while the
            // address is used as is with fonts[2].
            if (display.Tel == 3 || display.Address == 3)
            {
                // footerText collects up to two spans, each followed by a separator fragment.
                // Three fixed fragments wrap it only when at least one of the two is present.
                string footerText = "";
                if (display.Tel == 3)
                {
                    footerText = footerText + FormatFontSpan(fonts[1], DateFormatter.FixText(display.TelText)) + StringTable.aoCfdEPgSSX(-1506628674 ^ -1506664722);
                }
                if (display.Address == 3)
                {
                    footerText = footerText + FormatFontSpan(fonts[2], display.AddressText) + StringTable.aoCfdEPgSSX(-2060808429 ^ -2060830141);
                }
                html.Append(StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188220245));
                html.Append(StringTable.aoCfdEPgSSX(unchecked(123939433 - -1607469971) ^ 1731473584) + footerText + StringTable.aoCfdEPgSSX(-1369901769 ^ -1369948099));
                html.Append(StringTable.aoCfdEPgSSX(-653010601 ^ -653038535));
            }

            if (display.PrintDate == 2)
            {
                // dateColor defaults to one table string and switches to another when
                // PrintDateColor is 1. It is spliced together with styleText into the fragment
                // that opens the date area.
                string dateColor = StringTable.aoCfdEPgSSX(unchecked(2060864798 + -2002766996) ^ 58077540);
                if (display.PrintDateColor == 1)
                {
                    dateColor = StringTable.aoCfdEPgSSX(~1747317020 ^ -1747272461);
                }
                html.Append(StringTable.aoCfdEPgSSX(402901998 ^ 402972494) + dateColor + StringTable.aoCfdEPgSSX(-173935699 ^ -173978155) + styleText + StringTable.aoCfdEPgSSX(unchecked(60869803 + -2034337399) ^ -1973421920));
                html.Append(StringTable.aoCfdEPgSSX(-1523400581 ^ -1523198657));
                // The time comes from DateTime.Now formatted with a table format string, and the
                // date from DateFormatter.ToPersianDate applied to DateTime.Today. Both pass
                // through FixText.
                html.Append(StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1278103414) + DateFormatter.FixText(DateTime.Now.ToString(StringTable.aoCfdEPgSSX(-1313072966 ^ -1313034790))) + StringTable.aoCfdEPgSSX(-45228902 ^ -45259822) + DateFormatter.FixText(DateFormatter.ToPersianDate(DateTime.Today)));
                html.Append(StringTable.aoCfdEPgSSX(352596642 ^ 352626344));
            }

            // BuildFooter receives the same styleText as the date area. A final table fragment is
            // appended before the builder is returned as one string.
            html.Append(BuildFooter(styleText));
            html.Append(StringTable.aoCfdEPgSSX(2075488206 ^ 2075524092));
            return html.ToString();
        }
    }
}

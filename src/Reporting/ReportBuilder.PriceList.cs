/*
 * Builds one price-list document as a single string by appending, in a fixed order, text fragments
 * from StringTable around values that QOXoBy260K renders with one of the fonts. It all runs in one
 * static method: jCQoX5R67Z supplies the opening text, the font array and curpoints; header cells
 * follow; then one row per name/price index; then fixed slots filled from the barcodes and itemnos
 * lists; then an optional block driven by ExportSettings and AppSettings; and finally a closing
 * fragment. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ValdaLor.Controls;

namespace Reporting {
    /// <summary>
    /// BuildReport is static, so callers never need a ReportBuilder instance.
    /// </summary>
    internal class ReportBuilder : ReportBase {
        /// <summary>
        /// The indexing below sets these preconditions: barcodes and itemnos each need at least six
        /// entries, namesEn at least as many as namesAr, and pricess at least as many as pricesa. A
        /// shorter list throws ArgumentOutOfRangeException, and a null list throws
        /// NullReferenceException when it is first read.
        /// </summary>
        public static string BuildReport(string printLable, List<string> barcodes, List<string> itemnos, List<string> namesEn, List<string> namesAr, List<string> pricess, List<string> pricesa, bool fromPoint) {
            // This initial value never reaches the output, because the out argument of jCQoX5R67Z
            // overwrites it.
            string curpoints = "";
            // The out argument of jCQoX5R67Z replaces this five-slot array before any read, and
            // only slots 3 and 4 of the returned array are used.
            Font[] fonts = new Font[5];
            StringBuilder stringBuilder = new StringBuilder();
            // This call must come first: its returned text opens the output, and it sets the fonts
            // and curpoints that every later step reads. fromPoint is used only here.
            stringBuilder.Append(jCQoX5R67Z(fromPoint, out fonts, out curpoints));
            // H0BoyARvue takes a font alone rather than a value, unlike the QOXoBy260K cells.
            stringBuilder.Append(StringTable.vxVnrlusjeD(1537477402 ^ 1537508612) + H0BoyARvue(fonts[4]) + StringTable.vxVnrlusjeD(-288351857 << 6 ^ -1274614340));
            // printLable passes through DateFormatter.ORjob7NNau before rendering, and it is the
            // only caller-supplied value in the header.
            stringBuilder.Append(StringTable.vxVnrlusjeD(~-1915869693 ^ 1916207458) + QOXoBy260K(fonts[3], DateFormatter.ORjob7NNau(printLable)) + StringTable.vxVnrlusjeD(1703340281 ^ 1703306825));
            // This and the following header cells are fixed labels drawn in fonts[3] and take no
            // input.
            stringBuilder.Append(StringTable.vxVnrlusjeD(-1569766085 ^ -1570136613) + QOXoBy260K(fonts[3], StringTable.vxVnrlusjeD(-268768704 ^ -268684470)) + StringTable.vxVnrlusjeD(-2073611716 ^ -2073575520));
            // CurrencyLabel.Currency is spliced between two fragments inside the rendered text,
            // not appended as a separate cell.
            stringBuilder.Append(StringTable.vxVnrlusjeD(1494948418 ^ 1495122786) + QOXoBy260K(fonts[3], StringTable.vxVnrlusjeD(-893440476 << 3 ^ 1442444830) + CurrencyLabel.Currency + StringTable.vxVnrlusjeD(509201280 ^ 509204206)) + StringTable.vxVnrlusjeD(-1158783177 << 6 ^ -1147715492));
            stringBuilder.Append(StringTable.vxVnrlusjeD(-1957215023 ^ -1957585423) + QOXoBy260K(fonts[3], StringTable.vxVnrlusjeD(663580577 ^ 663467747)) + StringTable.vxVnrlusjeD(-371122480 ^ -371092660));
            stringBuilder.Append(StringTable.vxVnrlusjeD(908176431 ^ 908555535) + QOXoBy260K(fonts[3], StringTable.vxVnrlusjeD(unchecked(-(-888977112)) ^ 888943078) + CurrencyLabel.Currency + StringTable.vxVnrlusjeD(-231070365 ^ -231065587)) + StringTable.vxVnrlusjeD(-1957215023 ^ -1957180831));
            stringBuilder.Append(StringTable.vxVnrlusjeD(468778046 >> 6 ^ 6888092) + QOXoBy260K(fonts[3], StringTable.vxVnrlusjeD(908176431 ^ 908555649)) + StringTable.vxVnrlusjeD(-1569766085 ^ -1569732441));
            stringBuilder.Append(StringTable.vxVnrlusjeD(-51415025 ^ -51797537) + QOXoBy260K(fonts[3], StringTable.vxVnrlusjeD(2144471989 ^ 2144653759)) + StringTable.vxVnrlusjeD(-1251204788 ^ -1251168260));
            // The row count is the larger of the two counts, so neither list is cut short. For
            // example, 3 names and 5 prices give 5 rows.
            int num = namesAr.Count;
            if (namesAr.Count < pricesa.Count) {
                num = pricesa.Count;
            }
            // The name part and the price part of each row are chosen independently. With 3 names
            // and 5 prices, rows 0 to 2 get both parts, while rows 3 and 4 get the filler fragment
            // in place of names but still show prices.
            for (int i = 0; i < num; i++) {
                if (i < namesAr.Count) {
                    // namesEn and namesAr are read as parallel lists bounded by namesAr.Count, so
                    // namesEn entries beyond that count are never shown.
                    stringBuilder.Append(StringTable.vxVnrlusjeD(1025855077 ^ 1025741901) + QOXoBy260K(fonts[4], namesEn[i]) + StringTable.vxVnrlusjeD(1777860012 << 1 ^ -739281212));
                    stringBuilder.Append(StringTable.vxVnrlusjeD(110153870 ^ 110124640) + QOXoBy260K(fonts[4], namesAr[i]) + StringTable.vxVnrlusjeD(-1832062952 >> 4 ^ -114539875));
                } else {
                    // A single fragment stands in for both name cells once the names run out.
                    stringBuilder.Append(StringTable.vxVnrlusjeD(unchecked(-(1822990577)) ^ -1823374029));
                }
                if (i < pricesa.Count) {
                    // pricess is paired with pricesa by index in the same way and is bounded by
                    // pricesa.Count.
                    stringBuilder.Append(StringTable.vxVnrlusjeD(-466286024 ^ -466254634) + QOXoBy260K(fonts[4], pricess[i]) + StringTable.vxVnrlusjeD(817078074 ^ 817042086));
                    stringBuilder.Append(StringTable.vxVnrlusjeD(~-1761615932 ^ 1761652437) + QOXoBy260K(fonts[4], pricesa[i]) + StringTable.vxVnrlusjeD(1093262890 ^ 1093226650));
                } else {
                    stringBuilder.Append(StringTable.vxVnrlusjeD(962337243 ^ 962249655));
                }
            }
            // From here on the slots are positional: barcodes[0] to [5] and itemnos[0] to [5] each
            // fill fixed places, mostly in fonts[3] and a few in fonts[4].
            stringBuilder.Append(StringTable.vxVnrlusjeD(unchecked(-151966092 - -2071678781) ^ 1919592239) + QOXoBy260K(fonts[3], barcodes[0]) + StringTable.vxVnrlusjeD(-1158783177 << 6 ^ -1147715492));
            stringBuilder.Append(StringTable.vxVnrlusjeD(unchecked(198749564 - 1972439371) ^ -1774114605) + QOXoBy260K(fonts[3], itemnos[0]) + StringTable.vxVnrlusjeD(-15291380 >> 1 ^ -7611494));
            stringBuilder.Append(StringTable.vxVnrlusjeD(~116389494 ^ -115964565) + QOXoBy260K(fonts[3], barcodes[1]) + StringTable.vxVnrlusjeD(-1139956668 ^ 576000594 ^ -1638384758));
            stringBuilder.Append(StringTable.vxVnrlusjeD(~-1222142977 ^ 1222566114) + QOXoBy260K(fonts[3], itemnos[1]) + StringTable.vxVnrlusjeD(2095627728 ^ 2095592288));
            stringBuilder.Append(StringTable.vxVnrlusjeD(1262736210 ^ 861258670 ^ 2014366096) + QOXoBy260K(fonts[3], StringTable.vxVnrlusjeD(~655735449 ^ -655581266)) + StringTable.vxVnrlusjeD(1703340281 ^ 1703306597));
            stringBuilder.Append(StringTable.vxVnrlusjeD(-1139956668 ^ 576000594 ^ -1637978170) + QOXoBy260K(fonts[3], StringTable.vxVnrlusjeD(unchecked(-(-1635552437)) ^ 1635407455)) + StringTable.vxVnrlusjeD(1945573613 ^ 1945605725));
            // Index 2 is rendered in fonts[4] here, and itemnos[2] appears again in fonts[3] a few
            // cells later. itemnos[3] likewise appears twice.
            stringBuilder.Append(StringTable.vxVnrlusjeD(unchecked(248348231 + 509336336) ^ 758088575) + QOXoBy260K(fonts[4], barcodes[2]) + StringTable.vxVnrlusjeD(1262736210 ^ 861258670 ^ 2014748000));
            stringBuilder.Append(StringTable.vxVnrlusjeD(-466286024 ^ -466254634) + QOXoBy260K(fonts[4], itemnos[2]) + StringTable.vxVnrlusjeD(1040992130 ^ 1041025566));
            stringBuilder.Append(StringTable.vxVnrlusjeD(-745679933 - 193606731 ^ -939322986) + QOXoBy260K(fonts[4], StringTable.vxVnrlusjeD(-28182130 ^ -27843740)) + StringTable.vxVnrlusjeD(1773922114 + 165327435 ^ 1939215377));
            // ToNumberString(0.0, true) writes a constant zero amount that does not depend on any
            // input. The same happens again a few cells below.
            stringBuilder.Append(StringTable.vxVnrlusjeD(-1176601981 >> 6 ^ -18352380) + QOXoBy260K(fonts[4], ValdaLor.Code.Utils.ToNumberString(0.0, true)) + StringTable.vxVnrlusjeD(-51415025 ^ -51382593));
            stringBuilder.Append(StringTable.vxVnrlusjeD(~116389494 ^ -115944681) + QOXoBy260K(fonts[3], StringTable.vxVnrlusjeD(-502128664 >> 1 ^ -250620676)) + StringTable.vxVnrlusjeD(1180703003 >> 1 ^ 590381329));
            stringBuilder.Append(StringTable.vxVnrlusjeD(-111327578 ^ -111424956) + QOXoBy260K(fonts[3], itemnos[2]) + StringTable.vxVnrlusjeD(unchecked(-929573728 + -1736974301) ^ 1628387679));
            stringBuilder.Append(StringTable.vxVnrlusjeD(-(-851086289) ^ 851183411) + QOXoBy260K(fonts[3], StringTable.vxVnrlusjeD(1131761512 ^ 1131648092)) + StringTable.vxVnrlusjeD(-(-1635552437) ^ 1635516713));
            stringBuilder.Append(StringTable.vxVnrlusjeD(663580577 ^ 663479107) + QOXoBy260K(fonts[3], ValdaLor.Code.Utils.ToNumberString(0.0, true)) + StringTable.vxVnrlusjeD(1537477402 ^ 1537508778));
            stringBuilder.Append(StringTable.vxVnrlusjeD(-332198330 ^ -332015830) + QOXoBy260K(fonts[3], "") + StringTable.vxVnrlusjeD(-1644748777 ^ -1644712565));
            stringBuilder.Append(StringTable.vxVnrlusjeD(-671840744 ^ -671981624) + QOXoBy260K(fonts[3], StringTable.vxVnrlusjeD(unchecked(-(-1866332773)) ^ 1866146105)) + StringTable.vxVnrlusjeD(-1458137893 ^ -1458169237));
            // These two fragments are appended back to back with no value between them.
            stringBuilder.Append(StringTable.vxVnrlusjeD(874969797 ^ -1962001316 ^ -1087496935));
            stringBuilder.Append(StringTable.vxVnrlusjeD(663580577 ^ 663467071));
            stringBuilder.Append(StringTable.vxVnrlusjeD(~2107590070 ^ -2107624281) + QOXoBy260K(fonts[4], barcodes[3]) + StringTable.vxVnrlusjeD(1641003556 ^ 1640970168));
            stringBuilder.Append(StringTable.vxVnrlusjeD(1488554418 >> 4 ^ 93001333) + QOXoBy260K(fonts[4], itemnos[3]) + StringTable.vxVnrlusjeD(255356318 << 2 ^ 1021393096));
            stringBuilder.Append(StringTable.vxVnrlusjeD(468778046 >> 6 ^ 6887790) + QOXoBy260K(fonts[3], "") + StringTable.vxVnrlusjeD(-2143095275 ^ -2143126647));
            stringBuilder.Append(StringTable.vxVnrlusjeD(-448127346 << 5 ^ -1455071966) + QOXoBy260K(fonts[3], "") + StringTable.vxVnrlusjeD(-1220963013 ^ -1220994905));
            stringBuilder.Append(StringTable.vxVnrlusjeD(-1348653129 ^ -1348754603) + QOXoBy260K(fonts[3], StringTable.vxVnrlusjeD(~1340077146 ^ -1339633647)) + StringTable.vxVnrlusjeD(-1932753710 ^ -1932785330));
            stringBuilder.Append(StringTable.vxVnrlusjeD(443809137 >> 6 ^ 7291671) + QOXoBy260K(fonts[3], itemnos[3]) + StringTable.vxVnrlusjeD(-893440476 << 3 ^ 1442447248));
            stringBuilder.Append(StringTable.vxVnrlusjeD(-203822010 ^ -203475802) + QOXoBy260K(fonts[3], barcodes[4]) + StringTable.vxVnrlusjeD(-1192647731 ^ -1192677807));
            stringBuilder.Append(StringTable.vxVnrlusjeD(unchecked(-707823934 + 1933766621) ^ 1226096575) + QOXoBy260K(fonts[3], itemnos[4]) + StringTable.vxVnrlusjeD(817078074 ^ 817042086));
            stringBuilder.Append(StringTable.vxVnrlusjeD(1131761512 ^ 1131648584) + QOXoBy260K(fonts[3], barcodes[5]) + StringTable.vxVnrlusjeD(unchecked(-699100342 - 1151013702) ^ -1850143336));
            stringBuilder.Append(StringTable.vxVnrlusjeD(-658794487 ^ -658685655) + QOXoBy260K(fonts[3], itemnos[5]) + StringTable.vxVnrlusjeD(unchecked(-(-888977112)) ^ 888944744));
            stringBuilder.Append(StringTable.vxVnrlusjeD(-1216117963 ^ -1216148017));
            // The block below runs only when ExportSettings.TOmtjZ6mNS is false. When it is true,
            // the curpoints set by jCQoX5R67Z goes unused.
            if (!ExportSettings.TOmtjZ6mNS) {
                // curpoints is inserted as is, without passing through QOXoBy260K or a font.
                stringBuilder.Append(StringTable.vxVnrlusjeD(-(-1635552437) ^ 1635407701) + curpoints + StringTable.vxVnrlusjeD(-(1822990577) ^ -1822963785));
                stringBuilder.Append(StringTable.vxVnrlusjeD(unchecked(-2011954042 - 1565105200) ^ 717940382));
                // The AppSettings values are also inserted raw, unlike the table cells above.
                stringBuilder.Append(StringTable.vxVnrlusjeD(814464483 ^ 814571921) + AppSettings.FjDU5gBfRu + StringTable.vxVnrlusjeD(1040992130 ^ 1040882318));
                stringBuilder.Append(StringTable.vxVnrlusjeD(-288351857 << 6 ^ -1275019532) + AppSettings.GYxUxeosiG + StringTable.vxVnrlusjeD(~-1915869693 ^ 1916208144));
                stringBuilder.Append(StringTable.vxVnrlusjeD(~-1999563658 ^ 1999529321));
                stringBuilder.Append(StringTable.vxVnrlusjeD(724664400 ^ 724635288));
                stringBuilder.Append(StringTable.vxVnrlusjeD(-2073611716 ^ -2073957342));
                stringBuilder.Append(StringTable.vxVnrlusjeD(-1400239273 << 6 ^ 578968352));
                stringBuilder.Append(StringTable.vxVnrlusjeD(1777860012 << 1 ^ -739281502));
            }
            // This closing fragment is appended whether or not the block above ran, and then the
            // assembled text is returned.
            stringBuilder.Append(StringTable.vxVnrlusjeD(~1340077146 ^ -1340048203));
            return stringBuilder.ToString();
        }
    }
}

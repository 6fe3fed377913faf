/*
 * Builds printable receipt documents as strings by joining fixed fragments from
 * Strings.StringTable with caller data run through Formatters.DateFormatter.Escape. Flags in the
 * shared Utils.DisplayData settings decide which parts appear. Each static method reads those
 * settings once and gets fonts and the yz value from a ReceiptFormatter helper. It then appends a
 * title, optional labelled fields from the parallel InsertName/InsertValue lists, a column header
 * row, one row per inTableValue entry, optional duration, description and signature blocks,
 * contact details and a trailer. No state is kept between calls.
 */
namespace TicketPrinting
{
    using System;
    using System.Text;
    using ValdaLor.Code;
    using PrintLayout;
    using Config;

    /// <summary>
    /// Holds four static builders and no fields, so calls do not depend on each other. Each method
    /// takes Utils.DisplayData into a local at entry, so the settings it reads are fixed for the
    /// whole build. Across all four, a display flag equal to 2 switches a part on; Tel and Address
    /// instead use 3, and PrintDateColor picks its alternate colour at 1.
    /// </summary>
    internal class TicketFormatter : ReceiptFormatter
    {
        /// <summary>
        /// BuildReceipt reads InsertName and InsertValue by position: 0 and 1 for the two top
        /// fields, 2 for the field that picks a layout block, 3 for the description, 4 for the
        /// duration, and 5 to 8 inside the extended block. Both lists must be long enough for every
        /// index the active flags reach, or List indexing throws ArgumentOutOfRangeException. When
        /// sign is passed on to BuildPrintDocument, it affects only the opening fragment that
        /// helper returns.
        /// </summary>
        public static string BuildReceipt(string Hos, System.Collections.Generic.List<string> inTableName, System.Collections.Generic.List<string[]> inTableValue, bool sign, System.Collections.Generic.List<string> InsertName, System.Collections.Generic.List<string> InsertValue)
        {
            // The fonts and yz locals are overwritten by the out arguments of BuildPrintDocument
            // on the next line. From there on, fonts[3] styles labels and headers, fonts[4] styles
            // cell values, and fonts[1] and fonts[2] style the phone and address text.
            DisplayInfo displayInfo = Utils.DisplayData; string yz = ""; System.Drawing.Font[] fonts = new System.Drawing.Font[5];
            // The opening from BuildPrintDocument must come first, because every later append adds
            // to it in order. number counts every entry of inTableName, including columns that the
            // flags hide later.
            StringBuilder str = new StringBuilder(); str.Append(ReceiptFormatter.BuildPrintDocument(sign, out fonts, out yz)); int number = inTableName.Count;
            // The font description of fonts[4] goes between two fixed fragments near the top. It
            // is the only place in this method where a font is described rather than used to wrap
            // text through FormatFontSpan.
            str.Append(Strings.StringTable.Get(378383533 ^ 378345761) + ReceiptFormatter.FontDescriptor(fonts[4]) + Strings.StringTable.Get(1091804875 ^ 1091775265));
            str.Append(Strings.StringTable.Get(394593515 << 1 ^ 789372156));
            str.Append(Strings.StringTable.Get(unchecked(-1182281814 + -1661086953) ^ 1451562231));
            // The title row puts number next to the escaped Hos text. With five column names the
            // value written is 5, even if only three columns end up shown.
            str.Append(Strings.StringTable.Get(~1747317020 ^ -1747126869) + number.ToString() + Strings.StringTable.Get(1352376039 >> 5 ^ 42076667) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(Hos)) + Strings.StringTable.Get(687437100 << 2 ^ -1545248326));
            // The two indices give the number value and the date value their own numbers. By
            // default the number value gets 1 and the date value 2. When number is hidden the date
            // value gets 4, and when date is hidden the number value gets 4. So a lone visible
            // field is written with 4 instead of 1 or 2.
            str.Append(Strings.StringTable.Get(-1386716213 << 6 ^ 1444430990)); int factorCountTabIndex = 1; int factorServiceNameTabIndex = 2; if (displayInfo.FactorNumber != 2) { factorServiceNameTabIndex = 4; }
            if (displayInfo.FactorDate != 2) { factorCountTabIndex = 4; }
            // The row is opened when at least one of number or date is shown. The close on the
            // matching condition below must keep the same test, or the markup becomes unbalanced.
            if (displayInfo.FactorNumber == 2 || displayInfo.FactorDate == 2) { str.Append(Strings.StringTable.Get(-2135152149 ^ -2135121955)); }
            // The number field's label comes from InsertName[0] in fonts[3]. Its value comes from
            // InsertValue[0] and is escaped but not wrapped in a font span, and
            // factorCountTabIndex sits between the two.
            if (displayInfo.FactorNumber == 2) { str.Append(Strings.StringTable.Get(unchecked(1481348200 + 1535474528) ^ -1277696654) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[0])) + Strings.StringTable.Get(1558912090 ^ 1558948176)); str.Append(Strings.StringTable.Get(428958990 ^ 429366854) + factorCountTabIndex.ToString() + Strings.StringTable.Get(1984844393 ^ 1984473359) + Formatters.DateFormatter.Escape(InsertValue[0]) + Strings.StringTable.Get(1435207999 >> 5 ^ 44886339)); }
            // The date field uses index 1 of both lists and the same pattern as the number field,
            // but with factorServiceNameTabIndex. With both fields shown, this writes 2.
            if (displayInfo.FactorDate == 2) { str.Append(Strings.StringTable.Get(-1106657527 ^ -1106291277) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[1])) + Strings.StringTable.Get(1624127018 << 4 ^ 216258474)); str.Append(string.Concat(Strings.StringTable.Get(unchecked(1481348200 + 1535474528) ^ -1277692800), factorServiceNameTabIndex.ToString(), Strings.StringTable.Get(unchecked(1942411925 + -280641164) ^ 1661626223), Formatters.DateFormatter.Escape(InsertValue[1]), Strings.StringTable.Get(-555002266 ^ -554966164))); }
            if (displayInfo.FactorNumber == 2 || displayInfo.FactorDate == 2) { str.Append(Strings.StringTable.Get(-1465365746 ^ -1465320128)); }
            // A single labelled row for InsertName[2] and InsertValue[2] is written only when
            // InsertName[2] differs from both fixed comparison values. The comparison is an exact,
            // case-sensitive string equality.
            if (InsertName[2] != Strings.StringTable.Get(unchecked(123939433 - -1607469971) ^ 1731463602) && InsertName[2] != Strings.StringTable.Get(unchecked(237508305 - -1858200092) ^ 2096022669))
            {
                str.Append(Strings.StringTable.Get(1623489700 ^ 1623509650)); str.Append(Strings.StringTable.Get(-2135152149 ^ -2135243951) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[2])) + Strings.StringTable.Get(1745883330 << 5 ^ 33729866)); str.Append(Strings.StringTable.Get(1623489700 ^ 1623408850) + Formatters.DateFormatter.Escape(InsertValue[2]) + Strings.StringTable.Get(-898737382 ^ 1976526601 ^ -1079932647)); str.Append(Strings.StringTable.Get(unchecked(-1284834497 - 135821930) ^ -1420675429)); }
            // When InsertName[2] equals this fixed value, the extended block is written instead.
            // factorCountTabIndex is reused here: 1 when FactorTableName is shown, 4 when it is
            // hidden. It only affects the InsertValue[2] cell appended on the next line.
            if (InsertName[2] == Strings.StringTable.Get(-1440235460 ^ -1440678820)) { factorCountTabIndex = 1; if (displayInfo.FactorTableName != 2) { factorCountTabIndex = 4; }
                // The InsertName[5]/InsertValue[5] pair joins the same row only when
                // FactorTableName is 2. That is why the InsertValue[2] cell just before it takes 1
                // in that case and 4 when this pair is left out.
                str.Append(Strings.StringTable.Get(991556403 ^ -2117968393 ^ -1160046350)); str.Append(Strings.StringTable.Get(2075488206 ^ 2075362676) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[2])) + Strings.StringTable.Get(unchecked(123939433 - -1607469971) ^ 1731428598)); str.Append(string.Concat(Strings.StringTable.Get(unchecked(2052491022 - -537596832) ^ -1704500762), factorCountTabIndex.ToString(), Strings.StringTable.Get(-170350901 ^ -169976403), Formatters.DateFormatter.Escape(InsertValue[2]), Strings.StringTable.Get(unchecked(-1740300855 - 379479391) ^ -2119824032))); if (displayInfo.FactorTableName == 2) { str.Append(Strings.StringTable.Get(unchecked(1316448684 + -2131816934) ^ -815751812) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[5])) + Strings.StringTable.Get(-1677377813 >> 3 ^ -209710377)); str.Append(Strings.StringTable.Get(-(892098386) ^ -892038066) + Formatters.DateFormatter.Escape(InsertValue[5]) + Strings.StringTable.Get(unchecked(1481348200 + 1535474528) ^ -1278100798)); }
                // A new row holds the index 6 pair. companyNameText stays empty unless FactorUnit
                // is 2; in that case it holds the escaped InsertValue[8], so index 8 is only read
                // when that flag is on.
                str.Append(Strings.StringTable.Get(-455690993 ^ -455736511)); str.Append(Strings.StringTable.Get(-173935699 ^ -173980261)); str.Append(Strings.StringTable.Get(154543328 ^ 1201443555 ^ 1319918777) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[6])) + Strings.StringTable.Get(-222813465 ^ -222783507)); str.Append(Strings.StringTable.Get(1005874251 << 3 ^ -542875976) + Formatters.DateFormatter.Escape(InsertValue[6]) + Strings.StringTable.Get(-1917668705 ^ -1917712491)); string companyNameText = ""; if (displayInfo.FactorUnit == 2) { companyNameText = Formatters.DateFormatter.Escape(InsertValue[8]); }
                // The index 7 value and companyNameText go into one cell with a fixed fragment
                // between them. When FactorUnit is off, the cell ends with that fragment followed
                // by nothing.
                str.Append(Strings.StringTable.Get(-1400121827 ^ -1400030041) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[7])) + Strings.StringTable.Get(-(-1834076297) ^ 1834057091)); str.Append(Strings.StringTable.Get(unchecked(-126813308 - -1854852023) ^ 1727593435) + Formatters.DateFormatter.Escape(InsertValue[7]) + Strings.StringTable.Get(-1974471774 ^ -1974477826) + companyNameText + Strings.StringTable.Get(-999641371 >> 2 ^ -249946445)); str.Append(Strings.StringTable.Get(-93169709 ^ -93134435)); }
            // Both indices are reset because the blocks above changed factorCountTabIndex. From
            // here on they apply to the row-number and product-code columns. The visible one of
            // that pair takes 2 when the other is hidden; otherwise each takes 1.
            factorCountTabIndex = 1; factorServiceNameTabIndex = 1; if (displayInfo.FactorRow != 2) { factorServiceNameTabIndex = 2; }
            // factorCount is the number written for the third column. It starts at 1 and grows by
            // each hidden column it stands in for.
            if (displayInfo.FactorProductCode != 2) { factorCountTabIndex = 2; } int factorCount = 1;
            // The 2 is added only when row and product code are both hidden. If just one is
            // hidden, the other column's index already became 2, so nothing is added here.
            if (displayInfo.FactorRow != 2 && displayInfo.FactorProductCode != 2) { factorCount += 2; }
            // Example: Row and ProductCode hidden, Unit hidden, Count and TableName shown gives
            // factorCount = 1 + 2 + 1 = 4.
            if (displayInfo.FactorUnit != 2) { factorCount++; }
            if (displayInfo.FactorCount != 2) { factorCount++; }
            if (displayInfo.FactorTableName != 2) { factorCount++; }
            // Headers appear in the order of inTableName, not in the order of the branches. A name
            // that matches none of the six fixed values writes nothing, and a repeated name writes
            // its header again. Four branches depend on a flag; the third and sixth branches are
            // written whenever their name is present.
            str.Append(Strings.StringTable.Get(91772200 ^ 91808542)); foreach (string item in inTableName)
            {
                // The row-number header takes factorCountTabIndex and the product-code header
                // takes factorServiceNameTabIndex. This pairing must match the cell branches in
                // the data loop below, or headers and cells would carry different numbers.
                if (item == Strings.StringTable.Get(-2100402343 ^ -2100404465))
                { if (displayInfo.FactorRow == 2) { str.Append(Strings.StringTable.Get(1121010094 >> 3 ^ 140301181) + factorCountTabIndex.ToString() + Strings.StringTable.Get(-1980055168 ^ -1979968510) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(-2133133741 ^ -2133179559)); } }
                else if (item == Strings.StringTable.Get(1984844393 ^ 1984850443))
                { if (displayInfo.FactorProductCode == 2) { str.Append(Strings.StringTable.Get(1745883330 << 5 ^ 33874696) + factorServiceNameTabIndex.ToString() + Strings.StringTable.Get(-1400121827 ^ -1400044641) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(~1747317020 ^ -1747272727)); } }
                else if (item == Strings.StringTable.Get(423652133 ^ 423645971))
                { str.Append(Strings.StringTable.Get(~1747317020 ^ -1747126869) + factorCount.ToString() + Strings.StringTable.Get(-93169709 ^ -93027759) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(-455690993 ^ -455737339)); }
                else if (item == Strings.StringTable.Get(1025689694 ^ 1025897748))
                { if (displayInfo.FactorTableName == 2) { str.Append(Strings.StringTable.Get(-(632280625) ^ -631833357) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(unchecked(2052491022 - -537596832) ^ -1704906844)); } }
                else if (item == Strings.StringTable.Get(unchecked(1481348200 + 1535474528) ^ -1278134454))
                { if (displayInfo.FactorUnit == 2) { str.Append(Strings.StringTable.Get(-525825885 ^ -525443681) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(1025689694 ^ 1025670484)); } }
                else if (item == Strings.StringTable.Get(-5283729 ^ -5285861))
                { str.Append(Strings.StringTable.Get(~-1684291707 ^ 1684182342) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(-1369901769 ^ -1369948099)); }
            }
            // An empty inTableValue writes the table's opening and closing fragments with no rows,
            // and inTableValue[0] is never read. Each entry is one table row.
            str.Append(Strings.StringTable.Get(unchecked(1761608187 + -1480506042) ^ 281145615)); str.Append(Strings.StringTable.Get(11050499 ^ 11422557)); for (int a = 0; a < inTableValue.Count; a++)
            {
                // The inner bound is the first row's length for every row. Every row and
                // inTableName must have at least that many entries, or indexing throws. Cell d is
                // matched through the column name inTableName[d], so the names and the row cells
                // must line up by position.
                str.Append(Strings.StringTable.Get(352596642 ^ 352617620)); for (int d = 0; d < inTableValue[0].Length; d++)
                {
                    // The cell branches mirror the header branches: the same flags and the same
                    // index variables, but values are wrapped with fonts[4] instead of fonts[3]. A
                    // cell whose column name matches none of the six values writes nothing for
                    // that column.
                    if (inTableName[d] == Strings.StringTable.Get(1629788559 ^ 1629790681))
                    { if (displayInfo.FactorRow == 2) { str.Append(Strings.StringTable.Get(-(-488126055) ^ 488557871) + factorCountTabIndex.ToString() + Strings.StringTable.Get(-2100402343 ^ -2100374915) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(-1713910655 ^ -1713931893)); } }
                    else if (inTableName[d] == Strings.StringTable.Get(-1440235460 ^ -1440221090))
                    { if (displayInfo.FactorProductCode == 2) { str.Append(string.Concat(Strings.StringTable.Get(-(-332884060) ^ 332501780), factorServiceNameTabIndex.ToString(), Strings.StringTable.Get(-1313072966 ^ -1313034850), ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])), Strings.StringTable.Get(unchecked(-1636716596 + -36905036) ^ -1673643382))); } }
                    else if (inTableName[d] == Strings.StringTable.Get(-1260522911 ^ -1260533161))
                    { str.Append(Strings.StringTable.Get(-(892098386) ^ -891989018) + factorCount.ToString() + Strings.StringTable.Get(-1400121827 ^ -1400151239) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(-525825885 ^ -525845079)); }
                    else if (inTableName[d] == Strings.StringTable.Get(~-1684291707 ^ 1684241712))
                    { if (displayInfo.FactorTableName == 2) { str.Append(Strings.StringTable.Get(2075488206 ^ 2075515282) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(1984844393 ^ 1984882531)); } }
                    else if (inTableName[d] == Strings.StringTable.Get(unchecked(2052491022 - -537596832) ^ -1704877524))
                    { if (displayInfo.FactorUnit == 2) { str.Append(Strings.StringTable.Get(-705586786 ^ 657692786 ^ -222120016) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(~-1621099282 ^ 1621145115)); } }
                    else if (inTableName[d] == Strings.StringTable.Get(-1828590831 >> 2 ^ -457162064))
                    { str.Append(Strings.StringTable.Get(-2100402343 ^ -2100375291) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(176155370 >> 6 ^ 2706081)); }
                }
                // This closes each data row once all of its cells have been appended. It runs even
                // when every cell in that row was skipped.
                str.Append(Strings.StringTable.Get(-999641371 >> 2 ^ -249946633));
            }
            // The duration row needs FactorDuration set and InsertValue[4] different from both
            // fixed comparison values. Its label and value are both wrapped with fonts[3].
            if (displayInfo.FactorDuration == 2 && InsertValue[4] != Strings.StringTable.Get(-255955149 ^ -255956753) && InsertValue[4] != Strings.StringTable.Get(-158507743 ^ -158703551))
            { str.Append(Strings.StringTable.Get(925632844 ^ 925578282) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[4])) + Strings.StringTable.Get(-255955149 ^ -256339707) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertValue[4])) + Strings.StringTable.Get(929966722 ^ 929995932)); }
            // The description text in InsertValue[3] has one fixed fragment replaced by another
            // before it goes through Escape. Any characters the replacement adds are therefore
            // escaped too. An empty description skips the row.
            if (displayInfo.FactorDesc == 2 && InsertValue[3] != "")
            { str.Append(Strings.StringTable.Get(91772200 ^ 92235904) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[3])) + Strings.StringTable.Get(-555002266 ^ -554992070) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(InsertValue[3].Replace(Strings.StringTable.Get(-2086315937 ^ -2086330031), Strings.StringTable.Get(1745883330 << 5 ^ 33729808)))) + Strings.StringTable.Get(-(-1834076297) ^ 1834057367)); }
            // The signature settings come from the third entry of SignDescList, so the list needs
            // at least three entries. The description text gets a fixed replacement and is
            // escaped, and the row is skipped when it is disabled or empty.
            if (displayInfo.SignDescList[2].DescEnable && displayInfo.SignDescList[2].Desc != "")
            { str.Append(Strings.StringTable.Get(-1917668705 ^ -1917481161) + Formatters.DateFormatter.Escape(displayInfo.SignDescList[2].Desc.Replace(Strings.StringTable.Get(-255955149 ^ -255977923), Strings.StringTable.Get(-158507743 ^ -158472079))) + Strings.StringTable.Get(unchecked(2052491022 - -537596832) ^ -1704907600)); }
            // Signature labels Sign1 to Sign4 are wrapped with fonts[3] directly, without passing
            // through Escape.
            if (displayInfo.SignDescList[2].SignEnable)
            {
                // digitalStrokeText starts as a fixed fragment. When SignDigitalEnable is set, it
                // becomes a fragment that includes AppSetup.InstallDirectory as given, so the
                // directory path ends up in the output.
                string digitalStrokeText = Strings.StringTable.Get(-93169709 ^ -93014763); if (displayInfo.SignDescList[2].SignDigitalEnable) { digitalStrokeText = Strings.StringTable.Get(1570277292 ^ 1570661714) + AppSetup.InstallDirectory + Strings.StringTable.Get(unchecked(-1284834497 - 135821930) ^ -1420443953); }
                // Whether Hos contains this fixed text decides where the stroke fragment goes. In
                // this branch it always follows Sign1; in the else branch it follows the last
                // label of the first line.
                if (Hos.Contains(Strings.StringTable.Get(~-977369140 ^ 977684095)))
                {
                    // SignCount picks among four hand-written variants. A count of 0, or anything
                    // above 4, matches no branch, so the block writes no signature labels and the
                    // stroke fragment is not used. Counts 3 and 4 put the labels after Sign2 into
                    // a second append.
                    if (displayInfo.SignDescList[2].SignCount == 1) { str.Append(string.Concat(Strings.StringTable.Get(-1400121827 ^ -1400051643), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1), Strings.StringTable.Get(unchecked(760156804 + 2102929780) ^ -1431859544), digitalStrokeText, Strings.StringTable.Get(unchecked(1238078683 + -222499551) ^ 1016053448))); }
                    else if (displayInfo.SignDescList[2].SignCount == 2) { str.Append(Strings.StringTable.Get(~1685544826 ^ -1685086499) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(-255955149 ^ -255927709) + digitalStrokeText + Strings.StringTable.Get(1121010094 >> 3 ^ 140339351) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(-(892098386) ^ -891990412)); }
                    else if (displayInfo.SignDescList[2].SignCount == 3) { str.Append(Strings.StringTable.Get(-705586786 ^ 657692786 ^ -221954124) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(-1695134223 ^ -1695090527) + digitalStrokeText + Strings.StringTable.Get(428958990 ^ 429270444) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(687437100 << 2 ^ -1545391510)); str.Append(Strings.StringTable.Get(-1966815236 ^ -1966868060) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(1543867839 ^ 1543687283)); }
                    else if (displayInfo.SignDescList[2].SignCount == 4) { str.Append(string.Concat(Strings.StringTable.Get(1726716696 ^ 1726784832), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1), Strings.StringTable.Get(unchecked(-120133218 - -2085888751) ^ 1965799901), digitalStrokeText, Strings.StringTable.Get(unchecked(938169577 - 1329908945) ^ -392050502), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2), Strings.StringTable.Get(-(632280625) ^ -631845099))); str.Append(Strings.StringTable.Get(-1966815236 ^ -1966868060) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(364158991 << 2 ^ 1456849750) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign4) + Strings.StringTable.Get(unchecked(-831817832 + 990983990) ^ 159008788)); }
                }
                else
                {
                    // In this layout, counts 1 to 4 give these orders: Sign1 then stroke; Sign1,
                    // Sign2, stroke; Sign1, Sign2, stroke then Sign3; Sign1, Sign2, stroke then
                    // Sign3 and Sign4.
                    if (displayInfo.SignDescList[2].SignCount == 1) { str.Append(string.Concat(Strings.StringTable.Get(unchecked(1942411925 + -280641164) ^ 1661706833), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1), Strings.StringTable.Get(-(-860395824) ^ 860367968), digitalStrokeText, Strings.StringTable.Get(1919819027 ^ -1045401791 ^ -1277604506))); }
                    else if (displayInfo.SignDescList[2].SignCount == 2) { str.Append(string.Concat(Strings.StringTable.Get(unchecked(-1284834497 - 135821930) ^ -1420444019), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1), Strings.StringTable.Get(118676632 ^ 118857714), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2), Strings.StringTable.Get(unchecked(60869803 + -2034337399) ^ -1973423260), digitalStrokeText, Strings.StringTable.Get(-158507743 ^ -158471361))); }
                    else if (displayInfo.SignDescList[2].SignCount == 3) { str.Append(string.Concat(Strings.StringTable.Get(unchecked(-120133218 - -2085888751) ^ 1965830869), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1), Strings.StringTable.Get(-286763436 ^ -1434599554 ^ 1150462528), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2), Strings.StringTable.Get(-(-488126055) ^ 488145719), digitalStrokeText, Strings.StringTable.Get(unchecked(992755728 - 2124515157) ^ -1131802971))); str.Append(Strings.StringTable.Get(unchecked(760156804 + 2102929780) ^ -1432353376) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(unchecked(938169577 - 1329908945) ^ -392050220)); }
                    else if (displayInfo.SignDescList[2].SignCount == 4) { str.Append(Strings.StringTable.Get(-898737382 ^ 1976526601 ^ -1079639477) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(-1681396397 << 4 ^ -1132882342) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(1543867839 ^ 1543846127) + digitalStrokeText + Strings.StringTable.Get(-222813465 ^ -222784263)); str.Append(Strings.StringTable.Get(991556403 ^ -2117968393 ^ -1159950180) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(84233201 ^ 84019355) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign4) + Strings.StringTable.Get(unchecked(127475729 + 2094531037) ^ -2072525004)); }
                }
            }
            // This fixed fragment is appended before the contact block and does not depend on it.
            // The contact block is written when Tel or Address equals 3; other values of either
            // flag leave it out.
            str.Append(Strings.StringTable.Get(-887516904 ^ 710915241 ^ -515468327)); if (displayInfo.Tel == 3 || displayInfo.Address == 3)
            {
                // other gathers the phone text (TelText escaped, fonts[1]) and then the address
                // text (fonts[2]), each followed by its own fixed fragment. Phone always comes
                // before address.
                string other = ""; if (displayInfo.Tel == 3) { other += (ReceiptFormatter.FormatFontSpan(fonts[1], Formatters.DateFormatter.Escape(displayInfo.TelText)) + Strings.StringTable.Get(99225238 >> 5 ^ 3138852)); }
                if (displayInfo.Address == 3) { other += ReceiptFormatter.FormatFontSpan(fonts[2], displayInfo.AddressText) + Strings.StringTable.Get(unchecked(2060864798 + -2002766996) ^ 58078682); }
                // The contact row wraps the combined other text with fixed fragments. With only
                // one of the two flags set, the row holds just that one part.
                str.Append(Strings.StringTable.Get(unchecked(426916896 + -980752207) ^ -553807187));
                str.Append(Strings.StringTable.Get(-1506628674 ^ -1506431246) + other + Strings.StringTable.Get(-555002266 ^ -554966164));
                str.Append(Strings.StringTable.Get(1326547134 ^ 1326527952));
            }
            // BuildFooter receives the yz value produced by BuildPrintDocument, so the footer
            // matches the header made for this document.
            str.Append(ReceiptFormatter.BuildFooter(yz));
            // A last fixed fragment follows the footer before the builder is turned into the
            // returned string.
            str.Append(Strings.StringTable.Get(1731653178 ^ 1731623432));
            return str.ToString();
        }
        /// <summary>
        /// BuildWidthAdjustedReceipt uses the same list layout as BuildReceipt, but puts each top
        /// field in its own row with the value written straight after its label. It sizes its
        /// content from the FishWidth setting and has no sign parameter.
        /// </summary>
        public static string BuildWidthAdjustedReceipt(string Hos, System.Collections.Generic.List<string> inTableName, System.Collections.Generic.List<string[]> inTableValue, System.Collections.Generic.List<string> InsertName, System.Collections.Generic.List<string> InsertValue)
        {
            // int.Parse throws FormatException for text that is not a number. Example: a setting
            // of "56" gives FishWidth 50, which is written into the opening fragments and later
            // used to size the digital stroke.
            DisplayInfo displayInfo = Utils.DisplayData; int FishWidth = int.Parse(displayInfo.FishWidth); FishWidth -= 6; string yz = ""; System.Drawing.Font[] fonts = new System.Drawing.Font[5];
            // BuildFishHeader supplies the opening, the fonts and yz here. This method does not
            // call BuildFooter; it writes its own trailer at the end.
            StringBuilder str = new StringBuilder(); str.Append(ReceiptFormatter.BuildFishHeader(out fonts, out yz));
            // FishWidth appears twice: on its own, and through BuildFontSpecWithIndex together
            // with fonts[4].
            str.Append(Strings.StringTable.Get(364158991 << 2 ^ 1456618924) + FishWidth.ToString() + Strings.StringTable.Get(-255955149 ^ -255929725) + ReceiptFormatter.BuildFontSpecWithIndex(fonts[4], FishWidth) + Strings.StringTable.Get(401230631 >> 2 ^ 100280099));
            str.Append(Strings.StringTable.Get(900815776 ^ 1655684855 ^ 1461605217));
            // Unlike BuildReceipt, the title here is written without a column count.
            str.Append(Strings.StringTable.Get(~416100451 ^ -416013128) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(Hos)) + Strings.StringTable.Get(-1966815236 ^ -1966837002));
            str.Append(Strings.StringTable.Get(-2100402343 ^ -2100375273));
            // Each field block is three appends: open, label in fonts[3] directly followed by the
            // escaped value, close. No index numbers are involved.
            if (displayInfo.FactorNumber == 2)
            { str.Append(Strings.StringTable.Get(99225238 >> 5 ^ 3139138)); str.Append(Strings.StringTable.Get(-(-312381408) ^ 311983326) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[0])) + Formatters.DateFormatter.Escape(InsertValue[0]) + Strings.StringTable.Get(-1058509678 ^ -1566037297 ^ 1648423767)); str.Append(Strings.StringTable.Get(~416100451 ^ -416122414)); }
            if (displayInfo.FactorDate == 2)
            { str.Append(Strings.StringTable.Get(-43166158 ^ -43130876)); str.Append(Strings.StringTable.Get(unchecked(938169577 - 1329908945) ^ -392135898) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[1])) + Formatters.DateFormatter.Escape(InsertValue[1]) + Strings.StringTable.Get(unchecked(1316448684 + -2131816934) ^ -815349044)); str.Append(Strings.StringTable.Get(1482652636 ^ 1482673554)); }
            // This uses the same two-value exclusion test on InsertName[2] as BuildReceipt, but
            // with the one-row-per-field layout.
            if (InsertName[2] != Strings.StringTable.Get(1396272837 ^ 1396582913) && InsertName[2] != Strings.StringTable.Get(1919819027 ^ -1045401791 ^ -1277610360))
            { str.Append(Strings.StringTable.Get(-653010601 ^ -653037727)); str.Append(Strings.StringTable.Get(1326547134 ^ 1326936960) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[2])) + Formatters.DateFormatter.Escape(InsertValue[2]) + Strings.StringTable.Get(-(1162679661) ^ -1162715239)); str.Append(Strings.StringTable.Get(-2100402343 ^ -2100375273)); }
            int factorCountTabIndex; int factorProductCodeTabIndex; int factorUnitTabIndex;
            // The extended block writes the index 2 pair, an optional index 5 pair
            // (FactorTableName), the index 6 pair and the index 7 pair, each as its own row.
            if (InsertName[2] == Strings.StringTable.Get(-281025494 ^ -281501456)) {
                str.Append(Strings.StringTable.Get(-1728573076 ^ -564923689 ^ 1185633677)); str.Append(Strings.StringTable.Get(unchecked(-64326699 - -1380052949) ^ 1315606676) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[2])) + Formatters.DateFormatter.Escape(InsertValue[2]) + Strings.StringTable.Get(1326547134 ^ 1326527924));
                str.Append(Strings.StringTable.Get(-1369901769 ^ -1369947271)); if (displayInfo.FactorTableName == 2)
                {
                    str.Append(Strings.StringTable.Get(unchecked(-126813308 - -1854852023) ^ 1728016653)); str.Append(Strings.StringTable.Get(-1386716213 << 6 ^ 1444807166) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[5])) + Formatters.DateFormatter.Escape(InsertValue[5]) + Strings.StringTable.Get(991556403 ^ -2117968393 ^ -1160045618)); str.Append(Strings.StringTable.Get(-1695134223 ^ -1695089729));
                }
                str.Append(Strings.StringTable.Get(-1695134223 ^ -1695089721));
                str.Append(Strings.StringTable.Get(1570277292 ^ 1570665618) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[6])) + Formatters.DateFormatter.Escape(InsertValue[6]) + Strings.StringTable.Get(unchecked(-1740300855 - 379479391) ^ -2119824032));
                str.Append(Strings.StringTable.Get(-1440235460 ^ -1440254350));
                // As in BuildReceipt, InsertValue[8] is read only when FactorUnit is 2; otherwise
                // an empty string is appended after the index 7 value.
                string companyNameText = ""; if (displayInfo.FactorUnit == 2) { companyNameText = Formatters.DateFormatter.Escape(InsertValue[8]); }
                str.Append(Strings.StringTable.Get(-1695134223 ^ -1695089721));
                str.Append(Strings.StringTable.Get(1543867839 ^ 1543732865) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[7])) + Formatters.DateFormatter.Escape(InsertValue[7]) + Strings.StringTable.Get(-186331871 ^ -186325635) + companyNameText + Strings.StringTable.Get(1558912090 ^ 1558948176));
                str.Append(Strings.StringTable.Get(-1974471774 ^ -1974516244));
            }
            // These are set only after the extended block, since that block does not use them. The
            // logic is the same as BuildReceipt's: each of the row-number and product-code columns
            // takes 2 when the other is hidden.
            factorCountTabIndex = 1; factorProductCodeTabIndex = 1; if (displayInfo.FactorRow != 2) { factorProductCodeTabIndex = 2; }
            if (displayInfo.FactorProductCode != 2) { factorCountTabIndex = 2; }
            factorUnitTabIndex = 1;
            // factorUnitTabIndex does the job of factorCount in BuildReceipt, counting hidden
            // Row/ProductCode as a pair, plus Unit, Count and TableName. Example: only TableName
            // hidden gives 1 + 1 = 2.
            if (displayInfo.FactorRow != 2 && displayInfo.FactorProductCode != 2) { factorUnitTabIndex += 2; }
            if (displayInfo.FactorUnit != 2) { factorUnitTabIndex++; }
            if (displayInfo.FactorCount != 2) { factorUnitTabIndex++; }
            if (displayInfo.FactorTableName != 2) { factorUnitTabIndex++; }
            // Header matching works as in BuildReceipt: the order follows inTableName, unknown
            // names are skipped, and the third and sixth branches are not gated by a flag.
            str.Append(Strings.StringTable.Get(352596642 ^ 352617620)); foreach (string item in inTableName)
            {
                if (item == Strings.StringTable.Get(unchecked(123939433 - -1607469971) ^ 1731401450))
                { if (displayInfo.FactorRow == 2) { str.Append(Strings.StringTable.Get(-1828590831 >> 2 ^ -456752756) + factorCountTabIndex.ToString() + Strings.StringTable.Get(1394004284 ^ 1393558718) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(-286763436 ^ -1434599554 ^ 1150639136)); } }
                else if (item == Strings.StringTable.Get(1326547134 ^ 1326561880))
                { if (displayInfo.FactorProductCode == 2) { str.Append(Strings.StringTable.Get(-1260522911 ^ -1260713687) + factorProductCodeTabIndex.ToString() + Strings.StringTable.Get(118676632 ^ 118753562) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(1543867839 ^ 1543846069)); } }
                else if (item == Strings.StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051039347))
                { str.Append(Strings.StringTable.Get(-(632280625) ^ -631844217) + factorUnitTabIndex.ToString() + Strings.StringTable.Get(401230631 >> 2 ^ 100419403) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(1037615636 ^ 1037596446)); }
                else if (item == Strings.StringTable.Get(153462028 ^ -1924566171 ^ -2073324923))
                { if (displayInfo.FactorTableName == 2) { str.Append(Strings.StringTable.Get(unchecked(-1636716596 + -36905036) ^ -1674028356) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(-(1162679661) ^ -1162715239)); } }
                else if (item == Strings.StringTable.Get(394593515 << 1 ^ 789197140))
                { if (displayInfo.FactorUnit == 2) { str.Append(Strings.StringTable.Get(-2086315937 ^ -2086433437) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(-2100402343 ^ -2100374957)); } }
                else if (item == Strings.StringTable.Get(-1139466716 >> 1 ^ -569723034))
                { str.Append(Strings.StringTable.Get(66220083 ^ 66364687) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(unchecked(-120133218 - -2085888751) ^ 1965799815)); }
            }
            str.Append(Strings.StringTable.Get(310633201 ^ 310596799));
            // This writes one row per inTableValue entry. An empty list writes no rows and never
            // reads inTableValue[0].
            for (int a = 0; a < inTableValue.Count; a++)
            {
                // As above, every row and inTableName must have at least inTableValue[0].Length
                // entries.
                str.Append(Strings.StringTable.Get(176155370 >> 6 ^ 2705821)); for (int d = 0; d < inTableValue[0].Length; d++)
                {
                    // columnName ties cell d to its header branch, so hidden columns are dropped
                    // from each row in the same way they are dropped from the header.
                    string columnName = inTableName[d];
                    if (columnName == Strings.StringTable.Get(-1400121827 ^ -1400113909))
                    { if (displayInfo.FactorRow == 2) { str.Append(Strings.StringTable.Get(-1980055168 ^ -1979958584) + factorCountTabIndex.ToString() + Strings.StringTable.Get(-1465365746 ^ -1464902202) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(unchecked(852692946 + 252687267) ^ 1105360511)); } }
                    else if (columnName == Strings.StringTable.Get(1707867869 ^ 1707852859))
                    { if (displayInfo.FactorProductCode == 2) { str.Append(Strings.StringTable.Get(1121010094 >> 3 ^ 140301181) + factorProductCodeTabIndex.ToString() + Strings.StringTable.Get(-186331871 ^ -186509149) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(unchecked(-1182281814 + -1661086953) ^ 1451562955)); } }
                    else if (columnName == Strings.StringTable.Get(-1106657527 ^ -1106671805))
                    { str.Append(Strings.StringTable.Get(1121010094 >> 3 ^ 140301181) + factorUnitTabIndex.ToString() + Strings.StringTable.Get(394593515 << 1 ^ 789400876) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(423652133 ^ 423681583)); }
                    else if (columnName == Strings.StringTable.Get(unchecked(-1636716596 + -36905036) ^ -1673933972))
                    { if (displayInfo.FactorTableName == 2) { str.Append(Strings.StringTable.Get(1919819027 ^ -1045401791 ^ -1277646528) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(unchecked(1481348200 + 1535474528) ^ -1278100798)); } }
                    else if (columnName == Strings.StringTable.Get(-1465365746 ^ -1465355380))
                    { if (displayInfo.FactorUnit == 2) { str.Append(Strings.StringTable.Get(176155370 >> 6 ^ 3089593) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(-1966815236 ^ -1966837002)); } }
                    else if (columnName == Strings.StringTable.Get(-1313072966 ^ -1313070898))
                    { str.Append(Strings.StringTable.Get(-222813465 ^ -222365195) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(-1506628674 ^ -1506664780)); }
                }
                str.Append(Strings.StringTable.Get(378383533 ^ 378346211));
            }
            // Duration and description follow the same rules as BuildReceipt, reading
            // InsertValue[4] and InsertValue[3].
            if (displayInfo.FactorDuration == 2 && InsertValue[4] != Strings.StringTable.Get(176155370 >> 6 ^ 2750583) && InsertValue[4] != Strings.StringTable.Get(unchecked(1426230147 + -1484821630) ^ -58275227))
            { str.Append(Strings.StringTable.Get(-222813465 ^ -222337053) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[4])) + Strings.StringTable.Get(929966722 ^ 929656772) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertValue[4])) + Strings.StringTable.Get(-1386716213 << 6 ^ 1444431070)); }
            // The description value gets its fixed replacement and is escaped, but is written
            // without a font span, unlike BuildReceipt, which wraps it with fonts[4].
            if (displayInfo.FactorDesc == 2 && InsertValue[3] != "")
            { str.Append(Strings.StringTable.Get(-887516904 ^ 710915241 ^ -515809085) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[3])) + Strings.StringTable.Get(-5283729 ^ -5289933) + Formatters.DateFormatter.Escape(InsertValue[3].Replace(Strings.StringTable.Get(-898737382 ^ 1976526601 ^ -1079950051), Strings.StringTable.Get(-(-312381408) ^ 312359600))) + Strings.StringTable.Get(176155370 >> 6 ^ 2705845)); }
            // This uses the same third SignDescList entry and the same enable and non-empty test
            // as the other builders.
            if (displayInfo.SignDescList[2].DescEnable && displayInfo.SignDescList[2].Desc != "")
            { str.Append(Strings.StringTable.Get(-1506628674 ^ -1506414900) + Formatters.DateFormatter.Escape(displayInfo.SignDescList[2].Desc.Replace(Strings.StringTable.Get(-1980055168 ^ -1980057458), Strings.StringTable.Get(unchecked(123939433 - -1607469971) ^ 1731428524))) + Strings.StringTable.Get(1326547134 ^ 1326528160)); }
            if (displayInfo.SignDescList[2].SignEnable)
            {
                // The stroke image width is 40% of the reduced paper width, formatted with the
                // invariant culture, so the decimal separator is always a dot.
                string digitalStrokeText = Strings.StringTable.Get(~-1621099282 ^ 1621549527); if (displayInfo.SignDescList[2].SignDigitalEnable) { digitalStrokeText = Strings.StringTable.Get(~-977369140 ^ 977767449) + (FishWidth * 0.4).ToString(System.Globalization.CultureInfo.InvariantCulture) + Strings.StringTable.Get(1558912090 ^ 1559095358) + AppSetup.InstallDirectory + Strings.StringTable.Get(-1966815236 ^ -1966867994); }
                // The label order for each count matches BuildReceipt: in this branch the stroke
                // follows Sign1.
                if (Hos.Contains(Strings.StringTable.Get(-(-1834076297) ^ 1834415813)))
                {
                    // Counts outside 1 to 4 write nothing here either.
                    if (displayInfo.SignDescList[2].SignCount == 1) { str.Append(Strings.StringTable.Get(1707867869 ^ 1707917445) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(-1713910655 ^ -1713931823) + digitalStrokeText + Strings.StringTable.Get(1396272837 ^ 1396593137)); }
                    else if (displayInfo.SignDescList[2].SignCount == 2) { str.Append(Strings.StringTable.Get(1025689694 ^ 1025897990) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(900815776 ^ 1655684855 ^ 1461604359) + digitalStrokeText + Strings.StringTable.Get(1482652636 ^ 1482177406) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(-186331871 ^ -186504197)); }
                    else if (displayInfo.SignDescList[2].SignCount == 3) { str.Append(Strings.StringTable.Get(-1058509678 ^ -1566037297 ^ 1648850949) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(352596642 ^ 352618482) + digitalStrokeText + Strings.StringTable.Get(1919819027 ^ -1045401791 ^ -1277611280) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(-1974471774 ^ -1974921864)); str.Append(Strings.StringTable.Get(unchecked(760156804 + 2102929780) ^ -1432353376) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(-1974471774 ^ -1974947218)); }
                    else if (displayInfo.SignDescList[2].SignCount == 4) { str.Append(string.Concat(Strings.StringTable.Get(unchecked(-1284834497 - 135821930) ^ -1420444019), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1), Strings.StringTable.Get(-1974471774 ^ -1974515982), digitalStrokeText, Strings.StringTable.Get(-1677377813 >> 3 ^ -209197185), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2), Strings.StringTable.Get(-(-488126055) ^ 488558781))); str.Append(Strings.StringTable.Get(1731653178 ^ 1731317858) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(-2133133741 ^ -2132953799) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign4) + Strings.StringTable.Get(unchecked(123939433 - -1607469971) ^ 1731580710)); }
                }
                else
                {
                    // In this branch the stroke follows Sign1 for count 1 and Sign2 for counts 2
                    // to 4. Sign3 and Sign4 go into a second append.
                    if (displayInfo.SignDescList[2].SignCount == 1) { str.Append(Strings.StringTable.Get(-(-860395824) ^ 860858216) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(352596642 ^ 352618482) + digitalStrokeText + Strings.StringTable.Get(-1139466716 >> 1 ^ -569528282)); }
                    else if (displayInfo.SignDescList[2].SignCount == 2) { str.Append(Strings.StringTable.Get(-(-488126055) ^ 488572991) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(-525825885 ^ -525349943) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(~1747317020 ^ -1747272781) + digitalStrokeText + Strings.StringTable.Get(-1828590831 >> 2 ^ -457126694)); }
                    else if (displayInfo.SignDescList[2].SignCount == 3) { str.Append(Strings.StringTable.Get(1482652636 ^ 1482179972) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(1091804875 ^ 1091886497) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(991556403 ^ -2117968393 ^ -1160045676) + digitalStrokeText + Strings.StringTable.Get(unchecked(-1284834497 - 135821930) ^ -1420675381)); str.Append(Strings.StringTable.Get(unchecked(-64326699 - -1380052949) ^ 1315659250) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(-1837229794 ^ -1837541166)); }
                    else if (displayInfo.SignDescList[2].SignCount == 4) { str.Append(Strings.StringTable.Get(1005874251 << 3 ^ -542876672) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(900815776 ^ 1655684855 ^ 1461298749) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(-2135152149 ^ -2135122757) + digitalStrokeText + Strings.StringTable.Get(402901998 ^ 402882032)); str.Append(Strings.StringTable.Get(unchecked(-120133218 - -2085888751) ^ 1965830869) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(1037615636 ^ 1038057854) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign4) + Strings.StringTable.Get(-1917668705 ^ -1917561787)); }
                }
            }
            // This fragment is written before the contact check whatever the flags are.
            str.Append(Strings.StringTable.Get(-999641371 >> 2 ^ -249946671));
            // The contact block is the same as in BuildReceipt: Tel and Address must equal 3.
            if (displayInfo.Tel == 3 || displayInfo.Address == 3)
            {
                string other = ""; if (displayInfo.Tel == 3) { other += (ReceiptFormatter.FormatFontSpan(fonts[1], Formatters.DateFormatter.Escape(displayInfo.TelText)) + Strings.StringTable.Get(~-1684291707 ^ 1684337962)); }
                if (displayInfo.Address == 3) { other += ReceiptFormatter.FormatFontSpan(fonts[2], displayInfo.AddressText) + Strings.StringTable.Get(-1677377813 >> 3 ^ -209710451); }
                str.Append(Strings.StringTable.Get(-999641371 >> 2 ^ -249946683));
                str.Append(Strings.StringTable.Get(259291438 ^ 259226722) + other + Strings.StringTable.Get(1543867839 ^ 1543846069));
                str.Append(Strings.StringTable.Get(unchecked(-831817832 + 990983990) ^ 159128480));
            }
            // The print-date block is written only when PrintDate is 2. The colour fragment is its
            // default unless PrintDateColor is 1, and yz is inserted into the opening fragments.
            if (displayInfo.PrintDate == 2)
            {
                string dateColor = Strings.StringTable.Get(84233201 ^ 84277791); if (displayInfo.PrintDateColor == 1) { dateColor = Strings.StringTable.Get(unchecked(1761608187 + -1480506042) ^ 281146705); }
                str.Append(Strings.StringTable.Get(-1260522911 ^ -1260564593) + dateColor + Strings.StringTable.Get(unchecked(1316448684 + -2131816934) ^ -815347266) + yz + Strings.StringTable.Get(-378817279 ^ -378860651));
                str.Append(Strings.StringTable.Get(unchecked(-1182281814 + -1661086953) ^ 1451564139));
                // The time comes from DateTime.Now formatted with a fixed format string, and the
                // date from FormatDate applied to DateTime.Today. Both are escaped before they are
                // appended.
                str.Append(Strings.StringTable.Get(-(750475257) ^ -750512315) + Formatters.DateFormatter.Escape(DateTime.Now.ToString(Strings.StringTable.Get(1005874251 << 3 ^ -542910664))) + Strings.StringTable.Get(153462028 ^ -1924566171 ^ -2073269983) + Formatters.DateFormatter.Escape(Formatters.DateFormatter.FormatDate(DateTime.Today)));
                str.Append(Strings.StringTable.Get(-5283729 ^ -5245851));
            }
            // The trailer is written by hand here and uses yz again, where the
            // BuildPrintDocument-based methods call BuildFooter instead.
            str.Append(Strings.StringTable.Get(1394004284 ^ 1393978970) + yz + Strings.StringTable.Get(unchecked(-1636716596 + -36905036) ^ -1673637978));
            str.Append(Strings.StringTable.Get(-653010601 ^ -653037727));
            // AppSetup.DecodedValue02 is inserted as given, between two fixed fragments.
            str.Append(Strings.StringTable.Get(-1917668705 ^ -1917454591) + AppSetup.DecodedValue02 + Strings.StringTable.Get(unchecked(992755728 - 2124515157) ^ -1131803447));
            str.Append(Strings.StringTable.Get(352596642 ^ 352617708));
            str.Append(Strings.StringTable.Get(-1369901769 ^ -1369947297));
            str.Append(Strings.StringTable.Get(-455690993 ^ -455728835));
            // No check is made on the result; the caller gets the joined fragments as they are.
            return str.ToString();
        }
        /// <summary>
        /// BuildServiceReceipt reads InsertName/InsertValue by position: 0 number, 1 date, 2
        /// service name, 3 service count, 4 description, 5 duration. It has no extended block and
        /// no TableName column.
        /// </summary>
        public static string BuildServiceReceipt(string Hos, System.Collections.Generic.List<string> inTableName, System.Collections.Generic.List<string[]> inTableValue, bool sign, System.Collections.Generic.List<string> InsertName, System.Collections.Generic.List<string> InsertValue)
        {
            DisplayInfo displayInfo = Utils.DisplayData; string yz = ""; System.Drawing.Font[] fonts = new System.Drawing.Font[5];
            // This opens the document the same way as BuildReceipt, with BuildPrintDocument first
            // and number taken from inTableName.Count for the title.
            StringBuilder str = new StringBuilder(); str.Append(ReceiptFormatter.BuildPrintDocument(sign, out fonts, out yz)); int number = inTableName.Count;
            str.Append(Strings.StringTable.Get(-887516904 ^ 710915241 ^ -515469251) + ReceiptFormatter.FontDescriptor(fonts[4]) + Strings.StringTable.Get(-455690993 ^ -455737115));
            str.Append(Strings.StringTable.Get(-455690993 ^ -456105947));
            str.Append(Strings.StringTable.Get(-1058509678 ^ -1566037297 ^ 1648423019));
            // The title row writes the column count beside the escaped Hos.
            str.Append(Strings.StringTable.Get(154543328 ^ 1201443555 ^ 1319914827) + number.ToString() + Strings.StringTable.Get(1629788559 ^ 1629637763) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(Hos)) + Strings.StringTable.Get(-1713910655 ^ -1713931893));
            str.Append(Strings.StringTable.Get(-2100402343 ^ -2100375273));
            // This uses three indices instead of two, so the date row can give its label and its
            // value different numbers.
            int factorCountTabIndex = 1; int factorServiceNameTabIndex = 1; int factorServiceCountTabIndex = 1;
            // Example: number hidden, date shown gives the date label 2 and the date value 3.
            // Number shown, date hidden gives the number value 3. Both shown gives 1 for each.
            if (displayInfo.FactorNumber != 2) { factorServiceNameTabIndex = 3; factorServiceCountTabIndex = 2; }
            if (displayInfo.FactorDate != 2) { factorCountTabIndex = 3; }
            // As in BuildReceipt, this row opens when at least one field is shown. The close
            // below must use the same test.
            if (displayInfo.FactorNumber == 2 || displayInfo.FactorDate == 2) { str.Append(Strings.StringTable.Get(unchecked(1316448684 + -2131816934) ^ -815349264)); }
            // The number value takes factorCountTabIndex, which is 3 only when the date row is
            // hidden.
            if (displayInfo.FactorNumber == 2)
            { str.Append(Strings.StringTable.Get(unchecked(60869803 + -2034337399) ^ -1973834610) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[0])) + Strings.StringTable.Get(-170350901 ^ -170388543)); str.Append(string.Concat(Strings.StringTable.Get(-(1162679661) ^ -1162604069), factorCountTabIndex.ToString(), Strings.StringTable.Get(unchecked(1426230147 + -1484821630) ^ -58258333), Formatters.DateFormatter.Escape(InsertValue[0]), Strings.StringTable.Get(-1951064867 ^ -1951028777))); }
            // The date label takes factorServiceCountTabIndex and the date value takes
            // factorServiceNameTabIndex. These are the two values raised when number is hidden.
            if (displayInfo.FactorDate == 2)
            { str.Append(string.Concat(Strings.StringTable.Get(-(-1834076297) ^ 1834431425), factorServiceCountTabIndex.ToString(), Strings.StringTable.Get(-(-312381408) ^ 311981190), ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[1])), Strings.StringTable.Get(1025689694 ^ 1025670484))); str.Append(Strings.StringTable.Get(-(892098386) ^ -891989018) + factorServiceNameTabIndex.ToString() + Strings.StringTable.Get(-1313072966 ^ -1313152036) + Formatters.DateFormatter.Escape(InsertValue[1]) + Strings.StringTable.Get(~-977369140 ^ 977390905)); }
            // This closes the row on the same test that opened it above, so the number and date
            // row stays balanced.
            if (displayInfo.FactorNumber == 2 || displayInfo.FactorDate == 2)
            { str.Append(Strings.StringTable.Get(-898737382 ^ 1976526601 ^ -1079932323)); }
            // The same three indices are reset and reused for the service-name and service-count
            // row, with FactorServiceName and FactorServiceCount taking the place of number and
            // date.
            factorCountTabIndex = 1; factorServiceNameTabIndex = 1; factorServiceCountTabIndex = 1;
            if (displayInfo.FactorServiceName != 2) { factorServiceNameTabIndex = 3; factorServiceCountTabIndex = 2; }
            if (displayInfo.FactorServiceCount != 2) { factorCountTabIndex = 3; }
            // The row opens when either service field is shown and closes at the matching test
            // below. Both tests must stay identical.
            if (displayInfo.FactorServiceName == 2 || displayInfo.FactorServiceCount == 2)
            { str.Append(Strings.StringTable.Get(~-977369140 ^ 977391109)); }
            // The service-name pair is at index 2. Its value takes factorCountTabIndex, which is 3
            // when service count is hidden.
            if (displayInfo.FactorServiceName == 2)
            { str.Append(Strings.StringTable.Get(-(1162679661) ^ -1162608599) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[2])) + Strings.StringTable.Get(-1837229794 ^ -1837192172)); str.Append(Strings.StringTable.Get(-555002266 ^ -554848978) + factorCountTabIndex.ToString() + Strings.StringTable.Get(unchecked(60869803 + -2034337399) ^ -1973830318) + Formatters.DateFormatter.Escape(InsertValue[2]) + Strings.StringTable.Get(1731653178 ^ 1731615536)); }
            // The service-count pair is at index 3. With service name hidden, its label takes 2
            // and its value takes 3.
            if (displayInfo.FactorServiceCount == 2)
            { str.Append(Strings.StringTable.Get(352596642 ^ 352504298) + factorServiceCountTabIndex.ToString() + Strings.StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051449695) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[3])) + Strings.StringTable.Get(-1837229794 ^ -1837192172)); str.Append(Strings.StringTable.Get(-1523400581 ^ -1523303629) + factorServiceNameTabIndex.ToString() + Strings.StringTable.Get(1707867869 ^ 1707935163) + Formatters.DateFormatter.Escape(InsertValue[3]) + Strings.StringTable.Get(91772200 ^ 91807778)); }
            if (displayInfo.FactorServiceName == 2 || displayInfo.FactorServiceCount == 2)
            { str.Append(Strings.StringTable.Get(1629788559 ^ 1629761473)); }
            // The column indices are reset again before the table. The TableName flag plays no
            // part here, unlike in the first two builders.
            factorCountTabIndex = 1; factorServiceNameTabIndex = 1;
            if (displayInfo.FactorRow != 2) { factorServiceNameTabIndex = 2; }
            if (displayInfo.FactorProductCode != 2) { factorCountTabIndex = 2; } int factorUnitTabIndex = 1;
            // Example: row and product code hidden, unit shown, count hidden gives
            // factorUnitTabIndex = 1 + 2 + 1 = 4.
            if (displayInfo.FactorRow != 2 && displayInfo.FactorProductCode != 2) { factorUnitTabIndex += 2; }
            if (displayInfo.FactorUnit != 2) { factorUnitTabIndex++; }
            if (displayInfo.FactorCount != 2) { factorUnitTabIndex++; }
            // Only five header names are matched here. The third and fifth branches are written
            // whenever their name is present, and any other name is skipped.
            str.Append(Strings.StringTable.Get(-(-332884060) ^ 332914282)); foreach (string item in inTableName)
            {
                if (item == Strings.StringTable.Get(~-1684291707 ^ 1684305964))
                { if (displayInfo.FactorRow == 2) { str.Append(Strings.StringTable.Get(-1106657527 ^ -1106295743) + factorCountTabIndex.ToString() + Strings.StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051444155) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(900815776 ^ 1655684855 ^ 1461604445)); } }
                else if (item == Strings.StringTable.Get(2075488206 ^ 2075482028))
                { if (displayInfo.FactorProductCode == 2) { str.Append(Strings.StringTable.Get(-585572937 << 1 ^ -1170784218) + factorServiceNameTabIndex.ToString() + Strings.StringTable.Get(unchecked(2052491022 - -537596832) ^ -1704505556) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(-1980055168 ^ -1980074870)); } }
                else if (item == Strings.StringTable.Get(-555002266 ^ -554996144))
                { str.Append(Strings.StringTable.Get(-186331871 ^ -186501527) + factorUnitTabIndex.ToString() + Strings.StringTable.Get(-999641371 >> 2 ^ -249790917) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(394593515 << 1 ^ 789232860)); }
                else if (item == Strings.StringTable.Get(175533786 ^ 175527512))
                { if (displayInfo.FactorUnit == 2) { str.Append(Strings.StringTable.Get(-281025494 ^ -281464554) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(-455690993 ^ -455737339)); } }
                else if (item == Strings.StringTable.Get(-1713910655 ^ -1713900299))
                { str.Append(Strings.StringTable.Get(-255955149 ^ -256329201) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(423652133 ^ 423681583)); }
            } str.Append(Strings.StringTable.Get(-2135152149 ^ -2135122011));
            // This opens the body before the data rows. An empty inTableValue leaves just these
            // fragments.
            str.Append(Strings.StringTable.Get(1984844393 ^ 1984464707));
            for (int a = 0; a < inTableValue.Count; a++)
            {
                // Each row has the same bound and length rule as in BuildReceipt:
                // inTableValue[0].Length applies to every row and to inTableName.
                str.Append(Strings.StringTable.Get(unchecked(237508305 - -1858200092) ^ 2095664859)); for (int d = 0; d < inTableValue[0].Length; d++)
                {
                    // The cell branches mirror the five header branches, using fonts[4] for
                    // values.
                    if (inTableName[d] == Strings.StringTable.Get(-1058509678 ^ -1566037297 ^ 1648393739))
                    { if (displayInfo.FactorRow == 2) { str.Append(Strings.StringTable.Get(-455690993 ^ -456110521) + factorCountTabIndex.ToString() + Strings.StringTable.Get(176155370 >> 6 ^ 2706063) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(-455690993 ^ -455737339)); } }
                    else if (inTableName[d] == Strings.StringTable.Get(-1677377813 >> 3 ^ -209674305))
                    { if (displayInfo.FactorProductCode == 2) { str.Append(string.Concat(Strings.StringTable.Get(-898737382 ^ 1976526601 ^ -1079523493), factorServiceNameTabIndex.ToString(), Strings.StringTable.Get(unchecked(-831817832 + 990983990) ^ 159128554), ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])), Strings.StringTable.Get(unchecked(1316448684 + -2131816934) ^ -815349044))); } }
                    else if (inTableName[d] == Strings.StringTable.Get(1558912090 ^ 1558914156))
                    { str.Append(string.Concat(Strings.StringTable.Get(unchecked(-1636716596 + -36905036) ^ -1674021688), factorUnitTabIndex.ToString(), Strings.StringTable.Get(unchecked(1761608187 + -1480506042) ^ 281145957), ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])), Strings.StringTable.Get(-1677377813 >> 3 ^ -209710377))); }
                    else if (inTableName[d] == Strings.StringTable.Get(-170350901 ^ -170353079))
                    { if (displayInfo.FactorUnit == 2) { str.Append(Strings.StringTable.Get(unchecked(992755728 - 2124515157) ^ -1131802905) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(unchecked(938169577 - 1329908945) ^ -391758574)); } }
                    else if (inTableName[d] == Strings.StringTable.Get(1091804875 ^ 1091806911))
                    { str.Append(Strings.StringTable.Get(929966722 ^ 929995998) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(~-977369140 ^ 977390905)); }
                }
                // This closes each data row after its cells.
                str.Append(Strings.StringTable.Get(310633201 ^ 310596799));
            }
            // Duration reads index 5 here and needs the value to differ from both fixed comparison
            // values.
            if (displayInfo.FactorDuration == 2 && InsertValue[5] != Strings.StringTable.Get(unchecked(127475729 + 2094531037) ^ -2072959438) && InsertValue[5] != Strings.StringTable.Get(-1386716213 << 6 ^ 1444925344))
            { str.Append(Strings.StringTable.Get(1726716696 ^ 1726799186) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[5])) + Strings.StringTable.Get(unchecked(-1284834497 - 135821930) ^ -1420442221) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertValue[5])) + Strings.StringTable.Get(1745883330 << 5 ^ 33730142)); }
            // The description at index 4 is escaped and wrapped with fonts[4], with no text
            // replacement first.
            if (displayInfo.FactorDesc == 2 && InsertValue[4] != "")
            { str.Append(string.Concat(Strings.StringTable.Get(-1837229794 ^ -1837539438), ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[4])), Strings.StringTable.Get(unchecked(1426230147 + -1484821630) ^ -58597543), ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(InsertValue[4])), Strings.StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051075623))); }
            // The signature description uses the same third SignDescList entry as the other
            // builders.
            if (displayInfo.SignDescList[2].DescEnable && displayInfo.SignDescList[2].Desc != "")
            { str.Append(Strings.StringTable.Get(-1980055168 ^ -1979873524) + Formatters.DateFormatter.Escape(displayInfo.SignDescList[2].Desc.Replace(Strings.StringTable.Get(-1681396397 << 4 ^ -1132549058), Strings.StringTable.Get(139606148 << 5 ^ 172467664))) + Strings.StringTable.Get(-1506628674 ^ -1506665056)); }
            // No digital stroke is written in this builder. Only the labels Sign1 to Sign4 are
            // placed.
            if (displayInfo.SignDescList[2].SignEnable)
            {
                // Hos is checked against two fixed texts in turn, which gives three label layouts.
                // If it contains both, the first test wins.
                if (Hos.Contains(Strings.StringTable.Get(~1685544826 ^ -1685086519)))
                {
                    if (displayInfo.SignDescList[2].SignCount == 1) { str.Append(Strings.StringTable.Get(-1728573076 ^ -564923689 ^ 1185734115) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(~1747317020 ^ -1747103953)); }
                    else if (displayInfo.SignDescList[2].SignCount == 2) { str.Append(Strings.StringTable.Get(-281025494 ^ -281486734) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(-(-312381408) ^ 312069258) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(1396680984 ^ 1396264898)); }
                    else if (displayInfo.SignDescList[2].SignCount == 3) { str.Append(Strings.StringTable.Get(378383533 ^ 378180341) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(-1974471774 ^ -1974947640) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(-1260522911 ^ -1260710725)); str.Append(Strings.StringTable.Get(-1139466716 >> 1 ^ -569527990) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(-1148241575 ^ -1148684139)); }
                    else if (displayInfo.SignDescList[2].SignCount == 4) { str.Append(Strings.StringTable.Get(1726716696 ^ 1726784832) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(-1506628674 ^ -1506416428) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(unchecked(938169577 - 1329908945) ^ -392139070)); str.Append(Strings.StringTable.Get(1121010094 >> 3 ^ 140318317) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(unchecked(426916896 + -980752207) ^ -554014789) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign4) + Strings.StringTable.Get(1558912090 ^ 1559100032)); }
                }
                else if (Hos.Contains(Strings.StringTable.Get(1745883330 << 5 ^ 33906366)))
                {
                    // This second layout is used only when Hos lacks the first text but contains
                    // this one.
                    if (displayInfo.SignDescList[2].SignCount == 1) { str.Append(Strings.StringTable.Get(175533786 ^ 175198338) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(175533786 ^ 175189782)); }
                    else if (displayInfo.SignDescList[2].SignCount == 2) { str.Append(Strings.StringTable.Get(153462028 ^ -1924566171 ^ -2073302991) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(1731653178 ^ 1731308880) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(~1685544826 ^ -1685174689)); }
                    else if (displayInfo.SignDescList[2].SignCount == 3) { str.Append(Strings.StringTable.Get(-2086315937 ^ -2086509049) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(unchecked(60869803 + -2034337399) ^ -1973942946) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(11050499 ^ 11434201)); str.Append(Strings.StringTable.Get(-1974471774 ^ -1974940166) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(unchecked(426916896 + -980752207) ^ -554015459)); }
                    else if (displayInfo.SignDescList[2].SignCount == 4) { str.Append(string.Concat(Strings.StringTable.Get(unchecked(2060864798 + -2002766996) ^ 57786066), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1), Strings.StringTable.Get(-1681396397 << 4 ^ -1132882342), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2), Strings.StringTable.Get(unchecked(1761608187 + -1480506042) ^ 281518491))); str.Append(Strings.StringTable.Get(-(-312381408) ^ 312062392) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(1396272837 ^ 1396583855) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign4) + Strings.StringTable.Get(-585572937 << 1 ^ -1170776652)); }
                }
                else
                {
                    // This fallback layout is used when Hos contains neither text. Counts outside
                    // 1 to 4 write nothing in all three layouts.
                    if (displayInfo.SignDescList[2].SignCount == 1) { str.Append(Strings.StringTable.Get(-93169709 ^ -92968565) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(735312517 ^ 735362447)); }
                    else if (displayInfo.SignDescList[2].SignCount == 2) { str.Append(Strings.StringTable.Get(~1685544826 ^ -1685086499) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(154543328 ^ 1201443555 ^ 1320025771) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(~-1621099282 ^ 1621550539)); }
                    else if (displayInfo.SignDescList[2].SignCount == 3) { str.Append(string.Concat(Strings.StringTable.Get(unchecked(1238078683 + -222499551) ^ 1016053668), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1), Strings.StringTable.Get(unchecked(-1636716596 + -36905036) ^ -1673935064), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2), Strings.StringTable.Get(139606148 << 5 ^ 172095066))); str.Append(Strings.StringTable.Get(1726716696 ^ 1726784832) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(1745883330 << 5 ^ 33906506)); }
                    else if (displayInfo.SignDescList[2].SignCount == 4) { str.Append(Strings.StringTable.Get(1707867869 ^ 1707917445) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(1623489700 ^ 1623405580) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051456739)); str.Append(Strings.StringTable.Get(-2135152149 ^ -2135222349) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(-170350901 ^ -169873821) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign4) + Strings.StringTable.Get(~416100451 ^ -416011962)); }
                }
            }
            // This closing fragment comes before the contact block and does not depend on the
            // flags.
            str.Append(Strings.StringTable.Get(1352376039 >> 5 ^ 42232479));
            // The contact block follows the same Tel/Address rule (value 3) as the other builders.
            if (displayInfo.Tel == 3 || displayInfo.Address == 3)
            {
                string other = ""; if (displayInfo.Tel == 3) { other += (ReceiptFormatter.FormatFontSpan(fonts[1], Formatters.DateFormatter.Escape(displayInfo.TelText)) + Strings.StringTable.Get(1731653178 ^ 1731615594)); }
                if (displayInfo.Address == 3) { other += ReceiptFormatter.FormatFontSpan(fonts[2], displayInfo.AddressText) + Strings.StringTable.Get(925632844 ^ 925678620); }
                str.Append(Strings.StringTable.Get(unchecked(237508305 - -1858200092) ^ 2095664785));
                str.Append(Strings.StringTable.Get(-1313072966 ^ -1313137162) + other + Strings.StringTable.Get(unchecked(2060864798 + -2002766996) ^ 58078592)); str.Append(Strings.StringTable.Get(91772200 ^ 91807814));
            }
            // The footer is built from the yz value returned by BuildPrintDocument, followed by
            // one fixed closing fragment.
            str.Append(ReceiptFormatter.BuildFooter(yz));
            str.Append(Strings.StringTable.Get(-(-312381408) ^ 312351698));
            return str.ToString();
        }
        /// <summary>
        /// BuildSummaryReceipt uses the service field positions of BuildServiceReceipt (0 to 5)
        /// with the width-based layout of BuildWidthAdjustedReceipt. Each top field gets its own
        /// row and the method writes its own trailer.
        /// </summary>
        public static string BuildSummaryReceipt(string Hos, System.Collections.Generic.List<string> inTableName, System.Collections.Generic.List<string[]> inTableValue, System.Collections.Generic.List<string> InsertName, System.Collections.Generic.List<string> InsertValue)
        {
            // The width setting is handled as in BuildWidthAdjustedReceipt: parsed, then reduced
            // by 6. A setting of "56" gives 50 in the output.
            DisplayInfo displayInfo = Utils.DisplayData; int FishWidth = int.Parse(displayInfo.FishWidth); FishWidth -= 6; string yz = ""; System.Drawing.Font[] fonts = new System.Drawing.Font[5];
            StringBuilder str = new StringBuilder(); str.Append(ReceiptFormatter.BuildFishHeader(out fonts, out yz));
            str.Append(string.Concat(Strings.StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051073449), FishWidth.ToString(), Strings.StringTable.Get(unchecked(938169577 - 1329908945) ^ -391760472), ReceiptFormatter.BuildFontSpecWithIndex(fonts[4], FishWidth), Strings.StringTable.Get(-455690993 ^ -455737115)));
            str.Append(Strings.StringTable.Get(-1139466716 >> 1 ^ -569755356));
            // The title is written without a column count.
            str.Append(Strings.StringTable.Get(1726716696 ^ 1726796058) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(Hos)) + Strings.StringTable.Get(-(-1834076297) ^ 1834057091));
            str.Append(Strings.StringTable.Get(-1148241575 ^ -1148219625));
            // The four optional rows use indices 0 to 3, and each is controlled only by its own
            // flag. None of them affects the index numbers of another.
            if (displayInfo.FactorNumber == 2)
            { str.Append(Strings.StringTable.Get(401230631 >> 2 ^ 100279551)); str.Append(Strings.StringTable.Get(1624127018 << 4 ^ 216279196) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[0])) + Formatters.DateFormatter.Escape(InsertValue[0]) + Strings.StringTable.Get(unchecked(760156804 + 2102929780) ^ -1431859470)); str.Append(Strings.StringTable.Get(-1974471774 ^ -1974516244)); }
            if (displayInfo.FactorDate == 2)
            { str.Append(Strings.StringTable.Get(310633201 ^ 310596807)); str.Append(Strings.StringTable.Get(175533786 ^ 175187174) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[1])) + Formatters.DateFormatter.Escape(InsertValue[1]) + Strings.StringTable.Get(-(-332884060) ^ 332914006)); str.Append(Strings.StringTable.Get(-898737382 ^ 1976526601 ^ -1079932323)); }
            if (displayInfo.FactorServiceName == 2)
            { str.Append(Strings.StringTable.Get(929966722 ^ 929995956)); str.Append(Strings.StringTable.Get(-1139466716 >> 1 ^ -569522898) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[2])) + Formatters.DateFormatter.Escape(InsertValue[2]) + Strings.StringTable.Get(unchecked(852692946 + 252687267) ^ 1105360511)); str.Append(Strings.StringTable.Get(-1465365746 ^ -1465320128)); }
            if (displayInfo.FactorServiceCount == 2)
            { str.Append(Strings.StringTable.Get(91772200 ^ 91808542)); str.Append(Strings.StringTable.Get(-1677377813 >> 3 ^ -209195551) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[3])) + Formatters.DateFormatter.Escape(InsertValue[3]) + Strings.StringTable.Get(unchecked(60869803 + -2034337399) ^ -1973423298)); str.Append(Strings.StringTable.Get(1394004284 ^ 1393977202)); }
            // The column indices are computed as in BuildServiceReceipt, with no TableName term.
            int factorCountTabIndex = 1; int factorProductCodeTabIndex = 1;
            if (displayInfo.FactorRow != 2) { factorProductCodeTabIndex = 2; }
            if (displayInfo.FactorProductCode != 2) { factorCountTabIndex = 2; } int factorUnitTabIndex = 1;
            if (displayInfo.FactorRow != 2 && displayInfo.FactorProductCode != 2) { factorUnitTabIndex += 2; }
            if (displayInfo.FactorUnit != 2) { factorUnitTabIndex++; }
            // Example: only Count hidden gives factorUnitTabIndex = 2.
            if (displayInfo.FactorCount != 2) { factorUnitTabIndex++; }
            // Five header names are matched. The third and fifth are written whenever they are
            // present, and unmatched names are skipped.
            str.Append(Strings.StringTable.Get(1037615636 ^ 1037595682)); foreach (string item in inTableName)
            {
                if (item == Strings.StringTable.Get(-1369901769 ^ -1369909727))
                { if (displayInfo.FactorRow == 2) { str.Append(Strings.StringTable.Get(-1828590831 >> 2 ^ -456752756) + factorCountTabIndex.ToString() + Strings.StringTable.Get(-1951064867 ^ -1951151777) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(929966722 ^ 929996680)); } }
                else if (item == Strings.StringTable.Get(-999641371 >> 2 ^ -249917089))
                { if (displayInfo.FactorProductCode == 2) { str.Append(Strings.StringTable.Get(-1523400581 ^ -1523303629) + factorProductCodeTabIndex.ToString() + Strings.StringTable.Get(-898737382 ^ 1976526601 ^ -1079514735) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(378383533 ^ 378345895)); } }
                else if (item == Strings.StringTable.Get(1624127018 << 4 ^ 216208866))
                { str.Append(Strings.StringTable.Get(-(-488126055) ^ 488557871) + factorUnitTabIndex.ToString() + Strings.StringTable.Get(11050499 ^ 11422593) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(-1523400581 ^ -1523419791)); }
                else if (item == Strings.StringTable.Get(-5283729 ^ -5285651))
                { if (displayInfo.FactorUnit == 2) { str.Append(Strings.StringTable.Get(-281025494 ^ -281464554) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(-887516904 ^ 710915241 ^ -515469125)); } }
                else if (item == Strings.StringTable.Get(364158991 << 2 ^ 1456650312))
                { str.Append(Strings.StringTable.Get(1543867839 ^ 1543723139) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(item)) + Strings.StringTable.Get(-1386716213 << 6 ^ 1444431818)); }
            }
            str.Append(Strings.StringTable.Get(1726716696 ^ 1726688598));
            // An empty inTableValue writes no rows and never reads its first element.
            for (int a = 0; a < inTableValue.Count; a++)
            {
                // Every row and inTableName need at least inTableValue[0].Length entries.
                str.Append(Strings.StringTable.Get(-1980055168 ^ -1980074058)); for (int d = 0; d < inTableValue[0].Length; d++)
                {
                    if (inTableName[d] == Strings.StringTable.Get(1558912090 ^ 1558921036))
                    { if (displayInfo.FactorRow == 2) { str.Append(Strings.StringTable.Get(unchecked(1761608187 + -1480506042) ^ 281525257) + factorCountTabIndex.ToString() + Strings.StringTable.Get(-555002266 ^ -554966206) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(-45228902 ^ -45258352)); } }
                    else if (inTableName[d] == Strings.StringTable.Get(unchecked(-120133218 - -2085888751) ^ 1965766251))
                    { if (displayInfo.FactorProductCode == 2) { str.Append(string.Concat(Strings.StringTable.Get(unchecked(1426230147 + -1484821630) ^ -58258355), factorProductCodeTabIndex.ToString(), Strings.StringTable.Get(-(750475257) ^ -750510813), ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])), Strings.StringTable.Get(118676632 ^ 118647186))); } }
                    else if (inTableName[d] == Strings.StringTable.Get(-2086315937 ^ -2086326499))
                    { str.Append(Strings.StringTable.Get(-1837229794 ^ -1837571498) + factorUnitTabIndex.ToString() + Strings.StringTable.Get(2075488206 ^ 2075515626) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(-1523400581 ^ -1523419791)); }
                    else if (inTableName[d] == Strings.StringTable.Get(423652133 ^ 423646119))
                    { if (displayInfo.FactorUnit == 2) { str.Append(Strings.StringTable.Get(-93169709 ^ -93134449) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(unchecked(-831817832 + 990983990) ^ 159128516)); } }
                    else if (inTableName[d] == Strings.StringTable.Get(1919819027 ^ -1045401791 ^ -1277277658))
                    { str.Append(Strings.StringTable.Get(-170350901 ^ -170389353) + ReceiptFormatter.FormatFontSpan(fonts[4], Formatters.DateFormatter.Escape(inTableValue[a][d])) + Strings.StringTable.Get(unchecked(1761608187 + -1480506042) ^ 281145931)); }
                }
                str.Append(Strings.StringTable.Get(unchecked(127475729 + 2094531037) ^ -2072930400));
            }
            // Duration is at index 5 and uses the two-value exclusion test, with label and value
            // in fonts[3].
            if (displayInfo.FactorDuration == 2 && InsertValue[5] != Strings.StringTable.Get(1037615636 ^ 1037616584) && InsertValue[5] != Strings.StringTable.Get(-(632280625) ^ -631827281))
            { str.Append(Strings.StringTable.Get(-555002266 ^ -554954708) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[5])) + Strings.StringTable.Get(-1139466716 >> 1 ^ -569521580) + ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertValue[5])) + Strings.StringTable.Get(-(-860395824) ^ 860368686)); }
            // The description at index 4 gets a fixed replacement, is then escaped, and is written
            // without a font span.
            if (displayInfo.FactorDesc == 2 && InsertValue[4] != "")
            { str.Append(string.Concat(Strings.StringTable.Get(-418823352 ^ -418510552), ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Escape(InsertName[4])), Strings.StringTable.Get(-222813465 ^ -222819653), Formatters.DateFormatter.Escape(InsertValue[4].Replace(Strings.StringTable.Get(unchecked(1316448684 + -2131816934) ^ -815395128), Strings.StringTable.Get(1543867839 ^ 1543846127))), Strings.StringTable.Get(unchecked(-120133218 - -2085888751) ^ 1965800083))); }
            if (displayInfo.SignDescList[2].DescEnable && displayInfo.SignDescList[2].Desc != "")
            { str.Append(Strings.StringTable.Get(1482652636 ^ 1482174908) + Formatters.DateFormatter.Escape(displayInfo.SignDescList[2].Desc.Replace(Strings.StringTable.Get(unchecked(-1907073921 + -2048508688) ^ 339402849), Strings.StringTable.Get(991556403 ^ -2117968393 ^ -1160045676))) + Strings.StringTable.Get(-1386716213 << 6 ^ 1444431070)); }
            // The signature labels use three layouts chosen by two Contains tests on Hos, with no
            // digital stroke.
            if (displayInfo.SignDescList[2].SignEnable)
            {
                // The first matching text wins. Only when Hos lacks this text is the second text
                // checked.
                if (Hos.Contains(Strings.StringTable.Get(1624127018 << 4 ^ 216292588)))
                {
                    if (displayInfo.SignDescList[2].SignCount == 1) { str.Append(Strings.StringTable.Get(1919819027 ^ -1045401791 ^ -1277604854) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(154543328 ^ 1201443555 ^ 1320024015)); }
                    else if (displayInfo.SignDescList[2].SignCount == 2) { str.Append(string.Concat(Strings.StringTable.Get(unchecked(-1636716596 + -36905036) ^ -1673940520), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1), Strings.StringTable.Get(-255955149 ^ -256299943), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2), Strings.StringTable.Get(unchecked(1481348200 + 1535474528) ^ -1277695726))); }
                    else if (displayInfo.SignDescList[2].SignCount == 3) { str.Append(Strings.StringTable.Get(-1369901769 ^ -1369453713) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(-1713910655 ^ -1714384917) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(-418823352 ^ -418404974)); str.Append(Strings.StringTable.Get(-525825885 ^ -525355269) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(1624127018 << 4 ^ 216277868)); }
                    else if (displayInfo.SignDescList[2].SignCount == 4) { str.Append(Strings.StringTable.Get(-1440235460 ^ -1440678300) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(1629788559 ^ 1629739749) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(~1685544826 ^ -1685174689)); str.Append(Strings.StringTable.Get(-418823352 ^ -418480880) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(unchecked(1942411925 + -280641164) ^ 1661722467) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign4) + Strings.StringTable.Get(~1747317020 ^ -1747130311)); }
                }
                else if (Hos.Contains(Strings.StringTable.Get(-2086315937 ^ -2086527327)))
                {
                    // This is the second layout, for Hos that contains only the second text.
                    if (displayInfo.SignDescList[2].SignCount == 1) { str.Append(Strings.StringTable.Get(-1681396397 << 4 ^ -1132860568) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(unchecked(-1636716596 + -36905036) ^ -1673933236)); }
                    else if (displayInfo.SignDescList[2].SignCount == 2) { str.Append(Strings.StringTable.Get(-1465365746 ^ -1464896170) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(-455690993 ^ -456001947) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(1624127018 << 4 ^ 216368250)); }
                    else if (displayInfo.SignDescList[2].SignCount == 3) { str.Append(Strings.StringTable.Get(1005874251 << 3 ^ -542876672) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(-1951064867 ^ -1951244361) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(-1139466716 >> 1 ^ -569611832)); str.Append(Strings.StringTable.Get(-898737382 ^ 1976526601 ^ -1079639477) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(-999641371 >> 2 ^ -249697675)); }
                    else if (displayInfo.SignDescList[2].SignCount == 4) { str.Append(Strings.StringTable.Get(-555002266 ^ -554932162) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(929966722 ^ 929655272) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(-1713910655 ^ -1714345381)); str.Append(string.Concat(Strings.StringTable.Get(unchecked(-120133218 - -2085888751) ^ 1965830869), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3), Strings.StringTable.Get(unchecked(-120133218 - -2085888751) ^ 1965838311), ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign4), Strings.StringTable.Get(-(-312381408) ^ 311978298))); }
                }
                else
                {
                    // This is the fallback layout. A SignCount outside 1 to 4 appends no labels.
                    if (displayInfo.SignDescList[2].SignCount == 1) { str.Append(Strings.StringTable.Get(1731653178 ^ 1731317858) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(1726716696 ^ 1726798866)); }
                    else if (displayInfo.SignDescList[2].SignCount == 2) { str.Append(Strings.StringTable.Get(259291438 ^ 259213174) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(unchecked(1316448684 + -2131816934) ^ -815710354) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(-255955149 ^ -256341527)); }
                    else if (displayInfo.SignDescList[2].SignCount == 3) { str.Append(Strings.StringTable.Get(~1685544826 ^ -1685086499) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(153462028 ^ -1924566171 ^ -2073321791) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(-1369901769 ^ -1369566227)); str.Append(Strings.StringTable.Get(-1523400581 ^ -1523188189) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(unchecked(1238078683 + -222499551) ^ 1016055542)); }
                    else if (displayInfo.SignDescList[2].SignCount == 4) { str.Append(Strings.StringTable.Get(1984844393 ^ 1984523313) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign1) + Strings.StringTable.Get(unchecked(426916896 + -980752207) ^ -554013575) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign2) + Strings.StringTable.Get(-1713910655 ^ -1714345381)); str.Append(Strings.StringTable.Get(-1506628674 ^ -1506437658) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign3) + Strings.StringTable.Get(66220083 ^ 66402459) + ReceiptFormatter.FormatFontSpan(fonts[3], displayInfo.SignDescList[2].Sign4) + Strings.StringTable.Get(-999641371 >> 2 ^ -249803421)); }
                }
            }
            // This fragment is written before the contact check whatever the flags are.
            str.Append(Strings.StringTable.Get(-863996065 << 4 ^ -939015272));
            if (displayInfo.Tel == 3 || displayInfo.Address == 3)
            {
                string other = ""; if (displayInfo.Tel == 3) { other += (ReceiptFormatter.FormatFontSpan(fonts[1], Formatters.DateFormatter.Escape(displayInfo.TelText)) + Strings.StringTable.Get(-1681396397 << 4 ^ -1132568480)); }
                if (displayInfo.Address == 3) { other += ReceiptFormatter.FormatFontSpan(fonts[2], displayInfo.AddressText) + Strings.StringTable.Get(-(1188199209) ^ -1188220537); }
                str.Append(Strings.StringTable.Get(99225238 >> 5 ^ 3139080));
                str.Append(Strings.StringTable.Get(-898737382 ^ 1976526601 ^ -1079625377) + other + Strings.StringTable.Get(-1695134223 ^ -1695090437)); str.Append(Strings.StringTable.Get(-1506628674 ^ -1506664752));
            }
            // The print date is handled as in BuildWidthAdjustedReceipt: gated by PrintDate 2,
            // with the colour switched when PrintDateColor is 1 and yz inserted.
            if (displayInfo.PrintDate == 2)
            {
                string dateColor = Strings.StringTable.Get(-(1188199209) ^ -1188219591); if (displayInfo.PrintDateColor == 1) { dateColor = Strings.StringTable.Get(-1369901769 ^ -1369946329); }
                str.Append(Strings.StringTable.Get(364158991 << 2 ^ 1456618962) + dateColor + Strings.StringTable.Get(-418823352 ^ -418775760) + yz + Strings.StringTable.Get(-1313072966 ^ -1313036754));
                str.Append(Strings.StringTable.Get(unchecked(-1636716596 + -36905036) ^ -1673645782));
                // The time and date are read separately from DateTime.Now and DateTime.Today, and
                // both are escaped.
                str.Append(Strings.StringTable.Get(402901998 ^ 402879660) + Formatters.DateFormatter.Escape(DateTime.Now.ToString(Strings.StringTable.Get(-1951064867 ^ -1951028803))) + Strings.StringTable.Get(unchecked(-831817832 + 990983990) ^ 159125894) + Formatters.DateFormatter.Escape(Formatters.DateFormatter.FormatDate(DateTime.Today)));
                str.Append(Strings.StringTable.Get(unchecked(426916896 + -980752207) ^ -553799461));
            }
            // The hand-written trailer repeats yz and inserts AppSetup.DecodedValue02, in the same
            // order as BuildWidthAdjustedReceipt.
            str.Append(Strings.StringTable.Get(11050499 ^ 11018597) + yz + Strings.StringTable.Get(unchecked(2060864798 + -2002766996) ^ 58081452));
            str.Append(Strings.StringTable.Get(1482652636 ^ 1482673642));
            str.Append(Strings.StringTable.Get(-898737382 ^ 1976526601 ^ -1079608947) + AppSetup.DecodedValue02 + Strings.StringTable.Get(66220083 ^ 66241601));
            str.Append(Strings.StringTable.Get(-705586786 ^ 657692786 ^ -222120030));
            str.Append(Strings.StringTable.Get(-653010601 ^ -653037761));
            str.Append(Strings.StringTable.Get(735312517 ^ 735276727));
            // The finished fragments are returned as one string, and nothing is kept between
            // calls.
            return str.ToString();
        }
    }
}

/*
 * Builds one printable text for an invoice-style report from a title, a column list, a table of
 * rows and parallel label and value lists, appending every piece to a single StringBuilder and
 * returning it. BuildPrintDocumentWithFactors supplies the opening text, a font array and a text
 * value through out parameters. The fonts are reused for every span, and the text value comes back
 * in the print-date line and in BuildFooter. Each column, total line, signature and footer is
 * written or left out by comparing a Utils.DisplayData setting with a fixed number, and the count
 * of dropped columns is carried in num and num2. Every fixed fragment comes from
 * StringTable.aoCfdEPgSSX.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ValdaLor.Code;
using Formatters;
using Strings;

namespace InvoicePrinting
{
	internal partial class FactorReport : PrintLayout.ReceiptFormatter
	{
		/// <summary>
		/// labels and values are read as parallel lists by fixed index. Pairs 0 and 1 go to the
		/// opening call, 2 to 8 to the party block, and 9 to 13 to the totals. Index 14 is read
		/// only when FactorDesc is 2, 18 only when ShowYourProfit is 2, 21 only when TpUID is 2,
		/// and 22 and 23 only for the debtor lines. Values 15 to 17, 19 and 20 are amounts without
		/// their own label. A List indexer throws ArgumentOutOfRangeException past Count, so both
		/// lists need entries up to every index the active settings reach.
		/// </summary>
		public static string BuildFactorText(string title, List<string> columns, List<string[]> rows, bool option, List<string> labels, List<string> values, string extraHtml)
		{
			// displayData holds the settings object read once here. The FactorRasmi and TaxText
			// tests further down go through Utils.DisplayData again on each test instead of
			// through this local.
			DisplayInfo displayData = Utils.DisplayData;
			// text is filled by the out argument of the opening call. It is reused later inside
			// the print-date line and passed to BuildFooter, so both see the value that call
			// produced.
			string text = string.Empty;
			// This five-slot array is replaced by the out argument before any use. Slot 3 is used
			// for headings and captions, slot 4 for body cells and the FontDescriptor call, and
			// slots 1 and 2 for the footer telephone and address, so the returned array needs at
			// least five entries.
			Font[] array = new Font[5];
			StringBuilder stringBuilder = new StringBuilder();
			// The opening section comes first and depends only on option and the first two
			// label/value pairs. Everything after it is appended in the order written here, so
			// moving an Append moves that part of the output.
			stringBuilder.Append(BuildPrintDocumentWithFactors(option, out array, out text, labels[0], values[0], labels[1], values[1]));
			// FontDescriptor turns the body font in slot 4 into text, which is placed between two
			// fixed fragments ahead of the title.
			stringBuilder.Append(StringTable.aoCfdEPgSSX(1726716696 ^ 1726688916) + FontDescriptor(array[4]) + StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209710537));
			stringBuilder.Append(StringTable.aoCfdEPgSSX(-1974471774 ^ -1974917496));
			stringBuilder.Append(StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -222119974));
			// The title passes through FixText before it is wrapped in the heading font. Nearly
			// every label and value below is handled the same way; the exceptions are noted where
			// they occur.
			stringBuilder.Append(StringTable.aoCfdEPgSSX(-2060808429 ^ -2060684257) + FormatFontSpan(array[3], DateFormatter.FixText(title)) + StringTable.aoCfdEPgSSX(-1369901769 ^ -1369948099));
			stringBuilder.Append(StringTable.aoCfdEPgSSX(-1837229794 ^ -1837191344));
			// This title test picks one of two arrangements of the two party blocks. When it
			// matches, labels and values 2 to 8 come first and the seller block from displayData
			// follows. Otherwise the seller block comes first and labels and values 2 to 8 follow
			// under their own heading. Within each block the fields appear in the same order in
			// both arrangements.
			if (title.Contains(StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420525671)))
			{
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648423019));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100499537) + FormatFontSpan(array[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(-2086315937 ^ -2086516085))) + StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -457125938));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(1396272837 ^ 1396299915));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-93169709 ^ -93134363));
				// Each field is a pair of appends: the caption from labels[i] in the heading font,
				// then values[i] as plain FixText output with no font span of its own.
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(60869803 + -2034337399) ^ -1973834610) + FormatFontSpan(array[3], DateFormatter.FixText(labels[2])) + StringTable.aoCfdEPgSSX(-1386716213 << 6 ^ 1444431818));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1016042248) + DateFormatter.FixText(values[2]) + StringTable.aoCfdEPgSSX(-1369901769 ^ -1369948099));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 332430082) + FormatFontSpan(array[3], DateFormatter.FixText(labels[3])) + StringTable.aoCfdEPgSSX(-1695134223 ^ -1695090437));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162479155) + DateFormatter.FixText(values[3]) + StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553807397));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-170350901 ^ -169888363) + FormatFontSpan(array[3], DateFormatter.FixText(labels[4])) + StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140156223));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -456693350) + DateFormatter.FixText(values[4]) + StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 3138942));
				// Fixed fragments between the groups split labels 2 to 4, 5 to 7 and 8 into
				// separate runs. The other arrangement uses the same grouping.
				stringBuilder.Append(StringTable.aoCfdEPgSSX(84233201 ^ 84278719));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1106657527 ^ -1106704065));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-2135152149 ^ -2135243951) + FormatFontSpan(array[3], DateFormatter.FixText(labels[5])) + StringTable.aoCfdEPgSSX(310633201 ^ 310597627));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1148241575 ^ -1148703827) + DateFormatter.FixText(values[5]) + StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2119824032));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-999641371 >> 2 ^ -249710361) + FormatFontSpan(array[3], DateFormatter.FixText(labels[6])) + StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159128516));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -631817583) + DateFormatter.FixText(values[6]) + StringTable.aoCfdEPgSSX(unchecked(-613732298 - 1630197757) ^ 2051075379));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-2086315937 ^ -2086515967) + FormatFontSpan(array[3], DateFormatter.FixText(labels[7])) + StringTable.aoCfdEPgSSX(1984844393 ^ 1984882531));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(1984844393 ^ 1984512311) + DateFormatter.FixText(values[7]) + StringTable.aoCfdEPgSSX(-1974471774 ^ -1974516056));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188220263));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(378383533 ^ 378346139));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1170779692) + FormatFontSpan(array[3], DateFormatter.FixText(labels[8])) + StringTable.aoCfdEPgSSX(-173935699 ^ -173979993));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661702073) + DateFormatter.FixText(values[8]) + StringTable.aoCfdEPgSSX(1091804875 ^ 1091775425));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(1326547134 ^ 1326528240));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515468409));
				// A caption from the string table, passed through FixText in the heading font,
				// introduces the seller block built from displayData.
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1837229794 ^ -1837560954) + FormatFontSpan(array[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(-186331871 ^ -186394309))) + StringTable.aoCfdEPgSSX(-1917668705 ^ -1917712491));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1966815236 ^ -1966837326));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(1726716696 ^ 1726688558));
				// CompanyType only chooses which fixed caption stands before SellerText. The value
				// appended next is the same whichever way this test goes.
				if (displayData.CompanyType == StringTable.aoCfdEPgSSX(-281025494 ^ -281045132))
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456761478) + FormatFontSpan(array[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(unchecked(-(750475257)) ^ -750535617))) + StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789232860));
				}
				else
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860779402) + FormatFontSpan(array[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(91772200 ^ 92225918))) + StringTable.aoCfdEPgSSX(-1400121827 ^ -1400151273));
				}
				// SellerText and the other displayData values in this block go through FixText but
				// get no font span, like values[i] in the block above.
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1400121827 ^ -1400060695) + DateFormatter.FixText(displayData.SellerText) + StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621145115));
				// The seller block borrows labels[3], labels[6], labels[7] and labels[8] as
				// captions for its economical code, postal code, telephone and address. Changing
				// one of those labels therefore changes both party blocks.
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -221965646) + FormatFontSpan(array[3], DateFormatter.FixText(labels[3])) + StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188220451));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 3075317) + DateFormatter.FixText(displayData.EconomicalCodeText) + StringTable.aoCfdEPgSSX(1570277292 ^ 1570255526));
				// A second CompanyType comparison, against its own string-table entry, picks the
				// caption placed before NationalCodeText.
				if (displayData.CompanyType == StringTable.aoCfdEPgSSX(-1917668705 ^ -1917664831))
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(139606148 << 5 ^ 171967454) + FormatFontSpan(array[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140070577))) + StringTable.aoCfdEPgSSX(-186331871 ^ -186353621));
				}
				else
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(-43166158 ^ -43367060) + FormatFontSpan(array[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(-1106657527 ^ -1106334851))) + StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965799815));
				}
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2120111308) + DateFormatter.FixText(displayData.NationalCodeText) + StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162715239));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159127680));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1313072966 ^ -1313034612));
				// A third CompanyType comparison selects the caption for ShShText. Each of the
				// three tests stands alone, so the three captions can come out of different
				// branches.
				if (displayData.CompanyType == StringTable.aoCfdEPgSSX(unchecked(-1907073921 + -2048508688) ^ 339405361))
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(1091804875 ^ 1091925105) + FormatFontSpan(array[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 45038301))) + StringTable.aoCfdEPgSSX(-173935699 ^ -173979993));
				}
				else
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(-1951064867 ^ -1951140249) + FormatFontSpan(array[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(-1106657527 ^ -1106334845))) + StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -632251195));
				}
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1673945740) + DateFormatter.FixText(displayData.ShShText) + StringTable.aoCfdEPgSSX(423652133 ^ 423681583));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-455690993 ^ -456022447) + FormatFontSpan(array[3], DateFormatter.FixText(labels[6])) + StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277245608));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(428958990 ^ 429291088) + DateFormatter.FixText(displayData.PostalCodeText) + StringTable.aoCfdEPgSSX(378383533 ^ 378345895));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420455029) + FormatFontSpan(array[3], DateFormatter.FixText(labels[7])) + StringTable.aoCfdEPgSSX(unchecked(2060864798 + -2002766996) ^ 58078592));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(1707867869 ^ 1707928963) + DateFormatter.FixText(displayData.TelText) + StringTable.aoCfdEPgSSX(-525825885 ^ -525845079));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-43166158 ^ -43130756));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648423019));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-2133133741 ^ -2133058327) + FormatFontSpan(array[3], DateFormatter.FixText(labels[8])) + StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545248326));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-222813465 ^ -222351017) + DateFormatter.FixText(displayData.AddressText) + StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185633969));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(237508305 - -1858200092) ^ 2095664803));
			}
			else
			{
				// In this arrangement the seller block leads under its own fixed heading, and
				// CompanyType again chooses each of its three variable captions.
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939015226));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 3075379) + FormatFontSpan(array[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420455423))) + StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420675617));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(1037615636 ^ 1037595738));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1728016653));
				if (displayData.CompanyType == StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015607970))
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(-418823352 ^ -418403854) + FormatFontSpan(array[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209210395))) + StringTable.aoCfdEPgSSX(~1747317020 ^ -1747272727));
				}
				else
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569612888) + FormatFontSpan(array[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(-2133133741 ^ -2132942331))) + StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42232317));
				}
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892028326) + DateFormatter.FixText(displayData.SellerText) + StringTable.aoCfdEPgSSX(1396272837 ^ 1396300751));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1966815236 ^ -1966877534) + FormatFontSpan(array[3], DateFormatter.FixText(labels[3])) + StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015559414));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(1091804875 ^ 1091866005) + DateFormatter.FixText(displayData.EconomicalCodeText) + StringTable.aoCfdEPgSSX(428958990 ^ 428986372));
				if (displayData.CompanyType == StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 2723061))
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(91772200 ^ 92227190) + FormatFontSpan(array[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1171071510))) + StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277245608));
				}
				else
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(-1400121827 ^ -1400060605) + FormatFontSpan(array[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(1396680984 ^ 1396227436))) + StringTable.aoCfdEPgSSX(unchecked(852692946 + 252687267) ^ 1105360511));
				}
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-653010601 ^ -652948983) + DateFormatter.FixText(displayData.NationalCodeText) + StringTable.aoCfdEPgSSX(-1523400581 ^ -1523419791));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661741639));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661741631));
				if (displayData.CompanyType == StringTable.aoCfdEPgSSX(-1523400581 ^ -1523403995))
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(-5283729 ^ -5666091) + FormatFontSpan(array[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(-2060808429 ^ -2060850809))) + StringTable.aoCfdEPgSSX(-2100402343 ^ -2100374957));
				}
				else
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1727606145) + FormatFontSpan(array[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1432342670))) + StringTable.aoCfdEPgSSX(352596642 ^ 352618408));
				}
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188391389) + DateFormatter.FixText(displayData.ShShText) + StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648423767));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-43166158 ^ -43367060) + FormatFontSpan(array[3], DateFormatter.FixText(labels[6])) + StringTable.aoCfdEPgSSX(-1260522911 ^ -1260566677));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(1091804875 ^ 1091866005) + DateFormatter.FixText(displayData.PostalCodeText) + StringTable.aoCfdEPgSSX(175533786 ^ 175561680));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1673945890) + FormatFontSpan(array[3], DateFormatter.FixText(labels[7])) + StringTable.aoCfdEPgSSX(259291438 ^ 259312676));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-2100402343 ^ -2100726777) + DateFormatter.FixText(displayData.TelText) + StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542910638));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079932323));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(1570277292 ^ 1570255258));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-281025494 ^ -281473392) + FormatFontSpan(array[3], DateFormatter.FixText(labels[8])) + StringTable.aoCfdEPgSSX(66220083 ^ 66241849));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(402901998 ^ 402970718) + DateFormatter.FixText(displayData.AddressText) + StringTable.aoCfdEPgSSX(-1506628674 ^ -1506664780));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-64326699 - -1380052949) ^ 1315755492));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132567802));
				// A fixed heading opens the second block. It lists labels and values 2 to 8 in the
				// same field order and grouping as the first arrangement.
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1727583651) + FormatFontSpan(array[3], DateFormatter.FixText(StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1727583009))) + StringTable.aoCfdEPgSSX(~1747317020 ^ -1747272727));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319764045));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150639900));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684187840) + FormatFontSpan(array[3], DateFormatter.FixText(labels[2])) + StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150639136));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834408573) + DateFormatter.FixText(values[2]) + StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 312359658));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(378383533 ^ 378191859) + FormatFontSpan(array[3], DateFormatter.FixText(labels[3])) + StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172467594));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(139606148 << 5 ^ 171967454) + DateFormatter.FixText(values[3]) + StringTable.aoCfdEPgSSX(-1980055168 ^ -1980074870));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515819793) + FormatFontSpan(array[3], DateFormatter.FixText(labels[4])) + StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815349044));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150483060) + DateFormatter.FixText(values[4]) + StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553807397));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(1326547134 ^ 1326528240));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542911378));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684187840) + FormatFontSpan(array[3], DateFormatter.FixText(labels[5])) + StringTable.aoCfdEPgSSX(unchecked(127475729 + 2094531037) ^ -2072931100));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(1629788559 ^ 1629719419) + DateFormatter.FixText(values[5]) + StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185633969));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 332430082) + FormatFontSpan(array[3], DateFormatter.FixText(labels[6])) + StringTable.aoCfdEPgSSX(-2135152149 ^ -2135122719));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456837474) + DateFormatter.FixText(values[6]) + StringTable.aoCfdEPgSSX(-418823352 ^ -418777534));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -392062138) + FormatFontSpan(array[3], DateFormatter.FixText(labels[7])) + StringTable.aoCfdEPgSSX(1984844393 ^ 1984882531));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1980055168 ^ -1979854114) + DateFormatter.FixText(values[7]) + StringTable.aoCfdEPgSSX(-378817279 ^ -378863605));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188220263));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(378383533 ^ 378346139));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1400121827 ^ -1400030041) + FormatFontSpan(array[3], DateFormatter.FixText(labels[8])) + StringTable.aoCfdEPgSSX(-1837229794 ^ -1837192172));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-2100402343 ^ -2100726551) + DateFormatter.FixText(values[8]) + StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1728016945));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1148241575 ^ -1148219625));
			}
			// num starts at 1 and rises by one for each of the seven column settings that is not
			// 2. It rises by two more when the setting tied to the active FactorRasmi mode is not
			// 2. Example: FactorRow 2, FactorProductCode 1, the other five 2, and FactorRasmi 5
			// with FactorEndTime 1 gives 1 + 1 + 2 = 4.
			int num = 1;
			if (displayData.FactorRow != 2)
			{
				num++;
			}
			if (displayData.FactorProductCode != 2)
			{
				num++;
			}
			if (displayData.FactorCount != 2)
			{
				num++;
			}
			if (displayData.FactorUnit != 2)
			{
				num++;
			}
			if (displayData.FactorAmountFi != 2)
			{
				num++;
			}
			if (displayData.FactorStartTime != 2)
			{
				num++;
			}
			if (displayData.FactorServiceFi != 2)
			{
				num++;
			}
			// FactorRasmi chooses which optional column group is in play: 5 ties it to
			// FactorEndTime, 6 to DiscountUnit and 7 to ShopPrice. Any other FactorRasmi value
			// adds nothing to num, and the loops then write none of those mode columns.
			if (Utils.DisplayData.FactorRasmi == 5)
			{
				if (displayData.FactorEndTime != 2)
				{
					num += 2;
				}
			}
			else if (Utils.DisplayData.FactorRasmi == 6)
			{
				// Under mode 6 a DiscountUnit other than 2 adds two, the same step as
				// FactorEndTime under mode 5.
				if (displayData.DiscountUnit != 2)
				{
					num += 2;
				}
			}
			else if (Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice != 2)
			{
				num += 2;
			}
			// This opens the heading row. The loop then writes at most one heading cell per entry
			// of columns, in the order of that list.
			stringBuilder.Append(StringTable.aoCfdEPgSSX(1623489700 ^ 1623509650));
			// flag is declared here but first assigned after the row loop, where it decides
			// whether the summary row is written.
			bool flag;
			// Each column name is compared with fixed names from the string table, in this order,
			// and the first branch that matches decides. A name that matches none of them gets no
			// heading cell, and a name listed twice is handled twice.
			foreach (string item in columns)
			{
				if (item == StringTable.aoCfdEPgSSX(-1440235460 ^ -1440221078))
				{
					// A heading is written only when its setting equals 2. Any other value drops
					// the cell, and num above has already counted that setting.
					if (displayData.FactorRow == 2)
					{
						// The heading text is the column name itself after FixText, set in font
						// slot 3.
						stringBuilder.Append(StringTable.aoCfdEPgSSX(925632844 ^ 925563594) + FormatFontSpan(array[3], DateFormatter.FixText(item)) + StringTable.aoCfdEPgSSX(-255955149 ^ -255927751));
					}
				}
				else if (item == StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569723024))
				{
					if (displayData.FactorProductCode == 2)
					{
						stringBuilder.Append(StringTable.aoCfdEPgSSX(1482652636 ^ 1482262558) + FormatFontSpan(array[3], DateFormatter.FixText(item)) + StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456616758));
					}
				}
				else if (item == StringTable.aoCfdEPgSSX(1629788559 ^ 1629790649) || item == StringTable.aoCfdEPgSSX(153462028 ^ -1924566171 ^ -2073417143) || item == StringTable.aoCfdEPgSSX(-1506628674 ^ -1506676258) || item == StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 312390794))
				{
					// These four names are written whatever the settings are, and they are the
					// only headings that carry num. num is converted to text and placed in the
					// fragment before the caption. The row loop writes the same num into the
					// matching body cells, so the heading and body rows agree.
					stringBuilder.Append(StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172092360) + num.ToString() + StringTable.aoCfdEPgSSX(-170350901 ^ -169970871) + FormatFontSpan(array[3], DateFormatter.FixText(item)) + StringTable.aoCfdEPgSSX(1396272837 ^ 1396300751));
				}
				else if (item == StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515498555) || item == StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -222152068))
				{
					// Two different names share the FactorCount setting, and both are gated by it
					// in the same way.
					if (displayData.FactorCount == 2)
					{
						stringBuilder.Append(StringTable.aoCfdEPgSSX(-455690993 ^ -456105933) + FormatFontSpan(array[3], DateFormatter.FixText(item)) + StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44886339));
					}
				}
				else if (item == StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132532302))
				{
					if (displayData.FactorUnit == 2)
					{
						stringBuilder.Append(StringTable.aoCfdEPgSSX(-173935699 ^ -173594991) + FormatFontSpan(array[3], DateFormatter.FixText(item)) + StringTable.aoCfdEPgSSX(-418823352 ^ -418777534));
					}
				}
				else if (item == StringTable.aoCfdEPgSSX(-1400121827 ^ -1400115565))
				{
					if (displayData.FactorAmountFi == 2)
					{
						stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1432228156) + FormatFontSpan(array[3], DateFormatter.FixText(item)) + StringTable.aoCfdEPgSSX(-186331871 ^ -186353621));
					}
				}
				else if (item == StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42263599))
				{
					if (displayData.FactorStartTime == 2)
					{
						stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-1907073921 + -2048508688) ^ 339496019) + FormatFontSpan(array[3], DateFormatter.FixText(item)) + StringTable.aoCfdEPgSSX(-418823352 ^ -418777534));
					}
				}
				else
				{
					// Under FactorRasmi 5 these two names are settled here. With FactorEndTime not
					// 2 the column is skipped by continue; otherwise it is written and continue
					// moves on. In other modes control falls through to the tests below.
					if (item == StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661773027) || item == StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1431895980))
					{
						if (Utils.DisplayData.FactorRasmi == 5)
						{
							if (displayData.FactorEndTime != 2)
							{
								continue;
							}
							stringBuilder.Append(StringTable.aoCfdEPgSSX(~-977369140 ^ 977775887) + FormatFontSpan(array[3], DateFormatter.FixText(item)) + StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515469125));
							continue;
						}
					}
					// These tests pair a name with a mode. When the name matches but the mode does
					// not, the remaining comparisons further down are still tried.
					if (item == StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420642191) && Utils.DisplayData.FactorRasmi == 6)
					{
						if (displayData.DiscountUnit == 2)
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1674028356) + FormatFontSpan(array[3], DateFormatter.FixText(item)) + StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684338032));
						}
					}
					else if (item == StringTable.aoCfdEPgSSX(1326547134 ^ 1326561282) && Utils.DisplayData.FactorRasmi == 7)
					{
						if (displayData.ShopPrice == 2)
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(428958990 ^ 429371442) + FormatFontSpan(array[3], DateFormatter.FixText(item)) + StringTable.aoCfdEPgSSX(-1106657527 ^ -1106703869));
						}
					}
					else if (item == StringTable.aoCfdEPgSSX(unchecked(-(-488126055)) ^ 488115871))
					{
						if (Utils.DisplayData.FactorRasmi == 5)
						{
							if (displayData.FactorEndTime == 2)
							{
								stringBuilder.Append(StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319920447) + FormatFontSpan(array[3], DateFormatter.FixText(item)) + StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188220451));
							}
						}
						else if (Utils.DisplayData.FactorRasmi == 6)
						{
							if (displayData.DiscountUnit == 2)
							{
								stringBuilder.Append(StringTable.aoCfdEPgSSX(-255955149 ^ -256329201) + FormatFontSpan(array[3], DateFormatter.FixText(item)) + StringTable.aoCfdEPgSSX(-378817279 ^ -378863605));
							}
						}
						else if (Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice == 2)
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(2052491022 - -537596832) ^ -1704505454) + FormatFontSpan(array[3], DateFormatter.FixText(item)) + StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100280259));
						}
					}
					else if (item == Utils.DisplayData.TaxText)
					{
						if (displayData.FactorServiceFi == 2)
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456755968) + FormatFontSpan(array[3], DateFormatter.FixText(item)) + StringTable.aoCfdEPgSSX(-222813465 ^ -222783507));
						}
					}
					else if (item == StringTable.aoCfdEPgSSX(735312517 ^ 735298457) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789200456))
					{
						stringBuilder.Append(StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 3091095) + FormatFontSpan(array[3], DateFormatter.FixText(item)) + StringTable.aoCfdEPgSSX(-170350901 ^ -170388543));
					}
				}
			}
			// This closes the heading row and opens the body, which is written row by row below.
			stringBuilder.Append(StringTable.aoCfdEPgSSX(-1465365746 ^ -1465320128));
			stringBuilder.Append(StringTable.aoCfdEPgSSX(~1747317020 ^ -1747133507));
			// The body has one row per entry in rows. An empty list writes no body rows, and
			// rows[0] is then never read.
			for (int i = 0; i < rows.Count; i++)
			{
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-43166158 ^ -43130876));
				// The inner bound comes from rows[0], so every row and the columns list need at
				// least that many entries. Extra cells in longer rows are ignored, and extra
				// entries in columns get a heading but no body cell.
				for (int j = 0; j < rows[0].Length; j++)
				{
					// The cell text comes from rows[i][j] and the decision from columns[j]. Column
					// j of every row therefore follows the heading rules: the same settings, the
					// same test against 2 and the same FactorRasmi modes. Body cells use font slot
					// 4 instead of the heading slot 3.
					if (columns[j] == StringTable.aoCfdEPgSSX(-1951064867 ^ -1951062901))
					{
						if (displayData.FactorRow == 2)
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1674029934) + FormatFontSpan(array[4], DateFormatter.FixText(rows[i][j])) + StringTable.aoCfdEPgSSX(unchecked(992755728 - 2124515157) ^ -1131803215));
						}
					}
					else if (columns[j] == StringTable.aoCfdEPgSSX(1326547134 ^ 1326561500))
					{
						if (displayData.FactorProductCode == 2)
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(1707867869 ^ 1707943375) + FormatFontSpan(array[4], DateFormatter.FixText(rows[i][j])) + StringTable.aoCfdEPgSSX(-2133133741 ^ -2133179559));
						}
					}
					else if (columns[j] == StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1728053005) || columns[j] == StringTable.aoCfdEPgSSX(unchecked(2052491022 - -537596832) ^ -1704499570) || columns[j] == StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451686049) || columns[j] == StringTable.aoCfdEPgSSX(-43166158 ^ -43160232))
					{
						// num goes into these body cells exactly as it went into their headings,
						// ahead of the cell text.
						stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -631844217) + num.ToString() + StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542910596) + FormatFontSpan(array[4], DateFormatter.FixText(rows[i][j])) + StringTable.aoCfdEPgSSX(-525825885 ^ -525845079));
					}
					else if (columns[j] == StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140120129) || columns[j] == StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621112961))
					{
						if (displayData.FactorCount == 2)
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188339771) + FormatFontSpan(array[4], DateFormatter.FixText(rows[i][j])) + StringTable.aoCfdEPgSSX(-1523400581 ^ -1523419791));
						}
					}
					else if (columns[j] == StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815378620))
					{
						if (displayData.FactorUnit == 2)
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(-1974471774 ^ -1974916944) + FormatFontSpan(array[4], DateFormatter.FixText(rows[i][j])) + StringTable.aoCfdEPgSSX(925632844 ^ 925678662));
						}
					}
					else if (columns[j] == StringTable.aoCfdEPgSSX(-1400121827 ^ -1400115565))
					{
						if (displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(1091804875 ^ 1091913177) + FormatFontSpan(array[4], DateFormatter.FixText(rows[i][j])) + StringTable.aoCfdEPgSSX(352596642 ^ 352618408));
						}
					}
					else if (columns[j] == StringTable.aoCfdEPgSSX(-2133133741 ^ -2133143925))
					{
						if (displayData.FactorStartTime == 2)
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(-5283729 ^ -5653635) + FormatFontSpan(array[4], DateFormatter.FixText(rows[i][j])) + StringTable.aoCfdEPgSSX(1629788559 ^ 1629760645));
						}
					}
					else
					{
						if (columns[j] == StringTable.aoCfdEPgSSX(760530101 ^ 760544351) || columns[j] == StringTable.aoCfdEPgSSX(-1400121827 ^ -1400115791))
						{
							if (Utils.DisplayData.FactorRasmi == 5)
							{
								if (displayData.FactorEndTime != 2)
								{
									// This continue skips to the next cell of the same row, not to
									// the next row.
									continue;
								}
								stringBuilder.Append(StringTable.aoCfdEPgSSX(-2135152149 ^ -2135231751) + FormatFontSpan(array[4], DateFormatter.FixText(rows[i][j])) + StringTable.aoCfdEPgSSX(-378817279 ^ -378863605));
								continue;
							}
						}
						// A body column tied to mode 6 or 7 is written only when that mode is
						// active and its setting is 2.
						if (columns[j] == StringTable.aoCfdEPgSSX(402901998 ^ 402912074) && Utils.DisplayData.FactorRasmi == 6)
						{
							if (displayData.DiscountUnit == 2)
							{
								stringBuilder.Append(StringTable.aoCfdEPgSSX(-1313072966 ^ -1313160280) + FormatFontSpan(array[4], DateFormatter.FixText(rows[i][j])) + StringTable.aoCfdEPgSSX(-1951064867 ^ -1951028777));
							}
						}
						else if (columns[j] == StringTable.aoCfdEPgSSX(unchecked(123939433 - -1607469971) ^ 1731398976) && Utils.DisplayData.FactorRasmi == 7)
						{
							if (displayData.ShopPrice == 2)
							{
								stringBuilder.Append(StringTable.aoCfdEPgSSX(-1369901769 ^ -1369559515) + FormatFontSpan(array[4], DateFormatter.FixText(rows[i][j])) + StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621145115));
							}
						}
						else if (columns[j] == StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015593220))
						{
							if (Utils.DisplayData.FactorRasmi == 5)
							{
								if (displayData.FactorEndTime == 2)
								{
									stringBuilder.Append(StringTable.aoCfdEPgSSX(1731653178 ^ 1731212584) + FormatFontSpan(array[4], DateFormatter.FixText(rows[i][j])) + StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815349044));
								}
							}
							else if (Utils.DisplayData.FactorRasmi == 6)
							{
								if (displayData.DiscountUnit == 2)
								{
									stringBuilder.Append(StringTable.aoCfdEPgSSX(-525825885 ^ -525446223) + FormatFontSpan(array[4], DateFormatter.FixText(rows[i][j])) + StringTable.aoCfdEPgSSX(1570277292 ^ 1570255526));
								}
							}
							else if (Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice == 2)
							{
								stringBuilder.Append(StringTable.aoCfdEPgSSX(~1685544826 ^ -1685161065) + FormatFontSpan(array[4], DateFormatter.FixText(rows[i][j])) + StringTable.aoCfdEPgSSX(-418823352 ^ -418777534));
							}
						}
						else if (columns[j] == Utils.DisplayData.TaxText)
						{
							// TaxText is read again for every cell, so body cells follow the
							// settings value current at that moment.
							if (displayData.FactorServiceFi == 2)
							{
								stringBuilder.Append(StringTable.aoCfdEPgSSX(153462028 ^ -1924566171 ^ -2073424517) + FormatFontSpan(array[4], DateFormatter.FixText(rows[i][j])) + StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100280259));
							}
						}
						else if (columns[j] == StringTable.aoCfdEPgSSX(1623489700 ^ 1623475640) + ValdaLor.Controls.CurrencyLabel.Currency + StringTable.aoCfdEPgSSX(1629788559 ^ 1629793809))
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1277700902) + FormatFontSpan(array[4], DateFormatter.FixText(rows[i][j])) + StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140156223));
						}
					}
				}
				// This closes the current body row before the next entry of rows is handled.
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1260522911 ^ -1260567505));
			}
			// flag becomes true when IsZeroOrEmpty reports false for values[10] or values[11],
			// when FactorCount and FactorDuration are both 2, when FactorServiceFi is 2, or when
			// the setting tied to the active mode is 2. Example: values[10] and values[11] empty,
			// FactorCount 1, FactorServiceFi 1 and FactorRasmi 5 with FactorEndTime 2 set flag
			// only through the last test.
			flag = false;
			if (!DateFormatter.IsZeroOrEmpty(values[10]))
			{
				flag = true;
			}
			if (!DateFormatter.IsZeroOrEmpty(values[11]))
			{
				flag = true;
			}
			if (displayData.FactorCount == 2 && displayData.FactorDuration == 2)
			{
				flag = true;
			}
			if (displayData.FactorServiceFi == 2)
			{
				flag = true;
			}
			if (Utils.DisplayData.FactorRasmi == 5)
			{
				if (displayData.FactorEndTime == 2)
				{
					flag = true;
				}
			}
			else if (Utils.DisplayData.FactorRasmi == 6)
			{
				if (displayData.DiscountUnit == 2)
				{
					flag = true;
				}
			}
			else if (Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice == 2)
			{
				flag = true;
			}
			if (flag)
			{
				// num2 starts at 3 and builds a count that is placed as text, together with
				// labels[9], in the first cell of the summary row. How it grows depends on whether
				// FactorCount and FactorDuration are both 2.
				int num2 = 3;
				// When either of them is not 2, a fixed 3 is added for mode 5 and 4 for modes 6
				// and 7. Example: FactorCount 1 and FactorRasmi 6, with FactorStartTime,
				// FactorServiceFi and DiscountUnit all 2, gives 3 + 4 = 7.
				if (displayData.FactorCount != 2 || displayData.FactorDuration != 2)
				{
					if (Utils.DisplayData.FactorRasmi == 5)
					{
						num2 += 3;
					}
					else if (Utils.DisplayData.FactorRasmi == 6)
					{
						num2 += 4;
					}
					else if (Utils.DisplayData.FactorRasmi == 7)
					{
						num2 += 4;
					}
				}
				else
				{
					// When both are 2, FactorUnit and FactorAmountFi each add one if not 2, and so
					// does the mode 6 or mode 7 setting. Example: FactorUnit 1, FactorAmountFi 2
					// and FactorRasmi 6 with DiscountUnit 1 gives 3 + 1 + 1 = 5 here. The mode
					// test further down adds one more for DiscountUnit, making 6 before
					// FactorStartTime and FactorServiceFi are counted.
					if (displayData.FactorUnit != 2)
					{
						num2++;
					}
					if (displayData.FactorAmountFi != 2)
					{
						num2++;
					}
					if (Utils.DisplayData.FactorRasmi == 6)
					{
						if (displayData.DiscountUnit != 2)
						{
							num2++;
						}
					}
					else if (Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice != 2)
					{
						num2++;
					}
				}
				// These steps apply in both branches. FactorStartTime and FactorServiceFi each add
				// one when not 2. Then FactorEndTime adds two in mode 5, or DiscountUnit or
				// ShopPrice adds one in modes 6 and 7.
				if (displayData.FactorStartTime != 2)
				{
					num2++;
				}
				if (displayData.FactorServiceFi != 2)
				{
					num2++;
				}
				if (Utils.DisplayData.FactorRasmi == 5)
				{
					if (displayData.FactorEndTime != 2)
					{
						num2 += 2;
					}
				}
				else if (Utils.DisplayData.FactorRasmi == 6)
				{
					if (displayData.DiscountUnit != 2)
					{
						num2++;
					}
				}
				else if (Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice != 2)
				{
					num2++;
				}
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1506628674 ^ -1506665080));
				// labels[9] goes into the heading font without FixText, unlike most other
				// captions.
				stringBuilder.Append(StringTable.aoCfdEPgSSX(735312517 ^ 735379917) + num2.ToString() + StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965938959) + FormatFontSpan(array[3], labels[9]) + StringTable.aoCfdEPgSSX(1396272837 ^ 1396300751));
				// The amount in values[15] appears only when FactorCount and FactorDuration are
				// both 2. A fixed fragment follows it, chosen by how many of FactorUnit,
				// FactorAmountFi and the mode's own setting equal 2: all three, any two or just
				// one, with nothing added for none. Mode 5 checks only FactorUnit and
				// FactorAmountFi: both, or either one.
				if (displayData.FactorCount == 2 && displayData.FactorDuration == 2)
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(1623489700 ^ 1623370136) + FormatFontSpan(array[3], DateFormatter.FormatAmount(values[15])) + StringTable.aoCfdEPgSSX(-2135152149 ^ -2135122719));
					if (Utils.DisplayData.FactorRasmi == 5)
					{
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(-1980055168 ^ -1979957822));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2)
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 2731250));
						}
					}
					else if (Utils.DisplayData.FactorRasmi == 6)
					{
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2)
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(2075488206 ^ 2075366268));
						}
						else if ((displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2) || (displayData.FactorUnit == 2 && displayData.DiscountUnit == 2) || (displayData.FactorAmountFi == 2 && displayData.DiscountUnit == 2))
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(153462028 ^ -1924566171 ^ -2073417173));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.DiscountUnit == 2)
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(-1400121827 ^ -1400034661));
						}
					}
					else if (Utils.DisplayData.FactorRasmi == 7)
					{
						if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2)
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(-281025494 ^ -281470824));
						}
						else if ((displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2) || (displayData.FactorUnit == 2 && displayData.ShopPrice == 2) || (displayData.FactorAmountFi == 2 && displayData.ShopPrice == 2))
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(-170350901 ^ -169977207));
						}
						else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 || displayData.ShopPrice == 2)
						{
							stringBuilder.Append(StringTable.aoCfdEPgSSX(1984844393 ^ 1984474863));
						}
					}
				}
				// values[16] is formatted with FormatAmount and written only when FactorStartTime
				// is 2.
				if (displayData.FactorStartTime == 2)
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159022066) + FormatFontSpan(array[3], DateFormatter.FormatAmount(values[16])) + StringTable.aoCfdEPgSSX(1570277292 ^ 1570255526));
				}
				// Mode 5 with FactorEndTime 2 writes two amounts, values[17] then values[19].
				// Modes 6 and 7 write only values[19], and only when their own setting is 2.
				if (Utils.DisplayData.FactorRasmi == 5)
				{
					if (displayData.FactorEndTime == 2)
					{
						stringBuilder.Append(StringTable.aoCfdEPgSSX(735312517 ^ 735391673) + FormatFontSpan(array[3], DateFormatter.FormatAmount(values[17])) + StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58637809));
						stringBuilder.Append(StringTable.aoCfdEPgSSX(84233201 ^ 84123341) + FormatFontSpan(array[3], DateFormatter.FormatAmount(values[19])) + StringTable.aoCfdEPgSSX(-1837229794 ^ -1837192172));
					}
				}
				else if (Utils.DisplayData.FactorRasmi == 6)
				{
					if (displayData.DiscountUnit == 2)
					{
						stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -392143580) + FormatFontSpan(array[3], DateFormatter.FormatAmount(values[19])) + StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58637809));
					}
				}
				else if (Utils.DisplayData.FactorRasmi == 7 && displayData.ShopPrice == 2)
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(1623489700 ^ 1623370136) + FormatFontSpan(array[3], DateFormatter.FormatAmount(values[19])) + StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834057091));
				}
				// values[20] appears when FactorServiceFi is 2, matching the tax column rule
				// above.
				if (displayData.FactorServiceFi == 2)
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(-2100402343 ^ -2100776347) + FormatFontSpan(array[3], DateFormatter.FormatAmount(values[20])) + StringTable.aoCfdEPgSSX(-1148241575 ^ -1148220333));
				}
				// values[9] is written in every summary row, after all of the optional amounts.
				stringBuilder.Append(StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319920447) + FormatFontSpan(array[3], DateFormatter.FormatAmount(values[9])) + StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140156223));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1523400581 ^ -1523419595));
			}
			// These are the same IsZeroOrEmpty tests that helped set flag. values[10] and
			// values[11] each get their own line, and their captions labels[10] and labels[11] go
			// through FormatAmount, not FixText.
			if (!DateFormatter.IsZeroOrEmpty(values[10]))
			{
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188333535) + FormatFontSpan(array[3], DateFormatter.FormatAmount(labels[10])) + StringTable.aoCfdEPgSSX(-1837229794 ^ -1837570914) + DateFormatter.FormatAmount(values[10]) + StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939015186));
			}
			if (!DateFormatter.IsZeroOrEmpty(values[11]))
			{
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515843769) + FormatFontSpan(array[3], DateFormatter.FormatAmount(labels[11])) + StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553920175) + DateFormatter.FormatAmount(values[11]) + StringTable.aoCfdEPgSSX(-1713910655 ^ -1713931617));
			}
			// labels[12] and values[12] are appended in every call, both inside heading-font
			// spans, whatever the settings hold.
			stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -891988644) + FormatFontSpan(array[3], DateFormatter.FixText(labels[12])) + StringTable.aoCfdEPgSSX(428958990 ^ 429366072) + FormatFontSpan(array[3], DateFormatter.FixText(values[12])) + StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150639924));
			// labels[13] and values[13] are written only when FactorAmountLetter is 2. The value
			// is plain FixText output with no span.
			if (displayData.FactorAmountLetter == 2)
			{
				stringBuilder.Append(StringTable.aoCfdEPgSSX(259291438 ^ 259163980) + FormatFontSpan(array[3], DateFormatter.FixText(labels[13])) + StringTable.aoCfdEPgSSX(~-977369140 ^ 977358959) + DateFormatter.FixText(values[13]) + StringTable.aoCfdEPgSSX(1623489700 ^ 1623509690));
			}
			// values[18] is read only when ShowYourProfit is 2, because && stops at the first
			// false operand. labels[18] goes through FormatAmount, and the value through FixText.
			if (displayData.ShowYourProfit == 2 && !DateFormatter.IsZeroOrEmpty(values[18]))
			{
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-2086315937 ^ -2086427479) + FormatFontSpan(array[3], DateFormatter.FormatAmount(labels[18])) + StringTable.aoCfdEPgSSX(-1106657527 ^ -1106296183) + FormatFontSpan(array[3], DateFormatter.FixText(values[18])) + StringTable.aoCfdEPgSSX(1707867869 ^ 1707821251));
			}
			// extraHtml is appended as given, without FixText, between the amount lines and the
			// debt lines. A null value appends nothing.
			stringBuilder.Append(extraHtml);
			// Indexes 22 and 23 are reached only when labels has more than 22 entries. The case
			// where FactorDebtor and FactorDebtorLetter are both 2 reads index 23, so it needs at
			// least 24 entries in labels and values.
			if (labels.Count > 22)
			{
				if (displayData.FactorDebtor == 2)
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(-1837229794 ^ -1837570836) + FormatFontSpan(array[3], DateFormatter.FixText(labels[22])) + StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -891988328) + FormatFontSpan(array[3], DateFormatter.FixText(values[22])) + StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44886615));
				}
				// With both settings at 2 the letter line uses index 23. With only
				// FactorDebtorLetter at 2 it uses index 22 inside a different fragment.
				if (displayData.FactorDebtor == 2 && displayData.FactorDebtorLetter == 2)
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1674022430) + FormatFontSpan(array[3], DateFormatter.FixText(labels[23])) + StringTable.aoCfdEPgSSX(-1313072966 ^ -1313066778) + DateFormatter.FixText(values[23]) + StringTable.aoCfdEPgSSX(735312517 ^ 735267995));
				}
				else if (displayData.FactorDebtorLetter == 2)
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -392137094) + FormatFontSpan(array[3], DateFormatter.FixText(labels[22])) + StringTable.aoCfdEPgSSX(428958990 ^ 428952914) + DateFormatter.FixText(values[22]) + StringTable.aoCfdEPgSSX(-2086315937 ^ -2086277567));
				}
			}
			// The Replace runs before FixText, so the substituted text also passes through it.
			// values[14] must not be null here, because null passes the != "" test and Replace
			// would throw.
			if (displayData.FactorDesc == 2 && values[14] != "")
			{
				stringBuilder.Append(StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140301971) + FormatFontSpan(array[3], DateFormatter.FixText(labels[14])) + StringTable.aoCfdEPgSSX(-2135152149 ^ -2135162441) + DateFormatter.FixText(values[14].Replace(StringTable.aoCfdEPgSSX(-1260522911 ^ -1260549265), StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553807487))) + StringTable.aoCfdEPgSSX(-1506628674 ^ -1506665056));
			}
			// Only entry 1 of SignDescList is read, both here and in the signature part, so the
			// list needs at least two entries. Replace runs before FixText here too, and a null
			// Desc with DescEnable set passes the empty-string test, so Replace would throw.
			if (displayData.SignDescList[1].DescEnable && displayData.SignDescList[1].Desc != "")
			{
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-64326699 - -1380052949) ^ 1315609868) + DateFormatter.FixText(displayData.SignDescList[1].Desc.Replace(StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100330439), StringTable.aoCfdEPgSSX(-1148241575 ^ -1148220407))) + StringTable.aoCfdEPgSSX(-45228902 ^ -45258108));
			}
			// values[21] is compared with the empty string before it is used. labels[21] and
			// values[21] are written only when TpUID is 2.
			if (displayData.TpUID == 2 && values[21] != "")
			{
				stringBuilder.Append(StringTable.aoCfdEPgSSX(~416100451 ^ -416009926) + FormatFontSpan(array[3], DateFormatter.FixText(labels[21])) + StringTable.aoCfdEPgSSX(1025689694 ^ 1025695746) + DateFormatter.FixText(values[21]) + StringTable.aoCfdEPgSSX(153462028 ^ -1924566171 ^ -2073272201));
			}
			// Signatures are written only when SignEnable is set. text2 holds a fixed fragment,
			// or, with SignDigitalEnable, a fragment built around
			// Config.AppSetup.InstallDirectory, and it is placed among the signature captions.
			// SignCount 1 to 4 picks how many of Sign1 to Sign4 appear, and any other count writes
			// none. The Sign captions are not passed through FixText.
			if (displayData.SignDescList[1].SignEnable)
			{
				string text2 = StringTable.aoCfdEPgSSX(310633201 ^ 310706231);
				if (displayData.SignDescList[1].SignDigitalEnable)
				{
					text2 = StringTable.aoCfdEPgSSX(-45228902 ^ -45400476) + Config.AppSetup.InstallDirectory + StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815757092);
				}
				// A title test against its own string-table entry decides where text2 sits. When
				// it matches, text2 follows Sign1. Otherwise text2 follows Sign2 for counts 2 to 4
				// and Sign1 for a count of 1. Counts 3 and 4 put Sign3 and Sign4 in a second
				// append.
				if (title.Contains(StringTable.aoCfdEPgSSX(259291438 ^ 259163746)))
				{
					if (displayData.SignDescList[1].SignCount == 1)
					{
						stringBuilder.Append(StringTable.aoCfdEPgSSX(-1837229794 ^ -1837570490) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign1) + StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834057177) + text2 + StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 2642024));
					}
					else if (displayData.SignDescList[1].SignCount == 2)
					{
						stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(237508305 - -1858200092) ^ 2096039861) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign1) + StringTable.aoCfdEPgSSX(-1966815236 ^ -1966837076) + text2 + StringTable.aoCfdEPgSSX(-1837229794 ^ -1837557652) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign2) + StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -221976778));
					}
					else if (displayData.SignDescList[1].SignCount == 3)
					{
						stringBuilder.Append(StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542794496) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign1) + StringTable.aoCfdEPgSSX(unchecked(127475729 + 2094531037) ^ -2072931138) + text2 + StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569536928) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign2) + StringTable.aoCfdEPgSSX(-281025494 ^ -281476368));
						stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661625169) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign3) + StringTable.aoCfdEPgSSX(unchecked(-64326699 - -1380052949) ^ 1315660078));
					}
					else if (displayData.SignDescList[1].SignCount == 4)
					{
						stringBuilder.Append(StringTable.aoCfdEPgSSX(~-977369140 ^ 977766251) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign1) + StringTable.aoCfdEPgSSX(-1980055168 ^ -1980074800) + text2 + StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1727579721) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign2) + StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209305337));
						stringBuilder.Append(StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1159900772) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign3) + StringTable.aoCfdEPgSSX(1037615636 ^ 1038075422) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign4) + StringTable.aoCfdEPgSSX(-5283729 ^ -5667147));
					}
				}
				else if (displayData.SignDescList[1].SignCount == 1)
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(992755728 - 2124515157) ^ -1131657245) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign1) + StringTable.aoCfdEPgSSX(11050499 ^ 11021139) + text2 + StringTable.aoCfdEPgSSX(~1685544826 ^ -1685086055));
				}
				else if (displayData.SignDescList[1].SignCount == 2)
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(-45228902 ^ -45407294) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign1) + StringTable.aoCfdEPgSSX(-555002266 ^ -554937748) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign2) + StringTable.aoCfdEPgSSX(unchecked(-(750475257)) ^ -750510761) + text2 + StringTable.aoCfdEPgSSX(-1713910655 ^ -1713931617));
				}
				else if (displayData.SignDescList[1].SignCount == 3)
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1170783178) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign1) + StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815696948) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign2) + StringTable.aoCfdEPgSSX(1629788559 ^ 1629760735) + text2 + StringTable.aoCfdEPgSSX(66220083 ^ 66242093));
					stringBuilder.Append(StringTable.aoCfdEPgSSX(66220083 ^ 66359147) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign3) + StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33888964));
				}
				else if (displayData.SignDescList[1].SignCount == 4)
				{
					stringBuilder.Append(StringTable.aoCfdEPgSSX(-1974471774 ^ -1974924038) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign1) + StringTable.aoCfdEPgSSX(-1260522911 ^ -1260718485) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign2) + StringTable.aoCfdEPgSSX(2075488206 ^ 2075515550) + text2 + StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545248082));
					stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965945813) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign3) + StringTable.aoCfdEPgSSX(-378817279 ^ -378752757) + FormatFontSpan(array[3], displayData.SignDescList[1].Sign4) + StringTable.aoCfdEPgSSX(~1685544826 ^ -1685174689));
				}
			}
			// This fixed fragment is appended in every call, after the signature section and
			// before the optional footer lines.
			stringBuilder.Append(StringTable.aoCfdEPgSSX(-653010601 ^ -653037761));
			// Telephone and address footer lines are written when Tel or Address equals 3, a
			// different value from the 2 used elsewhere. Each field shown is gathered into text3
			// with its own trailing fragment. TelText goes through FixText in font slot 1, while
			// AddressText is used as given in slot 2.
			if (displayData.Tel == 3 || displayData.Address == 3)
			{
				string text3 = "";
				if (displayData.Tel == 3)
				{
					text3 += FormatFontSpan(array[1], DateFormatter.FixText(displayData.TelText)) + StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1728017003);
				}
				if (displayData.Address == 3)
				{
					text3 += FormatFontSpan(array[2], displayData.AddressText) + StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965799901);
				}
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1440235460 ^ -1440254400));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1917668705 ^ -1917470765) + text3 + StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834057091));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(123939433 - -1607469971) ^ 1731428498));
			}
			// When PrintDate is 2 a print-time line is added. A PrintDateColor of 1 swaps text4
			// for a second fixed fragment, and text from the opening call is placed inside this
			// line.
			if (displayData.PrintDate == 2)
			{
				string text4 = StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515468193);
				if (displayData.PrintDateColor == 1)
				{
					text4 = StringTable.aoCfdEPgSSX(unchecked(-(750475257)) ^ -750511593);
				}
				stringBuilder.Append(StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834409001) + text4 + StringTable.aoCfdEPgSSX(unchecked(-1907073921 + -2048508688) ^ 339355415) + text + StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648425161));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185740543));
				// The time uses a format string from the string table. The date comes from
				// ToPersianDate applied to DateTime.Today, so it is the day of printing.
				stringBuilder.Append(StringTable.aoCfdEPgSSX(1482652636 ^ 1482671262) + DateFormatter.FixText(DateTime.Now.ToString(StringTable.aoCfdEPgSSX(929966722 ^ 929996770))) + StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621146713) + DateFormatter.FixText(DateFormatter.ToPersianDate(DateTime.Today)));
				stringBuilder.Append(StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079924711));
			}
			// BuildFooter receives the same text value from the opening call, and a closing
			// fragment then ends the result.
			stringBuilder.Append(BuildFooter(text));
			stringBuilder.Append(StringTable.aoCfdEPgSSX(352596642 ^ 352626320));
			// The method writes only local variables, so the returned string is its whole output,
			// and each call builds it afresh.
			return stringBuilder.ToString();
		}
	}
}

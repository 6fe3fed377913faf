/*
 * Builds printable receipt documents as single strings, in three layouts: BuildReceipt from a
 * category list, item rows and a totals array, and BuildDetailedReceipt and BuildWidthReceipt from
 * parallel label and value lists, a list of column names and item rows. Each method first calls a
 * ReceiptFormatter header builder, which hands back a font array and an endinfo string through out
 * parameters. Every later step appends string-table fragments and formatted text to one
 * StringBuilder, in a fixed order. Settings come from the shared Utils.DisplayData object. Its
 * SignDescList[0].SignCount, together with substrings of the receipt number, chooses how the
 * signature block is laid out.
 */
using ValdaLor.Code;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
namespace PrintTemplates
{
    /// <summary>
    /// Holds only static builders. It inherits ReceiptFormatter but still calls that class's static
    /// helpers by their full name, so the inheritance adds nothing to these methods. Every method
    /// reads fontArr at index 4, so the header builders must return an array of at least five fonts
    /// or the first font lookup throws.
    /// </summary>
    class ReceiptBuilder : PrintLayout.ReceiptFormatter
	{
		/// <summary>
		/// Builds the plain receipt. The number is printed and also searched for substrings that
		/// pick the signature layout. catArr supplies the headings, and its count is also used as a
		/// number in the output. Each itemArr entry is one row. totalArr[0] is a label and its
		/// later entries are values. A payLink of "" leaves out the link block. A null payLink
		/// passes that test, and the Replace call on it then throws.
		/// </summary>
		public static string BuildReceipt(string number, List<string> catArr, List<string[]> itemArr, string[] totalArr, bool isMaster, string payLink)
		{
			// disDt is the shared DisplayData object, not a copy made for this call. The signature
			// settings below are read before the disDt.Read() call further down. Tel, Address and
			// their texts are read after it.
			DisplayInfo disDt = Utils.DisplayData;
			Font[] fontArr;
			string endinfo;
			StringBuilder printData = new StringBuilder();
			// Must run before anything touches fontArr or endinfo. It fills both through out
			// parameters and returns the opening fragment, and endinfo is passed back to
			// BuildFooter at the end.
			printData.Append(PrintLayout.ReceiptFormatter.BuildPrintDocument(isMaster, out fontArr, out endinfo));
			// catNum is the number of headings. It is written into the heading block and later
			// reduced by the count of non-empty totals to size the totals label.
			int catNum = catArr.Count;
			// The descriptor for fontArr[4] goes between two fixed fragments. The same font is not
			// otherwise used in this method.
			printData.Append(Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 3139064) + PrintLayout.ReceiptFormatter.FontDescriptor(fontArr[4]) + Strings.StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185633873));
			// Fixed fragment that opens the region holding the receipt number.
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515837797));
			// The receipt number is passed through FixText before it is wrapped in a span.
			// Every user-supplied text in this file goes through that call before it is inserted,
			// except the address text.
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523419765) + catNum.ToString() + Strings.StringTable.aoCfdEPgSSX(unchecked(-(750475257)) ^ -750617333) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(number)) + Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140156459));
			// Fixed fragment written between the number and the category headings.
			printData.Append(Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216257686));
			// Each category gives one heading in list order, formatted with fontArr[3]. An empty
			// catArr gives no headings, but catNum of 0 is still written above.
			foreach (string clist in catArr)
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-1440235460 ^ -1440672512) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(clist)) + Strings.StringTable.aoCfdEPgSSX(-1386716213 << 6 ^ 1444431818));
			}
			// These two fragments close the headings and open the item area. They are written even
			// when itemArr is empty.
			printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1907073921 + -2048508688) ^ 339357473));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -392143546));
			// Each row is enclosed by the fragments on either side of the inner loop. An empty
			// itemArr writes nothing here, and itemArr[0] is never read.
			foreach (string[] itemarr in itemArr)
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-186331871 ^ -186352873));
				// The bound is the first row's length, not the current row's. A later row that is
				// shorter throws IndexOutOfRangeException, and a longer row has its extra entries
				// left out. For example, a first row of 4 entries and a second of 3 fails at index
				// 3.
				for (int i1 = 0; i1 < itemArr[0].Length; i1++)
				{
					// Item cells go through FixText but, unlike headings, are not wrapped by
					// FormatFontSpan, so they take the surrounding font.
					printData.Append(Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100375291) + Formatters.DateFormatter.FixText(itemarr[i1]) + Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352618408));
				}
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1171190496));
			}
			// A null totalArr skips the whole totals block. An empty array gets through this test
			// but then writes nothing, because the label is only printed when at least one heading
			// is left over.
			if (totalArr != null)
			{
				// discount counts the non-empty entries from index 1 on; index 0 is the label and
				// is not counted. For example, {"Total", "120", "", "95"} gives discount = 2.
				int discount = 0;
				for (int i2 = 1; i2 < totalArr.Length; i2++)
				{
					if (totalArr[i2] != "")
					{
						discount++;
					}
				}
				// The label receives catNum - discount as its number, so the label plus one piece
				// per value add up to catNum. With 5 categories and 2 values the label gets 3.
				// When the values equal or outnumber the categories, the label and all values are
				// skipped together.
				if (catNum - discount > 0)
				{
					printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 281146033) + (catNum - discount).ToString() + Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 2721270) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(totalArr[0])) + Strings.StringTable.aoCfdEPgSSX(-653010601 ^ -653038499));
					// Uses the same non-empty test as the counting loop, so exactly discount value
					// pieces follow the label. The two loops must keep the same filter or that sum
					// no longer matches catNum.
					for (int i3 = 1; i3 < totalArr.Length; i3++)
					{
						if (totalArr[i3] != "")
						{
							printData.Append(Strings.StringTable.aoCfdEPgSSX(-1974471774 ^ -1974917474) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(totalArr[i3])) + Strings.StringTable.aoCfdEPgSSX(unchecked(852692946 + 252687267) ^ 1105360511));
						}
					}
					// Closes the totals block. It is only written when the label was written.
					printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188220263));
				}
			}
			// Only an exact "" skips this block. Whitespace or any other text is printed.
			if (payLink != "")
			{
				// Opening fragment for the link block. It and the closing fragment after the link
				// come only with a link.
				printData.Append(Strings.StringTable.aoCfdEPgSSX(1482652636 ^ 1482673642));
				// The link text has one substring replaced before it is encoded. The replacement
				// runs on the raw link, so it sees the text before FixText changes it.
				printData.Append(Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 2732584) + Formatters.DateFormatter.FixText(payLink.Replace(Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -378811377), Strings.StringTable.aoCfdEPgSSX(91772200 ^ 91807864))) + Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260566677));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(~1747317020 ^ -1747273555));
			}
			// Reads SignDescList[0] without a bounds check, so the list must hold at least one
			// entry, and only its first entry is used. When SignEnable is false the signature
			// block is skipped, but the closing fragment after it is still written.
			if (disDt.SignDescList[0].SignEnable)
			{
				// isDigital starts as a fixed fragment and is inserted into every signature layout
				// below. Only the branch that follows replaces it.
				string isDigital = Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84126007);
				// The digital variant needs SignDigitalEnable and also that the number does not
				// contain a given substring. BuildDetailedReceipt and BuildWidthReceipt check only
				// SignDigitalEnable.
				if (disDt.SignDescList[0].SignDigitalEnable && !number.Contains(Strings.StringTable.aoCfdEPgSSX(1726716696 ^ 1726839286)))
				{
					// The replacement puts Config.AppSetup.InstallDirectory between two fragments,
					// so the output depends on where the program is installed.
					isDigital = Strings.StringTable.aoCfdEPgSSX(900815776 ^ 1655684855 ^ 1461192617) + Config.AppSetup.InstallDirectory + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 311979164);
				}
				// A number that contains either substring selects the first layout group. In that
				// group isDigital always follows Sign1. In the else-if group that follows, with
				// two or more signatures, isDigital comes after Sign2.
				if (number.Contains(Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623602420)) || number.Contains(Strings.StringTable.aoCfdEPgSSX(760530101 ^ 760646853)))
				{
					// Only counts 1 to 4 are handled in either group. Any other SignCount, such as
					// 0 or 5, writes no signature text, and the method goes straight to the
					// closing fragment.
					if (disDt.SignDescList[0].SignCount == 1)
					{
						// The Sign texts go to FormatFontSpan as stored, with no FixText call, in
						// every layout here and in the other two methods.
						printData.Append(Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685175509) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1) + Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939016032) + isDigital + Strings.StringTable.aoCfdEPgSSX(175533786 ^ 175147688));
					}
					else if (disDt.SignDescList[0].SignCount == 2)
					{
						printData.Append(Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570661378) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1) + Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100375031) + isDigital + Strings.StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684186546) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2) + Strings.StringTable.aoCfdEPgSSX(unchecked(60869803 + -2034337399) ^ -1973837586));
					}
					else if (disDt.SignDescList[0].SignCount == 3)
					{
						// With three signatures, Sign1, isDigital and Sign2 share the first
						// appended group, and the next append puts Sign3 on its own.
						printData.Append(string.Concat(unchecked(new string[]{Strings.StringTable.aoCfdEPgSSX(123939433 - -1607469971 ^ 1731581522), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1), Strings.StringTable.aoCfdEPgSSX(1238078683 + -222499551 ^ 1015559340), isDigital, Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1159902452), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2), Strings.StringTable.aoCfdEPgSSX(-2133133741 ^ -2133061495)})));
						printData.Append(Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569611076) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign3) + Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542800518));
					}
					else if (disDt.SignDescList[0].SignCount == 4)
					{
						// With four signatures, the first append matches the three-signature case,
						// and the second pairs Sign3 with Sign4.
						printData.Append(string.Concat(unchecked(new string[]{Strings.StringTable.aoCfdEPgSSX(760156804 + 2102929780 ^ -1432233898), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1), Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1171190210), isDigital, Strings.StringTable.aoCfdEPgSSX(-(-860395824) ^ 860781816), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2), Strings.StringTable.aoCfdEPgSSX(-1907073921 + -2048508688 ^ 339509173)})));
						printData.Append(Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1170777920) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign3) + Strings.StringTable.aoCfdEPgSSX(-525825885 ^ -525443061) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign4) + Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2086420859));
					}
				}
				else if (disDt.SignDescList[0].SignCount == 1)
				{
					// Second group, one signature: the same order as the first group, with Sign1
					// then isDigital.
					printData.Append(Strings.StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789375608) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1) + Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400151219) + isDigital + Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648796207));
				}
				else if (disDt.SignDescList[0].SignCount == 2)
				{
					// Second group, two signatures: Sign1 and Sign2 come first and isDigital is
					// last, unlike the first group's Sign1, isDigital, Sign2.
					printData.Append(string.Concat(unchecked(new string[]{Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621549247), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1), Strings.StringTable.aoCfdEPgSSX(2060864798 + -2002766996 ^ 57698338), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2), Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378345981), isDigital, Strings.StringTable.aoCfdEPgSSX(123939433 - -1607469971 ^ 1731429346)})));
				}
				else if (disDt.SignDescList[0].SignCount == 3)
				{
					// Second group, three signatures: Sign1, Sign2 and isDigital, then Sign3 alone
					// in the next append.
					printData.Append(string.Concat(unchecked(new string[]{Strings.StringTable.aoCfdEPgSSX(760156804 + 2102929780 ^ -1432233898), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1), Strings.StringTable.aoCfdEPgSSX(237508305 - -1858200092 ^ 2096042053), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2), Strings.StringTable.aoCfdEPgSSX(-(892098386) ^ -892133890), isDigital, Strings.StringTable.aoCfdEPgSSX(1558912090 ^ 1558948420)})));
					printData.Append(Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310706527) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign3) + Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84126931));
				}
				else if (disDt.SignDescList[0].SignCount == 4)
				{
					// Second group, four signatures: the first append matches the three-signature
					// case, and the next pairs Sign3 with Sign4.
					printData.Append(string.Concat(unchecked(new string[]{Strings.StringTable.aoCfdEPgSSX(760156804 + 2102929780 ^ -1432233898), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1), Strings.StringTable.aoCfdEPgSSX(-120133218 - -2085888751 ^ 1965941797), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2), Strings.StringTable.aoCfdEPgSSX(-(892098386) ^ -892133890), isDigital, Strings.StringTable.aoCfdEPgSSX(-1907073921 + -2048508688 ^ 339357553)})));
					printData.Append(string.Concat(unchecked(new string[]{Strings.StringTable.aoCfdEPgSSX(992755728 - 2124515157 ^ -1131652331), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign3), Strings.StringTable.aoCfdEPgSSX(760156804 + 2102929780 ^ -1432235184), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign4), Strings.StringTable.aoCfdEPgSSX(-2060808429 ^ -2060686903)})));
				}
			}
			// Closing fragment for the signature area. It is written whether or not a signature
			// block was produced.
			printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -391758224));
			// Read is called only in this method, and only here. Everything read from disDt after
			// this point comes after that call, while the signature fields above were read before
			// it.
			disDt.Read();
			// Only the value 3 of Tel or Address prints contact details. Any other value for both
			// leaves out the block and its wrapper fragments.
			if (disDt.Tel == 3 || disDt.Address == 3)
			{
				// telandAdd collects the telephone first and the address second. Each is followed
				// by its own fragment, so with both enabled the telephone always comes first.
				string telandAdd = "";
				if (disDt.Tel == 3)
				{
					// The telephone uses fontArr[1] and goes through FixText.
					telandAdd = telandAdd + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[1], Formatters.DateFormatter.FixText(disDt.TelText)) + Strings.StringTable.aoCfdEPgSSX(~1747317020 ^ -1747272781);
				}
				if (disDt.Address == 3)
				{
					// AddressText is inserted as stored, without passing through FixText.
					telandAdd = telandAdd + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[2], disDt.AddressText) + Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -391758520);
				}
				// These three appends wrap telandAdd. They only run when at least one of the two
				// parts was added.
				printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860368716));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1674025366) + telandAdd + Strings.StringTable.aoCfdEPgSSX(-5283729 ^ -5253787));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132568482));
			}
			printData.Append(PrintLayout.ReceiptFormatter.BuildFooter(endinfo));
			// Last fixed fragment, after the footer.
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-455690993 ^ -455728835));
			// Returns the assembled text. The method prints and saves nothing itself.
			return printData.ToString();
		}



		/// <summary>
		/// Builds the detailed receipt. strfish is printed at the top and also searched to pick the
		/// signature layout. catArr holds labels and topArr the values at matching positions.
		/// totalArr names the item columns, and itemArr holds the rows. topArr must have at least 8
		/// entries, because indices 0 to 7 are read without checks. catArr is indexed at the same
		/// positions, up to 10, without checking its own Count.
		/// </summary>
		public static string BuildDetailedReceipt(string strfish, bool isMaster, List<string> catArr, List<string> topArr, List<string> totalArr, List<string[]> itemArr)
		{
			DisplayInfo disDt = Utils.DisplayData;
			Font[] fontArr;
			string endinfo;
			StringBuilder printData = new StringBuilder();
			// Same header call as BuildReceipt: fontArr and endinfo are filled through out
			// parameters before any later use.
			printData.Append(PrintLayout.ReceiptFormatter.BuildPrintDocument(isMaster, out fontArr, out endinfo));
			// The fontArr[4] descriptor between two fragments. fontArr[4] is used again below for
			// item cells.
			printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892134110) + PrintLayout.ReceiptFormatter.FontDescriptor(fontArr[4]) + Strings.StringTable.aoCfdEPgSSX(428958990 ^ 428986596));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-1974471774 ^ -1974516332));
			// strfish goes through FixText before printing, but the signature test below searches
			// the raw strfish.
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-222813465 ^ -222377881) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(strfish)) + Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523419791));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-1974471774 ^ -1974516244));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(1726716696 ^ 1726688558));
			// When topArr[0] is empty, only pair 1 is printed. Otherwise pair 1 comes first and
			// pair 0 second, so the printed order is label 1, value 1, label 0, value 0.
			if (topArr[0] != "")
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542799646) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catArr[1])) + Strings.StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789232860));
				// Values from topArr go through FixText but are not wrapped by FormatFontSpan,
				// while their labels are. The same holds for most pairs below.
				printData.Append(Strings.StringTable.aoCfdEPgSSX(1543867839 ^ 1543726853) + Formatters.DateFormatter.FixText(topArr[1]) + Strings.StringTable.aoCfdEPgSSX(-2060808429 ^ -2060830183));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451444347) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catArr[0])) + Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -378863605));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -392142174) + Formatters.DateFormatter.FixText(topArr[0]) + Strings.StringTable.aoCfdEPgSSX(1025689694 ^ 1025670484));
			}
			else
			{
				// The branch for an empty topArr[0] prints pair 1 alone. catArr[0] is not read
				// here, so catArr may hold placeholder text at index 0.
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -221975722) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catArr[1])) + Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100280259));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132972180) + Formatters.DateFormatter.FixText(topArr[1]) + Strings.StringTable.aoCfdEPgSSX(-1440235460 ^ -1440254666));
			}
			// This fragment closes the pair 0/1 block in both branches.
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1313034508));
			// Count > 9 means index 9 exists. With exactly 9 entries this block is skipped, but
			// the check at the later pair 8 block still lets topArr[8] through.
			if (topArr.Count > 9)
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451562231));
				// Pair 8 is printed here whether or not topArr[8] is empty. topArr[9] only decides
				// whether pair 9 follows it. Pair 8 can be printed again in the later block that
				// replaces a substring.
				if (topArr[9] != "")
				{
					printData.Append(Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100431987) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catArr[8])) + Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2086277803));
					printData.Append(Strings.StringTable.aoCfdEPgSSX(1543867839 ^ 1543726853) + Formatters.DateFormatter.FixText(topArr[8]) + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 332914006));
					printData.Append(Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515846389) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catArr[9])) + Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515469125));
					printData.Append(Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966985914) + Formatters.DateFormatter.FixText(topArr[9]) + Strings.StringTable.aoCfdEPgSSX(unchecked(-1907073921 + -2048508688) ^ 339356773));
				}
				else
				{
					printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815751812) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catArr[8])) + Strings.StringTable.aoCfdEPgSSX(-281025494 ^ -281063136));
					printData.Append(Strings.StringTable.aoCfdEPgSSX(2075488206 ^ 2075364754) + Formatters.DateFormatter.FixText(topArr[8]) + Strings.StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58637809));
				}
				printData.Append(Strings.StringTable.aoCfdEPgSSX(91772200 ^ 91808614));
			}
			// Pair 2 is optional and is written between its own wrapper fragments only when
			// topArr[2] is non-empty.
			if (topArr[2] != "")
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66242053));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629647669) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catArr[2])) + Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -158472149));
				printData.Append(unchecked(Strings.StringTable.aoCfdEPgSSX(-(1162679661) ^ -1162606385) + Formatters.DateFormatter.FixText(topArr[2]) + Strings.StringTable.aoCfdEPgSSX(-1907073921 + -2048508688 ^ 339356773)));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-93169709 ^ -93134435));
			}
			// Only topArr[3] is tested. When it is non-empty, pair 4 is printed alongside even if
			// topArr[4] is empty.
			if (topArr[3] != "")
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185633677));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(852692946 + 252687267) ^ 1105471951) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catArr[3])) + Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140156223));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-1440235460 ^ -1440667002) + Formatters.DateFormatter.FixText(topArr[3]) + Strings.StringTable.aoCfdEPgSSX(1726716696 ^ 1726688786));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(2060864798 + -2002766996) ^ 57698864) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catArr[4])) + Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44886339));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1837567068) + Formatters.DateFormatter.FixText(topArr[4]) + Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -222120730));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159127680));
			}
			// The && stops before topArr[10] when the list has 10 entries or fewer, so this block
			// is optional with no exception.
			if (topArr.Count > 10 && topArr[10] != "")
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(175533786 ^ 175560940));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(852692946 + 252687267) ^ 1105471951) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catArr[10])) + Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -457125938));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378228465) + Formatters.DateFormatter.FixText(topArr[10]) + Strings.StringTable.aoCfdEPgSSX(1326547134 ^ 1326527924));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(760530101 ^ 760509179));
			}
			// Pair 5 is printed without a condition. Unlike the other pairs, its value is also
			// wrapped by FormatFontSpan with fontArr[3].
			printData.Append(Strings.StringTable.aoCfdEPgSSX(11050499 ^ 11020341));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015966424) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catArr[5])) + Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150639136));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -169980523) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(topArr[5])) + Strings.StringTable.aoCfdEPgSSX(unchecked(-64326699 - -1380052949) ^ 1315755680));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-1695134223 ^ -1695089729));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132567802));
			// Pair 6 is printed without a condition, with label, fragment and value joined in one
			// Concat call.
			printData.Append(string.Concat(unchecked(new string[]{Strings.StringTable.aoCfdEPgSSX(-(750475257) ^ -750632033), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catArr[6])), Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118682820), Formatters.DateFormatter.FixText(topArr[6]), Strings.StringTable.aoCfdEPgSSX(-613732298 - 1630197757 ^ 2051075379)})));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -158471313));
			// Pair 7 only when non-empty. A substring of topArr[7] is replaced before FixText
			// runs, so FixText sees the replaced text.
			if (topArr[7] != "")
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(402901998 ^ 402882008));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118765386) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catArr[7])) + Strings.StringTable.aoCfdEPgSSX(153462028 ^ -1924566171 ^ -2073231819) + Formatters.DateFormatter.FixText(topArr[7].Replace(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834070407), Strings.StringTable.aoCfdEPgSSX(-1106657527 ^ -1106703783))) + Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1160045618));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(1394004284 ^ 1393977202));
			}
			// Count > 8 guards index 8. This is the same pair 8 as in the Count > 9 block, printed
			// here with the substring replacement, so a list of 10 or more entries can show it
			// twice.
			if (topArr.Count > 8 && topArr[8] != "")
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(91772200 ^ 91808542));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66362337) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catArr[8])) + Strings.StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42267819) + Formatters.DateFormatter.FixText(topArr[8].Replace(Strings.StringTable.aoCfdEPgSSX(unchecked(992755728 - 2124515157) ^ -1131757131), Strings.StringTable.aoCfdEPgSSX(-1440235460 ^ -1440254612))) + Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966837002));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(423652133 ^ 423681387));
			}
			// A null totalArr skips both the column names and every item row, so itemArr is
			// ignored entirely in that case.
			if (totalArr != null)
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515468409));
				// Each column name is compared with six fixed names, one of them built around
				// CurrencyLabel.Currency. A matching name is printed with its own leading
				// fragment. A name that matches none is dropped, and a repeated name is printed
				// each time.
				foreach (string catStr in totalArr)
				{
					if (catStr == Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277277692))
					{
						printData.Append(Strings.StringTable.aoCfdEPgSSX(760530101 ^ 760353161) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catStr)) + Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418777534));
					}
					else if (catStr == Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418408190))
					{
						printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1727599111) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catStr)) + Strings.StringTable.aoCfdEPgSSX(-1713910655 ^ -1713931893));
					}
					else if (catStr == Strings.StringTable.aoCfdEPgSSX(unchecked(-613732298 - 1630197757) ^ 2051441249))
					{
						printData.Append(Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629637811) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catStr)) + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 312359658));
					}
					else if (catStr == Strings.StringTable.aoCfdEPgSSX(760530101 ^ 760356569))
					{
						printData.Append(Strings.StringTable.aoCfdEPgSSX(423652133 ^ 424066585) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catStr)) + Strings.StringTable.aoCfdEPgSSX(1731653178 ^ 1731615536));
					}
					else if (catStr == Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -255956093))
					{
						printData.Append(Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100776347) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catStr)) + Strings.StringTable.aoCfdEPgSSX(-186331871 ^ -186353621));
					}
					else if (catStr == unchecked(Strings.StringTable.aoCfdEPgSSX(938169577 - 1329908945 ^ -391764300) + ValdaLor.Controls.CurrencyLabel.Currency + Strings.StringTable.aoCfdEPgSSX(123939433 - -1607469971 ^ 1731396194)))
					{
						printData.Append(Strings.StringTable.aoCfdEPgSSX(1482652636 ^ 1482270616) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(catStr)) + Strings.StringTable.aoCfdEPgSSX(-2060808429 ^ -2060830183));
					}
				}
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-999641371 >> 2 ^ -249946633));
				// Rows are written in itemArr order. With no rows, only the fragments around the
				// names are written.
				for (int i1 = 0; i1 < itemArr.Count; i1++)
				{
					printData.Append(Strings.StringTable.aoCfdEPgSSX(-1695134223 ^ -1695089721));
					// i2 indexes both itemArr[i1] and totalArr, up to the first row's length.
					// totalArr needs at least that many entries, and every row must be at least as
					// long as the first, or an IndexOutOfRangeException follows.
					for (int i2 = 0; i2 < itemArr[0].Length; i2++)
					{
						// A cell is written only when totalArr[i2] equals one of the fixed names,
						// each with its own leading fragment. A column whose name matches none of
						// them gets no cell in any row. Cells use fontArr[4], not the fontArr[3]
						// used for names.
						if (totalArr[i2] == Strings.StringTable.aoCfdEPgSSX(175533786 ^ 175527564))
						{
							printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(852692946 + 252687267) ^ 1105467495) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[4], Formatters.DateFormatter.FixText(itemArr[i1][i2])) + Strings.StringTable.aoCfdEPgSSX(423652133 ^ 423681583));
						}
						else if (totalArr[i2] == Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929624264))
						{
							printData.Append(Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1159891498) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[4], Formatters.DateFormatter.FixText(itemArr[i1][i2])) + Strings.StringTable.aoCfdEPgSSX(11050499 ^ 11021065));
						}
						else if (totalArr[i2] == Strings.StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319922779))
						{
							printData.Append(Strings.StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209290033) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[4], Formatters.DateFormatter.FixText(itemArr[i1][i2])) + Strings.StringTable.aoCfdEPgSSX(-281025494 ^ -281063136));
						}
						else if (totalArr[i2] == Strings.StringTable.aoCfdEPgSSX(423652133 ^ 424063305))
						{
							printData.Append(Strings.StringTable.aoCfdEPgSSX(-281025494 ^ -281460936) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[4], Formatters.DateFormatter.FixText(itemArr[i1][i2])) + Strings.StringTable.aoCfdEPgSSX(-186331871 ^ -186353621));
						}
						else if (totalArr[i2] == Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966816436))
						{
							printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -392146166) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[4], Formatters.DateFormatter.FixText(itemArr[i1][i2])) + Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939015942));
						}
						else if (totalArr[i2] == Strings.StringTable.aoCfdEPgSSX(~-977369140 ^ 977393311) + ValdaLor.Controls.CurrencyLabel.Currency + Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140124075))
						{
							printData.Append(Strings.StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42074117) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[4], Formatters.DateFormatter.FixText(itemArr[i1][i2])) + Strings.StringTable.aoCfdEPgSSX(-1695134223 ^ -1695090437));
						}
					}
					printData.Append(Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -457126774));
				}
			}
			// The description is printed only when DescEnable is set and Desc is non-empty. A
			// substring of Desc is replaced before FixText runs.
			if (disDt.SignDescList[0].DescEnable && disDt.SignDescList[0].Desc != "")
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(1396680984 ^ 1396262180) + Formatters.DateFormatter.FixText(disDt.SignDescList[0].Desc.Replace(Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84226815), Strings.StringTable.aoCfdEPgSSX(-1106657527 ^ -1106703783))) + Strings.StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162716019));
			}
			if (disDt.SignDescList[0].SignEnable)
			{
				string isDigital = Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118767198);
				// Here the digital variant depends on SignDigitalEnable alone. No substring of
				// strfish is checked, as BuildReceipt does with its number.
				if (disDt.SignDescList[0].SignDigitalEnable)
				{
					isDigital = Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2086421855) + Config.AppSetup.InstallDirectory + Strings.StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661632373);
				}
				// Either substring in strfish selects the first layout group. The group rules
				// match BuildReceipt: there isDigital follows Sign1, while in the else-if group it
				// follows Sign2 when there are two or more signatures.
				if (unchecked(strfish.Contains(Strings.StringTable.aoCfdEPgSSX(-(-1834076297) ^ 1834189017)) || strfish.Contains(Strings.StringTable.aoCfdEPgSSX(852692946 + 252687267 ^ 1105234693))))
				{
					// Counts other than 1 to 4 write no signature text in either group.
					if (disDt.SignDescList[0].SignCount == 1)
					{
						printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2120198972) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1) + Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1313034774) + isDigital + Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685172977));
					}
					else if (disDt.SignDescList[0].SignCount == 2)
					{
						printData.Append(string.Concat(unchecked(new string[]{Strings.StringTable.aoCfdEPgSSX(~416100451 ^ -416013518), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1), Strings.StringTable.aoCfdEPgSSX(1761608187 + -1480506042 ^ 281145873), isDigital, Strings.StringTable.aoCfdEPgSSX(-1148241575 ^ -1148594271), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2), Strings.StringTable.aoCfdEPgSSX(-(-860395824) ^ 860782570)})));
					}
					else if (disDt.SignDescList[0].SignCount == 3)
					{
						// Three signatures: Sign1, isDigital and Sign2 in one append, then Sign3
						// alone.
						printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834427431) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1) + Strings.StringTable.aoCfdEPgSSX(402901998 ^ 402882238) + isDigital + Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1159905220) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2) + Strings.StringTable.aoCfdEPgSSX(428958990 ^ 429360084));
						printData.Append(Strings.StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456762002) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign3) + Strings.StringTable.aoCfdEPgSSX(unchecked(237508305 - -1858200092) ^ 2096040143));
					}
					else if (disDt.SignDescList[0].SignCount == 4)
					{
						// Four signatures: the same first append as for three, then Sign3 and
						// Sign4 together.
						printData.Append(Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569613380) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1) + Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523419861) + isDigital + Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091924019) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2) + Strings.StringTable.aoCfdEPgSSX(-1713910655 ^ -1714345381));
						printData.Append(Strings.StringTable.aoCfdEPgSSX(-1695134223 ^ -1695506081) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign3) + Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542796904) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign4) + Strings.StringTable.aoCfdEPgSSX(735312517 ^ 735386719));
					}
				}
				else if (disDt.SignDescList[0].SignCount == 1)
				{
					// Second group starts here: one signature prints Sign1 followed by isDigital.
					printData.Append(Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44740839) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1) + Strings.StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015559340) + isDigital + Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418402622));
				}
				else if (disDt.SignDescList[0].SignCount == 2)
				{
					// Second group, two signatures: both names first, isDigital last.
					printData.Append(Strings.StringTable.aoCfdEPgSSX(900815776 ^ 1655684855 ^ 1461193209) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1) + Strings.StringTable.aoCfdEPgSSX(-1974471774 ^ -1974926750) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2) + Strings.StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319764819) + isDigital + Strings.StringTable.aoCfdEPgSSX(-1695134223 ^ -1695089681));
				}
				else if (disDt.SignDescList[0].SignCount == 3)
				{
					// Second group, three signatures: Sign1, Sign2 and isDigital, then Sign3 on
					// its own.
					printData.Append(string.Concat(unchecked(new string[]{Strings.StringTable.aoCfdEPgSSX(127475729 + 2094531037 ^ -2072523456), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1), Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277656174), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2), Strings.StringTable.aoCfdEPgSSX(-1907073921 + -2048508688 ^ 339356735), isDigital, Strings.StringTable.aoCfdEPgSSX(1037615636 ^ 1037595658)})));
					printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(237508305 - -1858200092) ^ 2096043075) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign3) + Strings.StringTable.aoCfdEPgSSX(-999641371 >> 2 ^ -249799781));
				}
				else if (disDt.SignDescList[0].SignCount == 4)
				{
					// Second group, four signatures: Sign1, Sign2 and isDigital, then Sign3 and
					// Sign4.
					printData.Append(Strings.StringTable.aoCfdEPgSSX(-455690993 ^ -456107615) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1) + Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352502626) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2) + Strings.StringTable.aoCfdEPgSSX(2075488206 ^ 2075515550) + isDigital + Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -158471361));
					printData.Append(Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515847905) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign3) + Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159014670) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign4) + Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100788861));
				}
			}
			// Closing fragment for the signature area, written in every case.
			printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860368728));
			// Unlike BuildReceipt, no disDt.Read() comes before this test, so the Tel and Address
			// values are those already held by DisplayData. Only the value 3 prints each part.
			if (disDt.Tel == 3 || disDt.Address == 3)
			{
				string telandAdd = "";
				if (disDt.Tel == 3)
				{
					telandAdd = telandAdd + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[1], Formatters.DateFormatter.FixText(disDt.TelText)) + Strings.StringTable.aoCfdEPgSSX(1037615636 ^ 1037596484);
				}
				if (disDt.Address == 3)
				{
					// The address uses fontArr[2], and the telephone above uses fontArr[1].
					telandAdd = telandAdd + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[2], disDt.AddressText) + Strings.StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1728017003);
				}
				printData.Append(Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44886581));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-1465365746 ^ -1464950044) + telandAdd + Strings.StringTable.aoCfdEPgSSX(-2133133741 ^ -2133179559));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(~416100451 ^ -416122126));
			}
			// Closes the document with BuildFooter and the endinfo from BuildPrintDocument.
			printData.Append(PrintLayout.ReceiptFormatter.BuildFooter(endinfo));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400159697));
			// Returns the text; nothing is printed or stored here.
			return printData.ToString();
		}



		/// <summary>
		/// Builds the receipt layout whose width is set from DisplayData.FishWidth. It has no
		/// isMaster parameter and no catArr. strList holds the labels paired by index with topArr.
		/// totalArr and itemArr follow the same column rules as BuildDetailedReceipt, with seven
		/// column names recognised here instead of six.
		/// </summary>
		public static string BuildWidthReceipt(string strfish, List<string> strList, List<string> topArr, List<string> totalArr, List<string[]> itemArr)
		{
			DisplayInfo disDt = Utils.DisplayData;
			// int.Parse throws FormatException when FishWidth is not an integer, and
			// ArgumentNullException when it is null. It uses the current culture.
			int w = int.Parse(disDt.FishWidth);
			// w is the configured width less 6. For example, "58" gives 52. There is no lower
			// bound, so a width under 6 makes w negative, and that value is still written and
			// passed on.
			w = w - 6;
			Font[] fontArr;
			string endinfo;
			StringBuilder printData = new StringBuilder();
			// BuildFishHeader takes the place of BuildPrintDocument and fills fontArr and endinfo
			// the same way.
			printData.Append(PrintLayout.ReceiptFormatter.BuildFishHeader(out fontArr, out endinfo));
			// w is written as text and also passed with fontArr[4] to BuildFontSpecWithIndex, so
			// the header and the font spec use the same reduced width.
			printData.Append(Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352620338) + w.ToString() + Strings.StringTable.aoCfdEPgSSX(-1974471774 ^ -1974514158) + PrintLayout.ReceiptFormatter.BuildFontSpecWithIndex(fontArr[4], w) + Strings.StringTable.aoCfdEPgSSX(unchecked(852692946 + 252687267) ^ 1105360543));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451562231));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-1440235460 ^ -1440666948) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(strfish)) + Strings.StringTable.aoCfdEPgSSX(-1465365746 ^ -1465319932));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-5283729 ^ -5253599));
			// Pair 0 is printed on its own only when topArr[0] is non-empty. Unlike
			// BuildDetailedReceipt, it comes before pair 1.
			if (topArr[0] != "")
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310596807));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -392135934) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(strList[0])) + Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523419791));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939424050) + Formatters.DateFormatter.FixText(topArr[0]) + Strings.StringTable.aoCfdEPgSSX(900815776 ^ 1655684855 ^ 1461604445));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(428958990 ^ 428987200));
			}
			// Pair 1 is printed without a condition, between its own opening and closing
			// fragments.
			printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1278100994));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -169978415) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(strList[1])) + Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -222120730));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545394290) + Formatters.DateFormatter.FixText(topArr[1]) + Strings.StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965799815));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-555002266 ^ -554967000));
			// With at least 10 entries, pairs 8 and 9 are each printed only when their own value
			// is non-empty, unlike BuildDetailedReceipt, which prints pair 8 whenever this block
			// runs.
			if (topArr.Count > 9)
			{
				if (topArr[8] != "")
				{
					printData.Append(Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951028501));
					printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1674019686) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(strList[8])) + Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648423767));
					printData.Append(Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378232723) + Formatters.DateFormatter.FixText(topArr[8]) + Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629760645));
					printData.Append(Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966837326));
				}
				if (topArr[9] != "")
				{
					printData.Append(Strings.StringTable.aoCfdEPgSSX(-455690993 ^ -455736519));
					printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834433427) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(strList[9])) + Strings.StringTable.aoCfdEPgSSX(925632844 ^ 925678662));
					printData.Append(Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1837569504) + Formatters.DateFormatter.FixText(topArr[9]) + Strings.StringTable.aoCfdEPgSSX(1726716696 ^ 1726688786));
					printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58638005));
				}
			}
			// Pair 2: the label span and the value are joined directly, with no fragment between
			// them.
			if (topArr[2] != "")
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-653010601 ^ -653037727));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091923369) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(strList[2])) + Formatters.DateFormatter.FixText(topArr[2]) + Strings.StringTable.aoCfdEPgSSX(unchecked(123939433 - -1607469971) ^ 1731428598));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-1917668705 ^ -1917713199));
			}
			// Only topArr[3] is tested; pair 4 comes with it even when topArr[4] is empty.
			if (topArr[3] != "")
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542911378));
				printData.Append(unchecked(Strings.StringTable.aoCfdEPgSSX(-(632280625) ^ -631842091) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(strList[3])) + Strings.StringTable.aoCfdEPgSSX(-(-1834076297) ^ 1834057091)));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-2060808429 ^ -2060682195) + Formatters.DateFormatter.FixText(topArr[3]) + Strings.StringTable.aoCfdEPgSSX(-2135152149 ^ -2135122719));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100279431));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1171190440));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -378714597) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(strList[4])) + Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -457125938));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -392135898) + Formatters.DateFormatter.FixText(topArr[4]) + Strings.StringTable.aoCfdEPgSSX(-281025494 ^ -281063136));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965800131));
			}
			// The && keeps topArr[10] from being read when the list is shorter than 11.
			if (topArr.Count > 10 && topArr[10] != "")
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172467894));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079519575) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(strList[10])) + Strings.StringTable.aoCfdEPgSSX(-2060808429 ^ -2060830183));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -456746856) + Formatters.DateFormatter.FixText(topArr[10]) + Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091775425));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(91772200 ^ 91808614));
			}
			// Pair 5 is printed without a condition, and both label and value are wrapped with
			// fontArr[3].
			printData.Append(Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310596807));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118765510) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(strList[5])) + Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545248326));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-555002266 ^ -554844862) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(topArr[5])) + Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140156223));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -222120030));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965800123));
			// Pair 6 is printed without a condition; its value goes through FixText only.
			printData.Append(Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84123753) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(strList[6])) + Strings.StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2119790538) + Formatters.DateFormatter.FixText(topArr[6]) + Strings.StringTable.aoCfdEPgSSX(259291438 ^ 259312676));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929995980));
			// Pair 7 only when non-empty. A substring is replaced in the raw value before FixText.
			if (topArr[7] != "")
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162715995));
				printData.Append(string.Concat(unchecked(new string[]{Strings.StringTable.aoCfdEPgSSX(-(1188199209) ^ -1188333643), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(strList[7])), Strings.StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209678463), Formatters.DateFormatter.FixText(topArr[7].Replace(Strings.StringTable.aoCfdEPgSSX(426916896 + -980752207 ^ -553820705), Strings.StringTable.aoCfdEPgSSX(1238078683 + -222499551 ^ 1015559340))), Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523419791)})));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1728016757));
			}
			// Pair 8 again, now with a substring replacement. With 10 or more entries and a
			// non-empty topArr[8], it appears both here and in the earlier block.
			if (topArr.Count > 8 && topArr[8] != "")
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815349264));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -158618045) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(strList[8])) + Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629794771) + Formatters.DateFormatter.FixText(topArr[8].Replace(Strings.StringTable.aoCfdEPgSSX(-1974471774 ^ -1974498644), Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623509492))) + Strings.StringTable.aoCfdEPgSSX(unchecked(2052491022 - -537596832) ^ -1704906844));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-2135152149 ^ -2135122011));
			}
			// A null totalArr skips the column names and all item rows.
			if (totalArr != null)
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172467894));
				foreach (string totalStr in totalArr)
				{
					// For the first three recognised names, the printed text is a separate
					// string-table entry rather than totalStr itself. From the fourth name on,
					// totalStr is printed as given.
					if (totalStr == Strings.StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684305964))
					{
						printData.Append(unchecked(Strings.StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172090118) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(Strings.StringTable.aoCfdEPgSSX(-(1188199209) ^ -1188190271))) + Strings.StringTable.aoCfdEPgSSX(992755728 - 2124515157 ^ -1131803215)));
					}
					else if (totalStr == Strings.StringTable.aoCfdEPgSSX(925632844 ^ 925553414))
					{
						printData.Append(Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277656688) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(Strings.StringTable.aoCfdEPgSSX(-186331871 ^ -186320953))) + Strings.StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 2706081));
					}
					else if (totalStr == Strings.StringTable.aoCfdEPgSSX(1396272837 ^ 1396683933))
					{
						printData.Append(Strings.StringTable.aoCfdEPgSSX(-1917668705 ^ -1917556829) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1837227302))) + Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569755112));
					}
					else if (totalStr == Strings.StringTable.aoCfdEPgSSX(unchecked(127475729 + 2094531037) ^ -2072511614))
					{
						printData.Append(unchecked(Strings.StringTable.aoCfdEPgSSX(852692946 + 252687267 ^ 1105466953) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(totalStr)) + Strings.StringTable.aoCfdEPgSSX(852692946 + 252687267 ^ 1105360511)));
					}
					else if (totalStr == Strings.StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1727889487))
					{
						printData.Append(Strings.StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209292575) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(totalStr)) + Strings.StringTable.aoCfdEPgSSX(1984844393 ^ 1984882531));
					}
					else if (totalStr == Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100308601))
					{
						printData.Append(unchecked(Strings.StringTable.aoCfdEPgSSX(-1284834497 - 135821930 ^ -1420536343) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(totalStr)) + Strings.StringTable.aoCfdEPgSSX(760156804 + 2102929780 ^ -1431859470)));
					}
					else if (totalStr == Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33732332) + ValdaLor.Controls.CurrencyLabel.Currency + Strings.StringTable.aoCfdEPgSSX(1025689694 ^ 1025703872))
					{
						printData.Append(Strings.StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132982560) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], Formatters.DateFormatter.FixText(totalStr)) + Strings.StringTable.aoCfdEPgSSX(428958990 ^ 428986372));
					}
				}
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079932323));
				// The row rules match BuildDetailedReceipt: the bound comes from
				// itemArr[0].Length, and totalArr is indexed with the same i2.
				for (int i1 = 0; i1 < itemArr.Count; i1++)
				{
					printData.Append(Strings.StringTable.aoCfdEPgSSX(1037615636 ^ 1037595682));
					for (int i2 = 0; i2 < itemArr[0].Length; i2++)
					{
						// Only columns whose name matches one of the seven fixed names produce a
						// cell, each using fontArr[4].
						if (totalArr[i2] == Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378377467))
						{
							printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(60869803 + -2034337399) ^ -1973838554) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[4], Formatters.DateFormatter.FixText(itemArr[i1][i2])) + Strings.StringTable.aoCfdEPgSSX(428958990 ^ 428986372));
						}
						else if (totalArr[i2] == Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118752978))
						{
							printData.Append(Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629635229) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[4], Formatters.DateFormatter.FixText(itemArr[i1][i2])) + Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352618408));
						}
						else if (totalArr[i2] == Strings.StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 3089907))
						{
							printData.Append(Strings.StringTable.aoCfdEPgSSX(-1974471774 ^ -1974916944) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[4], Formatters.DateFormatter.FixText(itemArr[i1][i2])) + Strings.StringTable.aoCfdEPgSSX(153462028 ^ -1924566171 ^ -2073271453));
						}
						else if (totalArr[i2] == Strings.StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319922799))
						{
							printData.Append(Strings.StringTable.aoCfdEPgSSX(175533786 ^ 175158728) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[4], Formatters.DateFormatter.FixText(itemArr[i1][i2])) + Strings.StringTable.aoCfdEPgSSX(-1713910655 ^ -1713931893));
						}
						else if (totalArr[i2] == Strings.StringTable.aoCfdEPgSSX(-1974471774 ^ -1974618922))
						{
							printData.Append(Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -456744490) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[4], Formatters.DateFormatter.FixText(itemArr[i1][i2])) + Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515469125));
						}
						else if (totalArr[i2] == Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506627826))
						{
							printData.Append(Strings.StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789369540) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[4], Formatters.DateFormatter.FixText(itemArr[i1][i2])) + Strings.StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1728016945));
						}
						else if (totalArr[i2] == Strings.StringTable.aoCfdEPgSSX(259291438 ^ 259315586) + ValdaLor.Controls.CurrencyLabel.Currency + Strings.StringTable.aoCfdEPgSSX(-1713910655 ^ -1713898721))
						{
							printData.Append(Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1837579764) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[4], Formatters.DateFormatter.FixText(itemArr[i1][i2])) + Strings.StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42232317));
						}
					}
					printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451562127));
				}
			}
			// The description is printed only when enabled and non-empty. Its replacement runs
			// before FixText.
			if (disDt.SignDescList[0].DescEnable && disDt.SignDescList[0].Desc != "")
			{
				printData.Append(Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310710543) + Formatters.DateFormatter.FixText(unchecked(disDt.SignDescList[0].Desc.Replace(Strings.StringTable.aoCfdEPgSSX(-831817832 + 990983990 ^ 159176640), Strings.StringTable.aoCfdEPgSSX(-(632280625) ^ -632251233)))) + Strings.StringTable.aoCfdEPgSSX(-173935699 ^ -173980237));
			}
			if (disDt.SignDescList[0].SignEnable)
			{
				string isDigital = Strings.StringTable.aoCfdEPgSSX(1394004284 ^ 1393570810);
				// Only SignDigitalEnable is tested. The digital fragment here also carries a size
				// worked out from w, unlike the other two methods.
				if (disDt.SignDescList[0].SignDigitalEnable)
				{
					// The signature image width is 40 percent of w. For example, w = 74 gives
					// 29.6. That double is formatted with the invariant culture, so the decimal
					// separator is always a dot.
					isDigital = Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1313149808) + (w * 0.4).ToString(System.Globalization.CultureInfo.InvariantCulture) + Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542796228) + Config.AppSetup.InstallDirectory + Strings.StringTable.aoCfdEPgSSX(unchecked(992755728 - 2124515157) ^ -1131652153);
				}
				// Either substring in strfish selects the first group, where isDigital follows
				// Sign1. In the else-if group it follows Sign2 when there are two or more
				// signatures. Counts outside 1 to 4 print no signatures.
				if (strfish.Contains(Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150787962)) || strfish.Contains(Strings.StringTable.aoCfdEPgSSX(-1440235460 ^ -1440380852)))
				{
					if (disDt.SignDescList[0].SignCount == 1)
					{
						printData.Append(Strings.StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319912099) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1) + Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66241891) + isDigital + Strings.StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1432236412));
					}
					else if (disDt.SignDescList[0].SignCount == 2)
					{
						printData.Append(Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310711889) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1) + Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951028851) + isDigital + Strings.StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965947495) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2) + Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1170776652));
					}
					else if (disDt.SignDescList[0].SignCount == 3)
					{
						// Three signatures: Sign1, isDigital and Sign2 in one append, then Sign3
						// alone.
						printData.Append(Strings.StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42084439) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1) + Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -632251233) + isDigital + Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966984938) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2) + Strings.StringTable.aoCfdEPgSSX(153462028 ^ -1924566171 ^ -2073415501));
						printData.Append(Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84131665) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign3) + Strings.StringTable.aoCfdEPgSSX(259291438 ^ 259162426));
					}
					else if (disDt.SignDescList[0].SignCount == 4)
					{
						// Four signatures: the first append matches the three-signature case, and
						// the next pairs Sign3 with Sign4.
						printData.Append(string.Concat(unchecked(new string[]{Strings.StringTable.aoCfdEPgSSX(1238078683 + -222499551 ^ 1015969116), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1), Strings.StringTable.aoCfdEPgSSX(-(750475257) ^ -750510761), isDigital, Strings.StringTable.aoCfdEPgSSX(1984844393 ^ 1984472195), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2), Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260710725)})));
						printData.Append(Strings.StringTable.aoCfdEPgSSX(1482652636 ^ 1482264444) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign3) + Strings.StringTable.aoCfdEPgSSX(-1465365746 ^ -1464945988) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign4) + Strings.StringTable.aoCfdEPgSSX(735312517 ^ 735386719));
					}
				}
				else if (disDt.SignDescList[0].SignCount == 1)
				{
					// Second group starts here: Sign1 followed by isDigital.
					printData.Append(Strings.StringTable.aoCfdEPgSSX(-281025494 ^ -281472886) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1) + Strings.StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319764819) + isDigital + Strings.StringTable.aoCfdEPgSSX(1543867839 ^ 1543731395));
				}
				else if (disDt.SignDescList[0].SignCount == 2)
				{
					// Second group, two signatures: Sign1, Sign2, then isDigital.
					printData.Append(Strings.StringTable.aoCfdEPgSSX(1707867869 ^ 1707936381) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1) + Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545392894) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2) + Strings.StringTable.aoCfdEPgSSX(-5283729 ^ -5253825) + isDigital + Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815349288));
				}
				else if (disDt.SignDescList[0].SignCount == 3)
				{
					// Second group, three signatures: Sign1, Sign2 and isDigital, then Sign3
					// alone.
					printData.Append(Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515845871) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1) + Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352504592) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2) + Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33729808) + isDigital + Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310596847));
					printData.Append(Strings.StringTable.aoCfdEPgSSX(91772200 ^ 92184968) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign3) + Strings.StringTable.aoCfdEPgSSX(unchecked(-1907073921 + -2048508688) ^ 339501435));
				}
				else if (disDt.SignDescList[0].SignCount == 4)
				{
					// Second group, four signatures: Sign1, Sign2 and isDigital, then Sign3 and
					// Sign4.
					printData.Append(string.Concat(unchecked(new string[]{Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1159898524), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign1), Strings.StringTable.aoCfdEPgSSX(-2135152149 ^ -2135240615), PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign2), Strings.StringTable.aoCfdEPgSSX(-(632280625) ^ -632251233), isDigital, Strings.StringTable.aoCfdEPgSSX(-(892098386) ^ -892133712)})));
					printData.Append(Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621555121) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign3) + Strings.StringTable.aoCfdEPgSSX(153462028 ^ -1924566171 ^ -2073415717) + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[3], disDt.SignDescList[0].Sign4) + Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834430035));
				}
			}
			// Closing fragment for the signature area, written whether or not one was produced.
			printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159127718));
			// Same rule as the other layouts: only the value 3 prints each part, the telephone
			// before the address, and no Read() call comes first.
			if (disDt.Tel == 3 || disDt.Address == 3)
			{
				string telandAdd = "";
				if (disDt.Tel == 3)
				{
					telandAdd = telandAdd + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[1], Formatters.DateFormatter.FixText(disDt.TelText)) + Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100375031);
				}
				if (disDt.Address == 3)
				{
					telandAdd = telandAdd + PrintLayout.ReceiptFormatter.FormatFontSpan(fontArr[2], disDt.AddressText) + Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159128478);
				}
				printData.Append(Strings.StringTable.aoCfdEPgSSX(~416100451 ^ -416122400));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(402901998 ^ 402989572) + telandAdd + Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140156223));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319764845));
			}
			// The date line is printed only when PrintDate is exactly 2.
			if (disDt.PrintDate == 2)
			{
				// color starts as a fixed string-table entry and is swapped for another only when
				// PrintDateColor is 1. Every other value keeps the default.
				string color = Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621144319);
				if (disDt.PrintDateColor == 1)
				{
					color = Strings.StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789232582);
				}
				// endinfo is written into the date line as well as into the closing block below,
				// so the same header output appears twice when the date is printed.
				printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(852692946 + 252687267) ^ 1105362587) + color + Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1837193370) + endinfo + Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648425161));
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079934279));
				// The time is formatted from DateTime.Now and the date separately from
				// DateTime.Today through ToPersianDate. Around midnight the two reads can fall on
				// different days.
				printData.Append(Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515466509) + Formatters.DateFormatter.FixText(System.DateTime.Now.ToString(Strings.StringTable.aoCfdEPgSSX(1037615636 ^ 1037596532))) + Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1837193642) + Formatters.DateFormatter.FixText(Formatters.DateFormatter.ToPersianDate(System.DateTime.Today)));
				// Closes the date line.
				printData.Append(Strings.StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456608310));
			}
			// This layout does not call BuildFooter. It writes its own closing block around
			// endinfo and then adds further fragments.
			printData.Append(unchecked(Strings.StringTable.aoCfdEPgSSX(1761608187 + -1480506042 ^ 281147431) + endinfo + Strings.StringTable.aoCfdEPgSSX(-1636716596 + -36905036 ^ -1673637978)));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -632250375));
			// Config.AppSetup.DecodedValue04 is inserted as given, without FixText.
			printData.Append(Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100281443) + Config.AppSetup.DecodedValue04 + Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33729586));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(259291438 ^ 259313504));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951028555));
			printData.Append(Strings.StringTable.aoCfdEPgSSX(-1369901769 ^ -1369939707));
			// Returns the text; nothing is printed here.
			return printData.ToString();
		}
	}
}

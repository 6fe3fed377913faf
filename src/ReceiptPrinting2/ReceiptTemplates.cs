/*
 * Builds three printable documents as strings: a receipt with a free-form table, a full-width
 * invoice, and a narrow invoice whose width comes from a display setting. Each method first calls
 * a header helper on PrintTemplateBase, which returns the header text and also hands back, through
 * out parameters, the font array and a page style. The method then appends fixed fragments from
 * Resources.StringDecoder.Decode around caller text that has been passed through
 * CalendarHelpers.Formatter.Localize and, for most labels, wrapped by ApplyFont. All three read
 * the shared Utils.DisplayData object for the signature labels, contact details and, in the
 * invoices, a description; the narrow invoice also reads the width and date settings from it. The
 * font array is indexed from 1 to 4, so the header helpers must return at least five fonts.
 */
using ValdaLor.Controls;
using System;
using System.Collections.Generic;
using System.Text;
using ValdaLor.Code;
using System.Drawing;

namespace ReceiptPrinting2
{
	/// <summary>
	/// Holds only static builders and no fields. The methods share nothing but the
	/// PrintTemplateBase helpers and the object returned by Utils.DisplayData. Each method builds a
	/// fresh StringBuilder, so calls do not leave text behind for the next call.
	/// </summary>
	internal class ReceiptTemplates : Helpers.PrintTemplateBase
	{
		/// <summary>
		/// Builds a receipt: a title line, a header row from headers, one line per entry in rows,
		/// an optional totals line, an optional note, signature labels, and contact text. headers,
		/// rows and title must not be null. totals may be null to skip the totals line. note must
		/// not be null, because only the empty string skips the note section and the non-empty path
		/// calls note.Replace. option is passed straight to BuildHeader.
		/// </summary>
		public static string BuildReceipt(string title, List<string> headers, List<string[]> rows, string[] totals, bool option, string note)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// Holds the shared settings object, not a copy. Read() is called on this same
			// reference further down, before the contact checks.
			DisplayInfo displayData = Utils.DisplayData;
			string pageStyle;
			Font[] fonts;
			// BuildHeader fills both fonts and pageStyle as out parameters, so neither is usable
			// before this call. pageStyle is kept until the end, where it is handed to
			// BuildFooter.
			stringBuilder.Append(Helpers.PrintTemplateBase.BuildHeader(option, out fonts, out pageStyle));
			// The header count drives two later values: the number written into the title line,
			// and the totals arithmetic. It does not limit how many cells each row prints, because
			// the row loop uses the length of rows[0].
			int columnCount = headers.Count;
			// The style from fonts[4] is written only once, before the table. Row cells below are
			// localized but not wrapped with ApplyFont, while the title, header and totals cells
			// use fonts[3].
			stringBuilder.Append(Resources.StringDecoder.Decode(-1767518131 ^ -1767547075) + Helpers.PrintTemplateBase.GetFontStyle(fonts[4]) + Resources.StringDecoder.Decode(unchecked(22350880 + 1350479249) ^ 1372796543));
			stringBuilder.Append(Resources.StringDecoder.Decode(-2062915227 ^ -2062760985));
			// columnCount is written into the fragment before the title. With three headers, for
			// example, the number 3 is placed there, so the title line is tied to the header count
			// and not to the row width.
			stringBuilder.Append(Resources.StringDecoder.Decode(150801426 ^ 150832070) + columnCount + Resources.StringDecoder.Decode(-183117862 ^ -183272002) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(title)) + Resources.StringDecoder.Decode(-243161251 << 4 ^ 404415954));
			stringBuilder.Append(Resources.StringDecoder.Decode(16849792 << 6 ^ 1078358042));
			// Header cells keep the order of the headers list. Each one is localized first and
			// then wrapped with fonts[3].
			foreach (string header in headers)
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(1267306729 << 1 ^ -1760195770) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(header)) + Resources.StringDecoder.Decode(2120141773 ^ 1477556103 ^ 642773668));
			}
			stringBuilder.Append(Resources.StringDecoder.Decode(1151751526 ^ 1151780180));
			stringBuilder.Append(Resources.StringDecoder.Decode(-2086768891 ^ -2087139917));
			// Each row opens and closes with its own fragments. If rows is empty, no rows are
			// written and rows[0] is never read.
			foreach (string[] row in rows)
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(-799930184 ^ -799893342));
				// Every row is walked up to the length of the first row. Each later row must
				// therefore have at least that many cells, or row[i] throws. Any extra cells
				// beyond that length are not printed.
				for (int i = 0; i < rows[0].Length; i++)
				{
					stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-(-1439032806)) ^ 1439004070) + CalendarHelpers.Formatter.Localize(row[i]) + Resources.StringDecoder.Decode(~386918623 ^ -386885170));
				}
				stringBuilder.Append(Resources.StringDecoder.Decode(-572985363 ^ -573014049));
			}
			// totals[0] is treated as the label and totals[1] onward as the values. A null totals
			// array skips the whole totals line.
			if (totals != null)
			{
				// Counts the value entries that will get their own cell. Only the exact empty
				// string is skipped, so a null entry counts as filled.
				int filledCount = 0;
				// The count starts at 1 so that the label in totals[0] is not counted as a value
				// cell.
				for (int j = 1; j < totals.Length; j++)
				{
					if (totals[j] != "")
					{
						filledCount++;
					}
				}
				// The label takes up the columns that no value fills. For example, with 5 headers
				// and totals = {"Sum", "", "", "10", "20"}, filledCount is 2, so 3 is written
				// before the label, followed by two value cells. If the filled values reach or
				// pass the header count, the difference is 0 or less and no totals line is written
				// at all.
				if (columnCount - filledCount > 0)
				{
					// The remaining-column count computed above goes into the fragment before the
					// label. The label itself is localized and then wrapped with fonts[3].
					stringBuilder.Append(Resources.StringDecoder.Decode(1290881014 << 2 ^ 868585484) + (columnCount - filledCount) + Resources.StringDecoder.Decode(624037673 ^ 624207347) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(totals[0])) + Resources.StringDecoder.Decode(unchecked(1211873739 - 323383435) ^ 888522670));
					// The same non-empty filter as in the counting loop is used here, so the
					// number of cells written matches filledCount.
					for (int j = 1; j < totals.Length; j++)
					{
						if (totals[j] != "")
						{
							stringBuilder.Append(Resources.StringDecoder.Decode(1632815726 ^ 1632919802) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(totals[j])) + Resources.StringDecoder.Decode(unchecked(-1216632280 - 1342833305) ^ 1735469409));
						}
					}
					stringBuilder.Append(Resources.StringDecoder.Decode(917168249 ^ 917139531));
				}
			}
			// The note is printed as its own block between the table and the signatures.
			if (note != "")
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(-1025572405 ^ -1025535535));
				// The Replace on the raw note runs before Localize, so the substitution sees the
				// caller's text and not the localized result.
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(595729864 - 1392295204) ^ -796666010) + CalendarHelpers.Formatter.Localize(note.Replace(Resources.StringDecoder.Decode(-1298053047 ^ -1298066105), Resources.StringDecoder.Decode(~-338996466 ^ 338961349))) + Resources.StringDecoder.Decode(unchecked(-294897554) ^ -294865280));
				stringBuilder.Append(Resources.StringDecoder.Decode(1629769146 ^ 1629805960));
			}
			// Only the first entry of SignDescList is consulted. The list must hold at least one
			// entry whenever this method runs, even if signing is disabled, because the condition
			// itself indexes [0].
			if (displayData.SignDescList[0].SignEnable)
			{
				// signImage starts as a fixed fragment and is used as-is unless the
				// digital-signature branch below replaces it.
				string signImage = Resources.StringDecoder.Decode(unchecked(-2013323983 - -1522959745) ^ -490530146);
				// The branded image from Branding.BrandInfo.SignImage is used only when digital
				// signing is on and the title does not contain a certain fixed fragment. Otherwise
				// the default fragment from above stays in place.
				if (displayData.SignDescList[0].SignDigitalEnable && !title.Contains(Resources.StringDecoder.Decode(1915793859 ^ 1916144023)))
				{
					signImage = Resources.StringDecoder.Decode(-2062915227 ^ -2062757631) + Branding.BrandInfo.SignImage + Resources.StringDecoder.Decode(1290881014 << 2 ^ 868460346);
				}
				// The title decides where the image sits. If the title contains either of two
				// fixed fragments, the image follows the first signature label. Otherwise it
				// follows the first label when there is one signature, and the second label when
				// there are two to four.
				if (title.Contains(Resources.StringDecoder.Decode(unchecked(-1602642892 - 47105998) ^ -1649882868)) || title.Contains(Resources.StringDecoder.Decode(150801426 ^ 150933912)))
				{
					// SignCount picks the layout. Only the values 1 to 4 write anything, so any
					// other count leaves the signature area empty even when signing is enabled.
					if (displayData.SignDescList[0].SignCount == 1)
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(-757250504 ^ -757334228) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(169356245 ^ 169387233) + signImage + Resources.StringDecoder.Decode(unchecked(-294897554) ^ -295009866));
					}
					else if (displayData.SignDescList[0].SignCount == 2)
					{
						// With two signatures in this branch, the order is Sign1, then the image,
						// then Sign2, all in one append.
						stringBuilder.Append(Resources.StringDecoder.Decode(109869834 ^ 109756958) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(45140407 ^ 45106819) + signImage + Resources.StringDecoder.Decode(unchecked(569211764 + 1021664401) ^ 1590977323) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(966410192 >> 2 ^ 241185716));
					}
					else if (displayData.SignDescList[0].SignCount == 3)
					{
						// With three signatures, the first append writes Sign1, the image and
						// Sign2. The next line adds Sign3 in a separate block.
						stringBuilder.Append(Resources.StringDecoder.Decode(-1198579731 ^ -1198938375) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(unchecked(-1602642892 - 47105998) ^ -1649779886) + signImage + Resources.StringDecoder.Decode(1928580955 ^ 1928688757) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(unchecked(-1627276242 - 355478580) ^ -1982385222));
						stringBuilder.Append(Resources.StringDecoder.Decode(296153772 ^ 295717816) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign3) + Resources.StringDecoder.Decode(unchecked(-1653069383 + 930183504) ^ -722526335));
					}
					else if (displayData.SignDescList[0].SignCount == 4)
					{
						// With four signatures, the order is Sign1, the image and Sign2 in the
						// first append, followed by Sign3 and Sign4 together in a second append.
						stringBuilder.Append(Resources.StringDecoder.Decode(593189350 ^ 593354994) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(1638457659 << 3 ^ 222791404) + signImage + Resources.StringDecoder.Decode(1526580133 ^ 1526429835) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(978914679 ^ 979349815));
						stringBuilder.Append(Resources.StringDecoder.Decode(1386656387 ^ 1386220439) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign3) + Resources.StringDecoder.Decode(-1150153558 ^ -1149979996) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign4) + Resources.StringDecoder.Decode(unchecked(-(-830708311)) ^ 830809623));
					}
				}
				else if (displayData.SignDescList[0].SignCount == 1)
				{
					// Outside the title match, a single signature still gets the image directly
					// after Sign1, which is the same order as the title branch for count 1.
					stringBuilder.Append(Resources.StringDecoder.Decode(2054892775 ^ 2055050739) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(956427554 ^ 956391958) + signImage + Resources.StringDecoder.Decode(~-338996466 ^ 338826537));
				}
				else if (displayData.SignDescList[0].SignCount == 2)
				{
					// Here the image moves after the second label: Sign1, Sign2, then the image.
					// This is the opposite of the title branch for count 2.
					stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-523884826) ^ -524247054) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(1915793859 ^ 1916145613) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(-1872075376 ^ -1872041308) + signImage + Resources.StringDecoder.Decode(1850085988 ^ 1850114662));
				}
				else if (displayData.SignDescList[0].SignCount == 3)
				{
					// With three signatures, the first append writes Sign1, Sign2 and then the
					// image. Sign3 follows on its own in the next append.
					stringBuilder.Append(Resources.StringDecoder.Decode(-1025572405 ^ -1025918753) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(994205716 ^ 994369050) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(~-1356358209 ^ 1356393844) + signImage + Resources.StringDecoder.Decode(650481898 ^ 650445032));
					stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-(-1980727231)) ^ 1980352171) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign3) + Resources.StringDecoder.Decode(16849792 << 6 ^ 1077959816));
				}
				else if (displayData.SignDescList[0].SignCount == 4)
				{
					// With four signatures, the first append writes Sign1, Sign2 and then the
					// image. Sign3 and Sign4 follow together in the second append.
					stringBuilder.Append(Resources.StringDecoder.Decode(1625087514 ^ 1624925966) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(unchecked(1428237962 + -189706140) ^ 1238679776) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(-657579739 ^ -657543663) + signImage + Resources.StringDecoder.Decode(-721399591 ^ -721370917));
					stringBuilder.Append(Resources.StringDecoder.Decode(1036853021 ^ 1036756489) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign3) + Resources.StringDecoder.Decode(1220130112 ^ 1220479822) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign4) + Resources.StringDecoder.Decode(-1872075376 ^ -1871914544));
				}
			}
			// This fragment is written whether or not any signature section was produced.
			stringBuilder.Append(Resources.StringDecoder.Decode(1638457659 << 3 ^ 222796180));
			// Read() runs on the shared settings object after the signature settings above have
			// been used and before Tel and Address are checked. The contact checks below therefore
			// see the state as it is after Read.
			displayData.Read();
			// Only the value 3 in either setting adds the contact block. Any other values in both
			// settings leave the block out completely.
			if (displayData.Tel == 3 || displayData.Address == 3)
			{
				// Starts empty, so when only one of Tel and Address is 3, the block holds just
				// that one part.
				string contactText = "";
				if (displayData.Tel == 3)
				{
					// TelText is localized before it is wrapped with fonts[1].
					contactText = contactText + Helpers.PrintTemplateBase.ApplyFont(fonts[1], CalendarHelpers.Formatter.Localize(displayData.TelText)) + Resources.StringDecoder.Decode(unchecked(1283522411 - 1127926000) ^ 155629903);
				}
				if (displayData.Address == 3)
				{
					// AddressText is wrapped with fonts[2] but, unlike TelText, is not passed
					// through Localize.
					contactText = contactText + Helpers.PrintTemplateBase.ApplyFont(fonts[2], displayData.AddressText) + Resources.StringDecoder.Decode(-1525052491 ^ -1525087103);
				}
				// The collected contact text is written between an opening fragment and a closing
				// fragment.
				stringBuilder.Append(Resources.StringDecoder.Decode(1928580955 ^ 1928552251));
				stringBuilder.Append(Resources.StringDecoder.Decode(696581929 ^ -653610700 ^ -259460787) + contactText + Resources.StringDecoder.Decode(406537161 ^ 406572327));
				stringBuilder.Append(Resources.StringDecoder.Decode(1267306729 << 1 ^ -1760317824));
			}
			// The pageStyle from BuildHeader is handed back to BuildFooter so that the footer
			// matches the header.
			stringBuilder.Append(Helpers.PrintTemplateBase.BuildFooter(pageStyle));
			stringBuilder.Append(Resources.StringDecoder.Decode(45140407 ^ 45134293));
			return stringBuilder.ToString();
		}
		/// <summary>
		/// Builds a full-width invoice from parallel lists: labels[k] is the caption for values[k].
		/// values needs at least 8 entries, because indices 0 to 7 are read regardless of the
		/// settings. Indices 8, 9 and 10 are read only when the list is long enough. columns and
		/// rows describe an optional item table, and option is passed to BuildHeader.
		/// </summary>
		public static string BuildInvoice(string title, bool option, List<string> labels, List<string> values, List<string> columns, List<string[]> rows)
		{
			StringBuilder stringBuilder = new StringBuilder();
			DisplayInfo displayData = Utils.DisplayData;
			string pageStyle;
			Font[] fonts;
			// As in BuildReceipt, fonts and pageStyle only exist after this call and are used
			// until the footer.
			stringBuilder.Append(Helpers.PrintTemplateBase.BuildHeader(option, out fonts, out pageStyle));
			// The fonts[4] style is written once before the title. The table cells later use
			// fonts[4] again through ApplyFont.
			stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1602642892 - 47105998) ^ -1649779946) + Helpers.PrintTemplateBase.GetFontStyle(fonts[4]) + Resources.StringDecoder.Decode(~-1356358209 ^ 1356393870));
			stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-(-784873390)) ^ 784902068));
			stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-217492560 + 1940434218) ^ 1723121468) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(title)) + Resources.StringDecoder.Decode(unchecked(-(-520247606)) ^ 520280024));
			stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(2042013243 - 1660580054) ^ 381461847));
			stringBuilder.Append(Resources.StringDecoder.Decode(1904668309 >> 3 ^ 238046664));
			// When values[0] is non-empty, the second pair (labels[1] and values[1]) is written
			// first and the first pair after it. When values[0] is empty, only the labels[1] and
			// values[1] pair is written.
			if (values[0] != "")
			{
				// Labels are localized and wrapped with fonts[3], while values on the following
				// line are only localized. The same split holds for most pairs in this method.
				stringBuilder.Append(Resources.StringDecoder.Decode(1613548415 >> 3 ^ 201546063) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[1])) + Resources.StringDecoder.Decode(107881066 ^ 107916420));
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1216632280 - 1342833305) ^ 1735878575) + CalendarHelpers.Formatter.Localize(values[1]) + Resources.StringDecoder.Decode(-657579739 ^ -657543221));
				stringBuilder.Append(Resources.StringDecoder.Decode(1625087514 ^ 1624907322) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[0])) + Resources.StringDecoder.Decode(49582132 >> 1 ^ 24823540));
				stringBuilder.Append(Resources.StringDecoder.Decode(-1078765158 << 5 ^ -160566432) + CalendarHelpers.Formatter.Localize(values[0]) + Resources.StringDecoder.Decode(380173260 ^ 380138786));
			}
			else
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(1283522411 - 1127926000) ^ 155252315) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[1])) + Resources.StringDecoder.Decode(-1872075376 ^ -1872041090));
				stringBuilder.Append(Resources.StringDecoder.Decode(~-229408540 ^ 229296345) + CalendarHelpers.Formatter.Localize(values[1]) + Resources.StringDecoder.Decode(1840870064 << 4 ^ -610818578));
			}
			stringBuilder.Append(Resources.StringDecoder.Decode(1638457659 << 3 ^ 222796266));
			// This block runs only when the list reaches index 9, that is, values.Count of 10 or
			// more.
			if (values.Count > 9)
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(-926335315 ^ -926306633));
				// A non-empty values[9] adds its own pair after the labels[8] and values[8] pair.
				// An empty values[9] leaves only the index-8 pair.
				if (values[9] != "")
				{
					stringBuilder.Append(Resources.StringDecoder.Decode(~-1099275407 ^ 1099127982) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[8])) + Resources.StringDecoder.Decode(unchecked(-217492560 + 1940434218) ^ 1722977844));
					stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1661616947 + 485953843) ^ -1175843296) + CalendarHelpers.Formatter.Localize(values[8]) + Resources.StringDecoder.Decode(-1529784603 ^ -1529751541));
					stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(2042013243 - 1660580054) ^ 381351237) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[9])) + Resources.StringDecoder.Decode(994205716 ^ 994242298));
					stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1602642892 - 47105998) ^ -1649667002) + CalendarHelpers.Formatter.Localize(values[9]) + Resources.StringDecoder.Decode(unchecked(-1121094989 + -1420283758) ^ 1753558443));
				}
				else
				{
					stringBuilder.Append(Resources.StringDecoder.Decode(630071962 ^ 629727930) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[8])) + Resources.StringDecoder.Decode(1517497748 ^ 1517527930));
					stringBuilder.Append(Resources.StringDecoder.Decode(-2086768891 ^ -2087135033) + CalendarHelpers.Formatter.Localize(values[8]) + Resources.StringDecoder.Decode(-696406423 ^ -696442745));
				}
				stringBuilder.Append(Resources.StringDecoder.Decode(-243161251 << 4 ^ 404415970));
			}
			// Each optional pair below is skipped when its value is the empty string. Null is not
			// treated as empty.
			if (values[2] != "")
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(2042013243 - 1660580054) ^ 381461887));
				stringBuilder.Append(Resources.StringDecoder.Decode(1151751526 ^ 1151374662) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[2])) + Resources.StringDecoder.Decode(~-1815270629 ^ 1815239178));
				stringBuilder.Append(Resources.StringDecoder.Decode(-926335315 ^ -925922961) + CalendarHelpers.Formatter.Localize(values[2]) + Resources.StringDecoder.Decode(~-1815270629 ^ 1815239178));
				stringBuilder.Append(Resources.StringDecoder.Decode(-1928493350 << 2 ^ 875989850));
			}
			// values[3] also decides whether labels[4] and values[4] are written. An index-4 value
			// with an empty values[3] is never printed.
			if (values[3] != "")
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(1290881014 << 2 ^ 868585410));
				stringBuilder.Append(Resources.StringDecoder.Decode(~2120835621 ^ -2121245190) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[3])) + Resources.StringDecoder.Decode(-700329615 << 1 ^ -1400689652));
				stringBuilder.Append(Resources.StringDecoder.Decode(702162565 << 4 ^ -1650153360) + CalendarHelpers.Formatter.Localize(values[3]) + Resources.StringDecoder.Decode(-1928493350 << 2 ^ 875992454));
				stringBuilder.Append(Resources.StringDecoder.Decode(1422821304 ^ 1422411672) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[4])) + Resources.StringDecoder.Decode(-1928493350 << 2 ^ 875992454));
				stringBuilder.Append(Resources.StringDecoder.Decode(1290881014 << 2 ^ 868474872) + CalendarHelpers.Formatter.Localize(values[4]) + Resources.StringDecoder.Decode(unchecked(-1602642892 - 47105998) ^ -1649780088));
				stringBuilder.Append(Resources.StringDecoder.Decode(2054892775 ^ 2054929621));
			}
			// The Count check comes first, so a list of exactly 8 to 10 entries skips this block
			// instead of reading past its end.
			if (values.Count > 10 && values[10] != "")
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(-2086768891 ^ -2086732001));
				stringBuilder.Append(Resources.StringDecoder.Decode(1889652468 ^ 1889996500) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[10])) + Resources.StringDecoder.Decode(150801426 ^ 150831868));
				stringBuilder.Append(Resources.StringDecoder.Decode(-1035917855 ^ -1035496925) + CalendarHelpers.Formatter.Localize(values[10]) + Resources.StringDecoder.Decode(~1338137396 ^ -1338168795));
				stringBuilder.Append(Resources.StringDecoder.Decode(49582132 >> 1 ^ 24827944));
			}
			stringBuilder.Append(Resources.StringDecoder.Decode(-2062915227 ^ -2062878337));
			// labels[5] and values[5] are always written. Unlike most values, values[5] is also
			// wrapped with fonts[3].
			stringBuilder.Append(Resources.StringDecoder.Decode(-1525052491 ^ -1524675777) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[5])) + Resources.StringDecoder.Decode(994205716 ^ 994242298));
			stringBuilder.Append(Resources.StringDecoder.Decode(-1035917855 ^ -1035475675) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(values[5])) + Resources.StringDecoder.Decode(unchecked(-259818509 + 971520838) ^ 711670231));
			stringBuilder.Append(Resources.StringDecoder.Decode(-1529784603 ^ -1529755945));
			stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(595729864 - 1392295204) ^ -796528450));
			// labels[6] and values[6] are always written, both in one append.
			stringBuilder.Append(Resources.StringDecoder.Decode(1840870064 << 4 ^ -611193858) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[6])) + Resources.StringDecoder.Decode(unchecked(-2013323983 - -1522959745) ^ -490361668) + CalendarHelpers.Formatter.Localize(values[6]) + Resources.StringDecoder.Decode(unchecked(-1216632280 - 1342833305) ^ 1735469409));
			stringBuilder.Append(Resources.StringDecoder.Decode(-2062915227 ^ -2062878377));
			if (values[7] != "")
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(1526580133 ^ 1526551487));
				// values[7] goes through Replace before Localize, so the substitution works on the
				// caller's text. Its label is wrapped with fonts[3].
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(569211764 + 1021664401) ^ 1590958397) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[7])) + Resources.StringDecoder.Decode(978914679 ^ 978912121) + CalendarHelpers.Formatter.Localize(values[7].Replace(Resources.StringDecoder.Decode(~373158560 ^ -373141423), Resources.StringDecoder.Decode(956427554 ^ 956391958))) + Resources.StringDecoder.Decode(-207748302 ^ -42407413 ^ 249980887));
				stringBuilder.Append(Resources.StringDecoder.Decode(1526724681 ^ 1526687867));
			}
			// This check is independent of the values.Count > 9 block above. When both conditions
			// hold, values[8] is written in both places.
			if (values.Count > 8 && values[8] != "")
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(313922934 ^ 313951596));
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-523884826) ^ -524228642) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[8])) + Resources.StringDecoder.Decode(unchecked(-(-367105605)) ^ 367106123) + CalendarHelpers.Formatter.Localize(values[8].Replace(Resources.StringDecoder.Decode(-2057496195 ^ -2057485197), Resources.StringDecoder.Decode(unchecked(-(-784873390)) ^ 784906394))) + Resources.StringDecoder.Decode(1526580133 ^ 1526549835));
				stringBuilder.Append(Resources.StringDecoder.Decode(1915793859 ^ 1915757041));
			}
			// A null columns list skips the entire item table, header and body. rows is only read
			// inside this block, so it may be null when columns is null.
			if (columns != null)
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(1613548415 >> 3 ^ 201656693));
				// A column gets a header cell only when its text equals one of six fixed names.
				// Each name has its own surrounding fragments, and any other column text produces
				// no header cell.
				foreach (string column in columns)
				{
					if (column == Resources.StringDecoder.Decode(677237241 ^ 677236679))
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(-700329615 << 1 ^ -1400567690) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(column)) + Resources.StringDecoder.Decode(~-1977248233 ^ 1977280262));
					}
					else if (column == Resources.StringDecoder.Decode(354717595 ^ 354558009))
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-(-520247606)) ^ 520418210) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(column)) + Resources.StringDecoder.Decode(unchecked(744403459 - -1727174601) ^ -1823357150));
					}
					else if (column == Resources.StringDecoder.Decode(242622236 ^ 242266284))
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(569211764 + 1021664401) ^ 1590981265) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(column)) + Resources.StringDecoder.Decode(unchecked(-(-892022373)) ^ 892051595));
					}
					else if (column == Resources.StringDecoder.Decode(-1298053047 ^ -1297619059))
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(1629769146 ^ 1629677358) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(column)) + Resources.StringDecoder.Decode(-2062915227 ^ -2062882933));
					}
					else if (column == Resources.StringDecoder.Decode(966410192 >> 2 ^ 241610318))
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(45140407 ^ 45507363) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(column)) + Resources.StringDecoder.Decode(354717595 ^ 354681205));
					}
					else if (column == Resources.StringDecoder.Decode(-1309732414 ^ -1309697710) + CurrencyLabel.Currency + Resources.StringDecoder.Decode(~-338996466 ^ 338997623))
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1806952135 - 1207663276) ^ 1280716585) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(column)) + Resources.StringDecoder.Decode(169356245 ^ 169387323));
					}
				}
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-294897554) ^ -294868900));
				// A while loop with an explicit index is used because cells are reached as
				// rows[rowIndex][i], pairing each cell with columns[i].
				int rowIndex = 0;
				while (rowIndex < rows.Count)
				{
					stringBuilder.Append(Resources.StringDecoder.Decode(1366509472 ^ 1366546362));
					// The cell count comes from rows[0]. Every row needs at least that many cells,
					// and columns needs at least that many entries, or the indexing throws.
					for (int i = 0; i < rows[0].Length; i++)
					{
						// Each cell is written only when columns[i] equals one of six fixed names.
						// A cell whose column matches none of them is left out of that row.
						if (columns[i] == Resources.StringDecoder.Decode(1769976467 << 4 ^ -1745144050))
						{
							// Body cells are wrapped with fonts[4], while the header cells above
							// use fonts[3].
							stringBuilder.Append(Resources.StringDecoder.Decode(966410192 >> 2 ^ 241188766) + Helpers.PrintTemplateBase.ApplyFont(fonts[4], CalendarHelpers.Formatter.Localize(rows[rowIndex][i])) + Resources.StringDecoder.Decode(unchecked(-(-1224872511)) ^ 1224907985));
						}
						else if (columns[i] == Resources.StringDecoder.Decode(~-1977248233 ^ 1977402954))
						{
							stringBuilder.Append(Resources.StringDecoder.Decode(1175022197 >> 3 ^ 147299620) + Helpers.PrintTemplateBase.ApplyFont(fonts[4], CalendarHelpers.Formatter.Localize(rows[rowIndex][i])) + Resources.StringDecoder.Decode(630071962 ^ 630107252));
						}
						else if (columns[i] == Resources.StringDecoder.Decode(-757250504 ^ -757339768))
						{
							stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-217492560 + 1940434218) ^ 1723117744) + Helpers.PrintTemplateBase.ApplyFont(fonts[4], CalendarHelpers.Formatter.Localize(rows[rowIndex][i])) + Resources.StringDecoder.Decode(unchecked(-1129590148 + 1270146138) ^ 140523576));
						}
						else if (columns[i] == Resources.StringDecoder.Decode(-1584558598 ^ -1584717250))
						{
							stringBuilder.Append(Resources.StringDecoder.Decode(~-489233401 ^ 489663378) + Helpers.PrintTemplateBase.ApplyFont(fonts[4], CalendarHelpers.Formatter.Localize(rows[rowIndex][i])) + Resources.StringDecoder.Decode(unchecked(1169235120 + -1759437549) ^ -590170323));
						}
						else if (columns[i] == Resources.StringDecoder.Decode(-1872075376 ^ -1872083926))
						{
							stringBuilder.Append(Resources.StringDecoder.Decode(-1529784603 ^ -1529354609) + Helpers.PrintTemplateBase.ApplyFont(fonts[4], CalendarHelpers.Formatter.Localize(rows[rowIndex][i])) + Resources.StringDecoder.Decode(-1767518131 ^ -1767547229));
						}
						else if (columns[i] == Resources.StringDecoder.Decode(-355685726 ^ -355720654) + CurrencyLabel.Currency + Resources.StringDecoder.Decode(~-489233401 ^ 489227902))
						{
							stringBuilder.Append(Resources.StringDecoder.Decode(-1309732414 ^ -1310088304) + Helpers.PrintTemplateBase.ApplyFont(fonts[4], CalendarHelpers.Formatter.Localize(rows[rowIndex][i])) + Resources.StringDecoder.Decode(169356245 ^ 169387323));
						}
					}
					stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1265615316) ^ -1265586658));
					rowIndex++;
				}
			}
			// The description prints only when it is enabled and not the empty string. A fixed
			// fragment in it is replaced before Localize runs.
			if (displayData.SignDescList[0].DescEnable && displayData.SignDescList[0].Desc != "")
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(~1338137396 ^ -1338284695) + CalendarHelpers.Formatter.Localize(displayData.SignDescList[0].Desc.Replace(Resources.StringDecoder.Decode(unchecked(22350880 + 1350479249) ^ 1372841151), Resources.StringDecoder.Decode(1224901554 ^ -1150574518 ^ -227955508))) + Resources.StringDecoder.Decode(851182533 >> 6 ^ 13262861));
			}
			// The signature logic matches BuildReceipt's, with one difference: here
			// SignDigitalEnable alone chooses the branded image, with no check on the title.
			if (displayData.SignDescList[0].SignEnable)
			{
				string signImage = Resources.StringDecoder.Decode(unchecked(-2111239189 - -1699238505) ^ -411572616);
				if (displayData.SignDescList[0].SignDigitalEnable)
				{
					signImage = Resources.StringDecoder.Decode(unchecked(-(-1224872511)) ^ 1225042523) + Branding.BrandInfo.SignImage + Resources.StringDecoder.Decode(702162565 << 4 ^ -1650143054);
				}
				// A title containing either of two fixed fragments places the image after Sign1.
				// Otherwise, counts 2 to 4 place it after Sign2. A count outside 1 to 4 writes
				// nothing.
				if (title.Contains(Resources.StringDecoder.Decode(109869834 ^ 109995616)) || title.Contains(Resources.StringDecoder.Decode(unchecked(-(-1224872511)) ^ 1224740789)))
				{
					if (displayData.SignDescList[0].SignCount == 1)
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(169356245 ^ 169798081) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(1462528212 ^ 1462560736) + signImage + Resources.StringDecoder.Decode(1453819774 ^ 1453409678));
					}
					else if (displayData.SignDescList[0].SignCount == 2)
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(-483725483 ^ -483644095) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(1928580955 ^ 1928544367) + signImage + Resources.StringDecoder.Decode(1889652468 ^ 1889995434) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(1462528212 ^ 1462424724));
					}
					else if (displayData.SignDescList[0].SignCount == 3)
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(2042013243 - 1660580054) ^ 381351793) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(~-229408540 ^ 229437487) + signImage + Resources.StringDecoder.Decode(1453819774 ^ 1453409056) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(1625087514 ^ 1624924762));
						stringBuilder.Append(Resources.StringDecoder.Decode(150801426 ^ 150720006) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign3) + Resources.StringDecoder.Decode(-1767518131 ^ -1767696955));
					}
					else if (displayData.SignDescList[0].SignCount == 4)
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-2013323983 - -1522959745) ^ -490512218) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(-926335315 ^ -926305895) + signImage + Resources.StringDecoder.Decode(1915793859 ^ 1916171677) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(1036853021 ^ 1036755805));
						stringBuilder.Append(Resources.StringDecoder.Decode(-1198579731 ^ -1198924295) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign3) + Resources.StringDecoder.Decode(unchecked(-1129590148 + 1270146138) ^ 140931568) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign4) + Resources.StringDecoder.Decode(unchecked(595729864 - 1392295204) ^ -796664604));
					}
				}
				else if (displayData.SignDescList[0].SignCount == 1)
				{
					// This is the single-signature case when the title does not match: Sign1
					// followed by the image.
					stringBuilder.Append(Resources.StringDecoder.Decode(150801426 ^ 150720006) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(-1767518131 ^ -1767547015) + signImage + Resources.StringDecoder.Decode(966410192 >> 2 ^ 241192196));
				}
				else if (displayData.SignDescList[0].SignCount == 2)
				{
					stringBuilder.Append(Resources.StringDecoder.Decode(~1338137396 ^ -1338284321) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(-717884463 ^ -718064393) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(1366509472 ^ 1366542484) + signImage + Resources.StringDecoder.Decode(1638457659 << 3 ^ 222796250));
				}
				else if (displayData.SignDescList[0].SignCount == 3)
				{
					stringBuilder.Append(Resources.StringDecoder.Decode(-2086768891 ^ -2087146223) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(1526580133 ^ 1526400131) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(-926335315 ^ -926305895) + signImage + Resources.StringDecoder.Decode(1517497748 ^ 1517534614));
					stringBuilder.Append(Resources.StringDecoder.Decode(-757250504 ^ -757365716) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign3) + Resources.StringDecoder.Decode(2054892775 ^ 2055072111));
				}
				else if (displayData.SignDescList[0].SignCount == 4)
				{
					stringBuilder.Append(Resources.StringDecoder.Decode(1638457659 << 3 ^ 222415820) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(296153772 ^ 295712138) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(unchecked(-1653069383 + 930183504) ^ -722916291) + signImage + Resources.StringDecoder.Decode(1928580955 ^ 1928552281));
					stringBuilder.Append(Resources.StringDecoder.Decode(-721399591 ^ -720989491) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign3) + Resources.StringDecoder.Decode(unchecked(-1121094989 + -1420283758) ^ 1753441379) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign4) + Resources.StringDecoder.Decode(-696406423 ^ -696577495));
				}
			}
			// This fragment is written in every case, after the signature area and before the
			// optional contact block.
			stringBuilder.Append(Resources.StringDecoder.Decode(1769976467 << 4 ^ -1745110660));
			// Unlike BuildReceipt, this method does not call Read() first. Tel and Address are
			// taken from the shared object as they currently stand.
			if (displayData.Tel == 3 || displayData.Address == 3)
			{
				string contactText = "";
				if (displayData.Tel == 3)
				{
					contactText = contactText + Helpers.PrintTemplateBase.ApplyFont(fonts[1], CalendarHelpers.Formatter.Localize(displayData.TelText)) + Resources.StringDecoder.Decode(-657579739 ^ -657543663);
				}
				if (displayData.Address == 3)
				{
					// The address is wrapped with fonts[2] without being localized, just as in
					// BuildReceipt.
					contactText = contactText + Helpers.PrintTemplateBase.ApplyFont(fonts[2], displayData.AddressText) + Resources.StringDecoder.Decode(-1529784603 ^ -1529751087);
				}
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1121094989 + -1420283758) ^ 1753559845));
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-259818509 + 971520838) ^ 711788649) + contactText + Resources.StringDecoder.Decode(1928580955 ^ 1928544693));
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(1428237962 + -189706140) ^ 1238561212));
			}
			// The footer reuses the pageStyle returned by BuildHeader.
			stringBuilder.Append(Helpers.PrintTemplateBase.BuildFooter(pageStyle));
			stringBuilder.Append(Resources.StringDecoder.Decode(-207748302 ^ -42407413 ^ 249991515));
			return stringBuilder.ToString();
		}
		/// <summary>
		/// Builds the narrow invoice. The label and value layout follows BuildInvoice with a few
		/// differences: the index-0 pair stands alone, values[8] and values[9] are independent, and
		/// there is a sized style and a date line. It takes no option argument, because
		/// BuildNarrowHeader supplies the fonts and page style.
		/// </summary>
		public static string BuildNarrowInvoice(string title, List<string> labels, List<string> values, List<string> columns, List<string[]> rows)
		{
			StringBuilder stringBuilder = new StringBuilder();
			DisplayInfo displayData = Utils.DisplayData;
			// FishWidth must hold an integer string. int.Parse throws on anything else, including
			// null or an empty string.
			int width = int.Parse(displayData.FishWidth);
			// Six units are taken off the configured width. For example, a FishWidth of "80" gives
			// 74, which is then used for the style and for the image size.
			width -= 6;
			string pageStyle;
			Font[] fonts;
			// BuildNarrowHeader fills fonts and pageStyle in the same way as BuildHeader.
			// pageStyle is used again in the date block and in the closing fragments.
			stringBuilder.Append(Helpers.PrintTemplateBase.BuildNarrowHeader(out fonts, out pageStyle));
			// The reduced width is written directly into the opening fragment and also passed to
			// GetSizedFontStyle together with fonts[4].
			stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(702218965 + 1793060718) ^ -1799723721) + width + Resources.StringDecoder.Decode(1632815726 ^ 1632787962) + Helpers.PrintTemplateBase.GetSizedFontStyle(fonts[4], width) + Resources.StringDecoder.Decode(1055991050 << 5 ^ -568054130));
			stringBuilder.Append(Resources.StringDecoder.Decode(1840870064 << 4 ^ -610813158));
			stringBuilder.Append(Resources.StringDecoder.Decode(1422821304 ^ 1422407774) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(title)) + Resources.StringDecoder.Decode(1422821304 ^ 1422788950));
			stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1627276242 - 355478580) ^ -1982783544));
			// Here a non-empty values[0] adds only the labels[0] and values[0] pair. The labels[1]
			// pair that follows is always written.
			if (values[0] != "")
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(702162565 << 4 ^ -1650263990));
				stringBuilder.Append(Resources.StringDecoder.Decode(-717884463 ^ -718062767) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[0])) + Resources.StringDecoder.Decode(unchecked(569211764 + 1021664401) ^ 1590843115));
				stringBuilder.Append(Resources.StringDecoder.Decode(1055991050 << 5 ^ -568170012) + CalendarHelpers.Formatter.Localize(values[0]) + Resources.StringDecoder.Decode(1055991050 << 5 ^ -568053842));
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1653069383 + 930183504) ^ -722914501));
			}
			stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-523884826) ^ -523847940));
			stringBuilder.Append(Resources.StringDecoder.Decode(1224901554 ^ -1150574518 ^ -227546248) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[1])) + Resources.StringDecoder.Decode(-657579739 ^ -657543221));
			stringBuilder.Append(Resources.StringDecoder.Decode(917168249 ^ 917252317) + CalendarHelpers.Formatter.Localize(values[1]) + Resources.StringDecoder.Decode(1267306729 << 1 ^ -1760317636));
			stringBuilder.Append(Resources.StringDecoder.Decode(~373158560 ^ -373121683));
			// Entries 8 and 9 are read only when the list has at least 10 items. Each is then
			// written on its own when it is non-empty.
			if (values.Count > 9)
			{
				if (values[8] != "")
				{
					stringBuilder.Append(Resources.StringDecoder.Decode(1625087514 ^ 1625050624));
					stringBuilder.Append(Resources.StringDecoder.Decode(994205716 ^ 994355348) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[8])) + Resources.StringDecoder.Decode(-1198579731 ^ -1198550781));
					stringBuilder.Append(Resources.StringDecoder.Decode(-1150153558 ^ -1149975538) + CalendarHelpers.Formatter.Localize(values[8]) + Resources.StringDecoder.Decode(-2062915227 ^ -2062882933));
					stringBuilder.Append(Resources.StringDecoder.Decode(702162565 << 4 ^ -1650263966));
				}
				// values[9] does not depend on values[8] here, unlike in BuildInvoice, so either
				// one can appear without the other.
				if (values[9] != "")
				{
					stringBuilder.Append(Resources.StringDecoder.Decode(-207748302 ^ -42407413 ^ 249985315));
					stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1129590148 + 1270146138) ^ 140934742) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[9])) + Resources.StringDecoder.Decode(-47454007 ^ -47487449));
					stringBuilder.Append(Resources.StringDecoder.Decode(~2120835621 ^ -2121247362) + CalendarHelpers.Formatter.Localize(values[9]) + Resources.StringDecoder.Decode(917168249 ^ 917139095));
					stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-259818509 + 971520838) ^ 711665419));
				}
			}
			if (values[2] != "")
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(-721399591 ^ -721370941));
				// The label and value are joined in one append with no fragment between them. The
				// label is wrapped with fonts[3] and the value is only localized.
				stringBuilder.Append(Resources.StringDecoder.Decode(1629769146 ^ 1629652338) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[2])) + CalendarHelpers.Formatter.Localize(values[2]) + Resources.StringDecoder.Decode(851182533 >> 6 ^ 13270753));
				stringBuilder.Append(Resources.StringDecoder.Decode(-1529784603 ^ -1529755945));
			}
			// values[3] also gates labels[4] and values[4], which are written as a second block
			// right after it.
			if (values[3] != "")
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(-1150153558 ^ -1150116688));
				stringBuilder.Append(Resources.StringDecoder.Decode(956427554 ^ 956769698) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[3])) + Resources.StringDecoder.Decode(1267306729 << 1 ^ -1760317636));
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1265615316) ^ -1265174904) + CalendarHelpers.Formatter.Localize(values[3]) + Resources.StringDecoder.Decode(~-1815270629 ^ 1815239178));
				stringBuilder.Append(Resources.StringDecoder.Decode(630071962 ^ 630108840));
				stringBuilder.Append(Resources.StringDecoder.Decode(1915793859 ^ 1915757017));
				stringBuilder.Append(Resources.StringDecoder.Decode(650481898 ^ 650336362) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[4])) + Resources.StringDecoder.Decode(966410192 >> 2 ^ 241565978));
				stringBuilder.Append(Resources.StringDecoder.Decode(-1198579731 ^ -1198926007) + CalendarHelpers.Formatter.Localize(values[4]) + Resources.StringDecoder.Decode(~-1356358209 ^ 1356393646));
				stringBuilder.Append(Resources.StringDecoder.Decode(1036853021 ^ 1036881711));
			}
			// The Count check keeps a list of 8 to 10 entries from reading index 10.
			if (values.Count > 10 && values[10] != "")
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(131248163 - 597011465) ^ -465726464));
				stringBuilder.Append(Resources.StringDecoder.Decode(-1900750923 ^ 1269465897 ^ -988244804) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[10])) + Resources.StringDecoder.Decode(-799930184 ^ -799898026));
				stringBuilder.Append(Resources.StringDecoder.Decode(1769976467 << 4 ^ -1744986382) + CalendarHelpers.Formatter.Localize(values[10]) + Resources.StringDecoder.Decode(~-229408540 ^ 229437941));
				stringBuilder.Append(Resources.StringDecoder.Decode(-1309732414 ^ -1309703696));
			}
			stringBuilder.Append(Resources.StringDecoder.Decode(-207748302 ^ -42407413 ^ 249985315));
			// labels[5] and values[5] are written unconditionally, and both are wrapped with
			// fonts[3].
			stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1045135930 + -140312195) ^ -1185824889) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[5])) + Resources.StringDecoder.Decode(2120141773 ^ 1477556103 ^ 642773668));
			stringBuilder.Append(Resources.StringDecoder.Decode(-160974981 ^ -161384463) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(values[5])) + Resources.StringDecoder.Decode(1036853021 ^ 1036882419));
			stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1129590148 + 1270146138) ^ 140519140));
			stringBuilder.Append(Resources.StringDecoder.Decode(1462528212 ^ 1462565070));
			stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-294897554) ^ -294979440) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[6])) + Resources.StringDecoder.Decode(-1078765158 << 5 ^ -160744114) + CalendarHelpers.Formatter.Localize(values[6]) + Resources.StringDecoder.Decode(1224901554 ^ -1150574518 ^ -227955434));
			stringBuilder.Append(Resources.StringDecoder.Decode(1055991050 << 5 ^ -568053390));
			if (values[7] != "")
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(-704547424 << 2 ^ 1476740762));
				// Like the index-8 block below, values[7] has a fragment replaced before Localize
				// runs.
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-(-830708311)) ^ 830821023) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[7])) + Resources.StringDecoder.Decode(1220130112 ^ 1220131662) + CalendarHelpers.Formatter.Localize(values[7].Replace(Resources.StringDecoder.Decode(-926335315 ^ -926325853), Resources.StringDecoder.Decode(16849792 << 6 ^ 1078357812))) + Resources.StringDecoder.Decode(702162565 << 4 ^ -1650268482));
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-(-367105605)) ^ 367068791));
			}
			// This is independent of the Count > 9 block above, so a non-empty values[8] is
			// printed both there and here when the list has 10 or more entries.
			if (values.Count > 8 && values[8] != "")
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(978914679 ^ 978951533));
				stringBuilder.Append(Resources.StringDecoder.Decode(-1309732414 ^ -1310074614) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(labels[8])) + Resources.StringDecoder.Decode(1036853021 ^ 1036849427) + CalendarHelpers.Formatter.Localize(values[8].Replace(Resources.StringDecoder.Decode(~1338137396 ^ -1338115643), Resources.StringDecoder.Decode(966410192 >> 2 ^ 241565888))) + Resources.StringDecoder.Decode(1175022197 >> 3 ^ 146908064));
				stringBuilder.Append(Resources.StringDecoder.Decode(1032434860 ^ 1032397982));
			}
			// A null columns list skips the item table. rows is not touched in that case.
			if (columns != null)
			{
				stringBuilder.Append(Resources.StringDecoder.Decode(966410192 >> 2 ^ 241573870));
				foreach (string column in columns)
				{
					// In the first three matches, the header prints a separate fixed string passed
					// through Localize, rather than the column text itself. The later matches
					// print the column text.
					if (column == Resources.StringDecoder.Decode(-243161251 << 4 ^ 404384750))
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(1350326093 ^ 792906739 ^ 2134398034) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(Resources.StringDecoder.Decode(unchecked(-1806952135 - 1207663276) ^ 1280350561))) + Resources.StringDecoder.Decode(49582132 >> 1 ^ 24823540));
					}
					else if (column == Resources.StringDecoder.Decode(unchecked(-217492560 + 1940434218) ^ 1723117432))
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(49582132 >> 1 ^ 24936754) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(Resources.StringDecoder.Decode(~-489233401 ^ 489241398))) + Resources.StringDecoder.Decode(702162565 << 4 ^ -1650268482));
					}
					else if (column == Resources.StringDecoder.Decode(-926335315 ^ -925920995))
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(1036853021 ^ 1036760457) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(Resources.StringDecoder.Decode(unchecked(-1121094989 + -1420283758) ^ 1753580265))) + Resources.StringDecoder.Decode(unchecked(1169235120 + -1759437549) ^ -590170323));
					}
					else if (column == Resources.StringDecoder.Decode(150801426 ^ 150709206))
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(1850085988 ^ 1849735408) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(column)) + Resources.StringDecoder.Decode(-1767518131 ^ -1767547229));
					}
					else if (column == Resources.StringDecoder.Decode(1462528212 ^ 1462662234))
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(~386918623 ^ -386482764) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(column)) + Resources.StringDecoder.Decode(-2057496195 ^ -2057463917));
					}
					else if (column == Resources.StringDecoder.Decode(49582132 >> 1 ^ 24799648))
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(-1584558598 ^ -1584715922) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(column)) + Resources.StringDecoder.Decode(1290881014 << 2 ^ 868585782));
					}
					else if (column == Resources.StringDecoder.Decode(1889652468 ^ 1889617508) + CurrencyLabel.Currency + Resources.StringDecoder.Decode(-704547424 << 2 ^ 1476774662))
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(815544437 ^ 815434053) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], CalendarHelpers.Formatter.Localize(column)) + Resources.StringDecoder.Decode(-1078765158 << 5 ^ -160711250));
					}
				}
				stringBuilder.Append(Resources.StringDecoder.Decode(386970065 ^ 386933219));
				int rowIndex = 0;
				while (rowIndex < rows.Count)
				{
					stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1045135930 + -140312195) ^ -1185419431));
					// Every row is read up to the length of rows[0]. Each row, and columns, must
					// be at least that long.
					for (int i = 0; i < rows[0].Length; i++)
					{
						// Seven fixed names are accepted here, the last one built from the
						// currency. A cell whose column matches none of them is omitted.
						if (columns[i] == Resources.StringDecoder.Decode(639418876 ^ 639426498))
						{
							stringBuilder.Append(Resources.StringDecoder.Decode(1840870064 << 4 ^ -611214486) + Helpers.PrintTemplateBase.ApplyFont(fonts[4], CalendarHelpers.Formatter.Localize(rows[rowIndex][i])) + Resources.StringDecoder.Decode(unchecked(-869444691 - 1391480199) ^ 2034075848));
						}
						else if (columns[i] == Resources.StringDecoder.Decode(-183117862 ^ -183273352))
						{
							stringBuilder.Append(Resources.StringDecoder.Decode(1889652468 ^ 1890025118) + Helpers.PrintTemplateBase.ApplyFont(fonts[4], CalendarHelpers.Formatter.Localize(rows[rowIndex][i])) + Resources.StringDecoder.Decode(unchecked(-1661616947 + 485953843) ^ -1175699218));
						}
						else if (columns[i] == Resources.StringDecoder.Decode(1267306729 << 1 ^ -1760194974))
						{
							stringBuilder.Append(Resources.StringDecoder.Decode(851182533 >> 6 ^ 13385829) + Helpers.PrintTemplateBase.ApplyFont(fonts[4], CalendarHelpers.Formatter.Localize(rows[rowIndex][i])) + Resources.StringDecoder.Decode(1928580955 ^ 1928544693));
						}
						else if (columns[i] == Resources.StringDecoder.Decode(unchecked(-217492560 + 1940434218) ^ 1723117342))
						{
							stringBuilder.Append(Resources.StringDecoder.Decode(886758896 << 2 ^ -747780182) + Helpers.PrintTemplateBase.ApplyFont(fonts[4], CalendarHelpers.Formatter.Localize(rows[rowIndex][i])) + Resources.StringDecoder.Decode(unchecked(131248163 - 597011465) ^ -465728780));
						}
						else if (columns[i] == Resources.StringDecoder.Decode(354717595 ^ 354849557))
						{
							stringBuilder.Append(Resources.StringDecoder.Decode(296153772 ^ 295715526) + Helpers.PrintTemplateBase.ApplyFont(fonts[4], CalendarHelpers.Formatter.Localize(rows[rowIndex][i])) + Resources.StringDecoder.Decode(~-338996466 ^ 338960927));
						}
						else if (columns[i] == Resources.StringDecoder.Decode(unchecked(595729864 - 1392295204) ^ -796573410))
						{
							stringBuilder.Append(Resources.StringDecoder.Decode(-572985363 ^ -572629113) + Helpers.PrintTemplateBase.ApplyFont(fonts[4], CalendarHelpers.Formatter.Localize(rows[rowIndex][i])) + Resources.StringDecoder.Decode(~-489233401 ^ 489264406));
						}
						else if (columns[i] == Resources.StringDecoder.Decode(-1928493350 << 2 ^ 875992056) + CurrencyLabel.Currency + Resources.StringDecoder.Decode(2120141773 ^ 1477556103 ^ 642736588))
						{
							stringBuilder.Append(Resources.StringDecoder.Decode(-721399591 ^ -720969549) + Helpers.PrintTemplateBase.ApplyFont(fonts[4], CalendarHelpers.Formatter.Localize(rows[rowIndex][i])) + Resources.StringDecoder.Decode(unchecked(-1653069383 + 930183504) ^ -722915865));
						}
					}
					stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-(-1980727231)) ^ 1980755853));
					rowIndex++;
				}
			}
			// The description is read once into a local. Its empty check is nested inside the
			// DescEnable check, which gives the same result as BuildInvoice's combined condition.
			if (displayData.SignDescList[0].DescEnable)
			{
				string description = displayData.SignDescList[0].Desc;
				if (description != "")
				{
					stringBuilder.Append(Resources.StringDecoder.Decode(~373158560 ^ -372980677) + CalendarHelpers.Formatter.Localize(description.Replace(Resources.StringDecoder.Decode(1290881014 << 2 ^ 868565718), Resources.StringDecoder.Decode(-35525732 ^ -35560280))) + Resources.StringDecoder.Decode(unchecked(-(-784873390)) ^ 784902060));
				}
			}
			// Signature placement follows BuildInvoice. The title match puts the image after
			// Sign1, the other layout puts it after Sign2 for counts 2 to 4, and counts outside 1
			// to 4 write nothing.
			if (displayData.SignDescList[0].SignEnable)
			{
				// This default fragment is kept when digital signing is off. In that case no width
				// value is inserted.
				string signImage = Resources.StringDecoder.Decode(624037673 ^ 624211717);
				if (displayData.SignDescList[0].SignDigitalEnable)
				{
					// The image size is 40% of the reduced width. Example: width 74 gives 29.6.
					// The size is formatted with the invariant culture, so the decimal separator
					// is always a dot.
					signImage = Resources.StringDecoder.Decode(unchecked(744403459 - -1727174601) ^ -1822982052) + (width * 0.4).ToString(System.Globalization.CultureInfo.InvariantCulture) + Resources.StringDecoder.Decode(unchecked(-(-892022373)) ^ 892200879) + Branding.BrandInfo.SignImage + Resources.StringDecoder.Decode(49582132 >> 1 ^ 24965368);
				}
				// The title is tested for two fixed fragments, and a match with either one selects
				// the layout with the image after the first label.
				if (title.Contains(Resources.StringDecoder.Decode(354717595 ^ 354849521)) || title.Contains(Resources.StringDecoder.Decode(unchecked(-1627276242 - 355478580) ^ -1982623120)))
				{
					if (displayData.SignDescList[0].SignCount == 1)
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(1698907024 ^ 1699056022) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(unchecked(-2013323983 - -1522959745) ^ -490394234) + signImage + Resources.StringDecoder.Decode(-47454007 ^ -47373781));
					}
					else if (displayData.SignDescList[0].SignCount == 2)
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1627276242 - 355478580) ^ -1982380548) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(109869834 ^ 109900862) + signImage + Resources.StringDecoder.Decode(unchecked(-1653069383 + 930183504) ^ -722505895) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(-1150153558 ^ -1149980438));
					}
					else if (displayData.SignDescList[0].SignCount == 3)
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-(-1980727231)) ^ 1980347833) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(-657579739 ^ -657543663) + signImage + Resources.StringDecoder.Decode(-35525732 ^ -35182644) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(1350326093 ^ 792906739 ^ 2134384894));
						stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-294897554) ^ -294981016) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign3) + Resources.StringDecoder.Decode(1632815726 ^ 1632896788));
					}
					else if (displayData.SignDescList[0].SignCount == 4)
					{
						stringBuilder.Append(Resources.StringDecoder.Decode(-1078765158 << 5 ^ -160564922) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(386970065 ^ 386940645) + signImage + Resources.StringDecoder.Decode(1632815726 ^ 1632896574) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(45140407 ^ 45512183));
						stringBuilder.Append(Resources.StringDecoder.Decode(886758896 << 2 ^ -747782714) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign3) + Resources.StringDecoder.Decode(-2086768891 ^ -2087149539) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign4) + Resources.StringDecoder.Decode(1220130112 ^ 1220479232));
					}
				}
				else if (displayData.SignDescList[0].SignCount == 1)
				{
					// This is the single-signature layout for titles that do not match: Sign1
					// followed by the image.
					stringBuilder.Append(Resources.StringDecoder.Decode(-160974981 ^ -161383043) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(~1338137396 ^ -1338168321) + signImage + Resources.StringDecoder.Decode(1267306729 << 1 ^ -1760171216));
				}
				else if (displayData.SignDescList[0].SignCount == 2)
				{
					stringBuilder.Append(Resources.StringDecoder.Decode(296153772 ^ 295712938) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(-1025572405 ^ -1025913133) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(-1078765158 << 5 ^ -160711564) + signImage + Resources.StringDecoder.Decode(1366509472 ^ 1366546338));
				}
				else if (displayData.SignDescList[0].SignCount == 3)
				{
					stringBuilder.Append(Resources.StringDecoder.Decode(-1928493350 << 2 ^ 875614574) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(-1298053047 ^ -1297643695) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(1422821304 ^ 1422788748) + signImage + Resources.StringDecoder.Decode(unchecked(-523884826) ^ -523847964));
					stringBuilder.Append(Resources.StringDecoder.Decode(1625087514 ^ 1624904732) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign3) + Resources.StringDecoder.Decode(1613548415 >> 3 ^ 201544725));
				}
				else if (displayData.SignDescList[0].SignCount == 4)
				{
					stringBuilder.Append(Resources.StringDecoder.Decode(624037673 ^ 624215343) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign1) + Resources.StringDecoder.Decode(815544437 ^ 815462253) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign2) + Resources.StringDecoder.Decode(-207748302 ^ -42407413 ^ 249980429) + signImage + Resources.StringDecoder.Decode(1638457659 << 3 ^ 222796250));
					stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-(-520247606)) ^ 520393520) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign3) + Resources.StringDecoder.Decode(-1928493350 << 2 ^ 875615344) + Helpers.PrintTemplateBase.ApplyFont(fonts[3], displayData.SignDescList[0].Sign4) + Resources.StringDecoder.Decode(313922934 ^ 313567542));
				}
			}
			// This fragment is written in every case, after the signature area and before the
			// contact and date blocks.
			stringBuilder.Append(Resources.StringDecoder.Decode(380173260 ^ 380136320));
			// Only the value 3 of Tel or Address adds the contact block. No Read() call comes
			// before this check.
			if (displayData.Tel == 3 || displayData.Address == 3)
			{
				string contactText = "";
				if (displayData.Tel == 3)
				{
					contactText = contactText + Helpers.PrintTemplateBase.ApplyFont(fonts[1], CalendarHelpers.Formatter.Localize(displayData.TelText)) + Resources.StringDecoder.Decode(unchecked(1169235120 + -1759437549) ^ -590170377);
				}
				if (displayData.Address == 3)
				{
					// As in the other builders, the address is wrapped with fonts[2] without being
					// localized, while the phone text is localized.
					contactText = contactText + Helpers.PrintTemplateBase.ApplyFont(fonts[2], displayData.AddressText) + Resources.StringDecoder.Decode(1151751526 ^ 1151785554);
				}
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-217492560 + 1940434218) ^ 1722978490));
				stringBuilder.Append(Resources.StringDecoder.Decode(1267306729 << 1 ^ -1760190846) + contactText + Resources.StringDecoder.Decode(-1529784603 ^ -1529751541));
				stringBuilder.Append(Resources.StringDecoder.Decode(~-338996466 ^ 338961315));
			}
			// Only the value 2 of PrintDate adds the date block. Any other value leaves it out.
			if (displayData.PrintDate == 2)
			{
				// The default colour fragment is replaced only when PrintDateColor is 1. Any other
				// value keeps the default.
				string dateColor = Resources.StringDecoder.Decode(16849792 << 6 ^ 1078356946);
				if (displayData.PrintDateColor == 1)
				{
					dateColor = Resources.StringDecoder.Decode(-799930184 ^ -799898804);
				}
				// pageStyle is written into this block as well as into the closing fragments
				// below.
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(131248163 - 597011465) ^ -465726520) + dateColor + Resources.StringDecoder.Decode(-657579739 ^ -657540743) + pageStyle + Resources.StringDecoder.Decode(-1025572405 ^ -1025533517));
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(744403459 - -1727174601) ^ -1823354558));
				// DateTime.Now is formatted with a fixed pattern and localized. Today's date
				// follows, formatted by FormatDate and localized again. The two values come from
				// separate clock reads.
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-(-1980727231)) ^ 1980753561) + CalendarHelpers.Formatter.Localize(DateTime.Now.ToString(Resources.StringDecoder.Decode(380173260 ^ 380138632))) + Resources.StringDecoder.Decode(unchecked(-514302088) ^ -514275756) + CalendarHelpers.Formatter.Localize(CalendarHelpers.Formatter.FormatDate(DateTime.Today)));
				stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1265615316) ^ -1265613290));
			}
			// This method closes the document itself instead of calling BuildFooter. It writes
			// pageStyle and then Branding.BrandInfo.FooterText between fixed fragments.
			stringBuilder.Append(Resources.StringDecoder.Decode(-1198579731 ^ -1198553433) + pageStyle + Resources.StringDecoder.Decode(49582132 >> 1 ^ 24826384));
			stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(569211764 + 1021664401) ^ 1590839327));
			stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1129590148 + 1270146138) ^ 140521048) + Branding.BrandInfo.FooterText + Resources.StringDecoder.Decode(2054892775 ^ 2054922929));
			stringBuilder.Append(Resources.StringDecoder.Decode(1032434860 ^ 1032397982));
			stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(1211873739 - 323383435) ^ 888527116));
			stringBuilder.Append(Resources.StringDecoder.Decode(unchecked(-1045135930 + -140312195) ^ -1185478879));
			// Returns the assembled text. Nothing is kept after the call returns.
			return stringBuilder.ToString();
		}
	}
}

/*
 * Turns digit strings and a ten-character date into text built from entries fetched through
 * Strings.StringTable.aoCfdEPgSSX, each keyed by a constant integer expression. ConvertDate splits
 * the date at fixed offsets and sends the day, month and year fields to TranslateNumber and
 * TranslateMonth. TranslateNumber left-pads its input, cuts it into five three-character groups
 * and hands each group to TranslateTriplet. TranslateTriplet splits a group into one leading
 * character for TranslateInitial and a two-character tail for TranslatePair. The class holds no
 * fields, so its methods share no state and can be called in any order.
 */
using System;

namespace DateTranslation
{
	/// <summary>
	/// Stateless translator: every method depends only on its argument and the string table, so one
	/// instance can serve any number of calls.
	/// </summary>
	internal class DateTranslator
	{
		/// <summary>
		/// Maps a single character to its table text: the hash picks at most one case, and the ==
		/// test then confirms the match, because different strings can share a hash. Any input
		/// matching no case returns the empty string.
		/// </summary>
		public string TranslateInitial(string a)
		{
			// Starts empty so that an unmatched input, including one whose hash hits a case but
			// whose text differs, falls through and returns "".
			string text = "";
			// StringHasher.ComputeStringHash only narrows the search; the string comparison inside
			// each case decides the result.
			switch (StringHasher.ComputeStringHash(a))
			{
			case 890022063U:
				// Each key and value is fetched at run time by passing a constant int expression
				// to aoCfdEPgSSX; the unchecked sums and shifts are evaluated as ordinary 32-bit
				// arithmetic, with wrap-around allowed.
				if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58593063))
				{
					// This matched key deliberately yields "", the same as no match, so
					// TranslateTriplet adds no initial text for it.
					text = "";
				}
				break;
			case 873244444U:
				if (a == Strings.StringTable.aoCfdEPgSSX(-1917668705 ^ -1917673301))
				{
					text = Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -456655866);
				}
				break;
			case 923577301U:
				if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(127475729 + 2094531037) ^ -2072953414))
				{
					text = Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352564332);
				}
				break;
			case 906799682U:
				if (a == Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352595662))
				{
					text = Strings.StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185703271);
				}
				break;
			case 822911587U:
				if (a == Strings.StringTable.aoCfdEPgSSX(1394004284 ^ 1394003380))
				{
					text = Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84069657);
				}
				break;
			case 806133968U:
				if (a == Strings.StringTable.aoCfdEPgSSX(1396272837 ^ 1396273761))
				{
					text = Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523235197);
				}
				break;
			case 856466825U:
				if (a == Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685537723))
				{
					text = Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216327590);
				}
				break;
			case 839689206U:
				if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1431886044))
				{
					text = Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451369939);
				}
				break;
			case 1024243015U:
				if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860390856))
				{
					text = Strings.StringTable.aoCfdEPgSSX(unchecked(60869803 + -2034337399) ^ -1973894892);
				}
				break;
			case 1007465396U:
				if (a == Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -170345505))
				{
					text = Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -456655382);
				}
				break;
			}
			// Only one case can assign text, so the result is either a single table value or "".
			return text;
		}

		/// <summary>
		/// Maps a two-character group to its table text by the same hash-then-compare dispatch as
		/// TranslateInitial. A one-character input is first prefixed so it can match the
		/// two-character keys; inputs that match no case yield "".
		/// </summary>
		public string TranslatePair(string a)
		{
			string text = "";
			// An empty group is answered at once without touching the table; a null argument
			// throws NullReferenceException here, because Length is read before anything else.
			bool flag = a.Length == 0;
			string result;
			if (flag)
			{
				result = "";
			}
			else
			{
				// Only length 1 is padded; inputs of length 2 or more go to the switch unchanged,
				// so a longer string finds a match only if the table holds it as a key.
				bool flag2 = a.Length == 1;
				if (flag2)
				{
					// The prefix is a fixed table entry placed before the single character, so for
					// example "7" becomes that entry followed by "7" before hashing.
					a = Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815370214) + a;
				}
				// The hash is taken after padding, so the case labels correspond to the padded
				// keys, not to the raw one-character input.
				switch (StringHasher.ComputeStringHash(a))
				{
				case 569209421U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570279326))
					{
						// This key maps to "", which TranslateTriplet then treats the same as an
						// unknown pair and adds nothing for it.
						text = "";
					}
					break;
				case 552431802U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-45228902 ^ -45314484))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -169926159);
					}
					break;
				case 535654183U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1482652636 ^ 1482566002))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33922818);
					}
					break;
				case 518876564U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140212859))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-1148241575 ^ -1148666349);
					}
					break;
				case 502098945U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150597332))
					{
						text = Strings.StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172005330);
					}
					break;
				case 485321326U:
					if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 332806810))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-1713910655 ^ -1714402337);
					}
					break;
				case 468543707U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-525825885 ^ -525739131))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-93169709 ^ -92942149);
					}
					break;
				case 451766088U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1707867869 ^ 1707782107))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(-613732298 - 1630197757) ^ 2051530569);
					}
					break;
				case 434988469U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1984844393 ^ 1984889807))
					{
						text = Strings.StringTable.aoCfdEPgSSX(2075488206 ^ 2075322548);
					}
					break;
				case 418210850U:
					if (a == Strings.StringTable.aoCfdEPgSSX(925632844 ^ 925697068))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951229095);
					}
					break;
				case 468396612U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418820686))
					{
						text = Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352564526);
					}
					break;
				case 485174231U:
					if (a == Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310636019))
					{
						text = Strings.StringTable.aoCfdEPgSSX(259291438 ^ 259260090);
					}
					break;
				case 501951850U:
					if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(-64326699 - -1380052949) ^ 1315728544))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-1980055168 ^ -1979890142);
					}
					break;
				case 518729469U:
					if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(-613732298 - 1630197757) ^ 2051036971))
					{
						text = Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929672496);
					}
					break;
				case 401286136U:
					if (a == Strings.StringTable.aoCfdEPgSSX(2075488206 ^ 2075484372))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1707867869 ^ 1707899165);
					}
					break;
				case 418063755U:
					if (a == Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 3104598))
					{
						text = Strings.StringTable.aoCfdEPgSSX(~-977369140 ^ 977731555);
					}
					break;
				case 434841374U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629787813))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892063922);
					}
					break;
				case 451618993U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-999641371 >> 2 ^ -249912181))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1037615636 ^ 1038042596);
					}
					break;
				case 334175660U:
					if (a == Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 3104590))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -169926345);
					}
					break;
				case 350953279U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132537230))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451371209);
					}
					break;
				case 2381486463U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -457149042))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1673984106);
					}
					break;
				case 2364708844U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -255958943))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951230721);
					}
					break;
				case 2415041701U:
					if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -632281451))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33919096);
					}
					break;
				case 2398264082U:
					if (a == Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685540889))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162517795);
					}
					break;
				case 2314375987U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623487438))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451371173);
					}
					break;
				case 2297598368U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648380207))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1170853104);
					}
					break;
				case 2347931225U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400120985))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-186331871 ^ -186432073);
					}
					break;
				case 2331153606U:
					if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(-1907073921 + -2048508688) ^ 339384045))
					{
						text = Strings.StringTable.aoCfdEPgSSX(402901998 ^ 402932546);
					}
					break;
				case 2515707415U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100401965))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58294335);
					}
					break;
				case 2498929796U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570277438))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542840188);
					}
					break;
				case 2280673654U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140126127))
					{
						text = Strings.StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684261000);
					}
					break;
				case 2297451273U:
					if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860395154))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-1713910655 ^ -1714404229);
					}
					break;
				case 2247118416U:
					if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815368084))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553996835);
					}
					break;
				case 2263896035U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1558912090 ^ 1558909928))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-1713910655 ^ -1714403937);
					}
					break;
				case 2347784130U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1037615636 ^ 1037618606))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-173935699 ^ -173639011);
					}
					break;
				case 2364561749U:
					if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(992755728 - 2124515157) ^ -1131759751))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506467080);
					}
					break;
				case 2314228892U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132493818))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1396272837 ^ 1396631455);
					}
					break;
				case 2331006511U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-186331871 ^ -186278849))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629688035);
					}
					break;
				case 2414894606U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2086401535))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185704507);
					}
					break;
				case 2431672225U:
					if (a == Strings.StringTable.aoCfdEPgSSX(428958990 ^ 428881096))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451371349);
					}
					break;
				case 2313390249U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150598084))
					{
						text = Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378152203);
					}
					break;
				case 2296612630U:
					if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -632194983))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860819584);
					}
					break;
				case 2279835011U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515410785))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418461044);
					}
					break;
				case 2263057392U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091751717))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420490483);
					}
					break;
				case 2380500725U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1695134223 ^ -1695122697))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965852001);
					}
					break;
				case 2363723106U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140212779))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515788875);
					}
					break;
				case 2346945487U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44895943))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-1148241575 ^ -1148669117);
					}
					break;
				case 2330167868U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1312994644))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1394004284 ^ 1393646354);
					}
					break;
				case 2447611201U:
					if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 281023871))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400087463);
					}
					break;
				case 2430833582U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418901946))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951230329);
					}
					break;
				case 2212577440U:
					if (a == Strings.StringTable.aoCfdEPgSSX(259291438 ^ 259325474))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-999641371 >> 2 ^ -249749033);
					}
					break;
				case 2229355059U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1837151320))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400087455);
					}
					break;
				case 2246132678U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1148241575 ^ -1148294993))
					{
						text = Strings.StringTable.aoCfdEPgSSX(423652133 ^ 424141233);
					}
					break;
				case 2262910297U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506543336))
					{
						text = Strings.StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456802448);
					}
					break;
				case 2279687916U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1171199264))
					{
						text = Strings.StringTable.aoCfdEPgSSX(402901998 ^ 402932010);
					}
					break;
				case 2296465535U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-45228902 ^ -45314580))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -378781727);
					}
					break;
				case 2313243154U:
					if (a == Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66265525))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(2052491022 - -537596832) ^ -1704587180);
					}
					break;
				case 2330020773U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140212611))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2120141960);
					}
					break;
				case 2346798392U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-2060808429 ^ -2060723195))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(2052491022 - -537596832) ^ -1704586878);
					}
					break;
				case 2363576011U:
					if (a == Strings.StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789273568))
					{
						text = Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685115965);
					}
					break;
				case 367583803U:
					if (a == Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66265741))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -158673281);
					}
					break;
				case 350806184U:
					if (a == Strings.StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684345356))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -221934972);
					}
					break;
				case 401139041U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185591765))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815661894);
					}
					break;
				case 384361422U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260609281))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44816345);
					}
					break;
				case 434694279U:
					if (a == Strings.StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172471146))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542840324);
					}
					break;
				case 417916660U:
					if (a == Strings.StringTable.aoCfdEPgSSX(~1747317020 ^ -1747231683))
					{
						text = Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 2677704);
					}
					break;
				case 468249517U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966762598))
					{
						text = Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118839114);
					}
					break;
				case 451471898U:
					if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815323824))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892067000);
					}
					break;
				case 233362851U:
					if (a == Strings.StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456722218))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-45228902 ^ -45459610);
					}
					break;
				case 216585232U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-455690993 ^ -455612671))
					{
						text = Strings.StringTable.aoCfdEPgSSX(423652133 ^ 424142647);
					}
					break;
				case 2414203058U:
					if (a == Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352674212))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1731653178 ^ 1731289628);
					}
					break;
				case 2430980677U:
					if (a == Strings.StringTable.aoCfdEPgSSX(11050499 ^ 11128677))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277559194);
					}
					break;
				case 2380647820U:
					if (a == Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118722014))
					{
						text = Strings.StringTable.aoCfdEPgSSX(760530101 ^ 760432889);
					}
					break;
				case 2397425439U:
					if (a == Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378338659))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140354641);
					}
					break;
				case 2347092582U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150597204))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1037615636 ^ 1038044776);
					}
					break;
				case 2363870201U:
					if (a == Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66265517))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -378783335);
					}
					break;
				case 2313537344U:
					if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892143288))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091834489);
					}
					break;
				case 2330314963U:
					if (a == Strings.StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789272808))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892066716);
					}
					break;
				case 2548424010U:
					if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860474366))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515790507);
					}
					break;
				case 2565201629U:
					if (a == Strings.StringTable.aoCfdEPgSSX(925632844 ^ 925719122))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648872099);
					}
					break;
				case 2449582677U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1326547134 ^ 1326502632))
					{
						text = Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1159978030);
					}
					break;
				case 2432805058U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -457102446))
					{
						text = Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66452759);
					}
					break;
				case 2416027439U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-5283729 ^ -5360919))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091834871);
					}
					break;
				case 2399249820U:
					if (a == Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84154847))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140354913);
					}
					break;
				case 2382472201U:
					if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(992755728 - 2124515157) ^ -1131681123))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(127475729 + 2094531037) ^ -2072597374);
					}
					break;
				case 2365694582U:
					if (a == Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685458597))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569572710);
					}
					break;
				case 2348916963U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569647492))
					{
						text = Strings.StringTable.aoCfdEPgSSX(1558912090 ^ 1559007736);
					}
					break;
				case 2332139344U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185591917))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892066540);
					}
					break;
				case 2583803629U:
					if (a == Strings.StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789273384))
					{
						text = Strings.StringTable.aoCfdEPgSSX(91772200 ^ 92264700);
					}
					break;
				case 2567026010U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1465365746 ^ -1465312768))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-281025494 ^ -281515580);
					}
					break;
				case 201234636U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570362794))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-525825885 ^ -525400411);
					}
					break;
				case 218012255U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1106657527 ^ -1106711057))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -158674127);
					}
					break;
				case 234789874U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418901482))
					{
						text = Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66453015);
					}
					break;
				case 251567493U:
					if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159251632))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2120141230);
					}
					break;
				case 134124160U:
					if (a == Strings.StringTable.aoCfdEPgSSX(1396272837 ^ 1396195211))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(1426230147 + -1484821630) ^ -58295991);
					}
					break;
				case 150901779U:
					if (a == Strings.StringTable.aoCfdEPgSSX(91772200 ^ 91817838))
					{
						text = Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -169924433);
					}
					break;
				case 167679398U:
					if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159252456))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(60869803 + -2034337399) ^ -1973893042);
					}
					break;
				case 184457017U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-1106657527 ^ -1106710873))
					{
						text = Strings.StringTable.aoCfdEPgSSX(760530101 ^ 760433211);
					}
					break;
				case 335455588U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-222813465 ^ -222728175))
					{
						text = Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100473965);
					}
					break;
				case 352233207U:
					if (a == Strings.StringTable.aoCfdEPgSSX(-525825885 ^ -525739747))
					{
						text = Strings.StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162517463);
					}
					break;
				}
				// result stays "" for any string that no case both hashes to and equals.
				result = text;
			}
			return result;
		}

		/// <summary>
		/// Translates a group of up to three characters as the TranslateInitial text of its first
		/// character, an optional joining string, and the TranslatePair text of its last two. Short
		/// inputs are padded to three characters first; one table value is special-cased to "".
		/// </summary>
		public string TranslateTriplet(string a)
		{
			// Empty input returns "" before any padding or substring call.
			bool flag = a.Length == 0;
			string result;
			if (flag)
			{
				result = "";
			}
			else
			{
				// Padding runs in steps: a one-character input gets the first prefix, and the
				// length test below runs again on the new value, so a second prefix is added if
				// the first brought it to two characters.
				bool flag2 = a.Length == 1;
				if (flag2)
				{
					a = Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542938518) + a;
				}
				// Checked after the length-1 step on purpose, so both prefixes can apply to the
				// same input in sequence.
				bool flag3 = a.Length == 2;
				if (flag3)
				{
					a = Strings.StringTable.aoCfdEPgSSX(1037615636 ^ 1037616584) + a;
				}
				// One whole-group value is answered with "" directly, which is how TranslateNumber
				// can send a group that yields no words.
				bool flag4 = a == Strings.StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188198193);
				if (flag4)
				{
					result = "";
				}
				else
				{
					string text = "";
					// Both substring calls need at least three characters; an input still shorter
					// after padding throws ArgumentOutOfRangeException. The joining text is added
					// only when the tail is not one fixed value and the first character is not
					// another.
					bool flag5 = a.Substring(1, 2) != Strings.StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1431882806) && a.Substring(0, 1) != Strings.StringTable.aoCfdEPgSSX(1558912090 ^ 1558911878);
					if (flag5)
					{
						// The joiner is placed between the initial part and the pair part, so it
						// appears only when both sides can produce text.
						text = Strings.StringTable.aoCfdEPgSSX(-281025494 ^ -281054728);
					}
					// For "123" this is TranslateInitial("1") + the joiner chosen above +
					// TranslatePair("23"); characters past index 2 are never read.
					result = this.TranslateInitial(a.Substring(0, 1)) + text + this.TranslatePair(a.Substring(1, 2));
				}
			}
			return result;
		}

		/// <summary>
		/// Translates a digit string as five three-character groups, with a table suffix after each
		/// of the first four and a separator wherever a later group still adds text. Input is
		/// left-padded step by step first; an empty string and one whole padded value are
		/// special-cased.
		/// </summary>
		public string TranslateNumber(string a)
		{
			string text = "";
			// An empty input does not produce "" but a fixed table value, unlike the group-level
			// methods.
			bool flag = a.Length == 0;
			string result;
			if (flag)
			{
				// This is the only result returned for empty input; no padding or grouping runs.
				result = Strings.StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1277787898);
			}
			else
			{
				// The checks for lengths 1 to 14 run one after another on the updated string, so
				// each prefix can raise the length into the next check and padding cascades until
				// no check matches.
				bool flag2 = a.Length == 1;
				if (flag2)
				{
					// Each length has its own prefix entry, so the padding added depends on the
					// starting length rather than one repeated character.
					a = Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159064080) + a;
				}
				bool flag3 = a.Length == 2;
				if (flag3)
				{
					a = Strings.StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684262532) + a;
				}
				bool flag4 = a.Length == 3;
				if (flag4)
				{
					a = Strings.StringTable.aoCfdEPgSSX(-281025494 ^ -281515210) + a;
				}
				bool flag5 = a.Length == 4;
				if (flag5)
				{
					a = Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66453259) + a;
				}
				bool flag6 = a.Length == 5;
				if (flag6)
				{
					a = Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834371035) + a;
				}
				bool flag7 = a.Length == 6;
				if (flag7)
				{
					a = Strings.StringTable.aoCfdEPgSSX(unchecked(-(-488126055)) ^ 488618253) + a;
				}
				bool flag8 = a.Length == 7;
				if (flag8)
				{
					a = Strings.StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132897616) + a;
				}
				bool flag9 = a.Length == 8;
				if (flag9)
				{
					a = Strings.StringTable.aoCfdEPgSSX(91772200 ^ 91902956) + a;
				}
				bool flag10 = a.Length == 9;
				if (flag10)
				{
					a = Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966913432) + a;
				}
				// Later substring calls read up to index 14, so after padding the string must hold
				// at least fifteen characters or Substring(3, 12) throws
				// ArgumentOutOfRangeException.
				bool flag11 = a.Length == 10;
				if (flag11)
				{
					a = Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -392099908) + a;
				}
				bool flag12 = a.Length == 11;
				if (flag12)
				{
					a = Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352566544) + a;
				}
				bool flag13 = a.Length == 12;
				if (flag13)
				{
					a = Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079955445) + a;
				}
				bool flag14 = a.Length == 13;
				if (flag14)
				{
					a = Strings.StringTable.aoCfdEPgSSX(-1369901769 ^ -1369899771) + a;
				}
				bool flag15 = a.Length == 14;
				if (flag15)
				{
					a = Strings.StringTable.aoCfdEPgSSX(925632844 ^ 925634192) + a;
				}
				// The whole padded string is compared here, so characters beyond index 14, which
				// the grouping below never reads, still matter for this one test.
				bool flag16 = a == Strings.StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188426903);
				if (flag16)
				{
					// This match bypasses all group logic and returns one fixed table value.
					result = Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100696903);
				}
				else
				{
					// Group 0 covers characters 0 to 2; it is skipped entirely when it equals the
					// fixed table value, so no suffix is emitted for it.
					bool flag17 = a.Substring(0, 3) != Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 3103852);
					if (flag17)
					{
						// Appends the group's triplet text and then its group-level suffix; the
						// suffix is added even if TranslateTriplet returned "".
						text = text + this.TranslateTriplet(a.Substring(0, 3)) + Strings.StringTable.aoCfdEPgSSX(1558912090 ^ 1559008176);
						// A separator follows only if the remaining twelve characters are not one
						// fixed value and the next group is not another, so nothing dangles before
						// groups that add no text.
						bool flag18 = a.Substring(3, 12) != Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400088319) && a.Substring(3, 3) != Strings.StringTable.aoCfdEPgSSX(~416100451 ^ -416103548);
						if (flag18)
						{
							text += Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -392099872);
						}
					}
					// Group 1 (characters 3 to 5) is handled like group 0, but its else branch
					// below adds text when this group is skipped.
					bool flag19 = a.Substring(3, 3) != Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150674226);
					if (flag19)
					{
						text = text + this.TranslateTriplet(a.Substring(3, 3)) + Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079596013);
						// The remainder checked here is characters 6 to 14, the part still to come
						// after group 1.
						bool flag20 = a.Substring(6, 9) != Strings.StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209246025);
						if (flag20)
						{
							text += Strings.StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965851509);
						}
					}
					else
					{
						// Runs only when group 1 is skipped: if group 0 was not the fixed value, a
						// connecting table string is appended in place of group 1's text.
						bool flag21 = a.Substring(0, 3) != Strings.StringTable.aoCfdEPgSSX(760530101 ^ 760531117);
						if (flag21)
						{
							text += Strings.StringTable.aoCfdEPgSSX(unchecked(-1907073921 + -2048508688) ^ 339544443);
						}
					}
					// Group 2 (characters 6 to 8) gets its own suffix, followed by a separator
					// when characters 9 to 14 are not a fixed value.
					bool flag22 = a.Substring(6, 3) != Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451601625);
					if (flag22)
					{
						text = text + this.TranslateTriplet(a.Substring(6, 3)) + Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545452388);
						// The remainder test covers six characters, groups 3 and 4 together.
						bool flag23 = a.Substring(9, 6) != Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216329524);
						if (flag23)
						{
							text += Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542839392);
						}
					}
					// Group 3 (characters 9 to 11) uses a shorter test: the separator depends only
					// on the last group, characters 12 to 14.
					bool flag24 = a.Substring(9, 3) != Strings.StringTable.aoCfdEPgSSX(-173935699 ^ -173932619);
					if (flag24)
					{
						text = text + this.TranslateTriplet(a.Substring(9, 3)) + Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570703430);
						// Here the remainder and the last group are the same span, so one
						// three-character check is enough.
						bool flag25 = a.Substring(12, 3) != Strings.StringTable.aoCfdEPgSSX(-525825885 ^ -525826885);
						if (flag25)
						{
							text += Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542839392);
						}
					}
					// The last group gets no suffix and no trailing separator, so the text ends
					// right after its triplet.
					bool flag26 = a.Substring(12, 3) != Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -158510791);
					if (flag26)
					{
						text += this.TranslateTriplet(a.Substring(12, 3));
					}
					// If the assembled text ends with this table value, exactly two characters are
					// cut from the end, whatever the length of the value matched.
					bool flag27 = text.EndsWith(Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929670522));
					if (flag27)
					{
						// Stripping uses text.Length - 2, so the text must have at least two
						// characters here, which the EndsWith match ensures only if the matched
						// value has at least two.
						result = text.Substring(0, text.Length - 2);
					}
					else
					{
						result = text;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Maps a month string to table text through the same hash-and-compare switch, with twelve
		/// cases; unlike the other lookups, an unmatched input returns a fixed fallback entry
		/// instead of "".
		/// </summary>
		public string TranslateMonth(string a)
		{
			// Each case returns at once on a confirmed match; a hash hit with different text
			// breaks out to the fallback.
			switch (StringHasher.ComputeStringHash(a))
			{
			case 552431802U:
				if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1431934674))
				{
					return Strings.StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1016009154);
				}
				break;
			case 535654183U:
				if (a == Strings.StringTable.aoCfdEPgSSX(1543867839 ^ 1543823121))
				{
					return Strings.StringTable.aoCfdEPgSSX(-1106657527 ^ -1106366631);
				}
				break;
			case 518876564U:
				if (a == Strings.StringTable.aoCfdEPgSSX(11050499 ^ 11127885))
				{
					return Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570707400);
				}
				break;
			case 502098945U:
				if (a == Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140212683))
				{
					return Strings.StringTable.aoCfdEPgSSX(-281025494 ^ -281512872);
				}
				break;
			case 485321326U:
				if (a == Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1837151272))
				{
					return Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -378788483);
				}
				break;
			case 468543707U:
				if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1833999279))
				{
					return Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545452486);
				}
				break;
			case 451766088U:
				if (a == Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66265397))
				{
					return Strings.StringTable.aoCfdEPgSSX(-2135152149 ^ -2135180943);
				}
				break;
			case 434988469U:
				if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965710635))
				{
					return Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216330756);
				}
				break;
			case 418210850U:
				if (a == Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545283120))
				{
					return Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1159971212);
				}
				break;
			case 468396612U:
				if (a == Strings.StringTable.aoCfdEPgSSX(unchecked(-120133218 - -2085888751) ^ 1965752951))
				{
					return Strings.StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1673978054);
				}
				break;
			case 485174231U:
				if (a == Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84231411))
				{
					return Strings.StringTable.aoCfdEPgSSX(-1106657527 ^ -1106366517);
				}
				break;
			case 501951850U:
				if (a == Strings.StringTable.aoCfdEPgSSX(1396680984 ^ 1396680210))
				{
					return Strings.StringTable.aoCfdEPgSSX(unchecked(852692946 + 252687267) ^ 1105548219);
				}
				break;
			}
			// Reached for any input matching none of the twelve keys, including an empty string.
			return Strings.StringTable.aoCfdEPgSSX(-1917668705 ^ -1917509053);
		}

		/// <summary>
		/// Builds text for a date string laid out with a four-character year at 0, a two-character
		/// month at 5 and a two-character day at 8; characters 4 and 7 are never read, so any
		/// separator is accepted.
		/// </summary>
		public string ConvertDate(string a)
		{
			// Only the length is checked; content is not checked until int.Parse runs below.
			bool flag = a.Length != 10;
			string result;
			if (flag)
			{
				// Any other length returns this fixed table value instead of throwing.
				result = Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939465450);
			}
			else
			{
				// Default form is day words, a joiner, month text, another joiner and the
				// two-digit year taken from characters 2 and 3; for "1399-05-20" the year part is
				// TranslateNumber("99").
				string text = this.TranslateNumber(a.Substring(8, 2)) + Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542946812) + this.TranslateMonth(a.Substring(5, 2)) + Strings.StringTable.aoCfdEPgSSX(-1917668705 ^ -1917674813) + this.TranslateNumber(a.Substring(2, 2));
				// Throws FormatException if the first four characters do not parse as an integer;
				// the parse runs only after the default text has been built.
				bool flag2 = int.Parse(a.Substring(0, 4)) > 1399;
				if (flag2)
				{
					// Years above 1399 use all four year characters and different joining strings;
					// "1400-01-01" takes this branch and passes "1400" to TranslateNumber, while
					// "1399" does not.
					text = this.TranslateNumber(a.Substring(8, 2)) + Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515502611) + this.TranslateMonth(a.Substring(5, 2)) + Strings.StringTable.aoCfdEPgSSX(~1747317020 ^ -1747310913) + this.TranslateNumber(a.Substring(0, 4));
				}
				// Either the default or the four-digit-year form is returned, never a mix of the
				// two.
				result = text;
			}
			return result;
		}
	}
}

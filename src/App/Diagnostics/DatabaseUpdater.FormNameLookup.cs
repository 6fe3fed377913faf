/*
 * Maps a name string to an integer code. It compares the name against a fixed set of entries
 * fetched from Strings.StringTable and, at the first match, returns FindFormIndex's result for a
 * second table entry paired with it. Both strings in each pair come from StringTable.aoCfdEPgSSX,
 * keyed by integer constant expressions, so neither the accepted names nor the form names appear
 * as literals here. The lookup keeps no state of its own and runs top to bottom on each call. A
 * name that matches no entry yields -1.
 */
namespace App.Diagnostics
{
	internal partial class DatabaseUpdater : Common.DatabaseHelper
	{
		/// <summary>
		/// Tests name against each entry in order and returns at the first equality, so if two keys
		/// ever yield the same string, only the earlier branch can be reached. Because the method
		/// is static, FindFormIndex must resolve to a static member of this class or of
		/// Common.DatabaseHelper. Each test calls aoCfdEPgSSX afresh, so a name that matches late
		/// in the list, or matches nothing, costs one table call per branch passed, and a match
		/// costs one more call to fetch the paired form name.
		/// </summary>
		private static int GetCodeForName(string name)
		{
			// The == operator on two strings compares their contents ordinally and
			// case-sensitively, not their references, so name must equal the table entry exactly,
			// including case and any surrounding whitespace. In the key, unary ~ binds before ^,
			// so ~416100451 becomes -416100452 before the XOR is applied; the same holds for every
			// key of the form ~a ^ b below.
			if (name == Strings.StringTable.aoCfdEPgSSX(~416100451 ^ -416245220))
			{
				// The value returned is whatever FindFormIndex gives for the paired string, passed
				// on as is, so if FindFormIndex can itself return -1, a caller cannot tell that
				// case apart from an unknown name.
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1950923479));
			}
			// Keys that share a left operand, such as ~416100451 here and in the first test,
			// differ only in the XOR constant. The whole expression is the key, so editing either
			// side of a ^ changes which entry is fetched.
			if (name == Strings.StringTable.aoCfdEPgSSX(~416100451 ^ -416245226))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570430392));
			}
			// The unchecked wrapper changes nothing here, because 237508305 - -1858200092 is
			// 2095708397, which fits in an int. It matters only where a constant result would
			// leave the int range, since C# rejects an overflowing constant expression unless it
			// is marked unchecked.
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(237508305 - -1858200092) ^ 2095820153))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352741532));
			}
			// Shift binds tighter than ^ in C#, so this key is (1005874251 << 3) ^ -543082554.
			// Bits shifted past the top of the 32-bit int are dropped rather than raising an
			// error, even without unchecked.
			if (name == Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -543082554))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(175533786 ^ 175387776));
			}
			// A right shift on a positive int divides by a power of two and drops the remainder.
			// For example, 1121010094 >> 3 is 140126261, and that value is then XORed with the
			// constant.
			if (name == Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140017053))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1171005160));
			}
			// Chained ^ operators are left-associative, so this key is (-898737382 ^ 1976526601) ^
			// -1079809631. Because XOR is also associative and commutative, regrouping or
			// reordering the three operands gives the same key.
			if (name == Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079809631))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-5283729 ^ -5424389));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(-64326699 - -1380052949) ^ 1315845654))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-173935699 ^ -173823723));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1326547134 ^ 1326699896))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -391851272));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684411818))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -378933249));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815521252))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172313496));
			}
			// Here unchecked is required. 1481348200 + 1535474528 is 3016822728, which is above
			// int.MaxValue of 2147483647, so it wraps to 3016822728 - 4294967296 = -1278144568
			// before the XOR. Without unchecked this line would not compile.
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1277994450))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -378933697));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929857394))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216087036));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420765905))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-222813465 ^ -222660207));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(402901998 ^ 402759146))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(1394004284 ^ 1393855140));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310490367))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66071433));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570427316))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-1713910655 ^ -1714055331));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1025689694 ^ 1025547900))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(11050499 ^ 11190795));
			}
			// 176155370 >> 6 drops the low six bits. Since 176155370 is 64 × 2752427 + 42, the
			// shift gives 2752427, which is then XORed with 2861447.
			if (name == Strings.StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 2861447))
			{
				// Negating a negative constant stays in range here, so unchecked(-(-312381408)) is
				// simply 312381408.
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 312267718));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-2135152149 ^ -2134999075))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159314572));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-555002266 ^ -555155418))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33571874));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(1481348200 + 1535474528) ^ -1277994622))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015733624));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140017249))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(992755728 - 2124515157) ^ -1131879395));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-2133133741 ^ -2133286899))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418701416));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(992755728 - 2124515157) ^ -1131876653))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545107390));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(123939433 - -1607469971) ^ 1731289998))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -158400459));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-1148241575 ^ -1148358875))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(123939433 - -1607469971) ^ 1731291346));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506738888))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188046457));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216085552))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-222813465 ^ -222658677));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100547133))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159314754));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188048269))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545107176));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456526994))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451753227));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-2133133741 ^ -2133286677))
			{
				// Right shift of a negative int is arithmetic and rounds toward negative infinity.
				// So -999641371 >> 2 is -249910343, not the -249910342 that integer division would
				// give.
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-999641371 >> 2 ^ -250022313));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310490163))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(1984844393 ^ 1984695393));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -632127741))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(1326547134 ^ 1326702228));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319690453))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966696006));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(760530101 ^ 760648277))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140015187));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1160120274))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1834194433));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1731653178 ^ 1731508430))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569847370));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(735312517 ^ 735161467))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-2133133741 ^ -2133284713));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569845734))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-1148241575 ^ -1148360783));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506739028))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(237508305 - -1858200092) ^ 2095818721));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648496961))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570429086));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(2060864798 + -2002766996) ^ 57989036))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(1396272837 ^ 1396388243));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1185526923))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352742874));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-1465365746 ^ -1465246668))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621148383));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685391423))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(760530101 ^ 760650541));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -256100227))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 332740576));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1394004284 ^ 1393854052))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150793410));
			}
			// 1761608187 + -1480506042 is 281102145, well inside the int range, so removing
			// unchecked here would still compile and give the same key.
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 281219107))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623596208));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-1440235460 ^ -1440377008))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661926451));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1396272837 ^ 1396390323))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(852692946 + 252687267) ^ 1105240879));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42371959))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079813011));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091684673))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33585390));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1160119984))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(1707867869 ^ 1707712057));
			}
			// This sum overflows. 760156804 + 2102929780 is 2863086584, which wraps to 2863086584
			// - 4294967296 = -1431880712 under unchecked before the XOR.
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1431999386))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162835051));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420765313))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310477771));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1726716696 ^ 1726598318))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-1974471774 ^ -1974627592));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159316238))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648502565));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(2075488206 ^ 2075604996))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451737945));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 312268852))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -632141709));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515607953))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623596408));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623599948))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523539335));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-2133133741 ^ -2133286495))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -222272564));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1037615636 ^ 1037735400))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(127475729 + 2094531037) ^ -2072820824));
			}
			// 99225238 >> 5 is 3100788, because 99225238 = 32 × 3100788 + 22 and the 22 is
			// dropped.
			if (name == Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 2951282))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-93169709 ^ -93309515));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 281222993))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2086192427));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43053522))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100200569));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(991556403 ^ -2117968393 ^ -1160120596))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(237508305 - -1858200092) ^ 2095815229));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685391183))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100558431));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260410335))
			{
				// Left-shifting -1681396397 by 4 moves bits out of the 32-bit int, and only the
				// low 32 bits of the result are kept. The key therefore cannot be read off as
				// -1681396397 × 16.
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-1681396397 << 4 ^ -1132677614));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1396680984 ^ 1396568404))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-5283729 ^ -5438683));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277416950))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(2052491022 - -537596832) ^ -1704724002));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456527448))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172323610));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(423652133 ^ 423768917))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(1558912090 ^ 1558806430));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -158399139))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-186331871 ^ -186208569));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570430756))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515620425));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162825209))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418699422));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545106416))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -378941103));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079810881))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685404429));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -391851872))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015735640));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(925632844 ^ 925782408))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079813927));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(2060864798 + -2002766996) ^ 57989210))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(364158991 << 2 ^ 1456530642));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(760530101 ^ 760650857))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(428958990 ^ 429064208));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(123939433 - -1607469971) ^ 1731292438))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-2133133741 ^ -2133290229));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629929849))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400261733));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 332738910))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939192226));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1396680984 ^ 1396568086))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43043882));
			}
			// A new name-to-form pair can go in as another branch anywhere before the final
			// return. Placement matters only if the new name equals one already tested, because
			// the earlier branch would then shadow the later one.
			if (name == Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150791728))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2119901596));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -222275382))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100201715));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-653010601 ^ -653164443))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-1369901769 ^ -1369795751));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1837350880))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-555002266 ^ -555142922));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523541711))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(11050499 ^ 11204791));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(11050499 ^ 11192149))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 332729996));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570430670))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(60869803 + -2034337399) ^ -1973608256));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(428958990 ^ 429079648))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-1148241575 ^ -1148363191));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623598558))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260415661));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378533163))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015735978));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(175533786 ^ 175388488))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2086191311));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(-1980055168 ^ -1980196834))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(91772200 ^ 91894434));
			}
			// Adding a negative constant keeps this sum in range at -553835311, so the unchecked
			// here does not change the key.
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(426916896 + -980752207) ^ -553681541))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209534851));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -543081490))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451738479));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(428958990 ^ 429079754))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(~1747317020 ^ -1747424935));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 332738956))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(428958990 ^ 429064924));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1394004284 ^ 1393854688))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -378940691));
			}
			if (name == Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216087368))
			{
				return FindFormIndex(Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629942147));
			}
			// Reached only when name equals none of the entries tested above. No FindFormIndex
			// call is made on this path, so a -1 from here never comes from a form search.
			return -1;
		}
	}
}

/*
 * Builds text out of strings returned by Strings.StringTable.Getstr. GetHistory passes a long,
 * fixed sequence of integer arguments to Getstr and appends each result to a local accumulator in
 * source order. It then returns that accumulated body with two Getstr pieces in front and two
 * after it. FormatItems and FormatEntry each fill a StringBuilder, mixing Getstr pieces with
 * caller data: FormatItems joins a list of items with a separator, and FormatEntry writes a header
 * of name, caption and formatted date followed by one piece per line. No state is kept between
 * calls, because every method is static and there are no fields to share.
 */
namespace ValdaLor.Code {

    /// <summary>
    /// Has no fields, so no call depends on an earlier one. Each result depends only on the
    /// arguments and on what Getstr and Formatters.DateFormatter.Format return at the time of the
    /// call.
    /// </summary>
    public static class VersionHistory {

        /// <summary>
        /// Works in two phases. First the body is gathered call by call into resultStr; then the
        /// return statement places two Getstr pieces before it and two after it. Every argument is
        /// a constant integer expression, so the sequence of lookups is identical on every call,
        /// and the output changes only if Getstr's results change. An exception from any Getstr
        /// call escapes unhandled, and no partial text is returned.
        /// </summary>
        public static string GetHistory() {
            // Strings are immutable, so each += below allocates a new string and copies everything
            // gathered so far. With several hundred appends, the total copying grows roughly with
            // the square of the final length.
            string resultStr = string.Empty;

            // In every argument the XOR is applied after any shift, sum or unary step, because C#
            // gives those operators higher precedence than ^; a >> 2 ^ b means (a >> 2) ^ b. Each
            // argument is a constant expression, so its value is fixed at compile time.
            resultStr += Strings.StringTable.Getstr(-1369901769 ^ -1369499357);

            // XOR never overflows and is its own inverse. Flipping one bit in either operand flips
            // exactly that bit in the argument, so editing a single digit here changes the value
            // Getstr receives.
            resultStr += Strings.StringTable.Getstr(-1695134223 ^ -1695440511);

            // Right shift of a negative int is arithmetic and rounds toward negative infinity:
            // -999641371 >> 2 gives -249910343, not -249910342, since -249910343 × 4 = -999641372
            // and the remainder is 1.
            resultStr += Strings.StringTable.Getstr(-999641371 >> 2 ^ -249739437);

            // Order matters: each result is appended after all earlier ones, so moving this
            // statement moves its text within the body.
            resultStr += Strings.StringTable.Getstr(-43166158 ^ -43336848);

            // No condition guards any call, so every lookup runs on each GetHistory call, whatever
            // earlier lookups returned, unless one of them throws.
            resultStr += Strings.StringTable.Getstr(-653010601 ^ -652986523);

            // XOR is associative, so the left-associative chain (a ^ b) ^ c equals a ^ (b ^ c);
            // regrouping these three operands leaves the argument unchanged.
            resultStr += Strings.StringTable.Getstr(-286763436 ^ -1434599554 ^ 1150420918);

            // Left shift discards bits pushed past bit 31 and is never overflow-checked. Here
            // 394593515 << 1 = 789187030 still fits, so nothing is lost.
            resultStr += Strings.StringTable.Getstr(394593515 << 1 ^ 789440090);

            // No unchecked is needed because 992755728 - 2124515157 = -1131759429 stays within the
            // int range; a constant subtraction that left the range would not compile without
            // unchecked.
            resultStr += Strings.StringTable.Getstr(992755728 - 2124515157 ^ -1131591505);

            // -1139466716 >> 1 is exact (-569733358) because the operand is even; odd negative
            // operands round down instead.
            resultStr += Strings.StringTable.Getstr(-1139466716 >> 1 ^ -569540760);

            resultStr += Strings.StringTable.Getstr(992755728 - 2124515157 ^ -1131591251);

            resultStr += Strings.StringTable.Getstr(1558912090 ^ 1559031266);

            // 99225238 >> 5 = 3100788, since 3100788 × 32 = 99225216 and the remainder 22 is
            // dropped. The same shifted base recurs in many later statements, each paired with a
            // different right operand.
            resultStr += Strings.StringTable.Getstr(99225238 >> 5 ^ 2663140);

            resultStr += Strings.StringTable.Getstr(1326547134 ^ 1326871108);

            resultStr += Strings.StringTable.Getstr(-45228902 ^ -45469726);

            // The left operand 84233201 is reused further down with other right operands; each
            // pairing yields its own argument, so editing one literal affects only its own
            // statement.
            resultStr += Strings.StringTable.Getstr(84233201 ^ 84066249);

            resultStr += Strings.StringTable.Getstr(1726716696 ^ 1726771158);

            // 1238078683 + -222499551 = 1015579132 fits in int, so this constant addition compiles
            // without unchecked.
            resultStr += Strings.StringTable.Getstr(1238078683 + -222499551 ^ 1016034456);

            // 237508305 - -1858200092 = 2095708397, below int.MaxValue 2147483647, so no unchecked
            // is required; a larger left operand would make this a compile-time overflow error.
            resultStr += Strings.StringTable.Getstr(237508305 - -1858200092 ^ 2095975693);

            resultStr += Strings.StringTable.Getstr(352596642 ^ 352568560);

            // If Getstr returns null for an argument, += appends nothing, because C# string
            // concatenation treats a null operand as empty.
            resultStr += Strings.StringTable.Getstr(991556403 ^ -2117968393 ^ -1159964668);

            resultStr += Strings.StringTable.Getstr(900815776 ^ 1655684855 ^ 1461260839);

            resultStr += Strings.StringTable.Getstr(-2135152149 ^ -2135171569);

            // For int, ~x equals -x - 1, so ~-1684291707 is 1684291706 before the XOR is applied.
            resultStr += Strings.StringTable.Getstr(~-1684291707 ^ 1684256828);

            resultStr += Strings.StringTable.Getstr(-1837229794 ^ -1837506094);

            // A plain XOR of two literals has no intermediate step that could round or wrap,
            // unlike the shifted and summed forms.
            resultStr += Strings.StringTable.Getstr(-418823352 ^ -418465160);

            resultStr += Strings.StringTable.Getstr(394593515 << 1 ^ 789442632);

            resultStr += Strings.StringTable.Getstr(99225238 >> 5 ^ 2664834);

            resultStr += Strings.StringTable.Getstr(352596642 ^ 352569590);

            resultStr += Strings.StringTable.Getstr(-173935699 ^ -173668145);

            resultStr += Strings.StringTable.Getstr(84233201 ^ 84062247);

            resultStr += Strings.StringTable.Getstr(175533786 ^ 175215266);

            resultStr += Strings.StringTable.Getstr(176155370 >> 6 ^ 3015301);

            resultStr += Strings.StringTable.Getstr(-1313072966 ^ -1313086094);

            // 123939433 - -1607469971 = 1731409404 fits in int, which is why this subtraction
            // compiles with no unchecked.
            resultStr += Strings.StringTable.Getstr(123939433 - -1607469971 ^ 1731513308);

            // 1942411925 + -280641164 = 1661770761, within range, so the sum passes to the XOR
            // unchanged.
            resultStr += Strings.StringTable.Getstr(1942411925 + -280641164 ^ 1661690541);

            resultStr += Strings.StringTable.Getstr(-1465365746 ^ -1464880120);

            resultStr += Strings.StringTable.Getstr(-1695134223 ^ -1695436131);

            resultStr += Strings.StringTable.Getstr(1121010094 >> 3 ^ 140367845);

            resultStr += Strings.StringTable.Getstr(-222813465 ^ -223337811);

            resultStr += Strings.StringTable.Getstr(-999641371 >> 2 ^ -250434767);

            // -1636716596 + -36905036 = -1673621632 stays above int.MinValue -2147483648, so this
            // negative sum needs no unchecked.
            resultStr += Strings.StringTable.Getstr(-1636716596 + -36905036 ^ -1674145950);

            // -120133218 - -2085888751 = 1965755533, positive and below int.MaxValue.
            resultStr += Strings.StringTable.Getstr(-120133218 - -2085888751 ^ 1965231547);

            // -64326699 - -1380052949 = 1315726250; later statements wrap the same subtraction in
            // unchecked and get the same value.
            resultStr += Strings.StringTable.Getstr(-64326699 - -1380052949 ^ 1315201566);

            resultStr += Strings.StringTable.Getstr(-1695134223 ^ -1694609435);

            resultStr += Strings.StringTable.Getstr(-173935699 ^ -173412043);

            // Negating a negative constant gives its positive counterpart, here 488126055. The
            // only int negation that can overflow is that of int.MinValue, which is not the
            // operand here.
            resultStr += Strings.StringTable.Getstr(unchecked(-(-488126055)) ^ 487601487);

            resultStr += Strings.StringTable.Getstr(401230631 >> 2 ^ 99782995);

            resultStr += Strings.StringTable.Getstr(-173935699 ^ -173410421);

            resultStr += Strings.StringTable.Getstr(~-977369140 ^ 977894539);

            resultStr += Strings.StringTable.Getstr(-455690993 ^ -455167951);

            resultStr += Strings.StringTable.Getstr(310633201 ^ 311158611);

            resultStr += Strings.StringTable.Getstr(unchecked(-(-312381408)) ^ 311855640);

            resultStr += Strings.StringTable.Getstr(-418823352 ^ -419347140);

            // -1681396397 << 4 wraps without any error: the exact product -26902342352, reduced to
            // its low 32 bits, becomes -1132538576.
            resultStr += Strings.StringTable.Getstr(-1681396397 << 4 ^ -1133063226);

            resultStr += Strings.StringTable.Getstr(-286763436 ^ -1434599554 ^ 1151200924);

            resultStr += Strings.StringTable.Getstr(352596642 ^ 353122944);

            resultStr += Strings.StringTable.Getstr(1570277292 ^ 1569754880);

            resultStr += Strings.StringTable.Getstr(-999641371 >> 2 ^ -250436895);

            // 127475729 + 2094531037 = 2222006766 exceeds int.MaxValue, so unchecked is required
            // for the constant to compile. It wraps by subtracting 2^32, giving -2072960530 before
            // the XOR.
            resultStr += Strings.StringTable.Getstr(unchecked(127475729 + 2094531037) ^ -2072433666);

            resultStr += Strings.StringTable.Getstr(11050499 ^ 10523835);

            // -1182281814 + -1661086953 = -2843368767 falls below int.MinValue and wraps upward by
            // 2^32 to 1451598529, which is why this sum sits inside unchecked.
            resultStr += Strings.StringTable.Getstr(unchecked(-1182281814 + -1661086953) ^ 1452124551);

            // 2060864798 + -2002766996 = 58097802. A later statement wraps the same sum in
            // unchecked and gets the same value, since it never overflows.
            resultStr += Strings.StringTable.Getstr(2060864798 + -2002766996 ^ 58624844);

            resultStr += Strings.StringTable.Getstr(-555002266 ^ -555525554);

            resultStr += Strings.StringTable.Getstr(-1440235460 ^ -1439708032);

            resultStr += Strings.StringTable.Getstr(-1313072966 ^ -1313598070);

            resultStr += Strings.StringTable.Getstr(-1058509678 ^ -1566037297 ^ 1648905167);

            // 760156804 + 2102929780 = 2863086584 wraps to -1431880712 under unchecked, so a
            // positive sum becomes a negative XOR operand.
            resultStr += Strings.StringTable.Getstr(unchecked(760156804 + 2102929780) ^ -1431358020);

            resultStr += Strings.StringTable.Getstr(760530101 ^ 761055817);

            // -126813308 - -1854852023 = 1728038715, within range.
            resultStr += Strings.StringTable.Getstr(-126813308 - -1854852023 ^ 1727514705);

            resultStr += Strings.StringTable.Getstr(378383533 ^ 377856867);

            resultStr += Strings.StringTable.Getstr(1025689694 ^ 1026218034);

            resultStr += Strings.StringTable.Getstr(1731653178 ^ 1732181696);

            resultStr += Strings.StringTable.Getstr(1629788559 ^ 1630308591);

            // 938169577 - 1329908945 = -391739368 is in range, so this form and the unchecked form
            // used further down with the same operands give the same value.
            resultStr += Strings.StringTable.Getstr(938169577 - 1329908945 ^ -391210520);

            resultStr += Strings.StringTable.Getstr(99225238 >> 5 ^ 2573004);

            resultStr += Strings.StringTable.Getstr(-1260522911 ^ -1261051553);

            // unchecked(-(892098386)) is simply -892098386; the wrapper has no effect for this
            // operand.
            resultStr += Strings.StringTable.Getstr(unchecked(-(892098386)) ^ -891569290);

            resultStr += Strings.StringTable.Getstr(unchecked(-(-332884060)) ^ 333413484);

            resultStr += Strings.StringTable.Getstr(1731653178 ^ 1732180642);

            resultStr += Strings.StringTable.Getstr(-1523400581 ^ -1522870915);

            // ~416100451 = -416100452. This negative base is XORed with a negative literal, and
            // the two set sign bits cancel, so the argument is non-negative.
            resultStr += Strings.StringTable.Getstr(~416100451 ^ -415573468);

            resultStr += Strings.StringTable.Getstr(-281025494 ^ -281546232);

            resultStr += Strings.StringTable.Getstr(-1506628674 ^ -1506099948);

            resultStr += Strings.StringTable.Getstr(unchecked(-(892098386)) ^ -891568168);

            resultStr += Strings.StringTable.Getstr(-2133133741 ^ -2133660079);

            resultStr += Strings.StringTable.Getstr(unchecked(-(-1834076297)) ^ 1834602551);

            // 1005874251 << 3 = 8046994008 exactly; keeping the low 32 bits removes two multiples
            // of 2^32 and leaves -542940584.
            resultStr += Strings.StringTable.Getstr(1005874251 << 3 ^ -542409864);

            resultStr += Strings.StringTable.Getstr(unchecked(-(-1834076297)) ^ 1834602791);

            resultStr += Strings.StringTable.Getstr(unchecked(-(-488126055)) ^ 487599169);

            resultStr += Strings.StringTable.Getstr(-5283729 ^ -5801261);

            resultStr += Strings.StringTable.Getstr(unchecked(-(-860395824)) ^ 859865722);

            resultStr += Strings.StringTable.Getstr(-255955149 ^ -256477959);

            // Here unchecked encloses the XOR as well as the subtraction. The result is the same
            // as wrapping only the subtraction, because XOR never overflows and -1284834497 -
            // 135821930 = -1420656427 is in range anyway.
            resultStr += Strings.StringTable.Getstr(unchecked(-1284834497 - 135821930 ^ -1420124955));

            resultStr += Strings.StringTable.Getstr(-2086315937 ^ -2085796691);

            resultStr += Strings.StringTable.Getstr(1623489700 ^ 1624006936);

            resultStr += Strings.StringTable.Getstr(unchecked(2060864798 + -2002766996) ^ 58629796);

            resultStr += Strings.StringTable.Getstr(-2086315937 ^ -2085796013);

            resultStr += Strings.StringTable.Getstr(11050499 ^ 10518927);

            resultStr += Strings.StringTable.Getstr(1091804875 ^ 1092337361);

            resultStr += Strings.StringTable.Getstr(unchecked(938169577 - 1329908945) ^ -391206778);

            // -831817832 + 990983990 = 159166158, within range.
            resultStr += Strings.StringTable.Getstr(unchecked(-831817832 + 990983990 ^ 158633864));

            resultStr += Strings.StringTable.Getstr(1482652636 ^ 1482119780);

            // -863996065 << 4 keeps only the low 32 bits of -13823937040, giving -939035152.
            resultStr += Strings.StringTable.Getstr(-863996065 << 4 ^ -938518536);

            // 364158991 << 2 = 1456635964 stays below 2^31, so no bits are lost in this shift.
            resultStr += Strings.StringTable.Getstr(364158991 << 2 ^ 1457169152);

            // 1761608187 + -1480506042 = 281102145, so the unchecked versions of this sum further
            // down do not actually wrap.
            resultStr += Strings.StringTable.Getstr(unchecked(1761608187 + -1480506042) ^ 281633973);

            resultStr += Strings.StringTable.Getstr(423652133 ^ 424169329);

            resultStr += Strings.StringTable.Getstr(-1980055168 ^ -1980570286);

            resultStr += Strings.StringTable.Getstr(unchecked(938169577 - 1329908945) ^ -391205590);

            resultStr += Strings.StringTable.Getstr(1326547134 ^ 1327080724);

            resultStr += Strings.StringTable.Getstr(-2060808429 ^ -2061325587);

            resultStr += Strings.StringTable.Getstr(-863996065 << 4 ^ -938519714);

            resultStr += Strings.StringTable.Getstr(-170350901 ^ -170884639);

            // 1435207999 >> 5 drops the low five bits: 1435207999 / 32 = 44850249.97, truncated to
            // 44850249 with remainder 31.
            resultStr += Strings.StringTable.Getstr(1435207999 >> 5 ^ 44334071);

            // 2052491022 - -537596832 = 2590087854 exceeds int.MaxValue and wraps to -1704879442
            // under unchecked.
            resultStr += Strings.StringTable.Getstr(unchecked(2052491022 - -537596832) ^ -1704349042);

            resultStr += Strings.StringTable.Getstr(-863996065 << 4 ^ -938517138);

            resultStr += Strings.StringTable.Getstr(unchecked(-64326699 - -1380052949) ^ 1315195732);

            resultStr += Strings.StringTable.Getstr(unchecked(-120133218 - -2085888751) ^ 1965237727);

            resultStr += Strings.StringTable.Getstr(-2086315937 ^ -2085785023);

            // Mixed signs in a chained XOR work on the two's-complement bits, so the sign of the
            // argument is the XOR of the three sign bits; negative, positive and negative give a
            // non-negative result.
            resultStr += Strings.StringTable.Getstr(-705586786 ^ 657692786 ^ -221631710);

            resultStr += Strings.StringTable.Getstr(unchecked(1761608187 + -1480506042) ^ 281635875);

            resultStr += Strings.StringTable.Getstr(~1747317020 ^ -1747835627);

            // 139606148 << 5 = 4467396736 loses its top bit and becomes 172429440.
            resultStr += Strings.StringTable.Getstr(139606148 << 5 ^ 172964896);

            resultStr += Strings.StringTable.Getstr(unchecked(-831817832 + 990983990) ^ 158630790);

            resultStr += Strings.StringTable.Getstr(-455690993 ^ -455173955);

            resultStr += Strings.StringTable.Getstr(~-1684291707 ^ 1684827724);

            resultStr += Strings.StringTable.Getstr(-186331871 ^ -185802235);

            resultStr += Strings.StringTable.Getstr(-1260522911 ^ -1261052465);

            resultStr += Strings.StringTable.Getstr(760530101 ^ 761066631);

            resultStr += Strings.StringTable.Getstr(84233201 ^ 84769639);

            resultStr += Strings.StringTable.Getstr(unchecked(-(750475257)) ^ -749954811);

            resultStr += Strings.StringTable.Getstr(-1523400581 ^ -1522863655);

            // 426916896 + -980752207 = -553835311 is already in range, so the unchecked wrapper
            // changes nothing for these operands.
            resultStr += Strings.StringTable.Getstr(unchecked(426916896 + -980752207) ^ -554363193);

            resultStr += Strings.StringTable.Getstr(91772200 ^ 91252672);

            resultStr += Strings.StringTable.Getstr(925632844 ^ 925121066);

            resultStr += Strings.StringTable.Getstr(1482652636 ^ 1482115078);

            resultStr += Strings.StringTable.Getstr(-1465365746 ^ -1465876618);

            resultStr += Strings.StringTable.Getstr(unchecked(127475729 + 2094531037) ^ -2072439502);

            resultStr += Strings.StringTable.Getstr(11050499 ^ 10529741);

            resultStr += Strings.StringTable.Getstr(364158991 << 2 ^ 1457174062);

            resultStr += Strings.StringTable.Getstr(118676632 ^ 119204588);

            resultStr += Strings.StringTable.Getstr(-1695134223 ^ -1694598435);

            resultStr += Strings.StringTable.Getstr(-1974471774 ^ -1975008166);

            resultStr += Strings.StringTable.Getstr(1396680984 ^ 1396150744);

            resultStr += Strings.StringTable.Getstr(176155370 >> 6 ^ 2213535);

            resultStr += Strings.StringTable.Getstr(1543867839 ^ 1544401969);

            resultStr += Strings.StringTable.Getstr(~-1684291707 ^ 1684830642);

            resultStr += Strings.StringTable.Getstr(929966722 ^ 929435892);

            // -585572937 << 1 = -1171145874 fits, so doubling this negative constant behaves like
            // ordinary multiplication by two.
            resultStr += Strings.StringTable.Getstr(-585572937 << 1 ^ -1170636728);

            resultStr += Strings.StringTable.Getstr(-2135152149 ^ -2135682545);

            resultStr += Strings.StringTable.Getstr(760530101 ^ 761067769);

            resultStr += Strings.StringTable.Getstr(-1506628674 ^ -1506109696);

            resultStr += Strings.StringTable.Getstr(-1837229794 ^ -1837751180);

            resultStr += Strings.StringTable.Getstr(-555002266 ^ -555521972);

            resultStr += Strings.StringTable.Getstr(139606148 << 5 ^ 172961382);

            // -1677377813 >> 3 rounds toward negative infinity: -1677377813 / 8 = -209672226.625,
            // so the shifted value is -209672227.
            resultStr += Strings.StringTable.Getstr(-1677377813 >> 3 ^ -209151851);

            // -613732298 - 1630197757 = -2243930055 lies below int.MinValue and wraps to
            // 2051037241 under unchecked.
            resultStr += Strings.StringTable.Getstr(unchecked(-613732298 - 1630197757) ^ 2051565553);

            resultStr += Strings.StringTable.Getstr(-1681396397 << 4 ^ -1133079284);

            resultStr += Strings.StringTable.Getstr(-898737382 ^ 1976526601 ^ -1079411549);

            // All three operands are non-negative, so their sign bits XOR to zero and the argument
            // is non-negative as well.
            resultStr += Strings.StringTable.Getstr(154543328 ^ 1201443555 ^ 1319302971);

            resultStr += Strings.StringTable.Getstr(-898737382 ^ 1976526601 ^ -1079411269);

            resultStr += Strings.StringTable.Getstr(900815776 ^ 1655684855 ^ 1461102407);

            resultStr += Strings.StringTable.Getstr(1394004284 ^ 1394512828);

            resultStr += Strings.StringTable.Getstr(-1506628674 ^ -1506088618);

            resultStr += Strings.StringTable.Getstr(428958990 ^ 429467206);

            resultStr += Strings.StringTable.Getstr(139606148 << 5 ^ 172970860);

            resultStr += Strings.StringTable.Getstr(-898737382 ^ 1976526601 ^ -1079412657);

            resultStr += Strings.StringTable.Getstr(-1369901769 ^ -1370443387);

            resultStr += Strings.StringTable.Getstr(1037615636 ^ 1037076224);

            resultStr += Strings.StringTable.Getstr(~416100451 ^ -415593742);

            resultStr += Strings.StringTable.Getstr(unchecked(-1284834497 - 135821930) ^ -1420114659);

            // -1740300855 - 379479391 = -2119780246, which is 27703402 above int.MinValue, so it
            // does not wrap despite the unchecked wrapper.
            resultStr += Strings.StringTable.Getstr(unchecked(-1740300855 - 379479391) ^ -2119238064);

            resultStr += Strings.StringTable.Getstr(1726716696 ^ 1726209422);

            resultStr += Strings.StringTable.Getstr(428958990 ^ 429466152);

            resultStr += Strings.StringTable.Getstr(-378817279 ^ -379325783);

            // 1316448684 + -2131816934 = -815368250, within range.
            resultStr += Strings.StringTable.Getstr(unchecked(1316448684 + -2131816934) ^ -814858326);

            resultStr += Strings.StringTable.Getstr(-1681396397 << 4 ^ -1133077448);

            resultStr += Strings.StringTable.Getstr(-1728573076 ^ -564923689 ^ 1185131129);

            resultStr += Strings.StringTable.Getstr(unchecked(123939433 - -1607469971) ^ 1731952594);

            // 687437100 << 2 = 2749748400 crosses 2^31 and is read back as -1545218896, so a
            // positive literal yields a negative operand.
            resultStr += Strings.StringTable.Getstr(687437100 << 2 ^ -1544708606);

            resultStr += Strings.StringTable.Getstr(-1837229794 ^ -1837739486);

            resultStr += Strings.StringTable.Getstr(unchecked(-120133218 - -2085888751) ^ 1965246245);

            resultStr += Strings.StringTable.Getstr(99225238 >> 5 ^ 2562956);

            resultStr += Strings.StringTable.Getstr(259291438 ^ 259798414);

            resultStr += Strings.StringTable.Getstr(929966722 ^ 929458064);

            resultStr += Strings.StringTable.Getstr(-173935699 ^ -173425151);

            resultStr += Strings.StringTable.Getstr(-1523400581 ^ -1522889207);

            resultStr += Strings.StringTable.Getstr(1396272837 ^ 1395728507);

            resultStr += Strings.StringTable.Getstr(1091804875 ^ 1092342171);

            // 1481348200 + 1535474528 = 3016822728 exceeds int.MaxValue and wraps to -1278144568.
            resultStr += Strings.StringTable.Getstr(unchecked(1481348200 + 1535474528) ^ -1277607912);

            resultStr += Strings.StringTable.Getstr(~-1684291707 ^ 1684803670);

            resultStr += Strings.StringTable.Getstr(unchecked(760156804 + 2102929780) ^ -1431344278);

            resultStr += Strings.StringTable.Getstr(760530101 ^ 761042345);

            resultStr += Strings.StringTable.Getstr(unchecked(-1740300855 - 379479391) ^ -2119243316);

            resultStr += Strings.StringTable.Getstr(-1728573076 ^ -564923689 ^ 1185133051);

            resultStr += Strings.StringTable.Getstr(-2133133741 ^ -2133678967);

            resultStr += Strings.StringTable.Getstr(unchecked(-1740300855 - 379479391) ^ -2119242956);

            resultStr += Strings.StringTable.Getstr(1091804875 ^ 1092341053);

            // -1828590831 >> 2 = -457147708, one below the truncated quotient -457147707, because
            // the arithmetic shift floors.
            resultStr += Strings.StringTable.Getstr(-1828590831 >> 2 ^ -456643002);

            resultStr += Strings.StringTable.Getstr(-1400121827 ^ -1400667411);

            resultStr += Strings.StringTable.Getstr(unchecked(-(1162679661)) ^ -1162166335);

            resultStr += Strings.StringTable.Getstr(-1440235460 ^ -1439722110);

            // ~-1621099282 = 1621099281, by ~x = -x - 1.
            resultStr += Strings.StringTable.Getstr(~-1621099282 ^ 1621644593);

            resultStr += Strings.StringTable.Getstr(~416100451 ^ -415590066);

            resultStr += Strings.StringTable.Getstr(-173935699 ^ -173431761);

            resultStr += Strings.StringTable.Getstr(unchecked(1238078683 + -222499551 ^ 1015077346));

            // 1624127018 << 4 = 25986032288 exactly; keeping the low 32 bits leaves 216228512.
            resultStr += Strings.StringTable.Getstr(1624127018 << 4 ^ 216742412);

            resultStr += Strings.StringTable.Getstr(-1677377813 >> 3 ^ -209125731);

            resultStr += Strings.StringTable.Getstr(unchecked(-1284834497 - 135821930) ^ -1420109545);

            resultStr += Strings.StringTable.Getstr(364158991 << 2 ^ 1457183330);

            resultStr += Strings.StringTable.Getstr(-1106657527 ^ -1107171845);

            resultStr += Strings.StringTable.Getstr(153462028 ^ -1924566171 ^ -2073784855);

            resultStr += Strings.StringTable.Getstr(687437100 << 2 ^ -1544712358);

            resultStr += Strings.StringTable.Getstr(-1917668705 ^ -1917129033);

            resultStr += Strings.StringTable.Getstr(154543328 ^ 1201443555 ^ 1319299739);

            resultStr += Strings.StringTable.Getstr(-1677377813 >> 3 ^ -209126683);

            resultStr += Strings.StringTable.Getstr(175533786 ^ 176042860);

            resultStr += Strings.StringTable.Getstr(unchecked(-(-312381408)) ^ 311873966);

            resultStr += Strings.StringTable.Getstr(352596642 ^ 353135632);

            resultStr += Strings.StringTable.Getstr(-585572937 << 1 ^ -1170611100);

            // -1386716213 << 6 multiplies by 64 and keeps 32 bits: -88749837632 becomes
            // 1444475584, so a negative constant turns positive.
            resultStr += Strings.StringTable.Getstr(-1386716213 << 6 ^ 1443933520);

            resultStr += Strings.StringTable.Getstr(unchecked(-120133218 - -2085888751) ^ 1965249385);

            resultStr += Strings.StringTable.Getstr(-1139466716 >> 1 ^ -570233018);

            resultStr += Strings.StringTable.Getstr(unchecked(-1284834497 - 135821930) ^ -1420107307);

            resultStr += Strings.StringTable.Getstr(unchecked(-(-332884060)) ^ 333384158);

            resultStr += Strings.StringTable.Getstr(364158991 << 2 ^ 1457185304);

            resultStr += Strings.StringTable.Getstr(-455690993 ^ -455157871);

            resultStr += Strings.StringTable.Getstr(unchecked(-126813308 - -1854852023) ^ 1727505465);

            resultStr += Strings.StringTable.Getstr(unchecked(-613732298 - 1630197757) ^ 2051554175);

            resultStr += Strings.StringTable.Getstr(1543867839 ^ 1544416793);

            resultStr += Strings.StringTable.Getstr(428958990 ^ 429457672);

            resultStr += Strings.StringTable.Getstr(1482652636 ^ 1482104758);

            resultStr += Strings.StringTable.Getstr(1558912090 ^ 1558411392);

            resultStr += Strings.StringTable.Getstr(-1313072966 ^ -1313571428);

            resultStr += Strings.StringTable.Getstr(-1400121827 ^ -1400654935);

            resultStr += Strings.StringTable.Getstr(-43166158 ^ -43700170);

            // This statement and the next share the operand unchecked(-1284834497 - 135821930) and
            // differ only in the right-hand literal, so they pass different arguments; each
            // literal must be edited in its own statement.
            resultStr += Strings.StringTable.Getstr(unchecked(-1284834497 - 135821930) ^ -1420106087);

            resultStr += Strings.StringTable.Getstr(unchecked(-1284834497 - 135821930) ^ -1420106147);

            // 1426230147 + -1484821630 = -58591483. Putting unchecked around the whole expression
            // is harmless, since neither the sum nor the XOR overflows.
            resultStr += Strings.StringTable.Getstr(unchecked(1426230147 + -1484821630 ^ -58093551));

            resultStr += Strings.StringTable.Getstr(unchecked(2052491022 - -537596832 ^ -1704329780));

            resultStr += Strings.StringTable.Getstr(unchecked(127475729 + 2094531037 ^ -2072426922));

            resultStr += Strings.StringTable.Getstr(-898737382 ^ 1976526601 ^ -1079421887);

            resultStr += Strings.StringTable.Getstr(-705586786 ^ 657692786 ^ -221615788);

            resultStr += Strings.StringTable.Getstr(unchecked(-126813308 - -1854852023) ^ 1727507983);

            resultStr += Strings.StringTable.Getstr(394593515 << 1 ^ 788684860);

            resultStr += Strings.StringTable.Getstr(unchecked(-1284834497 - 135821930) ^ -1420105077);

            resultStr += Strings.StringTable.Getstr(1396680984 ^ 1396163522);

            resultStr += Strings.StringTable.Getstr(-898737382 ^ 1976526601 ^ -1079421137);

            resultStr += Strings.StringTable.Getstr(-255955149 ^ -256506751);

            resultStr += Strings.StringTable.Getstr(unchecked(938169577 - 1329908945) ^ -391191524);

            resultStr += Strings.StringTable.Getstr(unchecked(-126813308 - -1854852023) ^ 1727507305);

            resultStr += Strings.StringTable.Getstr(unchecked(1481348200 + 1535474528) ^ -1277598862);

            resultStr += Strings.StringTable.Getstr(423652133 ^ 424150537);

            resultStr += Strings.StringTable.Getstr(-555002266 ^ -555533360);

            resultStr += Strings.StringTable.Getstr(1984844393 ^ 1984314425);

            resultStr += Strings.StringTable.Getstr(-887516904 ^ 710915241 ^ -514962589);

            resultStr += Strings.StringTable.Getstr(735312517 ^ 735810969);

            resultStr += Strings.StringTable.Getstr(unchecked(1238078683 + -222499551 ^ 1015082596));

            resultStr += Strings.StringTable.Getstr(~-1684291707 ^ 1684811654);

            resultStr += Strings.StringTable.Getstr(-555002266 ^ -555538882);

            resultStr += Strings.StringTable.Getstr(unchecked(-(1188199209)) ^ -1188695037);

            // 852692946 + 252687267 = 1105380213 fits in int, so this sum is unchanged by the
            // unchecked wrapper.
            resultStr += Strings.StringTable.Getstr(unchecked(852692946 + 252687267 ^ 1105900127));

            resultStr += Strings.StringTable.Getstr(401230631 >> 2 ^ 99803981);

            resultStr += Strings.StringTable.Getstr(154543328 ^ 1201443555 ^ 1319290853);

            resultStr += Strings.StringTable.Getstr(-1681396397 << 4 ^ -1133074684);

            resultStr += Strings.StringTable.Getstr(2075488206 ^ 2075991376);

            resultStr += Strings.StringTable.Getstr(unchecked(1238078683 + -222499551 ^ 1015083790));

            resultStr += Strings.StringTable.Getstr(-186331871 ^ -185811371);

            resultStr += Strings.StringTable.Getstr(unchecked(852692946 + 252687267 ^ 1105899697));

            resultStr += Strings.StringTable.Getstr(unchecked(127475729 + 2094531037 ^ -2072422926));

            resultStr += Strings.StringTable.Getstr(1005874251 << 3 ^ -542435806);

            resultStr += Strings.StringTable.Getstr(-1974471774 ^ -1975023776);

            resultStr += Strings.StringTable.Getstr(-1917668705 ^ -1917139017);

            resultStr += Strings.StringTable.Getstr(66220083 ^ 66717065);

            resultStr += Strings.StringTable.Getstr(1396272837 ^ 1395727167);

            resultStr += Strings.StringTable.Getstr(-1465365746 ^ -1465893556);

            resultStr += Strings.StringTable.Getstr(1731653178 ^ 1732155556);

            // -1907073921 + -2048508688 = -3955582609, nearly a full 2^32 below zero, which wraps
            // to the positive value 339384687.
            resultStr += Strings.StringTable.Getstr(unchecked(-1907073921 + -2048508688) ^ 338882435);

            resultStr += Strings.StringTable.Getstr(-1523400581 ^ -1522878651);

            resultStr += Strings.StringTable.Getstr(-1369901769 ^ -1370455367);

            resultStr += Strings.StringTable.Getstr(-1837229794 ^ -1837732126);

            resultStr += Strings.StringTable.Getstr(1984844393 ^ 1984309787);

            resultStr += Strings.StringTable.Getstr(929966722 ^ 929452626);

            resultStr += Strings.StringTable.Getstr(unchecked(-64326699 - -1380052949) ^ 1315183338);

            resultStr += Strings.StringTable.Getstr(176155370 >> 6 ^ 2197013);

            resultStr += Strings.StringTable.Getstr(-2060808429 ^ -2061306605);

            resultStr += Strings.StringTable.Getstr(-653010601 ^ -652500209);

            resultStr += Strings.StringTable.Getstr(unchecked(2052491022 - -537596832) ^ -1704337346);

            resultStr += Strings.StringTable.Getstr(unchecked(1426230147 + -1484821630) ^ -58094093);

            resultStr += Strings.StringTable.Getstr(-2060808429 ^ -2061306845);

            resultStr += Strings.StringTable.Getstr(-555002266 ^ -555537138);

            resultStr += Strings.StringTable.Getstr(unchecked(-64326699 - -1380052949) ^ 1315182712);

            resultStr += Strings.StringTable.Getstr(1570277292 ^ 1569782706);

            resultStr += Strings.StringTable.Getstr(929966722 ^ 929453800);

            resultStr += Strings.StringTable.Getstr(-170350901 ^ -170861977);

            resultStr += Strings.StringTable.Getstr(364158991 << 2 ^ 1457192238);

            resultStr += Strings.StringTable.Getstr(unchecked(-1740300855 - 379479391) ^ -2119252680);

            resultStr += Strings.StringTable.Getstr(-2100402343 ^ -2100946217);

            resultStr += Strings.StringTable.Getstr(-1728573076 ^ -564923689 ^ 1185128039);

            resultStr += Strings.StringTable.Getstr(-555002266 ^ -555538352);

            resultStr += Strings.StringTable.Getstr(unchecked(-64326699 - -1380052949) ^ 1315184086);

            resultStr += Strings.StringTable.Getstr(1326547134 ^ 1327103606);

            resultStr += Strings.StringTable.Getstr(378383533 ^ 377869209);

            resultStr += Strings.StringTable.Getstr(99225238 >> 5 ^ 2568176);

            resultStr += Strings.StringTable.Getstr(687437100 << 2 ^ -1544705174);

            resultStr += Strings.StringTable.Getstr(-653010601 ^ -652519043);

            resultStr += Strings.StringTable.Getstr(unchecked(1238078683 + -222499551 ^ 1015021954));

            resultStr += Strings.StringTable.Getstr(~-1621099282 ^ 1621656515);

            resultStr += Strings.StringTable.Getstr(unchecked(-1284834497 - 135821930) ^ -1420164643);

            resultStr += Strings.StringTable.Getstr(352596642 ^ 353153948);

            resultStr += Strings.StringTable.Getstr(1629788559 ^ 1630279683);

            resultStr += Strings.StringTable.Getstr(unchecked(992755728 - 2124515157) ^ -1132316331);

            resultStr += Strings.StringTable.Getstr(-863996065 << 4 ^ -938477708);

            resultStr += Strings.StringTable.Getstr(unchecked(992755728 - 2124515157) ^ -1132315767);

            resultStr += Strings.StringTable.Getstr(-1465365746 ^ -1465857936);

            resultStr += Strings.StringTable.Getstr(unchecked(-(-312381408)) ^ 311823382);

            // 1745883330 << 5 = 55868266560; dropping 13 multiples of 2^32 leaves 33691712.
            resultStr += Strings.StringTable.Getstr(1745883330 << 5 ^ 34249736);

            resultStr += Strings.StringTable.Getstr(unchecked(-831817832 + 990983990) ^ 158607942);

            resultStr += Strings.StringTable.Getstr(-93169709 ^ -92613841);

            resultStr += Strings.StringTable.Getstr(-1106657527 ^ -1107215781);

            resultStr += Strings.StringTable.Getstr(-999641371 >> 2 ^ -250466795);

            resultStr += Strings.StringTable.Getstr(-1369901769 ^ -1370459949);

            resultStr += Strings.StringTable.Getstr(687437100 << 2 ^ -1544727932);

            resultStr += Strings.StringTable.Getstr(1629788559 ^ 1630281497);

            resultStr += Strings.StringTable.Getstr(153462028 ^ -1924566171 ^ -2073800557);

            resultStr += Strings.StringTable.Getstr(687437100 << 2 ^ -1544727612);

            resultStr += Strings.StringTable.Getstr(991556403 ^ -2117968393 ^ -1160566490);

            resultStr += Strings.StringTable.Getstr(unchecked(-1182281814 + -1661086953) ^ 1452092033);

            resultStr += Strings.StringTable.Getstr(unchecked(426916896 + -980752207) ^ -554324913);

            // unchecked(-632280625) is just the literal -632280625; unchecked adds nothing to a
            // single constant.
            resultStr += Strings.StringTable.Getstr(unchecked(-632280625) ^ -631725875);

            resultStr += Strings.StringTable.Getstr(unchecked(-(-332884060)) ^ 333439256);

            // 176155370 >> 6 = 2752427, since 2752427 × 64 = 176155328 and the remainder 42 is
            // discarded.
            resultStr += Strings.StringTable.Getstr(176155370 >> 6 ^ 2192973);

            resultStr += Strings.StringTable.Getstr(1091804875 ^ 1092293773);

            resultStr += Strings.StringTable.Getstr(-1681396397 << 4 ^ -1133092968);

            resultStr += Strings.StringTable.Getstr(unchecked(-(-860395824)) ^ 859837392);

            resultStr += Strings.StringTable.Getstr(~-977369140 ^ 977924977);

            resultStr += Strings.StringTable.Getstr(-158507743 ^ -159000901);

            resultStr += Strings.StringTable.Getstr(99225238 >> 5 ^ 2612134);

            resultStr += Strings.StringTable.Getstr(1326547134 ^ 1327041704);

            resultStr += Strings.StringTable.Getstr(929966722 ^ 929475068);

            resultStr += Strings.StringTable.Getstr(-173935699 ^ -173441039);

            resultStr += Strings.StringTable.Getstr(unchecked(-1182281814 + -1661086953) ^ 1452093039);

            resultStr += Strings.StringTable.Getstr(154543328 ^ 1201443555 ^ 1319254817);

            resultStr += Strings.StringTable.Getstr(-2133133741 ^ -2133689407);

            resultStr += Strings.StringTable.Getstr(1570277292 ^ 1569720914);

            resultStr += Strings.StringTable.Getstr(-705586786 ^ 657692786 ^ -221606044);

            resultStr += Strings.StringTable.Getstr(-378817279 ^ -379372579);

            resultStr += Strings.StringTable.Getstr(259291438 ^ 259847776);

            resultStr += Strings.StringTable.Getstr(-2060808429 ^ -2061369175);

            resultStr += Strings.StringTable.Getstr(423652133 ^ 424213249);

            resultStr += Strings.StringTable.Getstr(99225238 >> 5 ^ 2605280);

            resultStr += Strings.StringTable.Getstr(unchecked(1426230147 + -1484821630) ^ -58103823);

            resultStr += Strings.StringTable.Getstr(1919819027 ^ -1045401791 ^ -1277762810);

            resultStr += Strings.StringTable.Getstr(-999641371 >> 2 ^ -250463635);

            resultStr += Strings.StringTable.Getstr(1745883330 << 5 ^ 34245216);

            resultStr += Strings.StringTable.Getstr(-1465365746 ^ -1465853578);

            resultStr += Strings.StringTable.Getstr(423652133 ^ 424212951);

            resultStr += Strings.StringTable.Getstr(-93169709 ^ -92617561);

            resultStr += Strings.StringTable.Getstr(-1980055168 ^ -1980607912);

            resultStr += Strings.StringTable.Getstr(-1837229794 ^ -1837724378);

            resultStr += Strings.StringTable.Getstr(153462028 ^ -1924566171 ^ -2073804111);

            resultStr += Strings.StringTable.Getstr(-1677377813 >> 3 ^ -209177945);

            resultStr += Strings.StringTable.Getstr(925632844 ^ 925146248);

            resultStr += Strings.StringTable.Getstr(1745883330 << 5 ^ 34246220);

            resultStr += Strings.StringTable.Getstr(-2060808429 ^ -2061362879);

            resultStr += Strings.StringTable.Getstr(unchecked(-120133218 - -2085888751) ^ 1965267483);

            resultStr += Strings.StringTable.Getstr(1731653178 ^ 1732147400);

            resultStr += Strings.StringTable.Getstr(unchecked(-64326699 - -1380052949) ^ 1315239128);

            resultStr += Strings.StringTable.Getstr(unchecked(938169577 - 1329908945) ^ -391241762);

            resultStr += Strings.StringTable.Getstr(unchecked(1426230147 + -1484821630) ^ -58101993);

            resultStr += Strings.StringTable.Getstr(-2100402343 ^ -2100887787);

            resultStr += Strings.StringTable.Getstr(-585572937 << 1 ^ -1170660426);

            resultStr += Strings.StringTable.Getstr(2075488206 ^ 2076046994);

            resultStr += Strings.StringTable.Getstr(352596642 ^ 353151824);

            resultStr += Strings.StringTable.Getstr(-418823352 ^ -419309292);

            resultStr += Strings.StringTable.Getstr(1623489700 ^ 1624041018);

            resultStr += Strings.StringTable.Getstr(unchecked(1761608187 + -1480506042) ^ 281664607);

            resultStr += Strings.StringTable.Getstr(-1465365746 ^ -1465855858);

            resultStr += Strings.StringTable.Getstr(-1966815236 ^ -1966318540);

            resultStr += Strings.StringTable.Getstr(unchecked(123939433 - -1607469971) ^ 1731963378);

            resultStr += Strings.StringTable.Getstr(1025689694 ^ 1026184430);

            resultStr += Strings.StringTable.Getstr(unchecked(-64326699 - -1380052949) ^ 1315241638);

            resultStr += Strings.StringTable.Getstr(-585572937 << 1 ^ -1170659612);

            resultStr += Strings.StringTable.Getstr(-1713910655 ^ -1713417869);

            resultStr += Strings.StringTable.Getstr(154543328 ^ 1201443555 ^ 1319249989);

            resultStr += Strings.StringTable.Getstr(-1506628674 ^ -1506134774);

            resultStr += Strings.StringTable.Getstr(unchecked(-126813308 - -1854852023) ^ 1727486059);

            resultStr += Strings.StringTable.Getstr(unchecked(1761608187 + -1480506042) ^ 281663729);

            resultStr += Strings.StringTable.Getstr(unchecked(-1907073921 + -2048508688) ^ 338835837);

            resultStr += Strings.StringTable.Getstr(unchecked(-(-332884060)) ^ 333433044);

            resultStr += Strings.StringTable.Getstr(1570277292 ^ 1569728170);

            resultStr += Strings.StringTable.Getstr(-173935699 ^ -173452759);

            resultStr += Strings.StringTable.Getstr(153462028 ^ -1924566171 ^ -2073791361);

            resultStr += Strings.StringTable.Getstr(-281025494 ^ -281590110);

            resultStr += Strings.StringTable.Getstr(unchecked(-(-860395824)) ^ 859847634);

            resultStr += Strings.StringTable.Getstr(unchecked(2060864798 + -2002766996) ^ 58598342);

            resultStr += Strings.StringTable.Getstr(-1677377813 >> 3 ^ -209189837);

            resultStr += Strings.StringTable.Getstr(84233201 ^ 84799397);

            resultStr += Strings.StringTable.Getstr(139606148 << 5 ^ 172995628);

            // ~1685544826 = -1685544827 by the rule ~x = -x - 1, so a positive literal becomes a
            // negative operand.
            resultStr += Strings.StringTable.Getstr(~1685544826 ^ -1686109061);

            resultStr += Strings.StringTable.Getstr(-1506628674 ^ -1506144560);

            resultStr += Strings.StringTable.Getstr(-1951064867 ^ -1950500595);

            // 1121010094 >> 3 = 140126261; the remainder 6 is discarded.
            resultStr += Strings.StringTable.Getstr(1121010094 >> 3 ^ 139628141);

            resultStr += Strings.StringTable.Getstr(-863996065 << 4 ^ -938486984);

            resultStr += Strings.StringTable.Getstr(unchecked(-(-860395824)) ^ 859848304);

            resultStr += Strings.StringTable.Getstr(925632844 ^ 925150960);

            resultStr += Strings.StringTable.Getstr(900815776 ^ 1655684855 ^ 1461079407);

            resultStr += Strings.StringTable.Getstr(unchecked(-1182281814 + -1661086953) ^ 1452083803);

            resultStr += Strings.StringTable.Getstr(423652133 ^ 424199131);

            resultStr += Strings.StringTable.Getstr(-1260522911 ^ -1261085943);

            resultStr += Strings.StringTable.Getstr(unchecked(426916896 + -980752207) ^ -554332913);

            resultStr += Strings.StringTable.Getstr(-93169709 ^ -92602983);

            resultStr += Strings.StringTable.Getstr(900815776 ^ 1655684855 ^ 1461080007);

            resultStr += Strings.StringTable.Getstr(unchecked(1942411925 + -280641164) ^ 1661220577);

            resultStr += Strings.StringTable.Getstr(139606148 << 5 ^ 172997582);

            resultStr += Strings.StringTable.Getstr(-222813465 ^ -223311575);

            resultStr += Strings.StringTable.Getstr(1707867869 ^ 1707299527);

            resultStr += Strings.StringTable.Getstr(-1106657527 ^ -1107225757);

            resultStr += Strings.StringTable.Getstr(735312517 ^ 735794735);

            resultStr += Strings.StringTable.Getstr(unchecked(-831817832 + 990983990) ^ 158598104);

            resultStr += Strings.StringTable.Getstr(378383533 ^ 377815509);

            resultStr += Strings.StringTable.Getstr(91772200 ^ 91289844);

            resultStr += Strings.StringTable.Getstr(259291438 ^ 259839744);

            resultStr += Strings.StringTable.Getstr(-1523400581 ^ -1522897189);

            resultStr += Strings.StringTable.Getstr(unchecked(-(892098386)) ^ -891615660);

            resultStr += Strings.StringTable.Getstr(1435207999 >> 5 ^ 44364551);

            resultStr += Strings.StringTable.Getstr(unchecked(426916896 + -980752207) ^ -554333331);

            resultStr += Strings.StringTable.Getstr(-1313072966 ^ -1313560336);

            resultStr += Strings.StringTable.Getstr(1984844393 ^ 1984357075);

            resultStr += Strings.StringTable.Getstr(-555002266 ^ -555489454);

            resultStr += Strings.StringTable.Getstr(-222813465 ^ -223308935);

            resultStr += Strings.StringTable.Getstr(unchecked(1942411925 + -280641164) ^ 1661218307);

            resultStr += Strings.StringTable.Getstr(-1260522911 ^ -1261092837);

            resultStr += Strings.StringTable.Getstr(1121010094 >> 3 ^ 139631321);

            resultStr += Strings.StringTable.Getstr(310633201 ^ 311120291);

            resultStr += Strings.StringTable.Getstr(unchecked(-(1162679661)) ^ -1162192599);

            resultStr += Strings.StringTable.Getstr(-43166158 ^ -43654652);

            resultStr += Strings.StringTable.Getstr(154543328 ^ 1201443555 ^ 1319240367);

            resultStr += Strings.StringTable.Getstr(unchecked(760156804 + 2102929780) ^ -1431335190);

            resultStr += Strings.StringTable.Getstr(-898737382 ^ 1976526601 ^ -1079408243);

            resultStr += Strings.StringTable.Getstr(1707867869 ^ 1707296983);

            resultStr += Strings.StringTable.Getstr(-1677377813 >> 3 ^ -209186387);

            resultStr += Strings.StringTable.Getstr(84233201 ^ 84802859);

            resultStr += Strings.StringTable.Getstr(1707867869 ^ 1707297267);

            resultStr += Strings.StringTable.Getstr(-887516904 ^ 710915241 ^ -514944305);

            resultStr += Strings.StringTable.Getstr(1919819027 ^ -1045401791 ^ -1277770366);

            resultStr += Strings.StringTable.Getstr(1624127018 << 4 ^ 216783520);

            resultStr += Strings.StringTable.Getstr(-281025494 ^ -281584536);

            resultStr += Strings.StringTable.Getstr(-863996065 << 4 ^ -938488516);

            resultStr += Strings.StringTable.Getstr(unchecked(-(-312381408)) ^ 311834314);

            resultStr += Strings.StringTable.Getstr(735312517 ^ 735789847);

            resultStr += Strings.StringTable.Getstr(-1681396397 << 4 ^ -1133089556);

            // 401230631 >> 2 = 100307657; the remainder 3 is discarded.
            resultStr += Strings.StringTable.Getstr(401230631 >> 2 ^ 99756169);

            resultStr += Strings.StringTable.Getstr(unchecked(-1740300855 - 379479391) ^ -2119302452);

            resultStr += Strings.StringTable.Getstr(1919819027 ^ -1045401791 ^ -1277769370);

            resultStr += Strings.StringTable.Getstr(-1695134223 ^ -1694566807);

            resultStr += Strings.StringTable.Getstr(-1440235460 ^ -1439728606);

            resultStr += Strings.StringTable.Getstr(unchecked(127475729 + 2094531037) ^ -2072404628);

            resultStr += Strings.StringTable.Getstr(-1260522911 ^ -1261089093);

            resultStr += Strings.StringTable.Getstr(401230631 >> 2 ^ 99757963);

            resultStr += Strings.StringTable.Getstr(unchecked(-(1162679661)) ^ -1162193131);

            resultStr += Strings.StringTable.Getstr(1326547134 ^ 1327054154);

            resultStr += Strings.StringTable.Getstr(-378817279 ^ -379385001);

            resultStr += Strings.StringTable.Getstr(unchecked(1481348200 + 1535474528) ^ -1277578976);

            resultStr += Strings.StringTable.Getstr(unchecked(-120133218 - -2085888751) ^ 1965274039);

            resultStr += Strings.StringTable.Getstr(-1713910655 ^ -1713409269);

            resultStr += Strings.StringTable.Getstr(153462028 ^ -1924566171 ^ -2073794149);

            resultStr += Strings.StringTable.Getstr(118676632 ^ 119151630);

            resultStr += Strings.StringTable.Getstr(-898737382 ^ 1976526601 ^ -1079378683);

            resultStr += Strings.StringTable.Getstr(-1980055168 ^ -1980628738);

            resultStr += Strings.StringTable.Getstr(-418823352 ^ -419331408);

            resultStr += Strings.StringTable.Getstr(1396272837 ^ 1395764379);

            resultStr += Strings.StringTable.Getstr(-186331871 ^ -185856007);

            resultStr += Strings.StringTable.Getstr(1091804875 ^ 1092312455);

            resultStr += Strings.StringTable.Getstr(-1677377813 >> 3 ^ -209165201);

            resultStr += Strings.StringTable.Getstr(99225238 >> 5 ^ 2593876);

            resultStr += Strings.StringTable.Getstr(unchecked(-1182281814 + -1661086953) ^ 1452107335);

            // The same subtraction appears near the top without unchecked; both forms give
            // 2095708397 because it never overflows.
            resultStr += Strings.StringTable.Getstr(unchecked(237508305 - -1858200092) ^ 2095136237);

            resultStr += Strings.StringTable.Getstr(-1677377813 >> 3 ^ -209165649);

            resultStr += Strings.StringTable.Getstr(unchecked(-1907073921 + -2048508688) ^ 338844827);

            resultStr += Strings.StringTable.Getstr(-418823352 ^ -419330756);

            resultStr += Strings.StringTable.Getstr(~1747317020 ^ -1747793917);

            resultStr += Strings.StringTable.Getstr(-2133133741 ^ -2133708493);

            resultStr += Strings.StringTable.Getstr(1482652636 ^ 1482144824);

            resultStr += Strings.StringTable.Getstr(~1685544826 ^ -1686083351);

            resultStr += Strings.StringTable.Getstr(394593515 << 1 ^ 788709664);

            resultStr += Strings.StringTable.Getstr(-1440235460 ^ -1439757980);

            resultStr += Strings.StringTable.Getstr(unchecked(852692946 + 252687267) ^ 1105857213);

            resultStr += Strings.StringTable.Getstr(1394004284 ^ 1394482020);

            resultStr += Strings.StringTable.Getstr(378383533 ^ 377841249);

            resultStr += Strings.StringTable.Getstr(unchecked(-831817832 + 990983990) ^ 158623228);

            resultStr += Strings.StringTable.Getstr(-2135152149 ^ -2135629241);

            resultStr += Strings.StringTable.Getstr(unchecked(938169577 - 1329908945) ^ -391232466);

            resultStr += Strings.StringTable.Getstr(unchecked(-(1188199209)) ^ -1188738961);

            resultStr += Strings.StringTable.Getstr(1394004284 ^ 1394482302);

            resultStr += Strings.StringTable.Getstr(~-1684291707 ^ 1684835796);

            resultStr += Strings.StringTable.Getstr(-93169709 ^ -92628487);

            resultStr += Strings.StringTable.Getstr(1091804875 ^ 1092309089);

            resultStr += Strings.StringTable.Getstr(84233201 ^ 84772075);

            resultStr += Strings.StringTable.Getstr(1326547134 ^ 1327058746);

            // This is the last body append. Anything added after it would still land before the
            // two trailing pieces in the return statement.
            resultStr += Strings.StringTable.Getstr(-1677377813 >> 3 ^ -209164237);

            // The return concatenation sets the final layout: two Getstr pieces, the body, then
            // two more. C# evaluates operands left to right, so these four lookups run after all
            // body lookups, and Getstr is called in source order from top to bottom.
            return Strings.StringTable.Getstr(unchecked(127475729 + 2094531037) ^ -2072924148)
                + Strings.StringTable.Getstr(-45228902 ^ -45806352)
                + resultStr
                + Strings.StringTable.Getstr(-43166158 ^ -43138504)
                + Strings.StringTable.Getstr(-2060808429 ^ -2060838111);
        }

        /// <summary>
        /// Returns three fixed opening pieces, then the items joined by a separator, then one
        /// closing piece. A null array throws NullReferenceException at items.Length, and an empty
        /// array yields only the opening and closing pieces. For {"a", "b", "c"} the middle is "a",
        /// separator, "b", separator, "c", so the separator appears Length - 1 times.
        /// </summary>
        private static string FormatItems(string[] items) {
            // The builder appends in place, so it avoids the growing copy that each string +=
            // makes in GetHistory.
            System.Text.StringBuilder content = new System.Text.StringBuilder();
            // These three appends run before the loop, whatever the array holds.
            content.Append(Strings.StringTable.Getstr(unchecked(1942411925 + -280641164) ^ 1661226321));
            content.Append(Strings.StringTable.Getstr(-173935699 ^ -173464969));
            content.Append(Strings.StringTable.Getstr(1558912090 ^ 1558432816));

            // An index loop is used because the first element is handled differently from the
            // rest.
            for (int i = 0; i < items.Length; i++) {
                // The first item is written bare and every later one gets the separator in front,
                // so there is no separator before the first item or after the last. By precedence
                // the false branch is items[i] ?? "", so a null first item appends nothing; a null
                // later item leaves only its separator, since + treats null as empty.
                content.Append(i != 0
                    ? Strings.StringTable.Getstr(-1728573076 ^ -564923689 ^ 1185634027) + items[i]
                    : items[i] ?? "");
            }

            // The closing piece follows the last item, or directly follows the opening pieces when
            // items is empty.
            content.Append(Strings.StringTable.Getstr(84233201 ^ 84261401));

            return content.ToString();
        }

        /// <summary>
        /// Writes a header of name, caption and formatted date, each preceded by its own Getstr
        /// piece and closed by a fourth, then each element of lines followed by a terminator piece.
        /// In the header, caption comes before date, unlike the parameter order. A null lines
        /// throws NullReferenceException in foreach, and an empty array yields the header alone.
        /// With {"x", "y"} the body is "x", terminator, "y", terminator; unlike FormatItems, the
        /// terminator also follows the last line.
        /// </summary>
        private static string FormatEntry(string name, string date, string caption, string[] lines) {
            System.Text.StringBuilder content = new System.Text.StringBuilder();
            // The header is built as one concatenated string and appended once. A null name or
            // caption contributes nothing, since + treats null as empty; what date contributes
            // depends on Formatters.DateFormatter.Format.
            content.Append(Strings.StringTable.Getstr(-525825885 ^ -526362059) + name
                + Strings.StringTable.Getstr(925632844 ^ 925645860) + caption
                + Strings.StringTable.Getstr(1984844393 ^ 1984854581) + Formatters.DateFormatter.Format(date)
                + Strings.StringTable.Getstr(900815776 ^ 1655684855 ^ 1461073917));

            // Lines are written in array order, each with its own terminator, so the number of
            // terminators equals lines.Length.
            foreach (string line in lines) {
                // A null element adds just the terminator, because line + piece treats a null line
                // as empty.
                content.Append(line + Strings.StringTable.Getstr(-1837229794 ^ -1837192114));
            }

            return content.ToString();
        }

    }

}

/*
 * Sets up application-wide state in static fields of a partial class, filled in two ways. Field
 * initializers at the end of the class build fixed lookup arrays of labels, SMS sections and
 * patterns during type initialization. LoadConfiguration must be called explicitly to assign
 * directories, the product selection, display settings, the decoded text fields and the whole
 * UserAccess.AccessForms table. Nearly every text value comes from Strings.StringDecoder.Decode
 * applied to a constant integer expression, so the stored strings are only known at run time.
 * AddSettingsTabs is independent of that state: it appends settings pages to a caller's TabControl
 * and uses Common.DatabaseHelper.IsRestricted to choose which pages.
 */
namespace Config
{
    using LorreRix.Properties;
    using ValdaLor.Classes;
    using static ValdaLor.Classes.Constants;
    using ValdaLor.Code;
    using ValdaLor.SettingsUC;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    internal static partial class AppSetup
    {
        /// <summary>
        /// Holds the folder part of Application.ExecutablePath once LoadConfiguration has run, and
        /// stays null before then, because static string fields default to null.
        /// </summary>
        public static string InstallDirectory;
        /// <summary>
        /// LoadConfiguration gives this exactly the same value as InstallDirectory, but the two are
        /// separate fields, so later code that writes one leaves the other unchanged.
        /// </summary>
        public static string ExecutableDirectory;
        /// <summary>
        /// LoadConfiguration fills DecodedValue01 through DecodedValue19 from
        /// Strings.StringDecoder.Decode, except DecodedValue06, DecodedValue15 and DecodedValue16,
        /// which receive an empty literal instead; all of them are null until that call.
        /// </summary>
        public static string DecodedValue01;
        public static string DecodedValue02;
        public static string DecodedValue03;
        public static string DecodedValue04;
        public static string DecodedValue05;
        public static string DecodedValue06;
        public static string DecodedValue07;
        public static string DecodedValue08;
        /// <summary>
        /// Decoded like its neighbours and also handed back as LoadConfiguration's return value, so
        /// a caller gets the same string either from the return value or from this field.
        /// </summary>
        public static string ReturnValue;
        public static string DecodedValue09;
        /// <summary>
        /// Starts as false, the bool default, and becomes true when LoadConfiguration runs.
        /// </summary>
        public static bool IsDefaultLayout;
        public static string DecodedValue10;
        /// <summary>
        /// LoadConfiguration sets this explicitly to false, which matches its default, so it only
        /// becomes true if other code writes it afterwards.
        /// </summary>
        public static bool IsTrialMode;
        public static string DecodedValue11;
        public static string DecodedValue12;
        public static string DecodedValue13;
        public static string DecodedValue14;
        public static string DecodedValue15;
        public static string DecodedValue16;
        public static string DecodedValue17;
        public static string DecodedValue18;
        public static string DecodedValue19;
        /// <summary>
        /// LoadConfiguration assigns this from Resources.LorreRix_64, and it is null before that
        /// call.
        /// </summary>
        public static Bitmap ProductLogo;
        /// <summary>
        /// LoadConfiguration hard-codes this field and SelectedSoftwareGroup as a pair,
        /// AccountingPlus within Accounting, and nothing in this class reads them back.
        /// </summary>
        public static Softwares SelectedSoftware;
        public static SoftwareGroups SelectedSoftwareGroup;
        /// <summary>
        /// LoadConfiguration sets this to the float literal 16f, and it is 0 before then.
        /// </summary>
        public static float FontSize;
        /// <summary>
        /// LoadConfiguration assigns this from SoftwareColors.Red; before then it holds
        /// default(Color), which equals Color.Empty.
        /// </summary>
        public static Color ThemeColor;


        /// <summary>
        /// Call this before any code reads these static fields or UserAccess.AccessForms, because
        /// it assigns every field declared above, in a fixed order, and then replaces the access
        /// table. Calling it again repeats all the assignments and installs a new AccessForms
        /// array, so earlier references to the old array no longer match UserAccess.AccessForms. If
        /// Decode throws partway through, the fields assigned before that point keep their new
        /// values, and the rest keep their old ones.
        /// </summary>
        public static string LoadConfiguration()
        {
            // Path.GetDirectoryName removes the last segment of the path, and for an executable
            // path that segment is the file name, so the result is the folder that contains the
            // running program.
            InstallDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            // Uses the same call as the previous line, so both directory fields hold equal strings
            // right after this method runs.
            ExecutableDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            // Assigns the group before the software; both values are enum members that come from
            // outside this class.
            SelectedSoftwareGroup = SoftwareGroups.Accounting;
            SelectedSoftware = Softwares.AccountingPlus;
            // Each argument is a constant int expression that the compiler evaluates, and only the
            // resulting int reaches Decode. Operands are written as sums, differences, negations,
            // shifts, complements and XORs, so changing any single operand changes the key.
            DecodedValue01 = Strings.StringDecoder.Decode(unchecked(852692946 + 252687267) ^ 1105565405);
            // This case shows why unchecked is present: 127475729 + 2094531037 = 2222006766
            // exceeds int.MaxValue (2147483647). unchecked wraps the sum to 2222006766 −
            // 4294967296 = −2072960530 before the XOR. Without unchecked, this constant overflow
            // would be a compile error.
            DecodedValue02 = Strings.StringDecoder.Decode(unchecked(127475729 + 2094531037) ^ -2072611778);
            // XOR binds looser than unary minus, so both negative literals are formed first and
            // then combined; because both sign bits are set, they cancel and the key passed to
            // Decode is non-negative.
            DecodedValue03 = Strings.StringDecoder.Decode(-1951064867 ^ -1951249707);
            DecodedValue04 = Strings.StringDecoder.Decode(1558912090 ^ 1558929200);
            DecodedValue05 = Strings.StringDecoder.Decode(-1713910655 ^ -1714382129);
            // Assigns an empty literal here rather than a decoded value, so this field is non-null
            // after the call even though it carries no decoded text.
            DecodedValue06 = "";
            DecodedValue07 = Strings.StringDecoder.Decode(1543867839 ^ 1543868771);
            DecodedValue08 = Strings.StringDecoder.Decode(unchecked(2060864798 + -2002766996) ^ 58101648);
            // This value is also what the method returns at its end, after every later assignment
            // and the AccessForms table have completed.
            ReturnValue = Strings.StringDecoder.Decode(1726716696 ^ 1726795114);
            DecodedValue09 = Strings.StringDecoder.Decode(735312517 ^ 735357955);
            // Sets the layout flag unconditionally, so it is true after every call, whatever it
            // held before.
            IsDefaultLayout = true;
            DecodedValue10 = Strings.StringDecoder.Decode(175533786 ^ 175192134);
            DecodedValue17 = Strings.StringDecoder.Decode(-1523400581 ^ -1523214641);
            DecodedValue18 = Strings.StringDecoder.Decode(unchecked(127475729 + 2094531037) ^ -2072611040);
            DecodedValue19 = Strings.StringDecoder.Decode(unchecked(-1907073921 + -2048508688) ^ 339595143);
            // Takes the bitmap from the generated Resources class.
            ProductLogo = Resources.LorreRix_64;

            // Sets a fixed font size with no scaling or lookup, so every call resets it to 16 even
            // if other code changed it in between.
            FontSize = 16f;
            // Resets the colour on each call, so any theme change made by other code is
            // overwritten if LoadConfiguration runs again.
            ThemeColor = SoftwareColors.Red;
            // Sets the trial flag explicitly to false on each call.
            IsTrialMode = false;
            // In C#, shift, additive and unary operators bind tighter than ^, so 364158991 << 2 ^
            // 1456854420 means (364158991 << 2) ^ 1456854420. The same holds for forms like a + b
            // ^ c and ~a ^ b used throughout this method.
            DecodedValue11 = Strings.StringDecoder.Decode(364158991 << 2 ^ 1456854420);
            // A three-operand XOR chain is evaluated left to right, (a ^ b) ^ c, although XOR's
            // associativity makes the grouping irrelevant to the result.
            DecodedValue12 = Strings.StringDecoder.Decode(1919819027 ^ -1045401791 ^ -1277614766);
            DecodedValue13 = Strings.StringDecoder.Decode(-1400121827 ^ -1400078017);
            DecodedValue14 = Strings.StringDecoder.Decode(unchecked(-(750475257)) ^ -750518463);
            // DecodedValue15 and DecodedValue16 receive empty literals rather than decoded text,
            // so they end up non-null.
            DecodedValue15 = "";
            DecodedValue16 = "";


            // fullAccess is 15, binary 1111, so it carries each of the 1, 2, 4 and 8 bits.
            // viewAccess (1) and extraAccess (4) are single bits. For example, 15 & 4 = 4, so that
            // bit is set, while 1 & 4 = 0, so it is clear.
            int fullAccess = 15;
            int viewAccess = 1;
            // Combined as viewAccess | extraAccess, it gives 1 | 4 = 5, binary 0101: the 1 and 4
            // bits without the 2 and 8 bits.
            int extraAccess = 4;
            // formId++ hands each entry the current value and then increments it. Array
            // initializer elements are evaluated left to right, so the first entry gets 1, the
            // second 2 and the n-th n. Inserting, removing or reordering an entry therefore
            // changes the id of every later entry.
            int formId = 1;
            // Replaces the whole table on every call, and formId restarts at 1, so repeated calls
            // produce the same ids. Each entry receives an id, three strings and an access value.
            // Most strings are decoded, and a few first arguments are empty literals. Every entry
            // but one uses fullAccess or viewAccess. Entries wrapped in unchecked(...) behave like
            // the others, because the wrapper only affects the constant arithmetic inside their
            // decoder arguments.
            UserAccess.AccessForms = new AccessForm[]
            {
                new AccessForm(formId++, Strings.StringDecoder.Decode(1570277292 ^ 1570430552), Strings.StringDecoder.Decode(unchecked(-(-1834076297)) ^ 1834193277), Strings.StringDecoder.Decode(401230631 >> 2 ^ 100255939), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1465365746 ^ -1465249510), Strings.StringDecoder.Decode(-653010601 ^ -653163709), Strings.StringDecoder.Decode(1570277292 ^ 1570754804), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-286763436 ^ -1434599554 ^ 1150792468), Strings.StringDecoder.Decode(-45228902 ^ -45119836), Strings.StringDecoder.Decode(-1980055168 ^ -1979869456), fullAccess),
                unchecked(new AccessForm(formId++, Strings.StringDecoder.Decode(-(1162679661) ^ -1162825527), Strings.StringDecoder.Decode(1394004284 ^ 1393855334), Strings.StringDecoder.Decode(237508305 - -1858200092 ^ 2096017263), fullAccess)),
                new AccessForm(formId++, Strings.StringDecoder.Decode(139606148 << 5 ^ 172313334), Strings.StringDecoder.Decode(1396272837 ^ 1396389043), Strings.StringDecoder.Decode(-2135152149 ^ -2135196039), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1148241575 ^ -1148361779), Strings.StringDecoder.Decode(-170350901 ^ -170197921), Strings.StringDecoder.Decode(-1523400581 ^ -1523214369), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1629788559 ^ 1629930295), Strings.StringDecoder.Decode(unchecked(-(-1834076297)) ^ 1834193457), Strings.StringDecoder.Decode(175533786 ^ 175192350), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-555002266 ^ -555152250), Strings.StringDecoder.Decode(unchecked(1238078683 + -222499551) ^ 1015733020), Strings.StringDecoder.Decode(-1951064867 ^ -1951249601), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1260522911 ^ -1260410721), Strings.StringDecoder.Decode(1919819027 ^ -1045401791 ^ -1277417300), Strings.StringDecoder.Decode(84233201 ^ 84022269), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(99225238 >> 5 ^ 2952044), Strings.StringDecoder.Decode(-170350901 ^ -170197549), Strings.StringDecoder.Decode(unchecked(852692946 + 252687267) ^ 1105566557), fullAccess),
                unchecked(new AccessForm(formId++, Strings.StringDecoder.Decode(-1636716596 + -36905036 ^ -1673930816), Strings.StringDecoder.Decode(760530101 ^ 760454389), Strings.StringDecoder.Decode(123939433 - -1607469971 ^ 1731489172), fullAccess)),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-45228902 ^ -45119580), Strings.StringDecoder.Decode(-186331871 ^ -186214881), Strings.StringDecoder.Decode(1121010094 >> 3 ^ 140341433), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-863996065 << 4 ^ -939184468), Strings.StringDecoder.Decode(153462028 ^ -1924566171 ^ -2073129675), Strings.StringDecoder.Decode(900815776 ^ 1655684855 ^ 1461304777), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-281025494 ^ -281165988), Strings.StringDecoder.Decode(-378817279 ^ -378933641), Strings.StringDecoder.Decode(-1728573076 ^ -564923689 ^ 1185462677), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(unchecked(-(632280625)) ^ -632130985), Strings.StringDecoder.Decode(-887516904 ^ 710915241 ^ -515604951), Strings.StringDecoder.Decode(1558912090 ^ 1558726244), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(2075488206 ^ 2075604084), Strings.StringDecoder.Decode(1326547134 ^ 1326701316), Strings.StringDecoder.Decode(735312517 ^ 735355443), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(99225238 >> 5 ^ 2952104), Strings.StringDecoder.Decode(-525825885 ^ -525675649), Strings.StringDecoder.Decode(unchecked(237508305 - -1858200092) ^ 2096013351), viewAccess | extraAccess),
                unchecked(new AccessForm(formId++, Strings.StringDecoder.Decode(1238078683 + -222499551 ^ 1015733748), Strings.StringDecoder.Decode(-1182281814 + -1661086953 ^ 1451753161), Strings.StringDecoder.Decode(60869803 + -2034337399 ^ -1973936420), fullAccess)),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1482652636 ^ 1482500090), Strings.StringDecoder.Decode(423652133 ^ 423769859), Strings.StringDecoder.Decode(unchecked(-1907073921 + -2048508688) ^ 339591569), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(687437100 << 2 ^ -1545107214), Strings.StringDecoder.Decode(unchecked(127475729 + 2094531037) ^ -2072805972), Strings.StringDecoder.Decode(-255955149 ^ -256297433), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(401230631 >> 2 ^ 100191915), Strings.StringDecoder.Decode(~1747317020 ^ -1747430783), Strings.StringDecoder.Decode(364158991 << 2 ^ 1456855310), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1148241575 ^ -1148361251), Strings.StringDecoder.Decode(-378817279 ^ -378934907), Strings.StringDecoder.Decode(unchecked(-(892098386)) ^ -892014082), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(139606148 << 5 ^ 172313638), Strings.StringDecoder.Decode(unchecked(938169577 - 1329908945) ^ -391850818), Strings.StringDecoder.Decode(-1465365746 ^ -1464921460), fullAccess),
                unchecked(new AccessForm(formId++, Strings.StringDecoder.Decode(2052491022 - -537596832 ^ -1704737154), Strings.StringDecoder.Decode(~-1684291707 ^ 1684413610), Strings.StringDecoder.Decode(2060864798 + -2002766996 ^ 57985386), fullAccess)),
                new AccessForm(formId++, Strings.StringDecoder.Decode(760530101 ^ 760649799), Strings.StringDecoder.Decode(unchecked(-1284834497 - 135821930) ^ -1420764121), Strings.StringDecoder.Decode(-2100402343 ^ -2100740413), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1148241575 ^ -1148361651), Strings.StringDecoder.Decode(unchecked(2060864798 + -2002766996) ^ 57990558), Strings.StringDecoder.Decode(1570277292 ^ 1570440204), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1731653178 ^ 1731506964), Strings.StringDecoder.Decode(352596642 ^ 352743308), Strings.StringDecoder.Decode(unchecked(-831817832 + 990983990) ^ 159119230), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1005874251 << 3 ^ -543080696), Strings.StringDecoder.Decode(1623489700 ^ 1623597556), Strings.StringDecoder.Decode(760530101 ^ 760454521), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1543867839 ^ 1544016083), Strings.StringDecoder.Decode(unchecked(1481348200 + 1535474528) ^ -1277996380), Strings.StringDecoder.Decode(1005874251 << 3 ^ -543104600), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-999641371 >> 2 ^ -250022347), Strings.StringDecoder.Decode(1091804875 ^ 1091683143), Strings.StringDecoder.Decode(unchecked(-64326699 - -1380052949) ^ 1315956616), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1570277292 ^ 1570429444), Strings.StringDecoder.Decode(~416100451 ^ -416247244), Strings.StringDecoder.Decode(-1728573076 ^ -564923689 ^ 1185725015), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-887516904 ^ 710915241 ^ -515606405), Strings.StringDecoder.Decode(unchecked(-(1162679661)) ^ -1162823847), Strings.StringDecoder.Decode(-2060808429 ^ -2060593899), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-705586786 ^ 657692786 ^ -222274558), Strings.StringDecoder.Decode(1624127018 << 4 ^ 216088398), Strings.StringDecoder.Decode(unchecked(2060864798 + -2002766996) ^ 57793186), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1005874251 << 3 ^ -543081392), Strings.StringDecoder.Decode(unchecked(1481348200 + 1535474528) ^ -1277996608), Strings.StringDecoder.Decode(-1386716213 << 6 ^ 1444915454), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1677377813 >> 3 ^ -209520137), Strings.StringDecoder.Decode(-2086315937 ^ -2086205835), Strings.StringDecoder.Decode(unchecked(-1907073921 + -2048508688) ^ 339591995), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-173935699 ^ -173822485), Strings.StringDecoder.Decode(unchecked(-613732298 - 1630197757) ^ 2051147391), Strings.StringDecoder.Decode(-1386716213 << 6 ^ 1444915368), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(unchecked(-(1188199209)) ^ -1188046159), Strings.StringDecoder.Decode(2075488206 ^ 2075603368), Strings.StringDecoder.Decode(-1974471774 ^ -1974949416), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1966815236 ^ -1966696076), Strings.StringDecoder.Decode(-525825885 ^ -525674965), Strings.StringDecoder.Decode(687437100 << 2 ^ -1545433568), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-887516904 ^ 710915241 ^ -515605739), Strings.StringDecoder.Decode(1623489700 ^ 1623597568), Strings.StringDecoder.Decode(~1747317020 ^ -1747433941), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(378383533 ^ 378532457), Strings.StringDecoder.Decode(-898737382 ^ 1976526601 ^ -1079811369), Strings.StringDecoder.Decode(-1681396397 << 4 ^ -1132683876), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1726716696 ^ 1726596592), Strings.StringDecoder.Decode(1623489700 ^ 1623597644), Strings.StringDecoder.Decode(unchecked(1481348200 + 1535474528) ^ -1277799058), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(unchecked(1316448684 + -2131816934) ^ -815519542), Strings.StringDecoder.Decode(1396680984 ^ 1396569620), Strings.StringDecoder.Decode(-2100402343 ^ -2100740705), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-418823352 ^ -418702214), Strings.StringDecoder.Decode(687437100 << 2 ^ -1545106558), Strings.StringDecoder.Decode(-5283729 ^ -5428865), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-281025494 ^ -281166980), Strings.StringDecoder.Decode(118676632 ^ 118522830), Strings.StringDecoder.Decode(-1974471774 ^ -1974617446), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1121010094 >> 3 ^ 140015437), Strings.StringDecoder.Decode(1543867839 ^ 1544016583), Strings.StringDecoder.Decode(unchecked(-1740300855 - 379479391) ^ -2120097140), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(unchecked(992755728 - 2124515157) ^ -1131775627), Strings.StringDecoder.Decode(-186331871 ^ -186381073), Strings.StringDecoder.Decode(1091804875 ^ 1091788601), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1984844393 ^ 1984695793), Strings.StringDecoder.Decode(unchecked(852692946 + 252687267) ^ 1105239277), Strings.StringDecoder.Decode(1629788559 ^ 1629996025), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1121010094 >> 3 ^ 140015497), Strings.StringDecoder.Decode(-555002266 ^ -555152934), Strings.StringDecoder.Decode(~1685544826 ^ -1685324979), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(99225238 >> 5 ^ 2953116), Strings.StringDecoder.Decode(402901998 ^ 402756614), Strings.StringDecoder.Decode(-170350901 ^ -170132167), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1394004284 ^ 1393865000), Strings.StringDecoder.Decode(1623489700 ^ 1623596208), Strings.StringDecoder.Decode(unchecked(852692946 + 252687267) ^ 1105303771), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(154543328 ^ 1201443555 ^ 1319687737), Strings.StringDecoder.Decode(1121010094 >> 3 ^ 140003343), Strings.StringDecoder.Decode(1707867869 ^ 1707646681), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(unchecked(-(-488126055)) ^ 488265277), Strings.StringDecoder.Decode(1025689694 ^ 1025550340), Strings.StringDecoder.Decode(-93169709 ^ -92992219), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1394004284 ^ 1393865026), Strings.StringDecoder.Decode(-455690993 ^ -455813775), Strings.StringDecoder.Decode(~1685544826 ^ -1685324647), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1966815236 ^ -1966692526), Strings.StringDecoder.Decode(118676632 ^ 118537270), Strings.StringDecoder.Decode(-1966815236 ^ -1966630016), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1713910655 ^ -1714049947), Strings.StringDecoder.Decode(-555002266 ^ -555141502), Strings.StringDecoder.Decode(1121010094 >> 3 ^ 140342063), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1623489700 ^ 1623596450), Strings.StringDecoder.Decode(~1685544826 ^ -1685405309), Strings.StringDecoder.Decode(unchecked(-(-1834076297)) ^ 1834133797), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1570277292 ^ 1570432662), Strings.StringDecoder.Decode(unchecked(-(-860395824)) ^ 860551178), Strings.StringDecoder.Decode(-1523400581 ^ -1523213525), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-45228902 ^ -45105728), Strings.StringDecoder.Decode(unchecked(-(1162679661)) ^ -1162834999), Strings.StringDecoder.Decode(378383533 ^ 378466753), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(~416100451 ^ -416239900), Strings.StringDecoder.Decode(~416100451 ^ -416239900), Strings.StringDecoder.Decode(unchecked(1316448684 + -2131816934) ^ -815453602), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1984844393 ^ 1984705521), Strings.StringDecoder.Decode(364158991 << 2 ^ 1456529828), Strings.StringDecoder.Decode(-1728573076 ^ -564923689 ^ 1185463935), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-863996065 << 4 ^ -939191220), Strings.StringDecoder.Decode(-1681396397 << 4 ^ -1132678004), Strings.StringDecoder.Decode(687437100 << 2 ^ -1545172302), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(~1747317020 ^ -1747423425), Strings.StringDecoder.Decode(-1980055168 ^ -1980194724), Strings.StringDecoder.Decode(-2135152149 ^ -2135199101), viewAccess),
                unchecked(new AccessForm(formId++, Strings.StringDecoder.Decode(~-977369140 ^ 977476145), Strings.StringDecoder.Decode(-(-312381408) ^ 312274402), Strings.StringDecoder.Decode(123939433 - -1607469971 ^ 1731220762), viewAccess)),
                new AccessForm(formId++, Strings.StringDecoder.Decode(unchecked(-(-312381408)) ^ 312274368), Strings.StringDecoder.Decode(-93169709 ^ -93309453), Strings.StringDecoder.Decode(-286763436 ^ -1434599554 ^ 1150715938), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(2075488206 ^ 2075594120), Strings.StringDecoder.Decode(-186331871 ^ -186208409), Strings.StringDecoder.Decode(unchecked(1761608187 + -1480506042) ^ 281159215), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1951064867 ^ -1950908741), Strings.StringDecoder.Decode(66220083 ^ 66064981), Strings.StringDecoder.Decode(1623489700 ^ 1623661866), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1506628674 ^ -1506752204), Strings.StringDecoder.Decode(-705586786 ^ 657692786 ^ -222272666), Strings.StringDecoder.Decode(154543328 ^ 1201443555 ^ 1319753513), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-863996065 << 4 ^ -939190464), Strings.StringDecoder.Decode(1435207999 >> 5 ^ 44973817), Strings.StringDecoder.Decode(-1465365746 ^ -1465177534), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-2100402343 ^ -2100740919), Strings.StringDecoder.Decode(-1465365746 ^ -1464921954), Strings.StringDecoder.Decode(unchecked(-120133218 - -2085888751) ^ 1965840185), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(unchecked(-(1188199209)) ^ -1188372721), Strings.StringDecoder.Decode(-1506628674 ^ -1506414490), Strings.StringDecoder.Decode(900815776 ^ 1655684855 ^ 1461303639), viewAccess),
                unchecked(new AccessForm(formId++, Strings.StringDecoder.Decode(1942411925 + -280641164 ^ 1661927129), Strings.StringDecoder.Decode(852692946 + 252687267 ^ 1105240485), Strings.StringDecoder.Decode(-831817832 + 990983990 ^ 159371048), viewAccess)),
                new AccessForm(formId++, Strings.StringDecoder.Decode(unchecked(-613732298 - 1630197757) ^ 2051160769), Strings.StringDecoder.Decode(1629788559 ^ 1629944695), Strings.StringDecoder.Decode(-705586786 ^ 657692786 ^ -222207030), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-45228902 ^ -45105224), Strings.StringDecoder.Decode(unchecked(-831817832 + 990983990) ^ 159305196), Strings.StringDecoder.Decode(1435207999 >> 5 ^ 45038633), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(760530101 ^ 760653823), Strings.StringDecoder.Decode(929966722 ^ 929843656), Strings.StringDecoder.Decode(-887516904 ^ 710915241 ^ -515554041), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-863996065 << 4 ^ -939190656), Strings.StringDecoder.Decode(unchecked(1316448684 + -2131816934) ^ -815524682), Strings.StringDecoder.Decode(900815776 ^ 1655684855 ^ 1461552579), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(unchecked(-(-860395824)) ^ 860551850), Strings.StringDecoder.Decode(154543328 ^ 1201443555 ^ 1319687577), Strings.StringDecoder.Decode(-45228902 ^ -45186322), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(unchecked(1426230147 + -1484821630) ^ -58485567), Strings.StringDecoder.Decode(310633201 ^ 310477109), Strings.StringDecoder.Decode(-158507743 ^ -158449681), viewAccess),
                unchecked(new AccessForm(formId++, Strings.StringDecoder.Decode(1316448684 + -2131816934 ^ -815524832), Strings.StringDecoder.Decode(-(632280625) ^ -632141271), Strings.StringDecoder.Decode(1745883330 << 5 ^ 33651376), viewAccess)),
                unchecked(new AccessForm(formId++, Strings.StringDecoder.Decode(2052491022 - -537596832 ^ -1704722776), Strings.StringDecoder.Decode(-1837229794 ^ -1837335272), Strings.StringDecoder.Decode(-(632280625) ^ -631802393), viewAccess)),
                unchecked(new AccessForm(formId++, Strings.StringDecoder.Decode(-2133133741 ^ -2133290375), Strings.StringDecoder.Decode(-(-1834076297) ^ 1834200227), Strings.StringDecoder.Decode(123939433 - -1607469971 ^ 1731488174), viewAccess)),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1465365746 ^ -1465241762), Strings.StringDecoder.Decode(~1685544826 ^ -1685404459), Strings.StringDecoder.Decode(-585572937 << 1 ^ -1171072708), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(364158991 << 2 ^ 1456530506), Strings.StringDecoder.Decode(unchecked(-64326699 - -1380052949) ^ 1315833820), Strings.StringDecoder.Decode(-555002266 ^ -555207476), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(~416100451 ^ -416240840), Strings.StringDecoder.Decode(1570277292 ^ 1570431752), Strings.StringDecoder.Decode(364158991 << 2 ^ 1456538962), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1326547134 ^ 1326703732), Strings.StringDecoder.Decode(1726716696 ^ 1726611410), Strings.StringDecoder.Decode(-1828590831 >> 2 ^ -456975938), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(~1747317020 ^ -1747424755), Strings.StringDecoder.Decode(unchecked(-64326699 - -1380052949) ^ 1315833668), Strings.StringDecoder.Decode(-887516904 ^ 710915241 ^ -515540631), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(unchecked(-(632280625)) ^ -632140591), Strings.StringDecoder.Decode(1623489700 ^ 1623595450), Strings.StringDecoder.Decode(991556403 ^ -2117968393 ^ -1159925064), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1313072966 ^ -1312915998), Strings.StringDecoder.Decode(unchecked(-1740300855 - 379479391) ^ -2119901902), Strings.StringDecoder.Decode(-1828590831 >> 2 ^ -456710546), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1148241575 ^ -1148363553), Strings.StringDecoder.Decode(unchecked(60869803 + -2034337399) ^ -1973607502), Strings.StringDecoder.Decode(364158991 << 2 ^ 1456856292), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-863996065 << 4 ^ -939192226), Strings.StringDecoder.Decode(-1951064867 ^ -1950910093), Strings.StringDecoder.Decode(~-1684291707 ^ 1684217200), viewAccess),
                unchecked(new AccessForm(formId++, Strings.StringDecoder.Decode(-(-312381408) ^ 312273412), Strings.StringDecoder.Decode(-126813308 - -1854852023 ^ 1727898335), Strings.StringDecoder.Decode(1629788559 ^ 1629734077), viewAccess)),
                unchecked(new AccessForm(formId++, Strings.StringDecoder.Decode(1238078683 + -222499551 ^ 1015736306), Strings.StringDecoder.Decode(-1980055168 ^ -1980192882), Strings.StringDecoder.Decode(-(1162679661) ^ -1162496061), viewAccess)),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1369901769 ^ -1369795827), Strings.StringDecoder.Decode(176155370 >> 6 ^ 2857361), Strings.StringDecoder.Decode(-1369901769 ^ -1369462713), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(unchecked(-(1188199209)) ^ -1188374193), Strings.StringDecoder.Decode(-255955149 ^ -256298325), Strings.StringDecoder.Decode(154543328 ^ 1201443555 ^ 1320020939), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(153462028 ^ -1924566171 ^ -2073120761), Strings.StringDecoder.Decode(unchecked(-120133218 - -2085888751) ^ 1965648611), Strings.StringDecoder.Decode(1558912090 ^ 1558987358), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1677377813 >> 3 ^ -209534643), Strings.StringDecoder.Decode(423652133 ^ 423759285), Strings.StringDecoder.Decode(-1313072966 ^ -1313126776), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1523400581 ^ -1523538225), Strings.StringDecoder.Decode(259291438 ^ 259399578), Strings.StringDecoder.Decode(991556403 ^ -2117968393 ^ -1159925594), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1396680984 ^ 1396559816), Strings.StringDecoder.Decode(1005874251 << 3 ^ -543095672), Strings.StringDecoder.Decode(-1837229794 ^ -1837545630), fullAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1919819027 ^ -1045401791 ^ -1277422426), Strings.StringDecoder.Decode(-1951064867 ^ -1950909911), Strings.StringDecoder.Decode(unchecked(-(-312381408)) ^ 312070516), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1984844393 ^ 1984705913), Strings.StringDecoder.Decode(~1747317020 ^ -1747424781), Strings.StringDecoder.Decode(-222813465 ^ -222331831), fullAccess),
                unchecked(new AccessForm(formId++, Strings.StringDecoder.Decode(-1740300855 - 379479391 ^ -2119901352), Strings.StringDecoder.Decode(1352376039 >> 5 ^ 42384325), Strings.StringDecoder.Decode(60869803 + -2034337399 ^ -1973937922), viewAccess)),
                new AccessForm(formId++, "", Strings.StringDecoder.Decode(unchecked(-(-1834076297)) ^ 1834201055), Strings.StringDecoder.Decode(99225238 >> 5 ^ 2625168), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-705586786 ^ 657692786 ^ -222271870), Strings.StringDecoder.Decode(-1400121827 ^ -1400262285), Strings.StringDecoder.Decode(-1386716213 << 6 ^ 1444916284), viewAccess),
                unchecked(new AccessForm(formId++, Strings.StringDecoder.Decode(-120133218 - -2085888751 ^ 1965805521), Strings.StringDecoder.Decode(-1523400581 ^ -1523449049), Strings.StringDecoder.Decode(-(1188199209) ^ -1188214867), viewAccess)),
                new AccessForm(formId++, "", Strings.StringDecoder.Decode(1037615636 ^ 1037739444), Strings.StringDecoder.Decode(~-1621099282 ^ 1621580863), viewAccess),
                new AccessForm(formId++, "", Strings.StringDecoder.Decode(-1695134223 ^ -1695274401), Strings.StringDecoder.Decode(unchecked(2052491022 - -537596832) ^ -1704904972), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(687437100 << 2 ^ -1545096438), Strings.StringDecoder.Decode(unchecked(-(632280625)) ^ -632140171), Strings.StringDecoder.Decode(-1695134223 ^ -1695477099), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-1465365746 ^ -1465242404), Strings.StringDecoder.Decode(-1400121827 ^ -1400262193), Strings.StringDecoder.Decode(139606148 << 5 ^ 171986688), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(1005874251 << 3 ^ -543095372), Strings.StringDecoder.Decode(-1369901769 ^ -1369795877), Strings.StringDecoder.Decode(-1440235460 ^ -1440702562), viewAccess),
                new AccessForm(formId++, Strings.StringDecoder.Decode(-2100402343 ^ -2100555947), Strings.StringDecoder.Decode(~-977369140 ^ 977473599), Strings.StringDecoder.Decode(-2086315937 ^ -2086533235), viewAccess)
            };
            // Returns the field assigned near the top of the method. The return is reached only
            // after every field and the AccessForms table have been set, so a caller that gets
            // this value back can rely on the rest of the state being loaded.
            return ReturnValue;
        }

        /// <summary>
        /// Appends settings pages to tabControl in a fixed order and never removes existing pages,
        /// so calling this twice on the same control adds duplicate pages. Each page follows one
        /// pattern: a TabPage with a decoded Name and Text, a fixed 925×478 size, a fixed TabIndex
        /// and visual-style background; a settings control docked to Fill with Init called on it;
        /// then the control is placed in the page and the page is appended.
        /// </summary>
        public static void AddSettingsTabs(TabControl tabControl)
        {
            // When IsRestricted is false, the pattern and factor pages come first. When it is
            // true, those two and the last two pages are skipped, and only the network page is
            // added. The flag is read again at the second check rather than kept in a local.
            if (!Common.DatabaseHelper.IsRestricted)
            {
                // TabIndex is a literal, 8 here, and does not come from the page's position. Under
                // restriction, the network page keeps TabIndex 10 even though it is the only page
                // this method adds.
                TabPage patternPage = new TabPage() { Name = Strings.StringDecoder.Decode(unchecked(-1907073921 + -2048508688) ^ 339605871), Size = new Size(925, 478), TabIndex = 8, Text = Strings.StringDecoder.Decode(-173935699 ^ -173632583), UseVisualStyleBackColor = true };
                PatternSettings patternSettings = new PatternSettings();
                // DockStyle.Fill makes the settings control follow the page's client area as the
                // page is resized.
                patternSettings.Dock = DockStyle.Fill;
                // Init runs before the control is placed in the page and before the page joins
                // tabControl, so it runs while neither is attached to the caller's form.
                patternSettings.Init();
                patternPage.Controls.Add(patternSettings);
                // Adding to tabControl.Controls appends the page as the last tab, so the order of
                // these Add calls sets the order of the tabs after any the caller already had.
                tabControl.Controls.Add(patternPage);

                // Built exactly like the pattern page but with TabIndex 9, so it appears directly
                // after the pattern page.
                TabPage factorPage = new TabPage() { Name = Strings.StringDecoder.Decode(-418823352 ^ -418503834), Size = new Size(925, 478), TabIndex = 9, Text = Strings.StringDecoder.Decode(-1828590831 >> 2 ^ -456713594), UseVisualStyleBackColor = true };
                FactorSettings factorSettings = new FactorSettings();
                factorSettings.Dock = DockStyle.Fill;
                factorSettings.Init();
                factorPage.Controls.Add(factorSettings);
                tabControl.Controls.Add(factorPage);
            }

            // Added whatever IsRestricted holds, so every call adds at least this page.
            TabPage networkPage = new TabPage() { Name = Strings.StringDecoder.Decode(unchecked(-120133218 - -2085888751) ^ 1965845719), Size = new Size(925, 478), TabIndex = 10, Text = Strings.StringDecoder.Decode(unchecked(-(-1834076297)) ^ 1834395897), UseVisualStyleBackColor = true };
            NetworkSettings networkSettings = new NetworkSettings();
            networkSettings.Dock = DockStyle.Fill;
            // As with the other pages, Init is called before the page is attached to tabControl.
            networkSettings.Init();
            networkPage.Controls.Add(networkSettings);
            tabControl.Controls.Add(networkPage);

            // Second read of the same flag; the pages inside follow the network page only when
            // unrestricted.
            if (!Common.DatabaseHelper.IsRestricted)
            {
                // Uses TabIndex 11 and is appended after the network page.
                TabPage movadianPage = new TabPage() { Name = Strings.StringDecoder.Decode(unchecked(760156804 + 2102929780) ^ -1432331388), Size = new Size(925, 478), TabIndex = 11, Text = Strings.StringDecoder.Decode(-2133133741 ^ -2132961599), UseVisualStyleBackColor = true };
                MovadianSettings movadianSettings = new MovadianSettings();
                movadianSettings.Dock = DockStyle.Fill;
                movadianSettings.Init();
                movadianPage.Controls.Add(movadianSettings);
                tabControl.Controls.Add(movadianPage);

                // Uses TabIndex 12 and is the last page this method can add.
                TabPage priceBarcodePage = new TabPage() { Name = Strings.StringDecoder.Decode(-170350901 ^ -169884055), Size = new Size(925, 478), TabIndex = 12, Text = Strings.StringDecoder.Decode(-455690993 ^ -456010313), UseVisualStyleBackColor = true };
                PriceBarcodeSettings priceBarcodeSettings = new PriceBarcodeSettings();
                priceBarcodeSettings.Dock = DockStyle.Fill;
                priceBarcodeSettings.Init();
                priceBarcodePage.Controls.Add(priceBarcodeSettings);
                tabControl.Controls.Add(priceBarcodePage);
            }
        }

        /// <summary>
        /// These flags get their false values during type initialization, not from
        /// LoadConfiguration, so a later LoadConfiguration call does not reset them.
        /// </summary>
        public static bool IsPatternTabEnabled = false;
        public static bool IsFactorTabEnabled = false;
        public static bool IsMovadianTabEnabled = false;
        /// <summary>
        /// A positional table built once during type initialization, when Decode runs for its
        /// entries. Empty literals hold slots, so the first decoded label sits at index 4. Each
        /// label's index depends on every element before it, and inserting or removing any element,
        /// empty or not, shifts all later labels. unchecked covers the wrapping constant arithmetic
        /// in the decoder arguments.
        /// </summary>
        public static string[] DecodedLabels = unchecked(new string[]
        {
            "", "", "", "",
            Strings.StringDecoder.Decode(1435207999 >> 5 ^ 44865191),
            Strings.StringDecoder.Decode(-(1162679661) ^ -1162507709),
            Strings.StringDecoder.Decode(1121010094 >> 3 ^ 140331231),
            "", "",
            Strings.StringDecoder.Decode(-1058509678 ^ -1566037297 ^ 1648393791),
            "",
            Strings.StringDecoder.Decode(99225238 >> 5 ^ 2634102),
            Strings.StringDecoder.Decode(428958990 ^ 429261840),
            Strings.StringDecoder.Decode(-1837229794 ^ -1837533148),
            Strings.StringDecoder.Decode(402901998 ^ 402959008),
            Strings.StringDecoder.Decode(687437100 << 2 ^ -1545212698),
            Strings.StringDecoder.Decode(-1506628674 ^ -1506424100),
            Strings.StringDecoder.Decode(-(-488126055) ^ 488593183),
            Strings.StringDecoder.Decode(760530101 ^ 760456485),
            Strings.StringDecoder.Decode(929966722 ^ 929647392),
            Strings.StringDecoder.Decode(-(1188199209) ^ -1188371173),
            Strings.StringDecoder.Decode(-43166158 ^ -43371466),
            Strings.StringDecoder.Decode(352596642 ^ 352801884),
            "", "", "", "",
            Strings.StringDecoder.Decode(-1260522911 ^ -1260728533),
            Strings.StringDecoder.Decode(154543328 ^ 1201443555 ^ 1319755611),
            Strings.StringDecoder.Decode(1761608187 + -1480506042 ^ 281421067),
            Strings.StringDecoder.Decode(-(750475257) ^ -750531985),
            Strings.StringDecoder.Decode(-525825885 ^ -525815479),
            Strings.StringDecoder.Decode(-378817279 ^ -378742911),
            Strings.StringDecoder.Decode(-45228902 ^ -45433300),
            "", "", "", "", "", "", "", "", "", "",
            Strings.StringDecoder.Decode(1352376039 >> 5 ^ 42188293),
            Strings.StringDecoder.Decode(938169577 - 1329908945 ^ -392041710),
            "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
            Strings.StringDecoder.Decode(-555002266 ^ -554945212),
            Strings.StringDecoder.Decode(-1728573076 ^ -564923689 ^ 1185710305),
            Strings.StringDecoder.Decode(-(750475257) ^ -750531679),
            Strings.StringDecoder.Decode(423652133 ^ 423646081),
            Strings.StringDecoder.Decode(-999641371 >> 2 ^ -249916667),
            "", "", "", "", "", "", "",
            Strings.StringDecoder.Decode(1091804875 ^ 1091894551),
            Strings.StringDecoder.Decode(991556403 ^ -2117968393 ^ -1159934672),
            Strings.StringDecoder.Decode(-2135152149 ^ -2135208533),
            Strings.StringDecoder.Decode(1481348200 + 1535474528 ^ -1277793468),
            "",
            Strings.StringDecoder.Decode(-1636716596 + -36905036 ^ -1673925826),
            "",
            Strings.StringDecoder.Decode(-(1188199209) ^ -1188372445),
            "",
            Strings.StringDecoder.Decode(-2086315937 ^ -2086519429),
            "", "",
            Strings.StringDecoder.Decode(-1106657527 ^ -1106322833)
        });
        /// <summary>
        /// Built during type initialization. Each SMSSection takes an integer and two decoded
        /// strings. The integers run 3, 1, 2, 44, 43, 46, 45, 37, … and none repeats, so an entry's
        /// number is independent of its position in the array, and reordering entries leaves the
        /// numbers unchanged.
        /// </summary>
        public static SMSSection[] SmsSections = unchecked(new SMSSection[]
        {
            new SMSSection(3, Strings.StringDecoder.Decode(1482652636 ^ 1482169930), Strings.StringDecoder.Decode(-1440235460 ^ -1440700936)),
            new SMSSection(1, Strings.StringDecoder.Decode(-555002266 ^ -555147722), Strings.StringDecoder.Decode(-(750475257) ^ -750531097)),
            new SMSSection(2, Strings.StringDecoder.Decode(-1284834497 - 135821930 ^ -1420769099), Strings.StringDecoder.Decode(91772200 ^ 92221640)),
            new SMSSection(44, Strings.StringDecoder.Decode(-126813308 - -1854852023 ^ 1727893491), Strings.StringDecoder.Decode(-2086315937 ^ -2086519209)),
            new SMSSection(43, Strings.StringDecoder.Decode(-1713910655 ^ -1714060243), Strings.StringDecoder.Decode(60869803 + -2034337399 ^ -1973936068)),
            new SMSSection(46, Strings.StringDecoder.Decode(-5283729 ^ -5429021), Strings.StringDecoder.Decode(-1636716596 + -36905036 ^ -1673926048)),
            new SMSSection(45, Strings.StringDecoder.Decode(-1713910655 ^ -1714060259), Strings.StringDecoder.Decode(1623489700 ^ 1623398724)),
            new SMSSection(37, Strings.StringDecoder.Decode(123939433 - -1607469971 ^ 1731293782), Strings.StringDecoder.Decode(1629788559 ^ 1629749157)),
            new SMSSection(38, Strings.StringDecoder.Decode(-(-860395824) ^ 860401070), Strings.StringDecoder.Decode(735312517 ^ 735354071)),
            new SMSSection(39, Strings.StringDecoder.Decode(118676632 ^ 118527164), Strings.StringDecoder.Decode(-1386716213 << 6 ^ 1444910314)),
            new SMSSection(40, Strings.StringDecoder.Decode(118676632 ^ 118872752), Strings.StringDecoder.Decode(-43166158 ^ -43372520)),
            new SMSSection(47, Strings.StringDecoder.Decode(-1695134223 ^ -1695282679), Strings.StringDecoder.Decode(852692946 + 252687267 ^ 1105569119)),
            new SMSSection(48, Strings.StringDecoder.Decode(~-1621099282 ^ 1621248589), Strings.StringDecoder.Decode(-613732298 - 1630197757 ^ 2051489465)),
            new SMSSection(49, Strings.StringDecoder.Decode(-(892098386) ^ -892214822), Strings.StringDecoder.Decode(-93169709 ^ -92982957)),
            new SMSSection(51, Strings.StringDecoder.Decode(123939433 - -1607469971 ^ 1731296368), Strings.StringDecoder.Decode(-120133218 - -2085888751 ^ 1965845005)),
            new SMSSection(52, Strings.StringDecoder.Decode(-1974471774 ^ -1974617580), Strings.StringDecoder.Decode(-999641371 >> 2 ^ -249705159)),
            new SMSSection(41, Strings.StringDecoder.Decode(-286763436 ^ -1434599554 ^ 1150788042), Strings.StringDecoder.Decode(1919819027 ^ -1045401791 ^ -1277618954)),
            new SMSSection(42, Strings.StringDecoder.Decode(~1685544826 ^ -1685395331), Strings.StringDecoder.Decode(-2100402343 ^ -2100756039))
        });
        /// <summary>
        /// Built during type initialization. The first integer runs 12, then 0 through 11 with 7
        /// absent, and no value repeats. The last argument is 1001 for the leading entry and 1 for
        /// every other entry, so the entry numbered 12 is the only one whose last argument differs.
        /// </summary>
        public static Pattern[] Patterns = unchecked(new Pattern[]
        {
            new Pattern(12, Strings.StringDecoder.Decode(60869803 + -2034337399 ^ -1973674964), Strings.StringDecoder.Decode(687437100 << 2 ^ -1545238760), Strings.StringDecoder.Decode(-705586786 ^ 657692786 ^ -221944080), 1001),
            new Pattern(0, Strings.StringDecoder.Decode(-887516904 ^ 710915241 ^ -515612133), Strings.StringDecoder.Decode(-1728573076 ^ -564923689 ^ 1185711263), Strings.StringDecoder.Decode(99225238 >> 5 ^ 2635598), 1),
            new Pattern(1, Strings.StringDecoder.Decode(176155370 >> 6 ^ 2738997), Strings.StringDecoder.Decode(852692946 + 252687267 ^ 1105568823), Strings.StringDecoder.Decode(118676632 ^ 118864802), 1),
            new Pattern(2, Strings.StringDecoder.Decode(1726716696 ^ 1726599996), Strings.StringDecoder.Decode(1091804875 ^ 1091893651), Strings.StringDecoder.Decode(1984844393 ^ 1984509267), 1),
            new Pattern(3, Strings.StringDecoder.Decode(1624127018 << 4 ^ 216081752), Strings.StringDecoder.Decode(-378817279 ^ -378744207), Strings.StringDecoder.Decode(1025689694 ^ 1025879908), 1),
            new Pattern(4, Strings.StringDecoder.Decode(1426230147 + -1484821630 ^ -58474919), Strings.StringDecoder.Decode(-(632280625) ^ -631812537), Strings.StringDecoder.Decode(378383533 ^ 378194839), 1),
            new Pattern(5, Strings.StringDecoder.Decode(154543328 ^ 1201443555 ^ 1319698295), Strings.StringDecoder.Decode(-1636716596 + -36905036 ^ -1673926626), Strings.StringDecoder.Decode(-1284834497 - 135821930 ^ -1420433425), 1),
            new Pattern(6, Strings.StringDecoder.Decode(2052491022 - -537596832 ^ -1704526566), Strings.StringDecoder.Decode(423652133 ^ 424086773), Strings.StringDecoder.Decode(-1506628674 ^ -1506423676), 1),
            new Pattern(8, Strings.StringDecoder.Decode(153462028 ^ -1924566171 ^ -2073124891), Strings.StringDecoder.Decode(84233201 ^ 84028439), Strings.StringDecoder.Decode(-1523400581 ^ -1523210431), 1),
            new Pattern(9, Strings.StringDecoder.Decode(-2135152149 ^ -2135007139), Strings.StringDecoder.Decode(735312517 ^ 735354235), Strings.StringDecoder.Decode(-1728573076 ^ -564923689 ^ 1185711233), 1),
            new Pattern(10, Strings.StringDecoder.Decode(760156804 + 2102929780 ^ -1432333330), Strings.StringDecoder.Decode(1919819027 ^ -1045401791 ^ -1277617560), Strings.StringDecoder.Decode(-2133133741 ^ -2132962967), 1),
            new Pattern(11, Strings.StringDecoder.Decode(-43166158 ^ -43380816), Strings.StringDecoder.Decode(1394004284 ^ 1393670508), Strings.StringDecoder.Decode(-1907073921 + -2048508688 ^ 339607125), 1)
        });
    }

}

/*
 * Reads and posts ledger data through the shared OleDb connection in Common.DatabaseHelper. Every
 * command text, column name, parameter name and format string comes from Strings.StringTable.Get
 * by integer key. Which commands run, and how query text is built, depends on
 * Config.AppSetup.SelectedSoftware in most methods. BuildLabel and GetFlag are pure lookups over
 * the same 1 to 24 range. The two Post methods share one pattern: buffer rows from a reader and
 * close it, seed two running numbers from scalar queries, then insert each row through one of two
 * commands chosen by the sign of its amount.
 */
using ValdaLor.Classes;

namespace Accounting.Data
{
    /// <summary>
    /// Holds only static members and calls Common.DatabaseHelper's static Connection,
    /// ExecuteCommand and ExecuteScalar by full name, so callers need no instance.
    /// </summary>
    class LedgerRepository : Common.DatabaseHelper
    {
        /// <summary>
        /// Returns a prefix chosen by a, followed by c formatted with a format string from the
        /// table. A value of a outside 1 to 24 matches no case, so d stays empty and only the
        /// formatted c comes back. For example, a = 0 and c = 5 gives just the formatted 5.
        /// </summary>
        public static string BuildLabel(int a, int c)
        {
            string d = "";
            switch (a)
            {
                case 1:
                    d = Strings.StringTable.Get(-01106657527 ^ -01106711105);
                    break;
                case 2:
                    d = Strings.StringTable.Get(0402901998 ^ 0402823424);
                    break;
                case 3:
                    d = Strings.StringTable.Get(0735312517 ^ 0735226739);
                    break;
                case 4:
                    d = Strings.StringTable.Get((-1636716596 + -36905036) ^ -1673625222);
                    break;
                case 5:
                    d = Strings.StringTable.Get(unchecked(-1907073921 + -2048508688) ^ 339383845);
                    break;
                case 6:
                    d = Strings.StringTable.Get(-1980055168 ^ -1980086644);
                    break;
                case 7:
                    d = Strings.StringTable.Get(~-1684291707 ^ 1684295544);
                    break;
                case 8:
                    d = Strings.StringTable.Get(~1685544826 ^ -1685540905);
                    break;
                case 9:
                    d = Strings.StringTable.Get((237508305 - -1858200092) ^ 2095622523);
                    break;
                case 10:
                    d = Strings.StringTable.Get(1543867839 ^ 1543865061);
                    break;
                case 11:
                    d = Strings.StringTable.Get(-43166158 ^ -43165384);
                    break;
                case 12:
                    d = Strings.StringTable.Get(84233201 ^ 84231315);
                    break;
                case 13:
                    d = Strings.StringTable.Get(~1747317020 ^ -1747320439);
                    break;
                case 14:
                    d = Strings.StringTable.Get(1121010094 >> 3 ^ 140125999);
                    break;
                case 15:
                    d = Strings.StringTable.Get(-378817279 ^ -378815885);
                    break;
                case 16:
                    d = Strings.StringTable.Get(-1966815236 ^ -1966815010);
                    break;
                case 17:
                    d = Strings.StringTable.Get(-1713910655 ^ -1713913061);
                    break;
                case 18:
                    d = Strings.StringTable.Get(-1188199209 ^ -1188197515);
                    break;
                case 19:
                    d = Strings.StringTable.Get(2075488206 ^ 2075410144);
                    break;
                case 20:
                    d = Strings.StringTable.Get(00428958990 ^ 00428881832);
                    break;
                case 21:
                    d = Strings.StringTable.Get(-999641371 >> 2 ^ -0249912125);
                    break;
                case 22:
                    d = Strings.StringTable.Get(-585572937 << 1 ^ -1171147684);
                    break;
                case 23:
                    d = Strings.StringTable.Get(00310633201 ^ 00310635891);
                    break;
                case 24:
                    d = Strings.StringTable.Get(-01728573076 ^ -0564923689 ^ 1185672337);
                    break;
            }
            // The number is appended in every case, matched or not. The format string is a single
            // table entry, so changing that entry changes the number format of every label.
            d += c.ToString(Strings.StringTable.Get(~1747317020 ^ -1747449817));
            return d;
        }

        /// <summary>
        /// Maps a in 1 to 24 to a fixed boolean: true for 1, 3, 4, 7, 9, 11, 13, 16, 17, 20, 22 and
        /// 24, and false for the other twelve.
        /// </summary>
        public static bool GetFlag(int a)
        {
            // Starting at true makes true the result for any unmatched input, including 0 and
            // negatives. Changing this initial value changes every out-of-range result.
            bool c = true;
            switch (a)
            {
                case 1:
                    c = true;
                    break;
                case 2:
                    c = false;
                    break;
                case 3:
                    c = true;
                    break;
                case 4:
                    c = true;
                    break;
                case 5:
                    c = false;
                    break;
                case 6:
                    c = false;
                    break;
                case 7:
                    c = true;
                    break;
                case 8:
                    c = false;
                    break;
                case 9:
                    c = true;
                    break;
                case 10:
                    c = false;
                    break;
                case 11:
                    c = true;
                    break;
                case 12:
                    c = false;
                    break;
                case 13:
                    c = true;
                    break;
                case 14:
                    c = false;
                    break;
                case 15:
                    c = false;
                    break;
                case 16:
                    c = true;
                    break;
                case 17:
                    c = true;
                    break;
                case 18:
                    c = false;
                    break;
                case 19:
                    c = false;
                    break;
                case 20:
                    c = true;
                    break;
                case 21:
                    c = false;
                    break;
                case 22:
                    c = true;
                    break;
                case 23:
                    c = false;
                    break;
                case 24:
                    c = true;
                    break;
            }
            return c;
        }

        /// <summary>
        /// Runs a fixed series of table-held commands through ExecuteCommand, gated by the selected
        /// software. Counting the calls, Coin runs 2, Bourse 3, AS 9 and any other selection 8.
        /// InsertClosingDates uses the same four gates in the same order.
        /// </summary>
        public static void ShowEditionNotices()
        {
            // These two commands run for every selection.
            Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get((60869803 + -2034337399) ^ -1973600030));
            Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1386716213 << 6 ^ 1444607424));
            if (Config.AppSetup.SelectedSoftware != Constants.Softwares.Coin)
            {
                Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(~1677377813 >> 3 ^ -209542929));
            }
            // Bourse and Coin skip these five. AS is neither, so it runs them and then the extra
            // command below.
            if (Config.AppSetup.SelectedSoftware != Constants.Softwares.Bourse && Config.AppSetup.SelectedSoftware != Constants.Softwares.Coin)
            {
                Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(-1907073921 + -2048508688) ^ 339254797));
                Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get((1316448684 + -2131816934) ^ -815501240));
                Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(1745883330 << 5 ^ 33562496));
                Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-378817279 ^ -378948883));
                Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1369901769 ^ -1369768681));
            }
            if (Config.AppSetup.SelectedSoftware == Constants.Softwares.AS)
            {
                Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(378383533 ^ 378512637));
            }
        }

        /// <summary>
        /// Runs one query, whose text depends on whether AS is selected, and returns a numeric
        /// field from the first row only. Any further rows are ignored, and no row at all returns
        /// 0.
        /// </summary>
        public static double GetBalance()
        {
            string a = Strings.StringTable.Get(99225238 >> 5 ^ 2971656);
            if (Config.AppSetup.SelectedSoftware == Constants.Softwares.AS)
            {
                a = Strings.StringTable.Get(900815776 ^ 1655684855 ^ 1461513339);
            }
            double c = 0d;
            System.Data.OleDb.OleDbDataReader d = new System.Data.OleDb.OleDbCommand(a, Common.DatabaseHelper.Connection).ExecuteReader();
            if (d.HasRows)
            {
                d.Read();
                // A database null turns into an empty string through ToString. An empty or null
                // field therefore leaves c at 0 instead of reaching double.Parse.
                if (d[Strings.StringTable.Get((-1636716596 + -36905036) ^ -1673753168)].ToString() != "")
                {
                    // double.Parse uses the current culture, so the field's text must use that
                    // culture's decimal separator.
                    c = double.Parse(d[Strings.StringTable.Get(-1440235460 ^ -1440366068)].ToString());
                }
            }
            // The reader is closed whether or not a row was found, which frees the shared
            // connection for the next command.
            d.Close();
            return c;
        }

        /// <summary>
        /// Executes a series of table-held commands, each bound to the single value a. The gates
        /// match ShowEditionNotices: Coin runs 2 commands, Bourse 3, AS 9 and any other selection
        /// 8.
        /// </summary>
        public static void InsertClosingDates(System.DateTime a)
        {
            System.Data.OleDb.OleDbCommand c = new System.Data.OleDb.OleDbCommand(Strings.StringTable.Get(-281025494 ^ -281155264), Common.DatabaseHelper.Connection);
            // OleDb binds parameters by position, not by name. Each command's placeholder
            // therefore receives a as its only value, and the name string merely labels it.
            c.Parameters.AddWithValue(Strings.StringTable.Get(423652133 ^ 423748061), a);
            c.ExecuteNonQuery();
            System.Data.OleDb.OleDbCommand d = new System.Data.OleDb.OleDbCommand(Strings.StringTable.Get(1624127018 << 4 ^ 216100706), Common.DatabaseHelper.Connection);
            d.Parameters.AddWithValue(Strings.StringTable.Get(488126055 ^ 488225951), a);
            d.ExecuteNonQuery();
            if (Config.AppSetup.SelectedSoftware != Constants.Softwares.Coin)
            {
                System.Data.OleDb.OleDbCommand e = new System.Data.OleDb.OleDbCommand(Strings.StringTable.Get(-2100402343 ^ -2100532877), Common.DatabaseHelper.Connection);
                e.Parameters.AddWithValue(Strings.StringTable.Get((-1740300855 - 379479391) ^ -2119748974), a);
                e.ExecuteNonQuery();
            }
            if (Config.AppSetup.SelectedSoftware != Constants.Softwares.Bourse && Config.AppSetup.SelectedSoftware != Constants.Softwares.Coin)
            {
                System.Data.OleDb.OleDbCommand f = new System.Data.OleDb.OleDbCommand(Strings.StringTable.Get(-1980055168 ^ -1980182770), Common.DatabaseHelper.Connection);
                f.Parameters.AddWithValue(Strings.StringTable.Get(-1506628674 ^ -1506598586), a);
                f.ExecuteNonQuery();
                System.Data.OleDb.OleDbCommand h = new System.Data.OleDb.OleDbCommand(Strings.StringTable.Get(-1974471774 ^ -1974600376), Common.DatabaseHelper.Connection);
                h.Parameters.AddWithValue(Strings.StringTable.Get(~1747317020 ^ -1747221477), a);
                h.ExecuteNonQuery();
                System.Data.OleDb.OleDbCommand m = new System.Data.OleDb.OleDbCommand(Strings.StringTable.Get(687437100 << 2 ^ -1545085982), Common.DatabaseHelper.Connection);
                m.Parameters.AddWithValue(Strings.StringTable.Get(-1400121827 ^ -1400218395), a);
                m.ExecuteNonQuery();
                System.Data.OleDb.OleDbCommand n = new System.Data.OleDb.OleDbCommand(Strings.StringTable.Get((938169577 - 1329908945) ^ -391870538), Common.DatabaseHelper.Connection);
                n.Parameters.AddWithValue(Strings.StringTable.Get(1352376039 >> 5 ^ 42292751), a);
                n.ExecuteNonQuery();
                System.Data.OleDb.OleDbCommand o = new System.Data.OleDb.OleDbCommand(Strings.StringTable.Get(-892098386 ^ -892225356), Common.DatabaseHelper.Connection);
                o.Parameters.AddWithValue(Strings.StringTable.Get(687437100 << 2 ^ -1545314744), a);
                o.ExecuteNonQuery();
            }
            if (Config.AppSetup.SelectedSoftware == Constants.Softwares.AS)
            {
                System.Data.OleDb.OleDbCommand p = new System.Data.OleDb.OleDbCommand(Strings.StringTable.Get(-1966815236 ^ -1966680190), Common.DatabaseHelper.Connection);
                p.Parameters.AddWithValue(Strings.StringTable.Get(735312517 ^ 735211645), a);
                p.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads rows tied to date a, then writes one entry per row dated the next day. Positive
        /// amounts go to one insert; zero or negative amounts go to another with the sign flipped.
        /// Each side numbers its entries from its own counter, which is seeded from a scalar query
        /// and incremented before each insert.
        /// </summary>
        public static void PostDailyEntries(System.DateTime a)
        {
            // All rows are buffered before any insert. This lets the reader close before the
            // shared connection runs other commands. It also means a parse failure on any row
            // stops the method before anything is written.
            System.Collections.Generic.List<LedgerRepository.LedgerRow> list = new System.Collections.Generic.List<LedgerRepository.LedgerRow>();
            System.Data.OleDb.OleDbCommand n = new System.Data.OleDb.OleDbCommand(Strings.StringTable.Get(991556403 ^ -2117968393 ^ -1160135138), Common.DatabaseHelper.Connection);
            n.Parameters.AddWithValue(Strings.StringTable.Get(-43166158 ^ -43197238), a);
            System.Data.OleDb.OleDbDataReader oleDbDataReader = n.ExecuteReader();
            while (oleDbDataReader.Read())
            {
                LedgerRepository.LedgerRow summervalue = default(LedgerRepository.LedgerRow);
                // int.Parse and double.Parse throw on an empty field, so every returned row needs
                // values in these four columns.
                summervalue.AccountId = int.Parse(oleDbDataReader[Strings.StringTable.Get(-632280625 ^ -632148129)].ToString());
                summervalue.EntryCode = int.Parse(oleDbDataReader[Strings.StringTable.Get(-1440235460 ^ -1440330576)].ToString());
                summervalue.BranchId = int.Parse(oleDbDataReader[Strings.StringTable.Get(332884060 ^ 332758668)].ToString());
                summervalue.Amount = double.Parse(oleDbDataReader[Strings.StringTable.Get(00310633201 ^ 00310506543)].ToString());
                list.Add(summervalue);
            }
            oleDbDataReader.Close();
            int i = 0;
            try
            {
                // A cast to int only succeeds for a boxed int; a null, a database null, or a long
                // or decimal result throws. The exception is swallowed and i stays 0, so the first
                // positive entry gets number 1. A result of 41 makes the next numbers 42, 43 and
                // so on.
                i = (int)Common.DatabaseHelper.ExecuteScalar(Strings.StringTable.Get(-2100402343 ^ -2100530769));
            }
            catch
            {
            }

            int j = 0;
            try
            {
                // j seeds numbering for the non-positive rows in the same way, independently of i.
                j = (int)Common.DatabaseHelper.ExecuteScalar(Strings.StringTable.Get(-653010601 ^ -653144467));
            }
            catch
            {
            }

            for (int k = 0; k < list.Count; k++)
            {
                // Zero counts as non-positive, so an amount of exactly 0 takes the else branch.
                if (list[k].Amount > 0d)
                {
                    // The counter is incremented before use, so the seeded value itself is never
                    // written; a seed of 41 gives 42 here.
                    i++;
                    System.Data.OleDb.OleDbCommand r = new System.Data.OleDb.OleDbCommand(Strings.StringTable.Get(401230631 >> 2 ^ 100173123), Common.DatabaseHelper.Connection);
                    // Parameter order must match the placeholders in the command text, because
                    // OleDb ignores names. The order is number, next-day date, account, amount, a
                    // fixed text value, branch and entry code.
                    r.Parameters.AddWithValue(Strings.StringTable.Get(1570277292 ^ 1570414420), i);
                    // AddDays keeps a's time of day and rolls over month and year boundaries.
                    r.Parameters.AddWithValue(Strings.StringTable.Get(-1386716213 << 6 ^ 1444604874), a.AddDays(1.0));
                    r.Parameters.AddWithValue(Strings.StringTable.Get(176155370 >> 6 ^ 2882993), list[k].AccountId);
                    r.Parameters.AddWithValue(Strings.StringTable.Get(-43166158 ^ -43036910), list[k].Amount);
                    r.Parameters.AddWithValue(Strings.StringTable.Get(-1917668705 ^ -1917801561), Strings.StringTable.Get(-1400121827 ^ -1400254637));
                    r.Parameters.AddWithValue(Strings.StringTable.Get(1745883330 << 5 ^ 33554732), list[k].BranchId);
                    r.Parameters.AddWithValue(Strings.StringTable.Get(-1369901769 ^ -1369868183), list[k].EntryCode);
                    r.ExecuteNonQuery();
                }
                else
                {
                    j++;
                    System.Data.OleDb.OleDbCommand s = new System.Data.OleDb.OleDbCommand(Strings.StringTable.Get((1426230147 + -1484821630) ^ -58462585), Common.DatabaseHelper.Connection);
                    // Uses the same seven-parameter order as the positive branch, with j in place
                    // of i.
                    s.Parameters.AddWithValue(Strings.StringTable.Get(-1386716213 << 6 ^ 1444604402), j);
                    s.Parameters.AddWithValue(Strings.StringTable.Get(00760530101 ^ 00760668159), a.AddDays(1.0));
                    s.Parameters.AddWithValue(Strings.StringTable.Get(0402901998 ^ 0402770420), list[k].AccountId);
                    // Negating makes the stored amount non-negative, so -250.5 is written as
                    // 250.5.
                    s.Parameters.AddWithValue(Strings.StringTable.Get(unchecked(760156804 + 2102929780) ^ -1432018786), list[k].Amount * -1.0);
                    s.Parameters.AddWithValue(Strings.StringTable.Get(99225238 >> 5 ^ 2968560), Strings.StringTable.Get((123939433 - -1607469971) ^ 1731275954));
                    s.Parameters.AddWithValue(Strings.StringTable.Get((426916896 + -980752207) ^ -553697423), list[k].BranchId);
                    s.Parameters.AddWithValue(Strings.StringTable.Get(118676632 ^ 118706630), list[k].EntryCode);
                    s.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Posts rows like PostDailyEntries, but the source query is assembled from fragments
        /// chosen by the selected software, and only account and amount are read. Inserted entries
        /// carry a number, account, next-day date, amount and fixed text value, with no branch or
        /// entry code.
        /// </summary>
        public static void PostPeriodEntries(System.DateTime a)
        {
            System.Collections.Generic.List<LedgerRepository.LedgerRow> list = new System.Collections.Generic.List<LedgerRepository.LedgerRow>();
            // Fragments are appended in a fixed order. Finance, Accounting, AccountingPlus and AS
            // get the first; Accounting, AccountingPlus and AS get the second; only AS gets the
            // third. The closing fragment is always added, so AS gets all three, Finance one, and
            // any other selection none.
            string str = Strings.StringTable.Get(900815776 ^ 1655684855 ^ 1461518059);
            if (Config.AppSetup.SelectedSoftware == Constants.Softwares.Finance || Config.AppSetup.SelectedSoftware == Constants.Softwares.Accounting || Config.AppSetup.SelectedSoftware == Constants.Softwares.AccountingPlus || Config.AppSetup.SelectedSoftware == Constants.Softwares.AS)
            {
                str += Strings.StringTable.Get(735312517 ^ 735173577);
            }
            if (Config.AppSetup.SelectedSoftware == Constants.Softwares.Accounting || Config.AppSetup.SelectedSoftware == Constants.Softwares.AccountingPlus || Config.AppSetup.SelectedSoftware == Constants.Softwares.AS)
            {
                str += Strings.StringTable.Get(-170350901 ^ -170228429);
            }
            if (Config.AppSetup.SelectedSoftware == Constants.Softwares.AS)
            {
                str += Strings.StringTable.Get((123939433 - -1607469971) ^ 1731271882);
            }
            str += Strings.StringTable.Get(~1747317020 ^ -1747443621);
            System.Data.OleDb.OleDbCommand o = new System.Data.OleDb.OleDbCommand(str, Common.DatabaseHelper.Connection);
            // The only bound value is a; all variation between software selections lives in the
            // text itself.
            o.Parameters.AddWithValue(Strings.StringTable.Get(-892098386 ^ -892198314), a);
            System.Data.OleDb.OleDbDataReader oleDbDataReader = o.ExecuteReader();
            while (oleDbDataReader.Read())
            {
                // EntryCode and BranchId stay at their default 0 here, since only two columns are
                // read.
                LedgerRepository.LedgerRow summervalue = default(LedgerRepository.LedgerRow);
                summervalue.AccountId = int.Parse(oleDbDataReader[Strings.StringTable.Get(-1313072966 ^ -1312940502)].ToString());
                summervalue.Amount = double.Parse(oleDbDataReader[Strings.StringTable.Get(1919819027 ^ -1045401791 ^ -1277401972)].ToString());
                list.Add(summervalue);
            }
            oleDbDataReader.Close();
            int i = 0;
            try
            {
                // Seeding follows the same rule as in PostDailyEntries: any exception, including a
                // failed cast to int, leaves the counter at 0.
                i = (int)Common.DatabaseHelper.ExecuteScalar(Strings.StringTable.Get(1834076297 ^ 1834215359));
            }
            catch
            {
            }

            int j = 0;
            try
            {
                j = (int)Common.DatabaseHelper.ExecuteScalar(Strings.StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051176371));
            }
            catch
            {
            }

            for (int k = 0; k < list.Count; k++)
            {
                if (list[k].Amount > 0d)
                {
                    i++;
                    // str is reused for the insert text. The query text built above is no longer
                    // needed once the rows are buffered.
                    str = Strings.StringTable.Get(1731653178 ^ 1731510764);
                    System.Data.OleDb.OleDbCommand y = new System.Data.OleDb.OleDbCommand(str, Common.DatabaseHelper.Connection);
                    // Five positional parameters follow: number, account, next-day date, amount
                    // and fixed text. The account comes before the date here, unlike the order in
                    // PostDailyEntries.
                    y.Parameters.AddWithValue(Strings.StringTable.Get(-585572937 << 1 ^ -1171027410), i);
                    y.Parameters.AddWithValue(Strings.StringTable.Get(
                        ~-977369140 ^ 977500713), list[k].AccountId);
                    y.Parameters.AddWithValue(Strings.StringTable.Get(unchecked(-1907073921 + -2048508688) ^ 339257397), a.AddDays(1d));
                    y.Parameters.AddWithValue(Strings.StringTable.Get(310633201 ^ 310498185), list[k].Amount);
                    y.Parameters.AddWithValue(Strings.StringTable.Get((-64326699 - -1380052949) ^ 1315852850), Strings.StringTable.Get(-222813465 ^ -222676055));
                    y.ExecuteNonQuery();
                }
                else
                {
                    j++;
                    str = Strings.StringTable.Get(1005874251 << 3 ^ -543075346);
                    System.Data.OleDb.OleDbCommand s = new System.Data.OleDb.OleDbCommand(str, Common.DatabaseHelper.Connection);
                    // Uses the same five-parameter order as the positive branch, with j in place
                    // of i.
                    s.Parameters.AddWithValue(Strings.StringTable.Get(-1400121827 ^ -1400249119), j);
                    s.Parameters.AddWithValue(Strings.StringTable.Get(-5283729 ^ -5414283), list[k].AccountId);
                    s.Parameters.AddWithValue(Strings.StringTable.Get(00000000000 - 02100402343 ^ -02100538293), a.AddDays(1d));
                    // The sign flip works as in PostDailyEntries, so -80 is written as 80.
                    s.Parameters.AddWithValue(Strings.StringTable.Get(00000000000 - 01506628674 ^ -01506764654), list[k].Amount * -1d);
                    s.Parameters.AddWithValue(Strings.StringTable.Get(00000000000 - 01837229794 ^ -01837356458), Strings.StringTable.Get(1745883330 << 5 ^ 33554702));
                    s.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Builds a query from software-dependent fragments, then appends a tail fragment, one of
        /// two table strings, and the number a as text. It returns a numeric field from the first
        /// row, or 0.
        /// </summary>
        public static double GetAccountTotal(int a)
        {
            string tstr = Strings.StringTable.Get(-158507743 ^ -158591753);
            // A value of -1 selects the alternate tstr and is replaced by 0, so the text ends with
            // that string and 0. Any other a, say 12, keeps the default tstr and appends 12.
            if (a == -1)
            {
                tstr = Strings.StringTable.Get(332884060 ^ 332850476);
                a = 0;
            }
            double d = 0d;
            string str = Strings.StringTable.Get(1394004284 ^ 1393877598);
            // Accounting, AccountingPlus, Check and AS get the first fragment; Accounting,
            // AccountingPlus, Finance, Loan and AS get the second. Check therefore gets only the
            // first fragment, and Finance only the second.
            if (Config.AppSetup.SelectedSoftware == Constants.Softwares.Accounting || Config.AppSetup.SelectedSoftware == Constants.Softwares.AccountingPlus || Config.AppSetup.SelectedSoftware == Constants.Softwares.Check || Config.AppSetup.SelectedSoftware == Constants.Softwares.AS)
            {
                str += Strings.StringTable.Get(00000000000 - 01740300855 - 00379479391 ^ -02119922014);
            }
            if (Config.AppSetup.SelectedSoftware == Constants.Softwares.Accounting || Config.AppSetup.SelectedSoftware == Constants.Softwares.AccountingPlus || Config.AppSetup.SelectedSoftware == Constants.Softwares.Finance || Config.AppSetup.SelectedSoftware == Constants.Softwares.Loan || Config.AppSetup.SelectedSoftware == Constants.Softwares.AS)
            {
                str += Strings.StringTable.Get(1984844393 ^ 1984719753);
            }
            if (Config.AppSetup.SelectedSoftware == Constants.Softwares.Loan || Config.AppSetup.SelectedSoftware == Constants.Softwares.AS)
            {
                // tstr is the only varying input in this test, so whether Loan and AS get this
                // fragment follows from the a == -1 choice above.
                if (tstr == Strings.StringTable.Get(735312517 ^ 735228755))
                {
                    str += Strings.StringTable.Get(860395824 ^ 860530382);
                }
            }
            if (Config.AppSetup.SelectedSoftware == Constants.Softwares.AS)
            {
                // Only AS gets this fourth fragment, after any conditional one.
                str += Strings.StringTable.Get(-45228902 ^ -45113842);
            }
            // a is written into the text with int.ToString instead of being bound as a parameter,
            // so the command runs with no parameters.
            str = str + Strings.StringTable.Get((-120133218 - -2085888751) ^ 1965641549) + tstr + a.ToString();
            System.Data.OleDb.OleDbDataReader oleDbDataReader = new System.Data.OleDb.OleDbCommand(str, Common.DatabaseHelper.Connection).ExecuteReader();
            if (oleDbDataReader.HasRows)
            {
                oleDbDataReader.Read();
                // Only the first row is read. As in GetBalance, an empty or null field keeps d at
                // 0.
                if (oleDbDataReader[Strings.StringTable.Get(-1974471774 ^ -1974585150)].ToString() != "")
                {
                    d = double.Parse(oleDbDataReader[Strings.StringTable.Get(-1980055168 ^ -1980036384)].ToString());
                }
            }
            oleDbDataReader.Close();
            return d;
        }

        /// <summary>
        /// A plain value type filled field by field from reader rows. It is built with default, so
        /// any field a method does not set stays 0.
        /// </summary>
        struct LedgerRow
        {
            public int AccountId;

            public int EntryCode;

            public int BranchId;

            public double Amount;

            public int Rank;

            public double Tax;

            public int Term;

            public double Penalty;

            public int Period;

            public double Interest;
        }
    }
}

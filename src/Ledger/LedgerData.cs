/*
 * Runs setup and end-of-day database work on the shared Connection, choosing which commands run
 * from Config.AppSetup.SelectedSoftware. The statement and query texts come from
 * Strings.StringTable through computed indexes, so this code fixes only the order and the
 * conditions of the steps. SetupChecks and SetupBourse send statements through TryExecute, while
 * ProcessDate and StoreBalances run commands directly on an already open Connection. StoreBalances
 * reads a set of ids, asks GetBalance for each balance and writes it back. HasEntriesOn opens the
 * connection itself and closes it before returning.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ledger
{
    /// <summary>
    /// Connection and TryExecute are not declared here, so they come through Common.DatabaseHelper;
    /// every method is static and shares that one Connection.
    /// </summary>
    class LedgerData : Common.DatabaseHelper
    {
        /// <summary>
        /// Runs one common statement, then more that depend on the software. For example,
        /// Accounting runs all four, Check runs three (common plus the first block), Finance runs
        /// two (common plus the second block), and Bourse runs only the common one.
        /// </summary>
        public static void SetupChecks()
        {
            TryExecute(Strings.StringTable.aoCfdEPgSSX(1121010094 >> 3 ^ 140226353));

            // The two conditions overlap on Accounting, AccountingPlus and AS, so they are
            // separate ifs rather than else-if, and those three get both blocks.
            if (Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Check ||
                Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting ||
                Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus||
                Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS )
            {
                TryExecute(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1833979825));
                TryExecute(Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44948261));

            }
            if (Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Finance ||
               Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting||
               Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus||
               Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                TryExecute(Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815271836));

            }

        }
        /// <summary>
        /// Bourse and Coin take the first branch, and every other software takes the else branch.
        /// For example, Coin runs one statement, Bourse runs two, Check runs two, and Finance runs
        /// four.
        /// </summary>
        public static void SetupBourse()
        {
            if (Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse ||
                Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Coin)
            {
                TryExecute(Strings.StringTable.aoCfdEPgSSX(unchecked(60869803 + -2034337399) ^ -1973501472));
                if (Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Bourse)
                    TryExecute(Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400218049));
            }
            else
            {
                TryExecute(Strings.StringTable.aoCfdEPgSSX(-2135152149 ^ -2135056029));
                TryExecute(Strings.StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 2651935));

                // Check is the only software in the else branch that skips the last two
                // statements.
                if (Config.AppSetup.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Check)
                {
                    TryExecute(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-312381408)) ^ 312411598));
                    TryExecute(Strings.StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209637377));
                }

            }
        }
        /// <summary>
        /// Unlike the setup methods, this does not use TryExecute, so a failing command throws to
        /// the caller and the commands after it do not run. It also does not open Connection, so
        /// the caller must have it open.
        /// </summary>
        public static void ProcessDate(DateTime date)
        {
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172399116), Connection);
            // OleDb binds parameters by position, not by name, so the order of AddWithValue calls
            // must match the order of placeholders in the command text.
            cmd.Parameters.AddWithValue(Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1091703859), date);
            cmd.ExecuteNonQuery();
            // Same software grouping as SetupChecks. Accounting, AccountingPlus and AS run all
            // four commands, Check runs three and Finance runs two.
            if (Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Check ||
                Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting    ||
                Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus||
                Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                System.Data.OleDb.OleDbCommand cmd2 = new System.Data.OleDb.OleDbCommand(Strings.StringTable.aoCfdEPgSSX(175533786 ^ 175629788), Connection);
                cmd2.Parameters.AddWithValue(Strings.StringTable.aoCfdEPgSSX(91772200 ^ 91873232), date);
                cmd2.ExecuteNonQuery();
                System.Data.OleDb.OleDbCommand cmd3 = new System.Data.OleDb.OleDbCommand(Strings.StringTable.aoCfdEPgSSX(-1386716213 << 6 ^ 1444510124), Connection);
                cmd3.Parameters.AddWithValue(Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1451501625), date);
                cmd3.ExecuteNonQuery();
            }
            if (Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Finance ||
                Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting||
                Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus||
                Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                System.Data.OleDb.OleDbCommand cmd4 = new System.Data.OleDb.OleDbCommand(Strings.StringTable.aoCfdEPgSSX(99225238 >> 5 ^ 3070880), Connection);
                cmd4.Parameters.AddWithValue(Strings.StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 281071033), date);
                cmd4.ExecuteNonQuery();

            }

        }
        /// <summary>
        /// Collects every id first and closes the reader before any update. As a result, no reader
        /// is left open on Connection while GetBalance runs its own readers on it.
        /// </summary>
        public static void StoreBalances(DateTime date)
        {
            List<int> l = new List<int>();
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352698014), Connection);
            System.Data.OleDb.OleDbDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                // int.Parse of ToString throws on a null or non-numeric value, which ends the
                // whole method before any balance is stored.
                l.Add(int.Parse(r[Strings.StringTable.aoCfdEPgSSX(925632844 ^ 925730240)].ToString()));
            }
            r.Close();
            foreach (int  i in l)
            {
                // The DateTime converts to a DateTime? that has a value, so GetBalance always adds
                // its date-bound parts here.
                double pY = GetBalance(i, date);
                System.Data.OleDb.OleDbCommand cmd2 = new System.Data.OleDb.OleDbCommand(Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -222065296), Connection);
                // The balance is added before the id, matching the positional placeholder order of
                // the update text.
                cmd2.Parameters.AddWithValue(Strings.StringTable.aoCfdEPgSSX(-93169709 ^ -93070615), pY);
                cmd2.Parameters.AddWithValue(Strings.StringTable.aoCfdEPgSSX(-1917668705 ^ -1917632575), i);
                cmd2.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Builds a single aggregate query by joining string-table fragments with a pay-type
        /// fragment and the id, then reads one value from the first row. It returns 0 when there
        /// are no rows or the value is empty. A date of null leaves out every date-bound part and
        /// binds no parameter.
        /// </summary>
        private static double GetBalance(int id, DateTime? date)
        {
            string payType = Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -158591753);
            // An id of -1 switches to another pay-type fragment and then uses 0 as the id, so ids
            // 0 and -1 build different query text.
            if (id == -1)
            {
                payType = Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623585236);
                id = 0;
            }
            string query1 = "";
            string query2 = "";
            string query3 = "";
            string query4 = "";
            try
            {
                // The id is an int concatenated straight into the text, so it only adds digits and
                // a possible minus sign. For id 7, each fragment becomes prefix, pay type, "7",
                // suffix.
                query1 = Strings.StringTable.aoCfdEPgSSX(-1386716213 << 6 ^ 1444511572) + payType + id + Strings.StringTable.aoCfdEPgSSX(-1148241575 ^ -1148275489);
                query2 = Strings.StringTable.aoCfdEPgSSX(-455690993 ^ -455657307) + payType + id + Strings.StringTable.aoCfdEPgSSX(-1917668705 ^ -1917632743);
                query3 = Strings.StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209638883) + payType + id + Strings.StringTable.aoCfdEPgSSX(-1058509678 ^ -1566037297 ^ 1648479195);
                query4 = Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -255859993) + payType + id;
            }
            catch { }
            double r = 0;
            // Without a date, the query is only this start plus the closing fragment added after
            // the if block.
            string query5 = Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079987737) + query4;
            if (date.HasValue)
            {

                query5 += Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -222064884) + query1 + Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -632183293) + query2 + Strings.StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 2649969);
                // The number of query3 copies depends on the software. Check gets 2, Finance and
                // Loan get 4, Accounting and AccountingPlus get 6, AS gets 7, and Bourse and Coin
                // get none.
                if (Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting ||
                    Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus||
                    Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Check||
                    Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
                    query5 += Strings.StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015615692) + query3 + Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523363245) + query3 + Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542969448);

                if (Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting ||
                    Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus||
                    Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Finance||
                    Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Loan||
                    Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
                    query5 += Strings.StringTable.aoCfdEPgSSX(378383533 ^ 378288177) + query3 + Strings.StringTable.aoCfdEPgSSX(1558912090 ^ 1558874622) + query3 + (Strings.StringTable.aoCfdEPgSSX(2060864798 + -2002766996 ^ 58136158) + query3) + (Strings.StringTable.aoCfdEPgSSX(-64326699 - -1380052949 ^ 1315830714) + query3) + Strings.StringTable.aoCfdEPgSSX(154543328 ^ 1201443555 ^ 1319841597);
                if (Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
                    query5 += Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 33784282) + query3 + Strings.StringTable.aoCfdEPgSSX(~1747317020 ^ -1747217339);
            }

            query5 += Strings.StringTable.aoCfdEPgSSX(unchecked(2060864798 + -2002766996) ^ 58137204);
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(query5, Connection);
            if (date.HasValue)
            {
                // The date is bound only when date-bound fragments were appended, so the parameter
                // count matches the text.
                cmd.Parameters.AddWithValue(Strings.StringTable.aoCfdEPgSSX(-45228902 ^ -45332606), date.Value );
            }
            System.Data.OleDb.OleDbDataReader r2 = cmd.ExecuteReader();
            if (r2.HasRows)
            {
                r2.Read();
                // DBNull.ToString gives an empty string, so a null aggregate leaves r at 0 instead
                // of failing in double.Parse.
                if (r2[Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815272722)].ToString() != "")
                    r = double.Parse(r2[Strings.StringTable.aoCfdEPgSSX(1482652636 ^ 1482612980)].ToString());
            }
            r2.Close();
            // Extra step for Loan and AS only. It runs when payType equals a given string-table
            // entry, which happens for one of the two pay types chosen above.
            if (Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Loan||
                Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
            {
                if (payType == Strings.StringTable.aoCfdEPgSSX(1984844393 ^ 1984895935))
                {
                    string tcode = "";
                    // Reads codes bound by the date and wraps each one in two fragments to form a
                    // list that is embedded in the next query.
                    query5 = Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310540721);
                    cmd = new System.Data.OleDb.OleDbCommand(query5, Connection);
                    cmd.Parameters.AddWithValue(Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44947121), date);
                    r2 = cmd.ExecuteReader();
                    while (r2.Read())
                    {
                        tcode += Strings.StringTable.aoCfdEPgSSX(-831817832 + 990983990 ^ 159200010) + r2[Strings.StringTable.aoCfdEPgSSX(-1465365746 ^ -1465264410)].ToString() + Strings.StringTable.aoCfdEPgSSX(123939433 - -1607469971 ^ 1731374072);
                    }
                    r2.Close();
                    if (tcode != "")
                    {
                        // Drops the last three characters of the joined list before embedding it.
                        // When no codes were read, the whole step is skipped and r keeps the first
                        // result.
                        tcode = tcode.Substring(0, tcode.Length - 3);
                        query5 = Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815273514) + tcode + Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43202260) + tcode + Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216187432);
                        cmd = new System.Data.OleDb.OleDbCommand(query5, Connection);
                        r2 = cmd.ExecuteReader();
                        // Only the first row is read, and its value is added to r rather than
                        // replacing it.
                        if (r2.Read())
                        {
                            if (r2[Strings.StringTable.aoCfdEPgSSX(-222813465 ^ -222709297)].ToString() != "")
                                r += double.Parse(r2[Strings.StringTable.aoCfdEPgSSX(925632844 ^ 925733476)].ToString());
                        }
                        r2.Close();
                    }
                }
            }

            return r;
        }
        /// <summary>
        /// Returns true if either of two date-bound queries returns at least one row. Only the
        /// presence of rows counts; no column is read. Both queries run even when the first already
        /// found rows.
        /// </summary>
        public static bool HasEntriesOn(DateTime date)
        {
            // Opens the connection itself, unlike the other methods here.
            ValdaLor.Code.Utils.OpenConnection();
            bool r = false;
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(Strings.StringTable.aoCfdEPgSSX(-286763436 ^ -1434599554 ^ 1150568924), Connection);
            cmd.Parameters.AddWithValue(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860427208), date);
            System.Data.OleDb.OleDbDataReader r2 = cmd.ExecuteReader();
            if (r2.HasRows)
                r = true;
            r2.Close();
            System.Data.OleDb.OleDbCommand cmd2 = new System.Data.OleDb.OleDbCommand(Strings.StringTable.aoCfdEPgSSX(1984844393 ^ 1984951283), Connection);
            cmd2.Parameters.AddWithValue(Strings.StringTable.aoCfdEPgSSX(unchecked(2060864798 + -2002766996) ^ 58133106), date);
            System.Data.OleDb.OleDbDataReader r3 = cmd2.ExecuteReader();
            if (r3.HasRows)
                r = true;
            r3.Close();
            // Closes the shared Connection. A caller that next uses ProcessDate or StoreBalances
            // must reopen it first.
            Connection.Close();
            return r;
        }
    }
}

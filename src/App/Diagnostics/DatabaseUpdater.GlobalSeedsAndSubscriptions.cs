/*
 * Clears tables and seeds rows in four separate batches, and reads subscription rows back as
 * SubItem objects. Each batch first hands one statement to ExecuteOn with BackupType.Global, then
 * opens the shared Connection through ValdaLor.Code.Utils.OpenConnection and runs statements
 * through Execute. Batches three and four then insert fresh rows numbered from one past a scalar
 * query result. The insert helpers depend on Connection already being open, and each is called
 * only inside its batch after the open. LoadSubscriptions maps reader rows to SubItem objects, and
 * BuildOrderClause builds an Order By clause from a SearchFilter.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Entities;
using Common;
using Entries;

namespace App.Diagnostics
{
    partial class DatabaseUpdater:DatabaseHelper
    {
        /// <summary>
        /// Sends one update through ExecuteOn, then empties Agenda, Alert and AlertControl on the
        /// shared Connection.
        /// </summary>
        private static void SeedBatchOne()
        {
            try
            {
                // This runs before the connection is opened below; if it throws, none of the
                // deletes run, and the finally block still closes Connection.
                ExecuteOn(BackupType.Global, "update global set printevents=false,backupevents=false,theme=null", true);

                ValdaLor.Code.Utils.OpenConnection();
                // The deletes run one at a time in this order. The catch wraps the whole sequence,
                // so an exception in any of them skips every later statement.
                Execute("Delete From Agenda");
                Execute("Delete From Alert");
                Execute("Delete From AlertControl");
                
            }
            catch (Exception) { }
            finally
            {
                // Close runs whether or not the batch finished. OleDbConnection.Close does not
                // throw on an already closed connection, so this also holds when ExecuteOn failed
                // before the open.
                Connection.Close();
            }

        }

        /// <summary>
        /// Has the same shape as SeedBatchOne: one ExecuteOn statement, then deletes on the shared
        /// Connection, with any exception ending the batch at that point.
        /// </summary>
        private static void SeedBatchTwo()
        {
            try
            {
                ExecuteOn(BackupType.Global, "update glocontrol set menus=0,lock=false", true);

                ValdaLor.Code.Utils.OpenConnection();
                // Keeps only Passwd rows whose code is exactly 'admin'; every other row in that
                // table is removed.
                Execute("Delete From Passwd where code<>'admin'");
                Execute("Delete From Menu");
                Execute("Delete From Menus");
                Execute("Delete From Task");
                Execute("Delete From UserControl");
                Execute("Delete From UserTab");
                // The eleven statements from here on are fetched from the string table by computed
                // keys and run in the order listed.
                Execute(Strings.StringTable.Get(-1974471774 ^ -1974690580));
                Execute(Strings.StringTable.Get(-1728573076 ^ -564923689 ^ 1185451119));
                Execute(Strings.StringTable.Get(-173935699 ^ -173898761));
                Execute(Strings.StringTable.Get(unchecked(-(750475257)) ^ -750266137));
                Execute(Strings.StringTable.Get(925632844 ^ 925857834));
                Execute(Strings.StringTable.Get(259291438 ^ 259459266));
                Execute(Strings.StringTable.Get(402901998 ^ 402700700));
                Execute(Strings.StringTable.Get(unchecked(-126813308 - -1854852023) ^ 1727837635));
                Execute(Strings.StringTable.Get(unchecked(-(1188199209)) ^ -1188104309));
                Execute(Strings.StringTable.Get(unchecked(-1636716596 + -36905036) ^ -1673659328));
                Execute(Strings.StringTable.Get(428958990 ^ 429003060));
            }
            catch (Exception)
            { }
            finally
            {
                Connection.Close();
            }
        }

        /// <summary>
        /// Sends a string-table statement through ExecuteOn, clears several tables, runs three more
        /// string-table statements, then inserts the subscription rows.
        /// </summary>
        private static void SeedBatchThree()
        {
            try
            {
                ExecuteOn(BackupType.Global, Strings.StringTable.Get(unchecked(1316448684 + -2131816934) ^ -815463566), true);

                ValdaLor.Code.Utils.OpenConnection();
                // Only rows with typeid greater than 4 are removed, so types 4 and below survive.
                Execute("Delete From tabletype where typeid>4");
                Execute("Delete From currencypart");
                Execute("Delete From company");
                Execute("Delete From zoomlist");
                Execute("Delete From settings");
                Execute(Strings.StringTable.Get(unchecked(60869803 + -2034337399) ^ -1973667606));
                Execute(Strings.StringTable.Get(1570277292 ^ 1570440490));
                Execute(Strings.StringTable.Get(1091804875 ^ 1091574789));
                // This runs last, on the Connection opened above. An exception it raises is caught
                // here, so Connection is still closed.
                InsertSubscriptionRows();
            }
            catch (Exception)
            { }
            finally
            {
                Connection.Close();
            }
        }

        /// <summary>
        /// Requires Connection to be open. SeedBatchThree calls it only after OpenConnection, after
        /// its deletes have run.
        /// </summary>
        private static void InsertSubscriptionRows()
        {
            OleDbCommand Com = new OleDbCommand(Strings.StringTable.Get(-1369901769 ^ -1369737613), Connection);

            // Numbering starts at 1 if the scalar query throws or its result cannot be cast to int
            // (for example DBNull). Otherwise it starts at result + 1, so a result of 7 gives ids
            // 8 to 12 for the five rows below.
            int MaxFilters = 1;
            try { MaxFilters = (int)Com.ExecuteScalar() + 1; }
            catch { }

            // Q serves as the String.Format template. Each call below supplies seven arguments:
            // the id, a string, a string, false, a string, false and true. String.Format renders
            // the booleans as False and True.
            string Q = Strings.StringTable.Get(unchecked(1761608187 + -1480506042) ^ 281157489);

            // MaxFilters++ passes the current id, then advances it, so the five rows get
            // consecutive ids. An Execute failure here goes up to SeedBatchThree and skips the
            // rows that follow.
            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(364158991 << 2 ^ 1456538524), Strings.StringTable.Get(-286763436 ^ -1434599554 ^ 1150714310), false, Strings.StringTable.Get(1624127018 << 4 ^ 216229392), false, true));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(unchecked(-120133218 - -2085888751) ^ 1965592397), Strings.StringTable.Get(259291438 ^ 259461570), false, Strings.StringTable.Get(-1974471774 ^ -1974470894), false, true));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(1558912090 ^ 1558749098), Strings.StringTable.Get(66220083 ^ 66132191), false, Strings.StringTable.Get(-1681396397 << 4 ^ -1132539520), false, true));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(-1713910655 ^ -1714141021), Strings.StringTable.Get(11050499 ^ 11269871), false, Strings.StringTable.Get(-1713910655 ^ -1713911759), false, true));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(-1369901769 ^ -1369738909), Strings.StringTable.Get(760530101 ^ 760720473), false, Strings.StringTable.Get(unchecked(-(-488126055)) ^ 488125143), false, true));

        }

        /// <summary>
        /// Sends one string-table statement through ExecuteOn, opens the connection, runs one more
        /// string-table statement, then inserts the menu rows.
        /// </summary>
        private static void SeedBatchFour()
        {
            try
            {
                ExecuteOn(BackupType.Global, Strings.StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051267653), true);

                ValdaLor.Code.Utils.OpenConnection();
                Execute(Strings.StringTable.Get(-170350901 ^ -170188223));
                // Runs on the Connection opened just above and only after the preceding statement
                // succeeded.
                InsertMenuRows();
            }
            catch (Exception)
            { }
            finally
            {
                Connection.Close();
            }
        }

        /// <summary>
        /// Inserts twenty rows, using the same numbering as InsertSubscriptionRows: ids begin one
        /// past the scalar result, or at 1 when that query fails or gives no int.
        /// </summary>
        private static void InsertMenuRows()
        {
            OleDbCommand Com = new OleDbCommand(Strings.StringTable.Get(-1148241575 ^ -1148404643), Connection);

            int MaxFilters = 1;
            try { MaxFilters = (int)Com.ExecuteScalar() + 1; }
            catch { }

            // Each call below gives the template three arguments: the next id and two string-table
            // values.
            string Q = Strings.StringTable.Get(-863996065 << 4 ^ -939257514);

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(84233201 ^ 84285085), Strings.StringTable.Get(-1966815236 ^ -1966652772)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(154543328 ^ 1201443555 ^ 1319758747), Strings.StringTable.Get(-1695134223 ^ -1695168367)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(-455690993 ^ -455743285), Strings.StringTable.Get(-418823352 ^ -418724312)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(925632844 ^ 925849422), Strings.StringTable.Get(unchecked(-(1188199209)) ^ -1188167241)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(1025689694 ^ 1025611294), Strings.StringTable.Get(991556403 ^ -2117968393 ^ -1160238172)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(-705586786 ^ 657692786 ^ -222208104), Strings.StringTable.Get(1121010094 >> 3 ^ 140094805)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(154543328 ^ 1201443555 ^ 1319757987), Strings.StringTable.Get(unchecked(123939433 - -1607469971) ^ 1731244188)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(139606148 << 5 ^ 172248660), Strings.StringTable.Get(-705586786 ^ 657692786 ^ -222198644)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(938169577 - 1329908945 ^ -391784688), Strings.StringTable.Get(unchecked(-(-860395824)) ^ 860560464)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(-863996065 << 4 ^ -939251010), Strings.StringTable.Get(-1837229794 ^ -1837261698)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(-255955149 ^ -256036697), Strings.StringTable.Get(394593515 << 1 ^ 789154998)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(760530101 ^ 760716133), Strings.StringTable.Get(unchecked(852692946 + 252687267) ^ 1105282581)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(~-1621099282 ^ 1621320159), Strings.StringTable.Get(139606148 << 5 ^ 172266976)));

            // This row and the next pass the same second value; only their first value and id
            // differ.
            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(-1681396397 << 4 ^ -1132611648), Strings.StringTable.Get(unchecked(-(1162679661)) ^ -1162776589)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(900815776 ^ 1655684855 ^ 1461552709), Strings.StringTable.Get(unchecked(-(1162679661)) ^ -1162776589)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(1731653178 ^ 1731562876), Strings.StringTable.Get(-2060808429 ^ -2060907917)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(~-1621099282 ^ 1621319787), Strings.StringTable.Get(929966722 ^ 929935330)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(-525825885 ^ -525604111), Strings.StringTable.Get(1984844393 ^ 1984812809)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(-1974471774 ^ -1974693624), Strings.StringTable.Get(423652133 ^ 423882309)));

            Execute(String.Format(Q, MaxFilters++, Strings.StringTable.Get(-1695134223 ^ -1695168353), Strings.StringTable.Get(unchecked(-(-860395824)) ^ 860560464)));

        }

        /// <summary>
        /// The result comes entirely from IdChecks.IsPageIdValid; this method adds no checks of its
        /// own.
        /// </summary>
        public static bool IsPageIdValid(int Id)
        {
            return IdChecks.IsPageIdValid(Id);
        }

        /// <summary>
        /// Returns whatever IdChecks.IsSubIdValid returns for the same Id.
        /// </summary>
        public static bool IsSubIdValid(int Id)
        {
            return IdChecks.IsSubIdValid(Id);
        }

        /// <summary>
        /// With Id zero or negative, no filter is appended and every row the query returns is read.
        /// A positive Id appends a string-table clause followed by the number.
        /// </summary>
        public static List<SubItem> LoadSubscriptions(int Id)
        {
            string Where = "";
            if (Id > 0)
                Where = Strings.StringTable.Get(-1713910655 ^ -1714140905) + Id.ToString();

            List<SubItem> Items = new List<SubItem>();
            ValdaLor.Code.Utils.OpenConnection();
            OleDbDataReader Reader = new OleDbCommand(Strings.StringTable.Get(176155370 >> 6 ^ 2783855) + Where, Connection).ExecuteReader();
            while (Reader.Read())
            {
                string Status = "";
                // The first column test wins; the second is tried only when the first fails, and a
                // row matching neither keeps an empty Status.
                if (Reader[Strings.StringTable.Get(-1440235460 ^ -1440462980)].ToString() == Strings.StringTable.Get(unchecked(-(1162679661)) ^ -1162777147))
                    Status = Strings.StringTable.Get(1326547134 ^ 1326581728);
                else if (Reader[Strings.StringTable.Get(259291438 ^ 259522158)].ToString() == Strings.StringTable.Get(91772200 ^ 92000834))
                    Status = Strings.StringTable.Get(-2060808429 ^ -2060908441);

                // SubName and DisplayName are read from the same column, so they start out equal.
                // The SubID cast throws if that column does not hold an int.
                SubItem Item = new SubItem()
                {
                    SubID = (int)Reader[Strings.StringTable.Get(-2100402343 ^ -2100534839)],
                    SubCode = Reader[Strings.StringTable.Get(unchecked(127475729 + 2094531037) ^ -2072861074)].ToString().Trim(),
                    SubName = Reader[Strings.StringTable.Get(unchecked(-(-332884060)) ^ 332722140)].ToString().Trim(),
                    DisplayName = Reader[Strings.StringTable.Get(unchecked(-(-332884060)) ^ 332722140)].ToString().Trim(),
                    Details = Reader[Strings.StringTable.Get(unchecked(-(-1834076297)) ^ 1834208687)].ToString(),
                    Status = Status
                };
                Items.Add(Item);
            }
            // The reader is closed before the shared Connection. A query with no rows returns an
            // empty list.
            Reader.Close();
            Connection.Close();
            return Items;
        }

        /// <summary>
        /// Criteria must be non-null. Field names are concatenated into the clause exactly as
        /// given.
        /// </summary>
        public static string BuildOrderClause(string TextField, bool TextAsc, SearchFilter Criteria)
        {
            
            // When Sort1 is null, TextField and TextAsc set the first key; otherwise Sort1 and
            // SortAsc1 do. For example, Sort1 null, TextField "Title" and TextAsc false give
            // "Order By Title Desc".
            string F = "Order By " + (Criteria.Sort1 == null ? TextField : Criteria.Sort1) + (
                (Criteria.Sort1 == null ? TextAsc : Criteria.SortAsc1) ? " Asc" : " Desc");

            // A second key is added only when Sort1 is set and Sort2 is non-null and differs from
            // Sort1, so one field is never listed twice. For example, Sort1 "Name" ascending and
            // Sort2 "Code" descending give "Order By Name Asc, Code Desc".
            if (Criteria.Sort1 != null && Criteria.Sort1 != Criteria.Sort2)
                F += Criteria.Sort2 == null ? "" : ", " + Criteria.Sort2 + (Criteria.SortAsc2 ? " Asc" : " Desc");

            return F;
        }
    }
}

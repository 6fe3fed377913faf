/*
 * Runs edition-dependent database work over the shared OleDb connection WFpGe0xjua, branching on
 * Branding.BrandInfo.OgtHjjJpqU compared with ValdaLor.Classes.Constants.Softwares values.
 * RunSoftwareChecks and CheckBourseMode pass texts from Resources.StringDecoder.Hlwy4kbJ8d2 to
 * TT5EWUrcK7 in a sequence chosen by edition. SaveDate writes one date through one or more update
 * commands, ComputeMonthlyBalances reads ids and stores a balance for each from the private
 * GetDebitBalance, and HasEntriesOn reports whether either of two queries has rows for a date.
 * HasEntriesOn calls ValdaLor.Code.Utils.OpenConnection first and closes WFpGe0xjua at the end;
 * the other methods do neither, so they need the connection ready when called.
 */
using System;
using System.Data.OleDb;
using System.Collections.Generic;
using ValdaLor.Code;

namespace LedgerData {
    /// <summary>
    /// Derives from SharedData.DataHelper; every member is static and runs its commands on the
    /// inherited WFpGe0xjua, used here unqualified.
    /// </summary>
    class LedgerOperations : SharedData.DataHelper {
        /// <summary>
        /// Always makes the first TT5EWUrcK7 call, then adds calls by edition: Accounting,
        /// AccountingPlus and AS match both conditions and make four calls in all, Check makes
        /// three, Finance two, and any other edition only the first.
        /// </summary>
        public static void RunSoftwareChecks() {
            SharedData.DataHelper.TT5EWUrcK7(Resources.StringDecoder.Hlwy4kbJ8d2(~373158560 ^ -373075677));
            if (Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.Check || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.Accounting || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.AccountingPlus || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.AS) {
                SharedData.DataHelper.TT5EWUrcK7(Resources.StringDecoder.Hlwy4kbJ8d2(-1198579731 ^ -1198636195));
                SharedData.DataHelper.TT5EWUrcK7(Resources.StringDecoder.Hlwy4kbJ8d2(109869834 ^ 109914094));
            }
            if (Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.Finance || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.Accounting || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.AccountingPlus || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.AS) {
                SharedData.DataHelper.TT5EWUrcK7(Resources.StringDecoder.Hlwy4kbJ8d2(-1309732414 ^ -1309782824));
            }
        }
        /// <summary>
        /// Bourse makes two calls and Coin one inside the first branch; every other edition makes
        /// two calls, plus two more unless it is Check, so Check ends with two and the rest with
        /// four.
        /// </summary>
        public static void CheckBourseMode() {
            if (Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.Bourse || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.Coin) {
                SharedData.DataHelper.TT5EWUrcK7(Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(702218965 + 1793060718) ^ -1799639281));
                if (Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.Bourse) {
                    SharedData.DataHelper.TT5EWUrcK7(Resources.StringDecoder.Hlwy4kbJ8d2(-1584558598 ^ -1584607136));
                    return;
                }
            } else {
                SharedData.DataHelper.TT5EWUrcK7(Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(-259818509 + 971520838) ^ 711649593));
                SharedData.DataHelper.TT5EWUrcK7(Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(1169235120 + -1759437549) ^ -590125073));
                if (Branding.BrandInfo.OgtHjjJpqU != ValdaLor.Classes.Constants.Softwares.Check) {
                    SharedData.DataHelper.TT5EWUrcK7(Resources.StringDecoder.Hlwy4kbJ8d2(1769976467 << 4 ^ -1745193322));
                    SharedData.DataHelper.TT5EWUrcK7(Resources.StringDecoder.Hlwy4kbJ8d2(-207748302 ^ -42407413 ^ 250066083));
                }
            }
        }
        /// <summary>
        /// Binds date as the only parameter of each command. The first update runs for every
        /// edition, and the same edition groups as RunSoftwareChecks choose the rest: Accounting,
        /// AccountingPlus and AS run four commands, Check three, Finance two, others one.
        /// </summary>
        public static void SaveDate(DateTime date) {
            // Uses WFpGe0xjua without opening it, so ExecuteNonQuery throws
            // InvalidOperationException if the connection is not already open.
            OleDbCommand updateCommand = new OleDbCommand(Resources.StringDecoder.Hlwy4kbJ8d2(~-1356358209 ^ 1356399172), WFpGe0xjua);
            updateCommand.Parameters.AddWithValue(Resources.StringDecoder.Hlwy4kbJ8d2(-799930184 ^ -799840056), date);
            updateCommand.ExecuteNonQuery();
            if (Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.Check || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.Accounting || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.AccountingPlus || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.AS) {
                OleDbCommand checkUpdateCommand = new OleDbCommand(Resources.StringDecoder.Hlwy4kbJ8d2(1462528212 ^ 1462569130), WFpGe0xjua);
                checkUpdateCommand.Parameters.AddWithValue(Resources.StringDecoder.Hlwy4kbJ8d2(1769976467 << 4 ^ -1745204928), date);
                checkUpdateCommand.ExecuteNonQuery();
                OleDbCommand checkFollowUpCommand = new OleDbCommand(Resources.StringDecoder.Hlwy4kbJ8d2(~-229408540 ^ 229449727), WFpGe0xjua);
                checkFollowUpCommand.Parameters.AddWithValue(Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(-(-1980727231)) ^ 1980637135), date);
                checkFollowUpCommand.ExecuteNonQuery();
            }
            if (Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.Finance || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.Accounting || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.AccountingPlus || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.AS) {
                OleDbCommand financeUpdateCommand = new OleDbCommand(Resources.StringDecoder.Hlwy4kbJ8d2(~-1815270629 ^ 1815328168), WFpGe0xjua);
                financeUpdateCommand.Parameters.AddWithValue(Resources.StringDecoder.Hlwy4kbJ8d2(1526580133 ^ 1526506453), date);
                financeUpdateCommand.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Stores, for each id returned by the first query, the balance GetDebitBalance computes up
        /// to date; since a date is always passed here, GetDebitBalance takes its date-filtered
        /// branch.
        /// </summary>
        public static void ComputeMonthlyBalances(DateTime date) {
            List<int> customerIds = new List<int>();
            OleDbDataReader reader = new OleDbCommand(Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(-(-892022373)) ^ 891965393), WFpGe0xjua).ExecuteReader();
            while (reader.Read()) {
                // The id is read as text and parsed, so a database null becomes an empty string
                // and int.Parse throws FormatException, ending the method before any update runs.
                customerIds.Add(int.Parse(reader[Resources.StringDecoder.Hlwy4kbJ8d2(-657579739 ^ -657505503)].ToString()));
            }
            // All ids are collected and the reader closed before the loop, so no reader is open on
            // WFpGe0xjua while the update commands run on it.
            reader.Close();
            foreach (int customerId in customerIds) {
                double balance = GetDebitBalance(customerId, date);
                OleDbCommand updateCommand = new OleDbCommand(Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(-(-1439032806)) ^ 1438943218), WFpGe0xjua);
                // OleDb binds parameters by position rather than by name, so balance must stay
                // first and customerId second to line up with the placeholders in the update text.
                updateCommand.Parameters.AddWithValue(Resources.StringDecoder.Hlwy4kbJ8d2(1904668309 >> 3 ^ 238141280), balance);
                updateCommand.Parameters.AddWithValue(Resources.StringDecoder.Hlwy4kbJ8d2(242622236 ^ 242712010), customerId);
                updateCommand.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Builds one SQL query from fixed texts, a source text and the customer id, and reads a
        /// single numeric value; for Loan and AS it may add a second sum. Returns 0 when the query
        /// gives no row or an empty value.
        /// </summary>
        private static double GetDebitBalance(int customerId, DateTime? untilDate) {
            string source = Resources.StringDecoder.Hlwy4kbJ8d2(1840870064 << 4 ^ -610923534);
            // An id of -1 swaps in another source text and is then replaced by 0, so a caller can
            // pass -1 to query that source with id 0.
            if (customerId == -1) {
                source = Resources.StringDecoder.Hlwy4kbJ8d2(1613548415 >> 3 ^ 201653127);
                customerId = 0;
            }
            string dateClause = "";
            string balanceClause = "";
            string customerClause = "";
            string baseClause = "";
            try {
                // The id is written into the SQL text itself rather than bound as a parameter; as
                // an int it adds only digits and an optional minus sign. The four pieces differ
                // only in the fixed texts around source and id.
                dateClause = Resources.StringDecoder.Hlwy4kbJ8d2(-1767518131 ^ -1767591103) + source + customerId.ToString() + Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(22350880 + 1350479249) ^ 1372773199);
                balanceClause = Resources.StringDecoder.Hlwy4kbJ8d2(~-229408540 ^ 229448761) + source + customerId.ToString() + Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(-(-892022373)) ^ 891964571);
                customerClause = Resources.StringDecoder.Hlwy4kbJ8d2(49582132 >> 1 ^ 24849186) + source + customerId.ToString() + Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(-1603606352 - 2081504186) ^ 609799688);
                baseClause = Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(-1653069383 + 930183504) ^ -722943931) + source + customerId.ToString();
            } catch {
            }
            double balance = 0;
            // Without untilDate the query is just this prefix, baseClause and the closing text
            // from below, and no parameter is bound.
            string sql = Resources.StringDecoder.Hlwy4kbJ8d2(-757250504 ^ -757324460) + baseClause;
            if (untilDate.HasValue) {
                sql = sql + Resources.StringDecoder.Hlwy4kbJ8d2(1422821304 ^ 1422910432) + dateClause + Resources.StringDecoder.Hlwy4kbJ8d2(-1767518131 ^ -1767590647) + balanceClause + Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(1169235120 + -1759437549) ^ -590127215);
                // Each edition group appends its own customerClause segments: Check adds two,
                // Finance and Loan four, Accounting and AccountingPlus six, and AS, which also
                // matches the last block, seven.
                if (Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.Accounting || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.AccountingPlus || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.Check || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.AS) {
                    sql = sql + Resources.StringDecoder.Hlwy4kbJ8d2(1428237962 + -189706140 ^ 1238571078) + customerClause + Resources.StringDecoder.Hlwy4kbJ8d2(-(-520247606) ^ 520306326) + customerClause + Resources.StringDecoder.Hlwy4kbJ8d2(1453819774 ^ 1453780550);
                }
                if (Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.Accounting || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.AccountingPlus || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.Finance || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.Loan || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.AS) {
                    sql = sql + Resources.StringDecoder.Hlwy4kbJ8d2(16849792 << 6 ^ 1078430228) + customerClause + Resources.StringDecoder.Hlwy4kbJ8d2(630071962 ^ 630147462) + customerClause + Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(-259818509 + 971520838) ^ 711646069) + customerClause + Resources.StringDecoder.Hlwy4kbJ8d2(630071962 ^ 630148882) + customerClause + Resources.StringDecoder.Hlwy4kbJ8d2(1698907024 ^ 1698835750);
                }
                if (Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.AS) {
                    sql = sql + Resources.StringDecoder.Hlwy4kbJ8d2(1517497748 ^ 1517437574) + customerClause + Resources.StringDecoder.Hlwy4kbJ8d2(-657579739 ^ -657501893);
                }
            }
            sql += Resources.StringDecoder.Hlwy4kbJ8d2(-1309732414 ^ -1309777484);
            OleDbCommand command = new OleDbCommand(sql, WFpGe0xjua);
            // The date is bound only in the same case that appended the date segments above.
            if (untilDate.HasValue) {
                command.Parameters.AddWithValue(Resources.StringDecoder.Hlwy4kbJ8d2(-1900750923 ^ 1269465897 ^ -987814900), untilDate.Value);
            }
            OleDbDataReader reader = command.ExecuteReader();
            // Only the first row is read. A database null reads as an empty string through
            // ToString, so the check keeps balance at 0 instead of letting double.Parse throw;
            // double.Parse uses the current culture.
            if (reader.HasRows) {
                reader.Read();
                if (reader[Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(-2111239189 - -1699238505) ^ -412078348)].ToString() != "") {
                    balance = double.Parse(reader[Resources.StringDecoder.Hlwy4kbJ8d2(1462528212 ^ 1462573172)].ToString());
                }
            }
            reader.Close();
            // Adds a second amount only for Loan and AS and only when source equals the text
            // compared here, which the -1 swap above decides.
            if (Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.Loan || Branding.BrandInfo.OgtHjjJpqU == ValdaLor.Classes.Constants.Softwares.AS) {
                if (source == Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(744403459 - -1727174601) ^ -1823446722)) {
                    string numbers = "";
                    sql = Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(-(-784873390)) ^ 784942870);
                    command = new OleDbCommand(sql, WFpGe0xjua);
                    command.Parameters.AddWithValue(Resources.StringDecoder.Hlwy4kbJ8d2(696581929 ^ -653610700 ^ -259051923), untilDate);
                    reader = command.ExecuteReader();
                    // Each row's value is wrapped in fixed texts before and after and appended to
                    // numbers, giving one text that holds all rows in reading order.
                    while (reader.Read()) {
                        numbers = numbers + Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(-(-520247606)) ^ 520301066) + reader[Resources.StringDecoder.Hlwy4kbJ8d2(-47454007 ^ -47539287)].ToString() + Resources.StringDecoder.Hlwy4kbJ8d2(~373158560 ^ -373064157);
                    }
                    reader.Close();
                    // If numbers is still empty the second query is skipped and balance keeps the
                    // first result.
                    if (numbers != "") {
                        // Drops the last three characters of the joined text, trimming the end of
                        // what the final row appended; a 12-character text keeps its first 9.
                        numbers = numbers.Substring(0, numbers.Length - 3);
                        // numbers goes into the query text twice without parameters; the sum read
                        // back is added to balance only when it is not empty.
                        sql = Resources.StringDecoder.Hlwy4kbJ8d2(1366509472 ^ 1366438952) + numbers + Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(-1653069383 + 930183504) ^ -722937953) + numbers + Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(-1806952135 - 1207663276) ^ 1280436365);
                        command = new OleDbCommand(sql, WFpGe0xjua);
                        reader = command.ExecuteReader();
                        if (reader.Read() && reader[Resources.StringDecoder.Hlwy4kbJ8d2(-483725483 ^ -483680267)].ToString() != "") {
                            balance += double.Parse(reader[Resources.StringDecoder.Hlwy4kbJ8d2(-1035917855 ^ -1035971263)].ToString());
                        }
                        reader.Close();
                    }
                }
            }
            return balance;
        }
        /// <summary>
        /// Returns true when either of two date-parameterised queries yields at least one row. Both
        /// queries always run, even when the first has already found rows.
        /// </summary>
        public static bool HasEntriesOn(DateTime date) {
            // After a normal return WFpGe0xjua is closed, so any later caller that needs it must
            // open it again.
            ValdaLor.Code.Utils.OpenConnection();
            bool found = false;
            OleDbCommand firstCommand = new OleDbCommand(Resources.StringDecoder.Hlwy4kbJ8d2(1629769146 ^ 1629830100), WFpGe0xjua);
            firstCommand.Parameters.AddWithValue(Resources.StringDecoder.Hlwy4kbJ8d2(unchecked(22350880 + 1350479249) ^ 1372772801), date);
            OleDbDataReader firstReader = firstCommand.ExecuteReader();
            if (firstReader.HasRows) {
                found = true;
            }
            // Each reader is closed before the next command runs on the same connection, and both
            // before the connection itself is closed.
            firstReader.Close();
            OleDbCommand secondCommand = new OleDbCommand(Resources.StringDecoder.Hlwy4kbJ8d2(150801426 ^ 150764288), WFpGe0xjua);
            secondCommand.Parameters.AddWithValue(Resources.StringDecoder.Hlwy4kbJ8d2(~2120835621 ^ -2120745558), date);
            OleDbDataReader secondReader = secondCommand.ExecuteReader();
            if (secondReader.HasRows) {
                found = true;
            }
            secondReader.Close();
            WFpGe0xjua.Close();
            return found;
        }
    }
}

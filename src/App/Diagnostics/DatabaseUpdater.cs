/*
 * Inspects and updates an OLE DB database through the static Connection inherited from
 * Common.DatabaseHelper, with every SQL text taken from Strings.StringTable.aoCfdEPgSSX by an
 * integer key computed inline. CreateMissingTables opens and closes Connection itself and runs a
 * creation command only when its check query returns zero. ApplyPendingUpdates reads the stored
 * version once and calls, in source order, each step whose threshold NeedsUpgrade accepts.
 * RunMigrations opens the connection through Utils.OpenConnection, runs its steps and then closes
 * Connection, and EnsureDatabaseCompatibility expects it already open. BuildTableScript only
 * assembles text from fixed fragments and CountRowsQuery parts, and uses no connection.
 */
using System.Data.OleDb;

namespace App.Diagnostics {
    internal partial class DatabaseUpdater : Common.DatabaseHelper {
        public static void CreateMissingTables() {
            // OleDbConnection.Open throws InvalidOperationException when the connection is already
            // open, so Connection must be closed when this method is called; both checks below
            // need it open.
            Connection.Open();
            // The first scalar check decides whether the creation command on the next lines runs.
            OleDbCommand firstCheckCommand = new OleDbCommand(Strings.StringTable.aoCfdEPgSSX(-378817279 ^ -378932933), Connection);
            // The cast unboxes the scalar, so the query must return a boxed Int32: a null result
            // throws NullReferenceException and a boxed Int64 throws InvalidCastException before
            // any command runs. Only a result of exactly zero runs the creation command; any other
            // value leaves the database untouched.
            if (  unchecked( (int)(firstCheckCommand . ExecuteScalar  ()) ==  0  )  )
            { new OleDbCommand(Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506742506), Connection).ExecuteNonQuery(); }
            // The second check runs after the first creation, if any, has executed, so it sees
            // that change, and its outcome does not depend on the first result.
            OleDbCommand secondCheckCommand = new OleDbCommand(Strings.StringTable.aoCfdEPgSSX(unchecked(-831817832 + 990983990) ^ 159312090), Connection);
            if (  unchecked( (int)(secondCheckCommand . ExecuteScalar  ()) ==  0  )  )
            { new OleDbCommand(Strings.StringTable.aoCfdEPgSSX(1482652636 ^ 1482505566), Connection).ExecuteNonQuery(); }
            // Close is reached only when both checks and any creations finish; an exception above
            // leaves Connection open.
            Connection.Close();
        }
        /// <summary>
        /// Builds one script by alternating fixed fragments with CountRowsQuery(a, b) pairs. The
        /// fragments are concatenated strictly in the order listed, so moving or dropping one
        /// changes the resulting text.
        /// </summary>
        public static string BuildTableScript() {
            // The + and - operators, as well as << and >>, bind tighter than ^, so each key is the
            // arithmetic result XORed with the last number. unchecked lets that constant
            // arithmetic wrap rather than fail to compile: 2052491022 - -537596832 is 2590087854,
            // past int.MaxValue, and wraps to -1704879442 before the XOR. The text opens and
            // closes with a fixed fragment, and each CountRowsQuery part sits between two of them.
            // Some keys repeat, such as 428958990 ^ 429072980, so the same fragment text appears
            // more than once.
            return unchecked(
                Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966702382)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(-1440235460 ^ -1440281934), Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1950917747))
                + Strings.StringTable.aoCfdEPgSSX(900815776 ^ 1655684855 ^ 1461494285)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685455427), Strings.StringTable.aoCfdEPgSSX(1761608187 + -1480506042 ^ 281215029))
                + Strings.StringTable.aoCfdEPgSSX(1543867839 ^ 1544014565)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(~-977369140 ^ 977282153), Strings.StringTable.aoCfdEPgSSX(2060864798 + -2002766996 ^ 57984778))
                + Strings.StringTable.aoCfdEPgSSX(-(1188199209) ^ -1188052083)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(1316448684 + -2131816934 ^ -815322354), Strings.StringTable.aoCfdEPgSSX(1326547134 ^ 1326696240))
                + Strings.StringTable.aoCfdEPgSSX(852692946 + 252687267 ^ 1105232943)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(1025689694 ^ 1025742566), Strings.StringTable.aoCfdEPgSSX(-653010601 ^ -653156611))
                + Strings.StringTable.aoCfdEPgSSX(426916896 + -980752207 ^ -553688181)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43251428), Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079804969))
                + Strings.StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42376109)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172388352), Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66074571))
                + Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -543087358)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621189151), Strings.StringTable.aoCfdEPgSSX(1316448684 + -2131816934 ^ -815513630))
                + Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -256104343)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515423191), Strings.StringTable.aoCfdEPgSSX(992755728 - 2124515157 ^ -1131876117))
                + Strings.StringTable.aoCfdEPgSSX(91772200 ^ 91886194)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(852692946 + 252687267 ^ 1105437041), Strings.StringTable.aoCfdEPgSSX(-1284834497 - 135821930 ^ -1420769099))
                + Strings.StringTable.aoCfdEPgSSX(1731653178 ^ 1731504480)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84160719), Strings.StringTable.aoCfdEPgSSX(2052491022 - -537596832 ^ -1704733986))
                + Strings.StringTable.aoCfdEPgSSX(-455690993 ^ -455806379)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260611397), Strings.StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42374281))
                + Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1837343164)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(-1713910655 ^ -1713983659), Strings.StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 2864935))
                + Strings.StringTable.aoCfdEPgSSX(1316448684 + -2131816934 ^ -815517540)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(-999641371 >> 2 ^ -249837345), Strings.StringTable.aoCfdEPgSSX(123939433 - -1607469971 ^ 1731296608))
                + Strings.StringTable.aoCfdEPgSSX(-64326699 - -1380052949 ^ 1315841264)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(-5283729 ^ -5373417), Strings.StringTable.aoCfdEPgSSX(-1740300855 - 379479391 ^ -2119896890))
                + Strings.StringTable.aoCfdEPgSSX(-653010601 ^ -653156851)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(1396680984 ^ 1396624364), Strings.StringTable.aoCfdEPgSSX(394593515 << 1 ^ 789070110))
                + Strings.StringTable.aoCfdEPgSSX(760530101 ^ 760644591)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(-1837229794 ^ -1837138474), Strings.StringTable.aoCfdEPgSSX(-2086315937 ^ -2086203201))
                + Strings.StringTable.aoCfdEPgSSX(1629788559 ^ 1629937365)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(-525825885 ^ -525734677), Strings.StringTable.aoCfdEPgSSX(-613732298 - 1630197757 ^ 2051150017))
                + Strings.StringTable.aoCfdEPgSSX(60869803 + -2034337399 ^ -1973616274)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216153858), Strings.StringTable.aoCfdEPgSSX(1919819027 ^ -1045401791 ^ -1277412542))
                + Strings.StringTable.aoCfdEPgSSX(-(-312381408) ^ 312264890)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1080008157), Strings.StringTable.aoCfdEPgSSX(-1636716596 + -36905036 ^ -1673738568))
                + Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570423030)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(2060864798 + -2002766996 ^ 58189260), Strings.StringTable.aoCfdEPgSSX(-1677377813 >> 3 ^ -209523071))
                + Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621247051)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(259291438 ^ 259333266), Strings.StringTable.aoCfdEPgSSX(-2133133741 ^ -2133278937))
                + Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84348075)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216138896), Strings.StringTable.aoCfdEPgSSX(-(-860395824) ^ 860541116))
                + Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569849784)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(735312517 ^ 735222847), Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1312927476))
                + Strings.StringTable.aoCfdEPgSSX(428958990 ^ 429072980)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(1238078683 + -222499551 ^ 1015670458), Strings.StringTable.aoCfdEPgSSX(1623489700 ^ 1623602500))
                + Strings.StringTable.aoCfdEPgSSX(-555002266 ^ -555151044)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(687437100 << 2 ^ -1545292960), Strings.StringTable.aoCfdEPgSSX(-64326699 - -1380052949 ^ 1315842646))
                + Strings.StringTable.aoCfdEPgSSX(428958990 ^ 429072980)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939123266), Strings.StringTable.aoCfdEPgSSX(-(750475257) ^ -750329327))
                + Strings.StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42376109)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(426916896 + -980752207 ^ -553890787), Strings.StringTable.aoCfdEPgSSX(852692946 + 252687267 ^ 1105234257))
                + Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44964627)
                + CountRowsQuery(Strings.StringTable.aoCfdEPgSSX(428958990 ^ 428870016), Strings.StringTable.aoCfdEPgSSX(2060864798 + -2002766996 ^ 57985720))
                + Strings.StringTable.aoCfdEPgSSX(-455690993 ^ -455803061));
        }
        /// <summary>
        /// One part of BuildTableScript: the row count of table a under the title b. Every a there
        /// is a table name the forms use too, and one stored 11-character fragment (the length of
        /// " UNION ALL ") stands between the parts.
        /// </summary>
        private static string CountRowsQuery(string a, string b) {
            // Yields a single-row SELECT: b becomes a quoted literal in the Title column and a is
            // bracketed as the table name. For a = Items and b = Stock the text is SELECT 'Stock'
            // AS Title, COUNT(*) AS Total FROM [Items]. COUNT(*) without GROUP BY returns exactly
            // one row, even for an empty table (Total 0), and every part has the same two column
            // names, so the parts BuildTableScript joins stay uniform.
            return "SELECT '" + b + "' AS Title, COUNT(*) AS Total FROM [" + a + "]";
        }
        public static void ApplyPendingUpdates() {
            // The version is read once and never reread, so every threshold below is compared with
            // the value stored before any step ran. A database behind several thresholds gets all
            // of those steps in this one call.
            string currentVersion = Common.DatabaseHelper . GetDatabaseVersion () ;
            // Each step is guarded only by NeedsUpgrade against its own value, so the order of these
            // blocks is the order the steps apply. A new step belongs at the end so that older
            // steps keep running before it.
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(735312517 ^ 735162597) )  )
            { ApplySchemaPatch1 (); }
            // Each guard passes its own threshold string with the same currentVersion. A step
            // placed here sees any changes made by ApplySchemaPatch1 when both qualify in the same
            // call.
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(310633201 ^ 310487171) )  )
            { ApplySchemaPatch2 (); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(1543867839 ^ 1544013627) )  )
            { ApplySchemaPatch3 (); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523545363) )  )
            { ApplySchemaPatch4 (); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(~-977369140 ^ 977482395) )  )
            { ApplySchemaPatch5 (); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(unchecked(2052491022 - -537596832) ^ -1704734700) )  )
            { ApplySchemaPatch6 (); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1523545417) )  )
            { ApplySchemaPatch7 (); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(1570277292 ^ 1570426226)) )
            { ApplySchemaPatch8(); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(-170350901 ^ -170202053)) )
            { ApplySchemaPatch9(); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260406429) )  )
            { ApplySchemaPatch10 (); }
            // From here the steps are batch, debtor and seed steps rather than ApplySchemaPatch
            // calls. The guard is the same NeedsUpgrade test against the unchanged currentVersion.
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(unchecked(237508305 - -1858200092) ^ 2095821817) )  )
            { RunFirstBatch (); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(unchecked(-(-860395824)) ^ 860541462)) )
            { RunSecondBatch(); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(unchecked(-(892098386)) ^ -892214378)) )
            { RunThirdBatch (); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(unchecked(-(-332884060)) ^ 332735254)) )
            { RunFourthBatch (); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(-1369901769 ^ -1369784725)) )
            { RunFifthBatch (); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621248127)) )
            { UpdateFactorFinanceDebtor (); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(84233201 ^ 84344945)) )
            { ProcessFactorRecords (); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(118676632 ^ 118527754) )  )
            { UpdatePreDebtor (); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(-5283729 ^ -5428277) )  )
            { SeedFirstBatch (); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(352596642 ^ 352745748)) )
            { SeedSecondBatch (); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929849674) )  )
            { SeedThirdBatch (); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(900815776 ^ 1655684855 ^ 1461497485)) )
            { RunSetup(); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(unchecked(2060864798 + -2002766996) ^ 57985894) ))
            { SeedBatchOne(); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506746304))  )
            { SeedBatchTwo (); }
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -222278148) )  )
            { SeedBatchThree (); }
            // Nothing after this last step writes a version in this method, which only reads it
            // through GetDatabaseVersion. Any change to the stored version has to happen inside
            // the steps.
            if (  Common.DatabaseHelper.NeedsUpgrade(currentVersion, Strings.StringTable.aoCfdEPgSSX(unchecked(1238078683 + -222499551) ^ 1015729630)) )
            { SeedBatchFour (); }
        }
        /// <summary>
        /// Opens the connection and then runs the steps in a fixed order: EnsureSchemaCreated,
        /// ExportReport, the compatibility check and EnsureSchema. The shared connection is closed
        /// last. A throw in any step skips the Close.
        /// </summary>
        public static void RunMigrations() {
            // EnsureDatabaseCompatibility below builds and runs commands on Connection without
            // opening it, so it relies on the connection being open once this call returns.
            ValdaLor.Code.Utils.OpenConnection () ; 
            // The four steps run back to back with no error handling between them, so the first
            // exception also stops every step after it.
            EnsureSchemaCreated () ; ExportReport () ; EnsureDatabaseCompatibility () ; EnsureSchema () ; Connection.Close () ; 
        }
        /// <summary>
        /// Applies fixes only when the stored version passes the NeedsUpgrade test and an expected
        /// structure cannot be queried. Otherwise it changes nothing.
        /// </summary>
        private static void EnsureDatabaseCompatibility() {
            // Starts from a fixed fallback version. That value stays in place whenever the read
            // below fails, so the NeedsUpgrade test always receives a string.
            string version = Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100548755);
            OleDbCommand command = new OleDbCommand(Strings.StringTable.aoCfdEPgSSX(-1106657527 ^ -1106513073), Connection);
            try {
                // A null scalar makes ToString throw NullReferenceException. The empty catch
                // absorbs that like any query error, leaving the fallback value.
                version = command.ExecuteScalar() . ToString () ;
            } catch { }
            // The probe and both fixes are nested under this test, so a version that NeedsUpgrade
            // rejects skips even the probe query.
            if (  Common.DatabaseHelper.NeedsUpgrade(version, Strings.StringTable.aoCfdEPgSSX(1025689694 ^ 1025541024)) )
            {
                bool missing = false;
                // The probe's result is discarded; only whether ExecuteScalar throws matters, and
                // any exception type marks the structure as missing.
                command = new OleDbCommand(Strings.StringTable.aoCfdEPgSSX(unchecked(760156804 + 2102929780) ^ -1431996590), Connection);
                try {command.ExecuteScalar();}
                catch {missing = true;}
                if (missing)
                {
                    // When the probe failed, both statements are sent through TryExecute, the
                    // second after the first, with no recheck between them.
                    TryExecute (Strings.StringTable.aoCfdEPgSSX(-653010601 ^ -653158995) );
                    TryExecute (Strings.StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684409820) );
                }
            }
        }
    }
}

/*
 * Upgrades the database schema in numbered steps. Each public ApplySchemaPatch method takes a
 * BeforeUpgrade backup, opens the shared connection, runs a fixed list of commands from the string
 * table in source order, and closes the inherited Connection in a finally block. None of these
 * methods calls another, so the caller decides which patches run and in what order. Any exception
 * thrown inside a try block is caught and dropped, so each method returns normally whether or not
 * every command ran. ApplySchemaPatch8 also changes DisplayData after its connection is closed,
 * and FindFormIndex looks up a form by name in the UserAccess form list.
 */
using System;
namespace App.Diagnostics
{
    internal partial class DatabaseUpdater : Common.DatabaseHelper
	{
        /// <summary>
        /// Runs the first patch: a backup, then four commands in the order listed, with all
        /// failures absorbed by the empty catch.
        /// </summary>
        public static void ApplySchemaPatch1()
        {
            // The backup call is inside the try, so if it throws, the connection is never opened,
            // no command runs, and the catch absorbs the exception.
            try
            {
                CreateBackup(BackupType.BeforeUpgrade, Strings.StringTable.Get(-455690993 ^ -455811803), true);
                // Opened only after CreateBackup has returned; the Close call in the finally block
                // pairs with it.
                ValdaLor.Code.Utils.OpenConnection();
                // Commands run one at a time in source order. If one throws, control goes straight
                // to the catch and the rest of this method's list is skipped. Commands that
                // already ran are not undone here.
                ExecuteCommand(Strings.StringTable.Get(1624127018 << 4 ^ 216074904));
                ExecuteCommand(Strings.StringTable.Get(1005874251 << 3 ^ -543094038));
                ExecuteCommand(Strings.StringTable.Get(1726716696 ^ 1726607992));
                ExecuteCommand(Strings.StringTable.Get(1965755533 ^ 1965647179));
            }
            catch
            {
            }
            finally
            {
                // Close is called on every exit from the try, including when a failed backup meant
                // OpenConnection was never reached.
                Connection.Close();
            }
        }

        /// <summary>
        /// Returns the zero-based position of the first entry in UserAccess.AccessForms that the
        /// finder's MatchesName predicate accepts, or -1 when no entry matches.
        /// </summary>
        private static int FindFormIndex(string a)
        {
            // The finder object holds the name so that MatchesName, passed as a predicate, can
            // compare each array element against it. FormName has to be set before FindIndex runs.
            AccessFormFinder c = new AccessFormFinder();
            c.FormName = a;
            // Array.FindIndex scans from index 0 and stops at the first match, so a later
            // duplicate name is never returned. A null array makes it throw ArgumentNullException.
            return Array.FindIndex(ValdaLor.Classes.UserAccess.AccessForms, c.MatchesName);
        }

        /// <summary>
        /// Same shape as the first patch, with six commands. If the third command throws, for
        /// example, the first two have run and the last three never do.
        /// </summary>
        public static void ApplySchemaPatch2()
        {
            try
            {
                CreateBackup(BackupType.BeforeUpgrade, Strings.StringTable.Get(-750475257 ^ -750337485), true);
                ValdaLor.Code.Utils.OpenConnection();
                ExecuteCommand(Strings.StringTable.Get(1731409404 ^ 1731289022));
                ExecuteCommand(Strings.StringTable.Get(-1260522911 ^ -1260414755));
                ExecuteCommand(Strings.StringTable.Get(-222813465 ^ -222670903));
                ExecuteCommand(Strings.StringTable.Get(-1386716213 << 6 ^ 1444577984));
                ExecuteCommand(Strings.StringTable.Get(11050499 ^ 11201719));
                ExecuteCommand(Strings.StringTable.Get(423652133 ^ 423763547));
            }
            catch
            {
            }
            finally
            {
                Connection.Close();
            }
        }

        /// <summary>
        /// Five commands, run in order after the backup. A failure at any one of them ends the
        /// method quietly.
        /// </summary>
        public static void ApplySchemaPatch3()
        {
            try
            {
                CreateBackup(BackupType.BeforeUpgrade, Strings.StringTable.Get(1558912090 ^ 1558799360), true);
                ValdaLor.Code.Utils.OpenConnection();
                ExecuteCommand(Strings.StringTable.Get(-416100452 ^ -416237580));
                ExecuteCommand(Strings.StringTable.Get(-2100402343 ^ -2100551749));
                ExecuteCommand(Strings.StringTable.Get(1105380213 ^ 1105246967));
                ExecuteCommand(Strings.StringTable.Get(1396272837 ^ 1396380921));
                ExecuteCommand(Strings.StringTable.Get(1543867839 ^ 1544024165));
            }
            catch
            {
            }
            finally
            {
                Connection.Close();
            }
        }

        /// <summary>
        /// Eight commands in sequence. As in every patch here, the backup comes first inside the
        /// same try, so a backup failure skips all eight.
        /// </summary>
        public static void ApplySchemaPatch4()
        {
            try
            {
                CreateBackup(BackupType.BeforeUpgrade, Strings.StringTable.Get(1025689694 ^ 1025525934), true);
                ValdaLor.Code.Utils.OpenConnection();
                ExecuteCommand(Strings.StringTable.Get(1728038715 ^ 1727875013));
                ExecuteCommand(Strings.StringTable.Get(-705586786 ^ 657692786 ^ -222265196));
                ExecuteCommand(Strings.StringTable.Get(-1713910655 ^ -1714073733));
                ExecuteCommand(Strings.StringTable.Get(2075488206 ^ 2075649708));
                ExecuteCommand(Strings.StringTable.Get(991556403 ^ -2117968393 ^ -1160174394));
                ExecuteCommand(Strings.StringTable.Get(402901998 ^ 402735386));
                ExecuteCommand(Strings.StringTable.Get(332884060 ^ 332784564));
                ExecuteCommand(Strings.StringTable.Get(-1951064867 ^ -1950904231));
            }
            catch
            {
            }
            finally
            {
                Connection.Close();
            }
        }

        /// <summary>
        /// Eight commands, run in the same backup, open, execute, close order as the others.
        /// </summary>
        public static void ApplySchemaPatch5()
        {
            try
            {
                CreateBackup(BackupType.BeforeUpgrade, Strings.StringTable.Get(-750475257 ^ -750377691), true);
                ValdaLor.Code.Utils.OpenConnection();
                ExecuteCommand(Strings.StringTable.Get(1435207999 >> 5 ^ 45011321));
                ExecuteCommand(Strings.StringTable.Get(-1677377813 >> 3 ^ -209573257));
                ExecuteCommand(Strings.StringTable.Get(-1951064867 ^ -1950903319));
                ExecuteCommand(Strings.StringTable.Get(-1681396397 << 4 ^ -1132700946));
                ExecuteCommand(Strings.StringTable.Get(-1980055168 ^ -1980022508));
                ExecuteCommand(Strings.StringTable.Get(-158507743 ^ -158347553));
                ExecuteCommand(Strings.StringTable.Get(1661770761 ^ 1661864017));
                ExecuteCommand(Strings.StringTable.Get(-45228902 ^ -45135448));
            }
            catch
            {
            }
            finally
            {
                Connection.Close();
            }
        }

        /// <summary>
        /// Largest patch, with twenty-four commands run in order. A failure at any of them skips
        /// every later one in the list, so how much of the patch took effect depends on which
        /// command threw.
        /// </summary>
        public static void ApplySchemaPatch6()
        {
            try
            {
                CreateBackup(BackupType.BeforeUpgrade, Strings.StringTable.Get(2075488206 ^ 2075654736), true);
                ValdaLor.Code.Utils.OpenConnection();
                ExecuteCommand(Strings.StringTable.Get(-455690993 ^ -455860061));
                ExecuteCommand(Strings.StringTable.Get(-1369901769 ^ -1369808111));
                ExecuteCommand(Strings.StringTable.Get(-93169709 ^ -93273741));
                ExecuteCommand(Strings.StringTable.Get(-1148241575 ^ -1148342695));
                ExecuteCommand(Strings.StringTable.Get(760530101 ^ 760634017));
                ExecuteCommand(Strings.StringTable.Get(1919819027 ^ -1045401791 ^ -1277367242));
                ExecuteCommand(Strings.StringTable.Get(1726716696 ^ 1726547370));
                ExecuteCommand(Strings.StringTable.Get(1570277292 ^ 1570380024));
                ExecuteCommand(Strings.StringTable.Get(1661770761 ^ 1661862909));
                ExecuteCommand(Strings.StringTable.Get(394593515 << 1 ^ 789096768));
                ExecuteCommand(Strings.StringTable.Get(-585572937 << 1 ^ -1171054982));
                ExecuteCommand(Strings.StringTable.Get(-1465365746 ^ -1465193240));
                ExecuteCommand(Strings.StringTable.Get(-1431880712 ^ -1431990010));
                ExecuteCommand(Strings.StringTable.Get(-632280625 ^ -632125451));
                ExecuteCommand(Strings.StringTable.Get(-2072960530 ^ -2072800320));
                ExecuteCommand(Strings.StringTable.Get(-632280625 ^ -632120485));
                ExecuteCommand(Strings.StringTable.Get(1025689694 ^ 1025538750));
                ExecuteCommand(Strings.StringTable.Get(-378817279 ^ -378993067));
                ExecuteCommand(Strings.StringTable.Get(1661770761 ^ 1661874127));
                ExecuteCommand(Strings.StringTable.Get(-1673621632 ^ -1673774146));
                ExecuteCommand(Strings.StringTable.Get(1037615636 ^ 1037726952));
                ExecuteCommand(Strings.StringTable.Get(735312517 ^ 735134579));
                ExecuteCommand(Strings.StringTable.Get(-999641371 >> 2 ^ -250079481));
                ExecuteCommand(Strings.StringTable.Get(-2072960530 ^ -2072797616));
            }
            catch (Exception)
            {
            }
            finally
            {
                Connection.Close();
            }
        }

        /// <summary>
        /// Four commands. The catch names Exception but, being empty, still returns normally on
        /// failure.
        /// </summary>
        public static void ApplySchemaPatch7()
        {
            try
            {
                CreateBackup(BackupType.BeforeUpgrade, Strings.StringTable.Get(-5283729 ^ -5398103), true);
                ValdaLor.Code.Utils.OpenConnection();
                ExecuteCommand(Strings.StringTable.Get(-750475257 ^ -750360109));
                ExecuteCommand(Strings.StringTable.Get(-1980055168 ^ -1980234802));
                ExecuteCommand(Strings.StringTable.Get(1621099281 ^ 1621279143));
                ExecuteCommand(Strings.StringTable.Get(925632844 ^ 925744050));
            }
            catch (Exception)
            {
            }
            finally
            {
                Connection.Close();
            }
        }

        /// <summary>
        /// Eight commands like the others, followed by a settings change that sits outside the try
        /// block.
        /// </summary>
        public static void ApplySchemaPatch8()
        {
            try
            {
                CreateBackup(BackupType.BeforeUpgrade, Strings.StringTable.Get(-1980055168 ^ -1980235132), true);
                ValdaLor.Code.Utils.OpenConnection();
                ExecuteCommand(Strings.StringTable.Get(1919819027 ^ -1045401791 ^ -1277382336));
                ExecuteCommand(Strings.StringTable.Get(-1966815236 ^ -1966734224));
                ExecuteCommand(Strings.StringTable.Get(-1400121827 ^ -1400302093));
                ExecuteCommand(Strings.StringTable.Get(-1278144568 ^ -1277965314));
                ExecuteCommand(Strings.StringTable.Get(-1728573076 ^ -564923689 ^ 1185490721));
                ExecuteCommand(Strings.StringTable.Get(900815776 ^ 1655684855 ^ 1461461427));
                ExecuteCommand(Strings.StringTable.Get(423652133 ^ 423800437));
                ExecuteCommand(Strings.StringTable.Get(1745883330 << 5 ^ 33607718));
            }
            catch (Exception)
            {
            }
            finally
            {
                Connection.Close();
            }
            // Reached whenever the finally block completes, because the catch has already absorbed
            // any backup or command failure. The settings change therefore happens even if the
            // schema commands did not all run. An exception from these three calls is not caught
            // here and goes to the caller. Save comes before Read, so the AutoStore value of 1 is
            // stored before the settings are read again.
            ValdaLor.Code.Utils.DisplayData.AutoStore = 1;
            ValdaLor.Code.Utils.DisplayData.Save();
            ValdaLor.Code.Utils.DisplayData.Read();
        }

        /// <summary>
        /// Seven commands, run in order after the backup, with the connection closed in the finally
        /// block.
        /// </summary>
        public static void ApplySchemaPatch9()
        {
            try
            {
                CreateBackup(BackupType.BeforeUpgrade, Strings.StringTable.Get(1025689694 ^ 1025508152), true);
                ValdaLor.Code.Utils.OpenConnection();
                ExecuteCommand(Strings.StringTable.Get(1919819027 ^ -1045401791 ^ -1277380314));
                ExecuteCommand(Strings.StringTable.Get(402901998 ^ 402718720));
                ExecuteCommand(Strings.StringTable.Get(-653010601 ^ -653191925));
                ExecuteCommand(Strings.StringTable.Get(364158991 << 2 ^ 1456491660));
                ExecuteCommand(Strings.StringTable.Get(-286763436 ^ -1434599554 ^ 1150756754));
                ExecuteCommand(Strings.StringTable.Get(1105380213 ^ 1105204143));
                ExecuteCommand(Strings.StringTable.Get(1396680984 ^ 1396538750));
            }
            catch (Exception)
            {
            }
            finally
            {
                Connection.Close();
            }
        }

        /// <summary>
        /// Three commands, the shortest patch here. Any failure stops the list there and the method
        /// still returns normally.
        /// </summary>
        public static void ApplySchemaPatch10()
        {
            try
            {
                CreateBackup(BackupType.BeforeUpgrade, Strings.StringTable.Get(-170350901 ^ -170233763), true);
                ValdaLor.Code.Utils.OpenConnection();
                ExecuteCommand(Strings.StringTable.Get(1543867839 ^ 1543985947));
                ExecuteCommand(Strings.StringTable.Get(977369139 ^ 977514285));
                ExecuteCommand(Strings.StringTable.Get(175533786 ^ 175421092));
            }
            catch (Exception)
            {
            }
            finally
            {
                Connection.Close();
            }
        }
    }
}

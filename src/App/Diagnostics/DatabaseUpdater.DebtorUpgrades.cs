/*
 * Applies three one-off database upgrades that all follow the same path. Each requests a backup,
 * opens the shared connection, runs a fixed sequence of commands whose text comes from
 * Strings.StringTable, and closes the connection in a finally block. Any exception in the sequence
 * is caught and discarded, so the remaining commands are skipped and the caller is not told. Two
 * methods then set a flag on ValdaLor.Code.Utils.DisplayData to 1, save it and read it back, while
 * the third ends with SendReminders and sets no flag. The state they share is the static
 * Common.DatabaseHelper.Connection and the DisplayData object.
 */
namespace App.Diagnostics
{
	internal partial class DatabaseUpdater : global::Common.DatabaseHelper
	{
		/// <summary>
		/// Runs the long debtor upgrade sequence, then marks it applied through
		/// DisplayData.FactorFinanceDebtor. The flag is written after the try/finally, so it
		/// becomes 1 even when a command threw partway through and the later commands never ran.
		/// </summary>
		public static void UpdateFactorFinanceDebtor()
		{
			try
			{
				// The backup is requested before the connection is opened and before any command
				// runs. Its label text also comes from the string table. Because the call is
				// inside the try, an exception from the backup skips every command but still
				// reaches the finally.
				Common.DatabaseHelper.BackupDatabase(Common.DatabaseHelper.BackupType.ActiveConnection_, Strings.StringTable.Get(-2060808429 ^ -2060949417), true);
				// Opens the shared connection that every following ExecuteCommand call and the
				// Close in the finally block rely on.
				ValdaLor.Code.Utils.OpenConnection();
				// Commands run one at a time in the order listed, each taking its text from
				// Strings.StringTable.Get. Each index argument is a constant integer expression
				// evaluated at compile time. Those wrapped in unchecked may overflow and wrap
				// around instead of being a compile error. If one command throws, every command
				// after it is skipped and nothing here undoes those that already ran, so moving or
				// removing a line changes what a partial run leaves behind.
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-173935699 ^ -173861633));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(~-1621099282 ^ 1621288157));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-863996065 << 4 ^ -939156180));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(2060864798 + -2002766996) ^ 57960724));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(1543867839 ^ 1543989181));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-43166158 ^ -43008720));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(1558912090 ^ 1558837186));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1966815236 ^ -1966724260));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1917668705 ^ -1917821021));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1966815236 ^ -1966724696));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1917668705 ^ -1917821853));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-43166158 ^ -43009594));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(-(1162679661)) ^ -1162864097));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(2060864798 + -2002766996) ^ 57962580));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(1543867839 ^ 1543994465));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(401230631 >> 2 ^ 100163765));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-378817279 ^ -378976303));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1980055168 ^ -1980222896));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(925632844 ^ 925826338));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1148241575 ^ -1148334693));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(1481348200 + 1535474528) ^ -1277953510));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1506628674 ^ -1506779710));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-2086315937 ^ -2086162805));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(176155370 >> 6 ^ 2820199));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(99225238 >> 5 ^ 2992144));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-2133133741 ^ -2133324059));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(352596642 ^ 352766828));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-255955149 ^ -256076467));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(1482652636 ^ 1482522884));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(1624127018 << 4 ^ 216111480));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-158507743 ^ -158359209));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(-1182281814 + -1661086953) ^ 1451712011));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(760156804 + 2102929780) ^ -1431976414));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-170350901 ^ -170239921));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1980055168 ^ -1980219556));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(364158991 << 2 ^ 1456504776));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(176155370 >> 6 ^ 2817807));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(-1182281814 + -1661086953) ^ 1451663935));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-887516904 ^ 710915241 ^ -515562417));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1506628674 ^ -1506694878));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(938169577 - 1329908945) ^ -391804184));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(1481348200 + 1535474528) ^ -1278080056));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1148241575 ^ -1148437005));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1313072966 ^ -1312875080));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(401230631 >> 2 ^ 100242667));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(-1182281814 + -1661086953) ^ 1451664409));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1400121827 ^ -1400319703));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(352596642 ^ 352795174));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(-1907073921 + -2048508688) ^ 339316821));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(1435207999 >> 5 ^ 45045215));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(139606148 << 5 ^ 172235376));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(401230631 >> 2 ^ 100243813));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-863996065 << 4 ^ -939230726));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1677377813 >> 3 ^ -209474825));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(687437100 << 2 ^ -1545152176));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-887516904 ^ 710915241 ^ -515560563));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1677377813 >> 3 ^ -209475413));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-158507743 ^ -158446313));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(1731653178 ^ 1731591862));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-2086315937 ^ -2086254111));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(-126813308 - -1854852023) ^ 1727845699));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1695134223 ^ -1695195331));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(394593515 << 1 ^ 789126616));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(~-977369140 ^ 977431783));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(310633201 ^ 310441949));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(929966722 ^ 929905908));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(1707867869 ^ 1707665823));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(1238078683 + -222499551) ^ 1015780960));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1523400581 ^ -1523459889));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1506628674 ^ -1506692390));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1148241575 ^ -1148444441));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(-(892098386)) ^ -892292488));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(-(-860395824)) ^ 860586678));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-170350901 ^ -170148565));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(1426230147 + -1484821630) ^ -58528771));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(1623489700 ^ 1623679236));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-2135152149 ^ -2134952141));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-186331871 ^ -186133887));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(401230631 >> 2 ^ 100250315));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(127475729 + 2094531037) ^ -2072903542));
				// Last command of the sequence; only when this line returns without an exception
				// have all the commands above run.
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(760530101 ^ 760735399));
			}
			catch (global::System.Exception)
			{
			}
			finally
			{
				// Close is reached on every path out of the try: after success, after a failed
				// command, and after a failed backup or OpenConnection, so the connection is not
				// left open by this method.
				Common.DatabaseHelper.Connection.Close();
			}
			// Marks this upgrade as applied. The assignment sits outside the try, so it happens
			// whether or not the sequence completed.
			global::ValdaLor.Code.Utils.DisplayData.FactorFinanceDebtor = 1;
			// Save writes the new flag value, and Read is called straight after it. Any reload
			// therefore sees the value just saved rather than an older one.
			global::ValdaLor.Code.Utils.DisplayData.Save();
			global::ValdaLor.Code.Utils.DisplayData.Read();
		}

		/// <summary>
		/// Backs up, runs two commands and then calls SendReminders with 13 while the connection is
		/// still open. Unlike the other two methods it writes no DisplayData flag, so nothing here
		/// records that it has run.
		/// </summary>
		public static void ProcessFactorRecords()
		{
			try
			{
				// As in the other methods, the backup comes first and sits inside the try, so a
				// failure here skips both commands and SendReminders.
				Common.DatabaseHelper.BackupDatabase(Common.DatabaseHelper.BackupType.ActiveConnection_, Strings.StringTable.Get(1623489700 ^ 1623678476), true);
				ValdaLor.Code.Utils.OpenConnection();
				// Both commands must succeed for SendReminders to be reached; a throw from either
				// one jumps straight to the empty catch.
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1974471774 ^ -1974677228));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(394593515 << 1 ^ 789129958));
				// Runs inside the same try, so any exception it throws is swallowed as well. The
				// connection stays open throughout the call, because the Close in finally only
				// happens after it returns.
				SendReminders(13);
			}
			catch (global::System.Exception)
			{
			}
			finally
			{
				// Closes the connection after SendReminders as well, on both the success and the
				// failure path.
				Common.DatabaseHelper.Connection.Close();
			}
		}

		/// <summary>
		/// Follows the same pattern as UpdateFactorFinanceDebtor with a sequence of twelve
		/// commands. It ends by setting DisplayData.PreDebtor to 1, saving it and reading it back.
		/// </summary>
		public static void UpdatePreDebtor()
		{
			try
			{
				// Backup with its own label from the string table, taken before the connection is
				// opened so it comes ahead of the twelve commands.
				Common.DatabaseHelper.BackupDatabase(Common.DatabaseHelper.BackupType.ActiveConnection_, Strings.StringTable.Get(118676632 ^ 118619922), true);
				ValdaLor.Code.Utils.OpenConnection();
				// First of twelve commands; a throw at any of them leaves the earlier ones applied
				// and skips the later ones.
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(1629788559 ^ 1629993495));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-173935699 ^ -173877313));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(-(750475257)) ^ -750285683));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(-(-860395824)) ^ 860601838));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(-(-860395824)) ^ 860601432));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(-831817832 + 990983990) ^ 159353632));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1713910655 ^ -1714099463));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(1435207999 >> 5 ^ 45054799));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(426916896 + -980752207) ^ -553778367));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(unchecked(426916896 + -980752207) ^ -553775887));
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-1058509678 ^ -1566037297 ^ 1648586473));
				// Final command; control then goes to the finally, which closes the connection
				// whether or not this line was reached.
				Common.DatabaseHelper.ExecuteCommand(Strings.StringTable.Get(-653010601 ^ -653201389));
			}
			catch (global::System.Exception)
			{
			}
			finally
			{
				Common.DatabaseHelper.Connection.Close();
			}
			// Set to 1 even after a failed sequence, since this line follows the try/finally
			// rather than the last command.
			global::ValdaLor.Code.Utils.DisplayData.PreDebtor = 1;
			global::ValdaLor.Code.Utils.DisplayData.Save();
			// Read follows Save in the same order as in UpdateFactorFinanceDebtor.
			global::ValdaLor.Code.Utils.DisplayData.Read();
		}
	}
}

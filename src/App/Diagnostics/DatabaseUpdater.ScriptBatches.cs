/*
 * Applies a database upgrade in five fixed batches, each a static method that follows the same
 * pattern. A batch first takes a BeforeUpdate backup through DatabaseHelper, then opens the shared
 * DatabaseHelper connection through ValdaLor.Code.Utils.OpenConnection and runs its scripts one
 * after another with DatabaseHelper.ExecuteScript. The script texts and the backup's second
 * argument come from Strings.StringTable by integer key. An exception ends the batch at the
 * failing step and is discarded, and the finally block closes the shared connection either way.
 */
using Common;
using System;

namespace App.Diagnostics
{
	internal partial class DatabaseUpdater : DatabaseHelper
	{
		/// <summary>
		/// Takes a backup, then runs four scripts in the order written, which is the order in which
		/// they reach the database.
		/// </summary>
		public static void RunFirstBatch()
		{
			try
			{
				// The backup runs before the connection is opened, so if it throws, no script in
				// this batch runs and only the finally block executes.
				DatabaseHelper.BackupDatabase(DatabaseHelper.BackupType.BeforeUpdate, Strings.StringTable.Get(-1106657527 ^ -1106549241), true);
				ValdaLor.Code.Utils.OpenConnection();
				// The subtraction here overflows Int32 and wraps, which unchecked allows inside a
				// constant expression; the compiler folds the key to one fixed value.
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051178789));
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(1623489700 ^ 1623631154));
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(-158507743 ^ -158365769));
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(unchecked(2052491022 - -537596832) ^ -1704771186));
			}
			catch (Exception)
			{
			}
			finally
			{
				// Runs after success and after a caught exception alike, so the batch returns with
				// the shared connection closed.
				DatabaseHelper.Connection.Close();
			}
		}

		/// <summary>
		/// Same steps as RunFirstBatch, with three scripts after the backup.
		/// </summary>
		public static void RunSecondBatch()
		{
			try
			{
				DatabaseHelper.BackupDatabase(DatabaseHelper.BackupType.BeforeUpdate, Strings.StringTable.Get(unchecked(60869803 + -2034337399) ^ -1973577476), true);
				ValdaLor.Code.Utils.OpenConnection();
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(-1260522911 ^ -1260442441));
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(-1966815236 ^ -1966729044));
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(unchecked(-126813308 - -1854852023) ^ 1727862943));
			}
			catch (Exception)
			{
			}
			finally
			{
				DatabaseHelper.Connection.Close();
			}
		}

		/// <summary>
		/// Three scripts share one try block, so a failure in one skips the scripts after it.
		/// </summary>
		public static void RunThirdBatch()
		{
			try
			{
				DatabaseHelper.BackupDatabase(DatabaseHelper.BackupType.BeforeUpdate, Strings.StringTable.Get(-455690993 ^ -455841053), true);
				ValdaLor.Code.Utils.OpenConnection();
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(~416100451 ^ -416280474));
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(-1139466716 >> 1 ^ -569872538));
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(unchecked(1426230147 + -1484821630) ^ -58517507));
			}
			catch (Exception)
			{
			}
			finally
			{
				DatabaseHelper.Connection.Close();
			}
		}

		/// <summary>
		/// Runs five scripts in sequence under one backup.
		/// </summary>
		public static void RunFourthBatch()
		{
			try
			{
				DatabaseHelper.BackupDatabase(DatabaseHelper.BackupType.BeforeUpdate, Strings.StringTable.Get(175533786 ^ 175411086), true);
				ValdaLor.Code.Utils.OpenConnection();
				// Negating this constant cannot overflow, so unchecked has no effect on this key.
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(unchecked(-(-332884060)) ^ 332761406));
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(378383533 ^ 378490225));
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(unchecked(1238078683 + -222499551) ^ 1015702398));
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(176155370 >> 6 ^ 2825345));
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(-2086315937 ^ -2086159419));
			}
			catch (Exception)
			{
			}
			finally
			{
				DatabaseHelper.Connection.Close();
			}
		}

		/// <summary>
		/// Runs six scripts after the backup, the most of any batch.
		/// </summary>
		public static void RunFifthBatch()
		{
			try
			{
				DatabaseHelper.BackupDatabase(DatabaseHelper.BackupType.BeforeUpdate, Strings.StringTable.Get(394593515 << 1 ^ 789114330), true);
				ValdaLor.Code.Utils.OpenConnection();
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(91772200 ^ 91926834));
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(unchecked(-(-860395824)) ^ 860519844));
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(unchecked(1238078683 + -222499551) ^ 1015702736));
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(unchecked(852692946 + 252687267) ^ 1105209017));
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(-1313072966 ^ -1312883052));
				DatabaseHelper.ExecuteScript(Strings.StringTable.Get(unchecked(-613732298 - 1630197757) ^ 2051194529));
			}
			catch (Exception)
			{
			}
			finally
			{
				// Closes the connection here too, even if the backup threw before OpenConnection
				// ran.
				DatabaseHelper.Connection.Close();
			}
		}
	}
}

/*
 * Static helpers for a Jet OLE DB database, shared through two static connections: MainConnection
 * for the working data and LocalConnection for the settings kept in the local file. Some methods
 * open MainConnection through Utils.OpenConnection and close it themselves. Others, such as
 * ExecuteCommand, ExecuteScalarQuery, InsertRecord, UpdateRecordCore and
 * GenerateNextDocumentNumber, use it as they find it, so the caller must open it first. Record
 * methods build SQL text from table and field names and bind values as OleDb parameters, keeping
 * placeholders and parameters in the same order. ConfigureRemoteAccess can swap MainConnection for
 * one on a remote folder, and the flag it reads also decides which files CreateBackupCore copies.
 * Version checks, document numbering and backup scheduling read and write the Account table.
 */
using ValdaLor.Classes;
using static ValdaLor.Classes.Constants;
using ValdaLor.Code;
using ValdaLor.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Formatters;
using Strings;
using AppSettings = Config.AppSetup;
using DataAccess = Common.DatabaseHelper;

namespace Common
{
	public partial class DatabaseHelper
	{
		/// <summary>
		/// Set by LoadLocalSettings from the RemoteAccess column. When true, ConfigureRemoteAccess
		/// repoints MainConnection, and CreateBackupCore copies the remote database file instead of
		/// the local one.
		/// </summary>
		public static bool UseLocalDatabase;

		/// <summary>
		/// Read only by CheckRequiredVersion to choose the minimum database version; nothing in
		/// this class assigns it.
		/// </summary>
		public static string LicenseType;

		/// <summary>
		/// Static field initializers run in textual order, so this string is built before the two
		/// connections below are created from it.
		/// </summary>
		private static string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + AppSettings.DataFolder + "\\" + AppSettings.DatabaseFile;

		/// <summary>
		/// Used by nearly every method here. ConfigureRemoteAccess replaces the object rather than
		/// changing its string, so any reference taken before that call still points at the old
		/// connection.
		/// </summary>
		public static OleDbConnection MainConnection = new OleDbConnection(DataAccess.ConnectionString);

		/// <summary>
		/// Opened on the same file as MainConnection, but only LoadLocalSettings,
		/// ExecuteLocalCommand and ClearLocalData use it, and it is never replaced.
		/// </summary>
		public static OleDbConnection LocalConnection = new OleDbConnection(DataAccess.ConnectionString);

		/// <summary>
		/// Holds the DocPath value read by LoadLocalSettings, which serves as the path prefix for
		/// the remote database and as the new AppPath.
		/// </summary>
		public static string ServerName = "";

		/// <summary>
		/// Returns the first field whose SubID equals subId, or default(DBField) when none does.
		/// The filter object carries subId so its method can serve as the predicate.
		/// </summary>
		public static DBField FindFieldBySubId(int subId, DBField[] fields)
		{
			DataAccess.SubIdFilter filter = new DataAccess.SubIdFilter();
			filter.TargetSubId = subId;
			return fields.FirstOrDefault(filter.MatchesSubId);
		}

		/// <summary>
		/// Linear scan that returns the index of the first matching SubID, or -1 when nothing
		/// matches or the array is empty.
		/// </summary>
		public static int FindFieldIndexBySubId(int subId, DBField[] fields)
		{
			for (int i = 0; i < fields.Length; i++)
			{
				if (fields[i].SubID == subId)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// True when some row has field equal to value, leaving out the row whose idField equals
		/// id. A negative id checks every row, which suits a record that has no id yet.
		/// MainConnection is opened and closed here.
		/// </summary>
		public static bool RecordExists(string table, string field, string value, string idField, int id)
		{
			return DataAccess.RecordExistsCore(table, field, value, null, null, idField, id, false);
		}

		/// <summary>
		/// With keepOpen true the caller must already have MainConnection open, and it is left open
		/// afterwards.
		/// </summary>
		public static bool RecordExistsWithFlag(string table, string field, string value, string idField, int id, bool keepOpen)
		{
			return DataAccess.RecordExistsCore(table, field, value, null, null, idField, id, keepOpen);
		}

		/// <summary>
		/// Adds a second equality condition on field2 and value2 and handles the connection itself.
		/// </summary>
		public static bool RecordExistsByKeys(string table, string field, string value, string field2, string value2, string idField, int id)
		{
			return DataAccess.ExistsQuery(table, field, value, field2, value2, null, null, idField, id, false);
		}

		/// <summary>
		/// Shared by both single-field wrappers above; the third condition is always left out.
		/// </summary>
		public static bool RecordExistsCore(string table, string field, string value, string field2, string value2, string idField, int id, bool keepOpen)
		{
			return DataAccess.ExistsQuery(table, field, value, field2, value2, null, null, idField, id, keepOpen);
		}

		/// <summary>
		/// Up to three equality conditions, connection opened and closed here.
		/// </summary>
		public static bool RecordExistsWithPair(string table, string field, string value, string field2, string value2, string field3, string value3, string idField, int id)
		{
			return DataAccess.ExistsQuery(table, field, value, field2, value2, field3, value3, idField, id, false);
		}

		/// <summary>
		/// Joins the conditions with fragments from StringTable and binds value, value2 and value3
		/// in the order their conditions appear. The exclusion id is written into the text as a
		/// number, not bound. It returns true as soon as the reader reports any row, without
		/// reading one.
		/// </summary>
		public static bool ExistsQuery(string table, string field, string value, string field2, string value2, string field3, string value3, string idField, int id, bool keepOpen)
		{
			bool result = false;
			string text = string.Concat(new string[]
			{
				"SELECT * FROM ",
				table,
				StringTable.Get(512804),
				field,
				" = @"
			});
			// A condition is added only when both its field and value are non-null. The same test
			// guards its parameter below, so placeholders and parameters stay aligned.
			if (field2 != null && value2 != null)
			{
				text = string.Concat(new string[]
				{
					text,
					StringTable.Get(90020),
					field2,
					" = @"
				});
			}
			if (field3 != null && value3 != null)
			{
				text = string.Concat(new string[]
				{
					text,
					StringTable.Get(90020),
					field3,
					" = @"
				});
			}
			// Example: id 7 with idField "ID" appends ID <> 7, while id -1 appends nothing.
			if (id >= 0)
			{
				text = string.Concat(new object[]
				{
					text,
					StringTable.Get(90020),
					idField,
					" <> ",
					id
				});
			}
			// keepOpen false means this method owns the connection for the call: it opens it here
			// and closes it after the reader.
			if (!keepOpen)
			{
				Utils.OpenConnection();
			}
			OleDbCommand oleDbCommand = new OleDbCommand(text, MainConnection);
			oleDbCommand.Parameters.AddWithValue(StringTable.Get(512906), value);
			if (field2 != null && value2 != null)
			{
				oleDbCommand.Parameters.AddWithValue(StringTable.Get(512922), value2);
			}
			if (field3 != null && value3 != null)
			{
				oleDbCommand.Parameters.AddWithValue(StringTable.Get(512940), value3);
			}
			OleDbDataReader reader = oleDbCommand.ExecuteReader();
			if (reader.HasRows)
			{
				result = true;
			}
			reader.Close();
			if (!keepOpen)
			{
				MainConnection.Close();
			}
			return result;
		}

		/// <summary>
		/// Same check as RecordExistsByKeys, but built through ExistsQueryOnAlt.
		/// </summary>
		public static bool RecordExistsSimple(string table, string field, string value, string field2, string value2, string idField, int id)
		{
			return DataAccess.ExistsQueryOnAlt(table, field, value, field2, value2, null, null, idField, id, false);
		}

		/// <summary>
		/// Caller-controlled connection variant of RecordExistsSimple.
		/// </summary>
		public static bool RecordExistsFlagged(string table, string field, string value, string field2, string value2, string idField, int id, bool keepOpen)
		{
			return DataAccess.ExistsQueryOnAlt(table, field, value, field2, value2, null, null, idField, id, keepOpen);
		}

		public static bool RecordExistsPaired(string table, string field, string value, string field2, string value2, string field3, string value3, string idField, int id)
		{
			return DataAccess.ExistsQueryOnAlt(table, field, value, field2, value2, field3, value3, idField, id, false);
		}

		/// <summary>
		/// Same flow as ExistsQuery, but the conditions are joined with literal WHERE and AND.
		/// Example: table T, field Code, field2 Year, idField ID and id 5 give "SELECT * FROM T
		/// WHERE Code = @ AND Year = @ AND ID &lt;&gt; 5", with value then value2 bound.
		/// </summary>
		public static bool ExistsQueryOnAlt(string table, string field, string value, string field2, string value2, string field3, string value3, string idField, int id, bool keepOpen)
		{
			bool result = false;
			string text = string.Concat(new string[]
			{
				"SELECT * FROM ",
				table,
				" WHERE ",
				field,
				" = @"
			});
			if (field2 != null && value2 != null)
			{
				text = string.Concat(new string[]
				{
					text,
					" AND ",
					field2,
					" = @"
				});
			}
			if (field3 != null && value3 != null)
			{
				text = string.Concat(new string[]
				{
					text,
					" AND ",
					field3,
					" = @"
				});
			}
			// A negative id adds no exclusion.
			if (id >= 0)
			{
				text = string.Concat(new object[]
				{
					text,
					" AND ",
					idField,
					" <> ",
					id
				});
			}
			if (!keepOpen)
			{
				Utils.OpenConnection();
			}
			OleDbCommand oleDbCommand = new OleDbCommand(text, MainConnection);
			oleDbCommand.Parameters.AddWithValue(StringTable.Get(512906), value);
			if (field2 != null && value2 != null)
			{
				oleDbCommand.Parameters.AddWithValue(StringTable.Get(512922), value2);
			}
			if (field3 != null && value3 != null)
			{
				oleDbCommand.Parameters.AddWithValue(StringTable.Get(512940), value3);
			}
			OleDbDataReader reader = oleDbCommand.ExecuteReader();
			if (reader.HasRows)
			{
				result = true;
			}
			reader.Close();
			if (!keepOpen)
			{
				MainConnection.Close();
			}
			return result;
		}

		/// <summary>
		/// Binds one field as "@" plus its name. Ignore fields get no parameter, matching the
		/// builders, which emit no placeholder for them. A null or DBNull value binds DBNull
		/// whatever the type. The casts unbox, so Value must hold exactly the boxed type; a boxed
		/// long under Integer throws InvalidCastException. DateTime and Now types reach the default
		/// case and bind nothing, because the builders write non-null values of those types
		/// straight into the SQL.
		/// </summary>
		private static void AddParameter(OleDbCommand command, DBQueryField field)
		{
			if (field.DataType == DBDataType.Ignore)
			{
				return;
			}
			if (field.Value == DBNull.Value || field.Value == null)
			{
				command.Parameters.AddWithValue("@" + field.Name, DBNull.Value);
				return;
			}
			switch (field.DataType)
			{
				case DBDataType.String:
				case DBDataType.StringTrim:
					command.Parameters.AddWithValue("@" + field.Name, (string)field.Value);
					return;
				case DBDataType.Integer:
					command.Parameters.AddWithValue("@" + field.Name, (int)field.Value);
					return;
				case DBDataType.Double:
					command.Parameters.AddWithValue("@" + field.Name, (double)field.Value);
					return;
				case DBDataType.Date:
					command.Parameters.AddWithValue("@" + field.Name, (DateTime)field.Value);
					return;
				case DBDataType.Boolean:
					command.Parameters.AddWithValue("@" + field.Name, (bool)field.Value);
					return;
				default:
					return;
			}
		}

		/// <summary>
		/// Computes the next key as MAX of the first field plus one, stores it in fields[0] and
		/// inserts. On an empty table MAX yields DBNull, the cast throws, the exception is
		/// swallowed and the key stays 1. Example: a current maximum of 41 gives 42. The connection
		/// stays open across both steps because InsertRecord expects it.
		/// </summary>
		public static int InsertRecordWithId(List<DBQueryField> fields, string table)
		{
			Utils.OpenConnection();
			OleDbCommand oleDbCommand = new OleDbCommand("SELECT MAX (" + fields[0].Name + ") FROM " + table, MainConnection);
			int num = 1;
			try
			{
				num = (int)oleDbCommand.ExecuteScalar() + 1;
			}
			catch
			{
			}
			fields[0].Value = num;
			DataAccess.InsertRecord(fields, table);
			MainConnection.Close();
			return num;
		}

		/// <summary>
		/// MainConnection must already be open. The column list and the value list grow in one loop
		/// so they stay aligned. Each entry starts with ", ", which Substring(2) strips from the
		/// first. If every field is Ignore, both lists are empty and Substring(2) throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public static void InsertRecord(List<DBQueryField> fields, string table)
		{
			string text = "";
			string text2 = "";
			foreach (DBQueryField dbqueryField in fields)
			{
				if (dbqueryField.DataType != DBDataType.Ignore)
				{
					// A non-null DateTime goes in as a quoted invariant-culture MM/dd/yyyy
					// HH:mm:ss literal, and Now becomes the database's Now(). Neither gets a
					// parameter, which AddParameter matches by skipping those types.
					if (dbqueryField.Value != DBNull.Value && dbqueryField.DataType == DBDataType.DateTime)
					{
						text = text + ", " + dbqueryField.Name;
						text2 = text2 + ", '" + ((DateTime)dbqueryField.Value).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "'";
					}
					else if (dbqueryField.Value != DBNull.Value && dbqueryField.DataType == DBDataType.Now)
					{
						text = text + ", " + dbqueryField.Name;
						text2 += ", Now()";
					}
					else
					{
						text = text + ", " + dbqueryField.Name;
						text2 = text2 + ", @" + dbqueryField.Name;
					}
				}
			}
			OleDbCommand oleDbCommand = new OleDbCommand(string.Concat(new string[]
			{
				"INSERT INTO ",
				table,
				" (",
				text.Substring(2),
				") VALUES (",
				text2.Substring(2),
				")"
			}), MainConnection);
			// Parameters are added in the same field order as the placeholders, because OleDb
			// binds them by position.
			foreach (DBQueryField dbqueryField2 in fields)
			{
				DataAccess.AddParameter(oleDbCommand, dbqueryField2);
			}
			oleDbCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Opens MainConnection, runs UpdateRecordCore and closes it, returning the number of rows
		/// changed.
		/// </summary>
		public static int UpdateRecord(List<DBQueryField> fields, string table)
		{
			Utils.OpenConnection();
			int result = DataAccess.UpdateRecordCore(fields, table);
			MainConnection.Close();
			return result;
		}

		public static int UpdateRecordCore(List<DBQueryField> fields, string table)
		{
			string text = "";
			for (int i = 1; i < fields.Count; i++)
			{
				if (fields[i].DataType != DBDataType.Ignore)
				{
					if (fields[i].Value != DBNull.Value && fields[i].DataType == DBDataType.DateTime)
					{
						string text2 = ((DateTime)fields[i].Value).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
						text = text + ", " + fields[i].Name + "= '" + text2 + "'";
					}
					else if (fields[i].Value != DBNull.Value && fields[i].DataType == DBDataType.Now)
					{
						text = text + ", " + fields[i].Name + "= Now()";
					}
					else
					{
						text = text + ", " + fields[i].Name + "= @" + fields[i].Name;
					}
				}
			}
			OleDbCommand oleDbCommand = new OleDbCommand("UPDATE " + table + " SET " + text.Substring(2) + " WHERE " + fields[0].Name + "= @" + fields[0].Name, MainConnection);
			for (int j = 1; j < fields.Count; j++)
			{
				DataAccess.AddParameter(oleDbCommand, fields[j]);
			}
			// The key is bound last because its placeholder comes last, in the WHERE clause.
			DataAccess.AddParameter(oleDbCommand, fields[0]);
			return oleDbCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Has no WHERE clause, so the listed columns are set on every row of the table. The
		/// connection is opened and closed here.
		/// </summary>
		public static int ExecuteUpdateWithParams(string table, List<DBQueryField> fields)
		{
			string text = "";
			foreach (DBQueryField dbqueryField in fields)
			{
				// Each field becomes ", name= @name", and Substring(2) removes only the leading
				// ", " of the first one.
				text = text + ", " + dbqueryField.Name + "= @" + dbqueryField.Name;
			}
			string queryDBCmd = "UPDATE " + table + " SET " + text.Substring(2);
			Utils.OpenConnection();
			OleDbCommand oleDbCommand = new OleDbCommand(queryDBCmd, MainConnection);
			foreach (DBQueryField field in fields)
			{
				DataAccess.AddParameter(oleDbCommand, field);
			}
			int result = oleDbCommand.ExecuteNonQuery();
			MainConnection.Close();
			return result;
		}

		/// <summary>
		/// Needs MainConnection open and returns the rows affected as reported by the provider.
		/// </summary>
		public static int ExecuteCommand(string query)
		{
			OleDbCommand oleDbCommand = new OleDbCommand(query, MainConnection);
			return oleDbCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Same as ExecuteCommand, but on LocalConnection, which the caller must open.
		/// </summary>
		public static int ExecuteLocalCommand(string query)
		{
			OleDbCommand oleDbCommand = new OleDbCommand(query, LocalConnection);
			return oleDbCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Returns the first column of the first row, or null when the query returns no rows.
		/// MainConnection must be open.
		/// </summary>
		public static object ExecuteScalarQuery(string query)
		{
			OleDbCommand oleDbCommand = new OleDbCommand(query, MainConnection);
			return oleDbCommand.ExecuteScalar();
		}

		/// <summary>
		/// Picks the pattern whose ID equals factorPattern; if none matches, index 0 is used. It
		/// then finds the highest number already used, either from the database or from the
		/// pattern's stored MaxNumber, and formats successive numbers until one gives a code that
		/// no row in codeColumn already holds. MainConnection is used without being opened here.
		/// </summary>
		public static string GenerateNextDocumentNumber(string table, string column, string value, string codeColumn, FactorPatterns factorPattern)
		{
			DateTime? dateTime = null;
			DateTime? dateTime2 = null;
			int num = 0;
			for (int i = 0; i < AppSettings.Patterns.Length; i++)
			{
				if (AppSettings.Patterns[i].ID == (int)factorPattern)
				{
					num = i;
					break;
				}
			}
			int num2 = 1;
			int resetID = Pattern.GetResetID(AppSettings.Patterns[num].ResetCode);
			// Reset ids below 4 are treated as continuous when Utils.SetDates fills the date
			// range.
			bool isContinuous = resetID < 4;
			int pattern_ResetID = 0;
			// Maps 0 to 1, 1 and 4 to 2, 2 and 5 to 3, 3 and 6 to 4, and 7 to 7; any other id
			// leaves 0. Example: reset id 5 gives period 3 with isContinuous false.
			switch (resetID)
			{
				case 0:
					pattern_ResetID = 1;
					break;
				case 1:
				case 4:
					pattern_ResetID = 2;
					break;
				case 2:
				case 5:
					pattern_ResetID = 3;
					break;
				case 3:
				case 6:
					pattern_ResetID = 4;
					break;
				case 7:
					pattern_ResetID = 7;
					break;
			}
			Utils.SetDates(pattern_ResetID, ref dateTime, ref dateTime2, isContinuous);
			Pattern pattern = AppSettings.Patterns[num];
			// TempNumber is seeded with MaxNumber here and overwritten with the starting count
			// once it is known.
			pattern.TempNumber = pattern.MaxNumber;
			// A negative MaxNumber means the start comes from the database: the MAX of column
			// within the date range that Utils.GetDateCmd binds. A DBNull result fails the cast
			// and gives 0.
			if (AppSettings.Patterns[num].MaxNumber < 0)
			{
				OleDbCommand dateCmd = Utils.GetDateCmd("SELECT MAX (" + column + ") FROM " + table + StringTable.Get(513262), value, dateTime, dateTime2);
				try
				{
					num2 = (int)dateCmd.ExecuteScalar();
				}
				catch
				{
					num2 = 0;
				}
			}
			else
			{
				// Otherwise the stored MaxNumber is used only when MaxDate lies within the range;
				// a null bound is not checked. When it lies outside, num2 keeps its initial 1.
				bool flag = true;
				if (dateTime != null && AppSettings.Patterns[num].MaxDate < dateTime.Value)
				{
					flag = false;
				}
				else if (dateTime2 != null && AppSettings.Patterns[num].MaxDate > dateTime2.Value)
				{
					flag = false;
				}
				if (flag)
				{
					num2 = AppSettings.Patterns[num].MaxNumber;
				}
			}
			// Raises the count to Start - 1 so the first candidate is at least Start. Example:
			// Start 100 and num2 1 give 99, so the first candidate is 100.
			if (num2 < AppSettings.Patterns[num].Start - 1)
			{
				num2 = AppSettings.Patterns[num].Start - 1;
			}
			pattern.TempNumber = num2;
			string text = "";
			// Each pass formats the next number with today's date. If the text matches the
			// previous pass, the pattern has stopped changing with the number, and that text is
			// returned. Otherwise rows with that code are counted, and the first code with none is
			// returned.
			for (; ; )
			{
				num2++;
				string text2 = Pattern.GetFactorNumber(DateTime.Today, num2, AppSettings.Patterns[num].PatternCode);
				if (text == text2)
				{
					break;
				}
				text = text2;
				OleDbCommand countCmd = new OleDbCommand("SELECT COUNT (" + column + ") FROM " + table + StringTable.Get(512804) + codeColumn + " = '" + text2 + "'", MainConnection);
				int num3 = 0;
				try
				{
					// A failing count leaves num3 at 0, so that code is treated as free.
					num3 = (int)countCmd.ExecuteScalar();
				}
				catch
				{
				}
				if (num3 == 0)
				{
					return text2;
				}
			}
			return text;
		}

		/// <summary>
		/// Same as HasRecordWithCodeFiltered with no extra filter.
		/// </summary>
		public static bool HasRecordWithCode(string field, string table, int id)
		{
			return DataAccess.HasRecordWithCodeFiltered(field, table, id, "");
		}

		/// <summary>
		/// Counts rows for id, with filter appended verbatim after the id, and returns true when
		/// the count is positive. MainConnection is opened and closed here.
		/// </summary>
		public static bool HasRecordWithCodeFiltered(string field, string table, int id, string filter)
		{
			Utils.OpenConnection();
			int num = (int)DataAccess.ExecuteScalarQuery(string.Concat(new string[]
			{
				"SELECT COUNT(",
				field,
				") AS ",
				field,
				" FROM ",
				table,
				StringTable.Get(448168),
				id.ToString(),
				filter
			}));
			MainConnection.Close();
			return num > 0;
		}

		public static bool IsVersionOlder(string version, string otherVersion)
		{
			Version version2 = new Version(otherVersion);
			Version version1 = new Version(version);
			return version1.CompareTo(version2) < 0;
		}

		/// <summary>
		/// If the running assembly's version is above the one stored in Account, it is written back
		/// and true is returned. Any failure, such as no row, a null value or a closed connection,
		/// gives false. The caller must open the connection.
		/// </summary>
		public static bool TryRecordNewerVersion()
		{
			try
			{
				Version version = new Version((string)DataAccess.ExecuteScalarQuery("SELECT Version FROM Account"));
				Version version2 = Assembly.GetExecutingAssembly().GetName().Version;
				if (version2.CompareTo(version) > 0)
				{
					DataAccess.ExecuteCommand("UPDATE Account SET Version = '" + version2 + "'");
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Compares the stored database version with the running assembly. If the assembly is
		/// newer, it shows a notice and returns false. If the database is newer, it asks, and on
		/// Yes calls Utils.CheckUpdatesNet then Utils.ExitApp, and also returns false. Equal
		/// versions, or any exception, return true. The finally block closes the connection again,
		/// which has no effect if it is already closed.
		/// </summary>
		public static bool CheckVersionAndPrompt()
		{
			try
			{
				Utils.OpenConnection();
				Version version = new Version((string)DataAccess.ExecuteScalarQuery("SELECT Version FROM Account"));
				Version version2 = Assembly.GetExecutingAssembly().GetName().Version;
				if (version2.CompareTo(version) > 0)
				{
					MainConnection.Close();
					MessageBoxFa.Show("ï»£ ï»¨ï»³ﺦﺔ ïº­ïºŽï»£ï»µﻪ ﻩï» ﻣ ïºŽï»˜ﻜï» ﺸïº—ïºŽï»¥ ïº§ïº ï»´ ﻢï»£ ï»´ïºª ïº­ïºŽï»‘ï»±ï»«ﻭ  (" + version2 + ") ïº§ï»‹ﻯﻸﺑ ïº­ïº—ïº¸ï»¤ ïºŽï»¨ï»¥ï»° ﻥï»³ï»£ (" + version, "ï»•ﻰﺘﺑﻻïº§", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
					return false;
				}
				if (version2.CompareTo(version) < 0)
				{
					MainConnection.Close();
					if (MessageBoxFa.Show("ï»£ ï»¨ï»³ﺦﺔ ïº­ïºŽï»£ï»µﻪ ﻩï» ﻣ ïºŽï»˜ﻜï» ﺸïº—ïºŽï»§ ïº§ïº ï»´ ﻢï»£ ï»´ïºª ïº­ïºŽï»‘ï»±ï»«ﻭ  (" + version2 + ") ïº§ï»‹ﻯﻸﺑ ïº­ïº—ïº³ï»³ﻒ ïº­ïº ï»•ﻲïº§ (" + version, "ï»•ﻰﺘﺑﻻïº§", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
					{
						Utils.CheckUpdatesNet();
						Utils.ExitApp();
					}
					return false;
				}
			}
			catch
			{
			}
			finally
			{
				MainConnection.Close();
			}
			return true;
		}

		public static bool CheckRequiredVersion()
		{
			try
			{
				string text = "";
				string text2 = LicenseType;
				if (text2 == "4.2.0" || text2 == "4.3.0")
				{
					text = "2.5.8.0";
				}
				else if (text2 == "4.4.0" || text2 == "4.5.0")
				{
					text = "2.5.9.0";
				}
				else if (text2 == "4.5.4" || text2 == "4.6.0")
				{
					text = "2.5.10.0";
				}
				Utils.OpenConnection();
				Version version = new Version((string)DataAccess.ExecuteScalarQuery("SELECT Version FROM Account"));
				Version version2 = new Version(text);
				if (version2.CompareTo(version) > 0)
				{
					MainConnection.Close();
					MessageBoxFa.Show("ï»£ ï»¨ï»³ﺦﺔ ïº­ïºŽï»£ï»µﻪ ﻩï» ﻣ ïºŽï»˜ï»§ï» ï»³ﻲ ïº§ïº ï»´ ïº­ïºŽï» ïº®ï»§ ï»´ﻭ ïº§ï»”ïº£ïºŽï»¥ (" + version2 + ") ïº§ïº ï»´ ïºŽï»˜ (" + version, "ï»•ﻰﺘﺑﻻïº§", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
					return false;
				}
			}
			catch
			{
			}
			finally
			{
				MainConnection.Close();
			}
			return true;
		}

		/// <summary>
		/// Returns the Account Agent value as text, or the fixed fallback text when the read fails.
		/// </summary>
		public static string ReadDatabaseValue()
		{
			Utils.OpenConnection();
			OleDbCommand oleDbCommand = new OleDbCommand("SELECT Agent FROM Account", MainConnection);
			string result = "ïº¡ï» ï» ";
			try
			{
				result = oleDbCommand.ExecuteScalar().ToString();
			}
			catch
			{
			}
			MainConnection.Close();
			return result;
		}

		/// <summary>
		/// Probes for the LastBackup column and adds it when the probe fails. Any failure of the
		/// probe, not only a missing column, triggers the ALTER. The caller must open
		/// MainConnection.
		/// </summary>
		public static void EnsureSchemaCreated()
		{
			bool flag = true;
			OleDbCommand oleDbCommand = new OleDbCommand("SELECT LastBackup FROM Account", MainConnection);
			try
			{
				oleDbCommand.ExecuteReader().Close();
				flag = false;
			}
			catch
			{
				flag = true;
			}
			if (flag)
			{
				DataAccess.ExecuteCommand("ALTER TABLE Account ADD COLUMN LastBackup DateTime");
			}
		}

		/// <summary>
		/// One-to-one mapping by name; document types not listed map to FinanceTypes.Pay.
		/// </summary>
		public static FinanceTypes MapToFinanceType(DocTypes docType)
		{
			switch (docType)
			{
				case DocTypes.Received:
					return FinanceTypes.Received;
				case DocTypes.Pay:
					return FinanceTypes.Pay;
				case DocTypes.Fund:
					return FinanceTypes.Fund;
				case DocTypes.Harvest:
					return FinanceTypes.Harvest;
				case DocTypes.Income:
					return FinanceTypes.Income;
				case DocTypes.Cost:
					return FinanceTypes.Cost;
				case DocTypes.BuyCheck:
					return FinanceTypes.BuyCheck;
				case DocTypes.SellCheck:
					return FinanceTypes.SellCheck;
				case DocTypes.Transfer:
					return FinanceTypes.Transfer;
				case DocTypes.Wage:
					return FinanceTypes.Wage;
				case DocTypes.Dealing:
					return FinanceTypes.Dealing;
				default:
					return FinanceTypes.Pay;
			}
		}

		/// <summary>
		/// Document types not listed map to the Pay section.
		/// </summary>
		public static SMS.SMSSections MapToSmsSection(DocTypes docType)
		{
			switch (docType)
			{
				case DocTypes.Received:
					return SMS.SMSSections.Receive;
				case DocTypes.Pay:
					return SMS.SMSSections.Pay;
				case DocTypes.Fund:
					return SMS.SMSSections.Fund;
				case DocTypes.Harvest:
					return SMS.SMSSections.Harvest;
				case DocTypes.Income:
					return SMS.SMSSections.Income;
				case DocTypes.Creditor:
					return SMS.SMSSections.AddCreditor;
				case DocTypes.Debtor:
					return SMS.SMSSections.AddDebtor;
				case DocTypes.Enter:
					return SMS.SMSSections.InvEntry;
				case DocTypes.Exit:
					return SMS.SMSSections.InvExit;
				case DocTypes.InBack:
					return SMS.SMSSections.InvInBack;
				case DocTypes.OutBack:
					return SMS.SMSSections.InvOutBack;
				case DocTypes.BuyFactor:
					return SMS.SMSSections.FactorBuy;
				case DocTypes.SellFactor:
					return SMS.SMSSections.FactorSell;
				case DocTypes.BackFactor:
					return SMS.SMSSections.FactorBack;
				case DocTypes.ReturnFactor:
					return SMS.SMSSections.FactorReturn;
				case DocTypes.PreSellFactor:
					return SMS.SMSSections.FactorPrv;
				case DocTypes.Wage:
					return SMS.SMSSections.Wage;
				default:
					return SMS.SMSSections.Pay;
			}
		}

		/// <summary>
		/// Opens the connection only if it is closed and closes only what it opened, so it can run
		/// inside a caller's open session. prefix, code and id are formatted into a query text
		/// taken from StringTable.
		/// </summary>
		public static bool LineCodeExists(string prefix, string code, int id)
		{
			bool isEnabled = DataAccess.EnsureConnectionOpen();
			int num = (int)DataAccess.ExecuteScalarQuery(string.Format(StringTable.Get(515122), prefix, code, id));
			DataAccess.CloseIfOpened(isEnabled);
			return num > 0;
		}

		/// <summary>
		/// Returns 0 when En reads "true" in any letter case, -1 when LastMessage is DBNull, and 1
		/// when LastMessage is more than seven days before today; otherwise 0. Example: eight days
		/// ago gives 1, exactly seven gives 0. Any exception also gives 0. The caller must open the
		/// connection.
		/// </summary>
		public static int GetTrialStatus()
		{
			try
			{
				object obj = DataAccess.ExecuteScalarQuery("SELECT En FROM Account");
				if (obj != DBNull.Value && obj.ToString().ToLower() == "true")
				{
					return 0;
				}
				object obj2 = DataAccess.ExecuteScalarQuery("SELECT LastMessage FROM Account");
				if (obj2 == DBNull.Value)
				{
					return -1;
				}
				if (((DateTime)obj2).Date < DateTime.Today.AddDays(-7.0))
				{
					return 1;
				}
			}
			catch
			{
			}
			return 0;
		}

		public static bool CheckDatabaseFile()
		{
			string arg = AppSettings.AppPath + "\\" + AppSettings.DataFolder + "\\";
			// Directory.Exists tests that the data folder is present.
			if (!Directory.Exists(arg))
			{
				MessageBoxFa.Show("ï»¢ï»´ï» ïº˜ ïº§ï»”ïº°ïº®ï»§ ïºŽï»˜ ïº­ïºŽï»³ïº®ï»§ ï»¥ïº­ïºŽï»¨ïº’ï» ïº˜ ïº­ï»“ï»¤ï»°ï»® (" + arg, "ï» ï»˜ï»´ï»œï»­ ﻩï» ïºŽﺠïº˜", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return false;
			}
			// Opening the connection and reading one Account row shows the file can be used; any
			// exception shows the message and returns false.
			try
			{
				Utils.OpenConnection();
				OleDbDataReader oleDbDataReader = new OleDbCommand("SELECT UserName FROM Account", MainConnection).ExecuteReader();
				oleDbDataReader.Read();
				oleDbDataReader.Close();
				MainConnection.Close();
			}
			catch
			{
				MessageBoxFa.Show("ï»£ï»”ïºŽï»¨ ï»£ï»Ÿï»³ï»ž ïª¿ï»‹ ïºŽï»˜ï»´ï»œï»­ ïºŽï»³ï» ïº ï»´ ﻣ ï»§ï»²ï»Ÿï»³ ﻥïºªï»‹ ïªï» ùïº— ï»¥ðª¾³ðŸ‘†ðª¾ª!", "ï» ﻭïº´ï»´ﺘ", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads DocPath into ServerName and RemoteAccess into UseLocalDatabase. bool.Parse accepts
		/// True or False in any letter case. If the parse fails, ServerName has already been
		/// updated while UseLocalDatabase keeps its old value. LocalConnection is closed in every
		/// case.
		/// </summary>
		internal static void LoadLocalSettings()
		{
			try
			{
				Utils.OpenConnectionLocal();
				OleDbDataReader oleDbDataReader = new OleDbCommand("SELECT DocPath,RemoteAccess FROM Account", DataAccess.LocalConnection).ExecuteReader();
				oleDbDataReader.Read();
				DataAccess.ServerName = oleDbDataReader["DocPath"].ToString();
				DataAccess.UseLocalDatabase = bool.Parse(oleDbDataReader["RemoteAccess"].ToString());
				oleDbDataReader.Close();
			}
			catch
			{
			}
			finally
			{
				DataAccess.LocalConnection.Close();
			}
		}

		/// <summary>
		/// Does nothing when AppSettings.SkipRemoteCheck is set. Otherwise, when the remote flag is
		/// on, it replaces MainConnection and sets AppPath to ServerName before checking that the
		/// remote data folder exists. So on a false return those changes are already in place.
		/// </summary>
		public static bool ConfigureRemoteAccess()
		{
			if (!AppSettings.SkipRemoteCheck)
			{
				DataAccess.LoadLocalSettings();
				if (DataAccess.UseLocalDatabase)
				{
					DataAccess.MainConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DataAccess.ServerName + AppSettings.RemoteDataFolder + "\\" + AppSettings.RemoteDatabaseFile);
					AppSettings.AppPath = DataAccess.ServerName;
					string text = DataAccess.ServerName + AppSettings.RemoteDataFolder + "\\";
					if (!Directory.Exists(text))
					{
						string text2 = text;
						// For a path starting with a backslash, the text shown removes every
						// backslash and appends ":\"; it serves only the message.
						if (text.StartsWith("\\"))
						{
							text2 = text.Replace("\\", "") + ":\\";
						}
						MessageBoxFa.Show("ï»¢ï»´ï» ïº˜ ïº§ï»”ïº°ïº®ï»§ ïºŽï»˜ ïºŽï»³ï» ïº ï»´ ﻣïº„ ïº§ïº— ï»¥ðª¾³ï»¨ï»·ï»ƒðª¾ª ï» ï»“ﻛ ï»¥ï»˜ï» ï»®ï»³ï» ïºŽï»³ ï» ï»˜ï»”ï»ƒ ïºŽï»˜ï»´ï»œï»­ ﻩï» ïºŽﺠïº˜ (" + text2, "ï»•ðª¾³ðª¾³ï»³ï»£ ïº­ï»“ï»˜ï»±ï»®", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// On Yes, clears the remote settings and restarts, so the next start uses the default
		/// database.
		/// </summary>
		public static void ConfirmAndRestartApp()
		{
			if (MessageBoxFa.Show("ðŸ‘†ðª¾ª ï» ï»£ï»ï» ï»ªïº§ïº” ïº­ïºŽï»³ï» ïº ï»´ ﻥïºªï»‹ ﻢﺗï»› ïºŽï»ª ﻥïº£ï»¥ ïº‘ï»´ïºŽï»´ðª¾³ï»” ï»‹ïº„ï»§ðª¾³ðª¾³ï»³ï»µðª¾ª ï»•ﻃ ïº­ï»“ï»¦ï»´ðª¾³ï»” ﻭï»³ ïº­ï»“ðª¾³ï»„ ï»•ï» ï»´ ðª¾ª ﻥïº‘ï» ï»˜ï»” ﻣïº§ï» ïº®ï»­ðª¾³ï»” ðª¾³? ðª¾ª", "ðª¾³ï»”ïº˜", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
			{
				DataAccess.ClearLocalData();
				Utils.RestartApp();
			}
		}

		/// <summary>
		/// Blanks DocPath and turns RemoteAccess off, so LoadLocalSettings leaves UseLocalDatabase
		/// false afterwards.
		/// </summary>
		public static void ClearLocalData()
		{
			Utils.OpenConnectionLocal();
			DataAccess.ExecuteLocalCommand("UPDATE Account Set DocPath = '',RemoteAccess = False");
			DataAccess.LocalConnection.Close();
		}

		/// <summary>
		/// The restriction array fills only TABLE_TYPE, the fourth restriction, so only ordinary
		/// tables are listed, and column 2 of each schema row is TABLE_NAME. The connection is
		/// opened and closed here, so it must be closed on entry.
		/// </summary>
		public static List<string> GetTableNames(OleDbConnection connection)
		{
			string[] array = new string[4];
			array[3] = "TABLE";
			connection.Open();
			DataTable schema = connection.GetSchema("Tables", array);
			connection.Close();
			List<string> list = new List<string>();
			for (int i = 0; i < schema.Rows.Count; i++)
			{
				list.Add(schema.Rows[i][2].ToString());
			}
			return list;
		}

		/// <summary>
		/// Returns true only when this call opened the connection; pass the result to
		/// CloseIfOpened.
		/// </summary>
		public static bool EnsureConnectionOpen()
		{
			bool flag = DataAccess.MainConnection.State != ConnectionState.Open;
			if (flag)
			{
				Utils.OpenConnection();
			}
			return flag;
		}

		public static void CloseIfOpened(bool opened)
		{
			if (opened)
			{
				DataAccess.MainConnection.Close();
			}
		}

		/// <summary>
		/// Returns true when automatic backup is off or not yet due. It is due when BackupDays is 0
		/// or the whole days since LastBackup reach BackupDays; example: 3.5 days elapsed with
		/// BackupDays 3 runs it. After the backup file is confirmed, LastBackup is set to today's
		/// date. A missing file or any exception returns false.
		/// </summary>
		public static bool RunAutoBackup()
		{
			if (!Utils.DisplayData.BackupAuto)
			{
				return true;
			}
			TimeSpan timeSpan = new TimeSpan(DateTime.Now.Ticks);
			TimeSpan timeSpan2 = new TimeSpan(Utils.DisplayData.LastBackup.Ticks);
			if (Utils.DisplayData.BackupDays == 0 || timeSpan.Subtract(timeSpan2).TotalDays >= (double)Utils.DisplayData.BackupDays)
			{
				try
				{
					if (!File.Exists(DataAccess.CreateBackupInPath(Utils.DisplayData.BackupPath, DataAccess.BackupTarget.Auto)))
					{
						return false;
					}
					Utils.OpenConnection();
					DataAccess.ExecuteCommand("UPDATE Account SET LastBackup = " + DateFormatter.ToSqlDate(DateTime.Today) + StringTable.Get(516534));
					MainConnection.Close();
				}
				catch
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Same schedule rule as RunAutoBackup, using the web settings. BackupWebType 0 builds the
		/// FTP form and any other value the mail form. Only a dialog result of OK records today in
		/// LastBackupWeb and returns true.
		/// </summary>
		public static bool RunWebBackup()
		{
			if (!Utils.DisplayData.BackupWebAuto)
			{
				return true;
			}
			TimeSpan timeSpan = new TimeSpan(DateTime.Now.Ticks);
			TimeSpan timeSpan2 = new TimeSpan(Utils.DisplayData.LastBackupWeb.Ticks);
			if (Utils.DisplayData.BackupWebDays == 0 || timeSpan.Subtract(timeSpan2).TotalDays >= (double)Utils.DisplayData.BackupWebDays)
			{
				try
				{
					if (((Utils.DisplayData.BackupWebType == 0) ? new LorreRix.Backup.WebBackupLoadingForm(Utils.DisplayData.BackupWebFtpServer, Utils.DisplayData.BackupWebFtpUser, Utils.DisplayData.BackupWebFtpPass, false) : new LorreRix.Backup.WebBackupLoadingForm(Utils.DisplayData.BackupWebMailServer, Utils.DisplayData.BackupWebPort, Utils.DisplayData.BackupWebSsl, Utils.DisplayData.BackupWebMailUser, Utils.DisplayData.BackupWebMailPass, Utils.DisplayData.BackupWebMailSender, Utils.DisplayData.BackupWebMailReceiver, false)).ShowDialog() == DialogResult.OK)
					{
						Utils.OpenConnection();
						DataAccess.ExecuteCommand("UPDATE Account SET LastBackupWeb = " + DateFormatter.ToSqlDate(DateTime.Today) + StringTable.Get(516574));
						MainConnection.Close();
						return true;
					}
					return false;
				}
				catch
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Backs up into AppPath\Backup with no extra suffix.
		/// </summary>
		public static string CreateBackup(DataAccess.BackupTarget target)
		{
			return DataAccess.CreateBackupInDefaultFolder(target, "");
		}

		/// <summary>
		/// Backs up into the given folder with no extra suffix.
		/// </summary>
		public static string CreateBackupInPath(string path, DataAccess.BackupTarget target)
		{
			return DataAccess.CreateBackupCore(path, target, "");
		}

		public static string CreateBackupInDefaultFolder(DataAccess.BackupTarget target, string suffix)
		{
			string text = AppSettings.AppPath;
			// Checks for a trailing separator so the path does not get a doubled backslash.
			if (text.EndsWith("\\"))
			{
				text += "Backup";
			}
			else
			{
				text += "\\Backup";
			}
			return DataAccess.CreateBackupCore(text, target, suffix);
		}

		/// <summary>
		/// Both tables are indexed by (int)target: the first supplies the folder-name part, the
		/// second the log entry name. Each has 19 entries, so target must be in 0..18. The returned
		/// value is the path of the copied database file, which RunAutoBackup checks for.
		/// </summary>
		public static string CreateBackupCore(string path, DataAccess.BackupTarget target, string suffix)
		{
			string[] array = new string[]
			{
				StringTable.Get(516650),
				StringTable.Get(516658),
				StringTable.Get(516666),
				StringTable.Get(516674),
				StringTable.Get(516682),
				StringTable.Get(516690),
				StringTable.Get(516700),
				StringTable.Get(516710),
				StringTable.Get(516720),
				StringTable.Get(516730),
				StringTable.Get(516740),
				StringTable.Get(516750),
				StringTable.Get(516758),
				StringTable.Get(516768),
				StringTable.Get(516778),
				StringTable.Get(516788),
				StringTable.Get(516798),
				StringTable.Get(516808),
				StringTable.Get(516818)
			};
			string[] array2 = new string[]
			{
				StringTable.Get(516828),
				StringTable.Get(516878),
				StringTable.Get(516920),
				StringTable.Get(516968),
				StringTable.Get(516992),
				StringTable.Get(517026),
				StringTable.Get(517026),
				StringTable.Get(517026),
				StringTable.Get(517026),
				StringTable.Get(517026),
				StringTable.Get(517062),
				StringTable.Get(517090),
				StringTable.Get(517118),
				StringTable.Get(517090),
				StringTable.Get(517140),
				StringTable.Get(517162),
				StringTable.Get(517190),
				StringTable.Get(517026),
				StringTable.Get(517026)
			};
			// The folder name is a second-resolution timestamp plus the target part and suffix.
			// Two backups with the same target and suffix in one second share a folder, and the
			// overwriting copy replaces the first.
			string str = DateTime.Now.ToString("yyMMdd_HHmmss") + array[(int)target] + suffix;
			string text = path;
			if (!text.EndsWith("\\"))
			{
				text += "\\";
			}
			string text2 = "";
			string text3 = "";
			// The remote flag selects both the backup subfolder and which data folder's database
			// file is copied.
			if (DataAccess.UseLocalDatabase)
			{
				text = Path.Combine(text, AppSettings.RemoteBackupFolder + "\\" + str);
				Directory.CreateDirectory(text);
				text2 = Path.Combine(AppSettings.AppPath, AppSettings.RemoteDataFolder + StringTable.Get(12462));
				text3 = Path.Combine(text, AppSettings.RemoteDataFolder + StringTable.Get(12462));
			}
			else
			{
				text = Path.Combine(text, AppSettings.LocalBackupFolder + "\\" + str);
				Directory.CreateDirectory(text);
				text2 = Path.Combine(AppSettings.AppPath, AppSettings.DataFolder + StringTable.Get(12462));
				text3 = Path.Combine(text, AppSettings.DataFolder + StringTable.Get(12462));
			}
			File.Copy(text2, text3, true);
			string result = text3;
			bool flag = false;
			// Only these targets also copy pictures and attachments; any other target, such as
			// Auto or Restore, copies the database file alone.
			switch (target)
			{
				case DataAccess.BackupTarget.Manual:
				case DataAccess.BackupTarget.Merge:
				case DataAccess.BackupTarget.Import:
				case DataAccess.BackupTarget.NewYear:
				case DataAccess.BackupTarget.DeleteYear:
				case DataAccess.BackupTarget.Repair:
				case DataAccess.BackupTarget.Compact:
				case DataAccess.BackupTarget.ClearData:
				case DataAccess.BackupTarget.Transfer:
				case DataAccess.BackupTarget.Reset:
				case DataAccess.BackupTarget.Upgrade:
					flag = true;
					break;
			}
			if (flag)
			{
				string[] array3 = new string[]
				{
					StringTable.Get(517266),
					StringTable.Get(517286),
					StringTable.Get(517318),
					StringTable.Get(517340),
					StringTable.Get(517362),
					StringTable.Get(517384),
					StringTable.Get(517406)
				};
				foreach (string str2 in array3)
				{
					// Each picture is copied on its own, and failures are ignored, so a missing
					// picture does not stop the backup.
					try
					{
						text2 = Path.Combine(AppSettings.AppPath, str2);
						text3 = Path.Combine(text, "Pictures\\" + str2);
						Directory.CreateDirectory(Path.Combine(text, "Pictures"));
						File.Copy(text2, text3, true);
					}
					catch (Exception)
					{
					}
				}
				if (AppSettings.AttachmentsFolder != "")
				{
					text2 = Path.Combine(AppSettings.AppPath, AppSettings.AttachmentsFolder);
					text3 = Path.Combine(text, AppSettings.AttachmentsFolder);
					Utils.CopyDirectory(text2, text3);
				}
			}
			// Logged with Type 1 and the backup file path as its description.
			Log.Insert(new Log
			{
				Name = array2[(int)target],
				Type = 1,
				Desc = result
			});
			return result;
		}

		/// <summary>
		/// Makes a Restore backup, then passes the database path to a helper executable, encrypted
		/// when encryption succeeds and in plain text otherwise. It reads only the first line of
		/// the helper's standard output and maps "0" to "4" to fixed messages. Any other line gets
		/// a general message, and a failure to start gets another. It does not wait for the process
		/// to exit.
		/// </summary>
		public static string RunLicenseCheck()
		{
			DataAccess.CreateBackup(DataAccess.BackupTarget.Restore);
			string text = AppSettings.DataFolder + "\\\\restore " + AppSettings.DatabaseFile;
			try
			{
				text = LicenseHelpers.CryptoHelper.Encrypt(text, "ENCRYPTION_KEY");
			}
			catch
			{
			}
			Process process = new Process
			{
				StartInfo =
				{
					FileName = "EasyBkMiniAp.exe",
					Arguments = text,
					UseShellExecute = false,
					CreateNoWindow = true,
					RedirectStandardOutput = true
				}
			};
			try
			{
				process.Start();
				string text2 = process.StandardOutput.ReadLine();
				string result = "";
				if (!(text2 == "0"))
				{
					if (!(text2 == "1"))
					{
						if (!(text2 == "2"))
						{
							if (!(text2 == "3"))
							{
								if (!(text2 == "4"))
								{
									result = "ï»¢ï»´ï»” ﺨّ*ïº˜ ðŸ‘†!";
								}
								else
								{
									result = "ï» ﻮðª¾ïº˜ï» ï»³ï» ïº ï»´ﺔ!";
								}
							}
							else
							{
								result = "ðª¾ª ï». ï»¥ï»®ïºÙ°ïº— ï»³ ïº­ï»§ðª¾³ðª¾³ï»µ ðª¾ª ï»´ï»‹ðª¾³ï»Ÿ!";
							}
						}
						else
						{
							result = "ðª¾³ï»®ðª¾³ïº˜ðª¾³ï» ï» ïº˜ ïº§ï»”ïº°ïº®ï»§ ðª¾ª!";
						}
					}
					else
					{
						result = "ðª¾ª ï»´ï»¤ ï» ï»“ﻙ!";
					}
				}
				else
				{
					result = "ðª¾³ï»®ðª¾³っðª¾³ïº… ﺂ د ﺧ ﺅﺮﺁت";
				}
				return result;
			}
			catch
			{
				return "ï»«ï»˜ïº´ﻹﺗ ï»¥ï»®ðª¾ª ï»§ ï»³ï»® ðª¾ª!";
			}
		}

		/// <summary>
		/// Holds the SubID that FindFieldBySubId matches, so the method group can be passed to
		/// FirstOrDefault as the predicate.
		/// </summary>
		private sealed class SubIdFilter
		{
			public int TargetSubId;

			internal bool MatchesSubId(DBField item)
			{
				return item.SubID == this.TargetSubId;
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using Config;
using ValdaLor.Code;
using static ValdaLor.Classes.Constants;

namespace Common
{
    /// <summary>
    /// The names under which the program's parts reach the data helper whose core is in
    /// Finance/Data/DataAccess.cs. Every connection name is the one shared connection.
    /// </summary>
    public partial class DatabaseHelper
    {
        public enum BackupTarget
        {
            Auto,
            Manual,
            Merge,
            Import,
            NewYear,
            DeleteYear,
            Repair,
            Compact,
            ClearData,
            Transfer,
            Reset,
            Upgrade,
            Restore
        }

        /// <summary>
        /// The backup kinds as the callers name them; each is one of BackupTarget.
        /// </summary>
        public enum BackupType
        {
            Automatic = BackupTarget.Auto,
            BackgroundUpdating = BackupTarget.Upgrade,
            BeforeUpdate = BackupTarget.Upgrade,
            BeforeUpgrade = BackupTarget.Upgrade,
            ActiveConnection_ = BackupTarget.Upgrade,
            _TabOr = BackupTarget.Upgrade,
            Global = BackupTarget.Upgrade,
            visitor = BackupTarget.Upgrade
        }

        public static bool IsArchive;
        public static bool IsRestricted;
        public static bool IsTrial;
        /// <summary>
        /// The licence's key text that the activation dialog is given; no licence data is here.
        /// </summary>
        public static string sImHxXlnrC = "";
        /// <summary>
        /// Set when the program closes without the exit questions.
        /// </summary>
        public static bool ExitWithoutQuestions;
        private static bool altering;

        /// <summary>
        /// Creates the database from the schema script beside the program when it is absent.
        /// </summary>
        static DatabaseHelper()
        {
            if (File.Exists(Path.Combine(AppSetup.DataFolder, AppSetup.DatabaseFile)))
                return;
            Directory.CreateDirectory(AppSetup.DataFolder);
            string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql"));
            MainConnection.Open();
            foreach (string statement in script.Split(';'))
            {
                if (statement.Trim() != "")
                    ExecuteCommand(statement);
            }
            MainConnection.Close();
        }

        public static OleDbConnection Connection { get { return MainConnection; } }
        public static OleDbConnection Conn { get { return MainConnection; } }
        public static OleDbConnection MyConn { get { return MainConnection; } }
        public static OleDbConnection SharedConnection { get { return MainConnection; } }
        public static OleDbConnection appConnection { get { return MainConnection; } }
        public static OleDbConnection conn { get { return MainConnection; } }
        public static OleDbConnection Database { get { return MainConnection; } }
        public static OleDbConnection ConnLocal { get { return LocalConnection; } }
        public static bool IsLocalDatabase { get { return UseLocalDatabase; } }

        public static void Execute(string query) { ExecuteCommand(query); }
        public static void ExecuteNonQuery(string query) { ExecuteCommand(query); }
        public static void SendQuery(string query) { ExecuteCommand(query); }
        public static void DBCommandExcute(string query) { ExecuteCommand(query); }
        public static void ExecuteScript(string query) { ExecuteCommand(query); }
        public static int execute_nonequery(string query) { return ExecuteCommand(query); }

        /// <summary>
        /// Runs a schema change on its own connection; one that is already made fails and is
        /// ignored.
        /// </summary>
        public static void TryExecute(string query)
        {
            bool open = EnsureConnectionOpen();
            try
            {
                ExecuteCommand(query);
            }
            catch
            {
            }
            CloseIfOpened(open);
        }

        /// <summary>
        /// Runs one command on its own connection; the backup kind names the database, and this
        /// program has one.
        /// </summary>
        public static void ExecuteOn(BackupType type, string query, bool ignoreErrors)
        {
            if (!ignoreErrors)
            {
                bool open = EnsureConnectionOpen();
                ExecuteCommand(query);
                CloseIfOpened(open);
                return;
            }
            TryExecute(query);
        }

        public static object ExecuteScalar(string query) { return ExecuteScalarQuery(query); }
        public static object GetValue(string query) { return ExecuteScalarQuery(query); }
        public static object GetScalar(string query) { return ExecuteScalarQuery(query); }

        public static bool OpenIfClosed() { return EnsureConnectionOpen(); }

        public static int Insert(List<DBQueryField> fields, string table) { return InsertRecordWithId(fields, table); }
        public static void InsertPartial(List<DBQueryField> fields, string table) { InsertRecord(fields, table); }
        public static int Update(List<DBQueryField> fields, string table) { return UpdateRecord(fields, table); }
        public static void UpdatePartial(List<DBQueryField> fields, string table) { UpdateRecordCore(fields, table); }

        public static string GenerateNumber(string table, string column, string value, string codeColumn, FactorPatterns factorPattern)
        {
            return GenerateNextDocumentNumber(table, column, value, codeColumn, factorPattern);
        }

        /// <summary>
        /// The id the next row of table gets: one past the highest value of field, or 1.
        /// </summary>
        public static int GetMaxFieldValue(string table, string field)
        {
            bool open = EnsureConnectionOpen();
            object max = ExecuteScalarQuery("SELECT MAX([" + field + "]) FROM [" + table + "]");
            CloseIfOpened(open);
            return max is int ? (int)max + 1 : 1;
        }

        /// <summary>
        /// Marks a write in progress; hand the result to AlterDone when the write is over.
        /// </summary>
        public static bool IsAlter()
        {
            bool was = altering;
            altering = true;
            return was;
        }

        public static void AlterDone(bool was)
        {
            altering = was;
        }

        public static FinanceTypes GetDocType(DocTypes docType) { return MapToFinanceType(docType); }
        public static SMS.SMSSections GetSmsSectionId(DocTypes docType) { return MapToSmsSection(docType); }
        public static SMS.SMSSections ToDocTypeId(DocTypes docType) { return MapToSmsSection(docType); }

        public static bool NeedsUpgrade(string version, string step) { return IsVersionOlder(version, step); }

        /// <summary>
        /// The version of the database's schema.
        /// </summary>
        public static string GetDatabaseVersion()
        {
            bool open = EnsureConnectionOpen();
            string version = ExecuteScalarQuery("SELECT Version FROM Account").ToString();
            CloseIfOpened(open);
            return version;
        }

        /// <summary>
        /// True on the first start of a program newer than the database, which then records the
        /// new version.
        /// </summary>
        public static bool IsFirstRun() { return TryRecordNewerVersion(); }

        public static void Backup(BackupType type, string suffix, bool log)
        {
            if (type == BackupType.Automatic)
                RunAutoBackup();
            else
                CreateBackupInDefaultFolder((BackupTarget)type, suffix);
        }

        public static void BackupDatabase(BackupType type, string suffix, bool log) { Backup(type, suffix, log); }
        public static void CreateBackup(BackupType type, string suffix, bool log) { Backup(type, suffix, log); }
        public static void CreateBackup(BackupType type, bool log) { Backup(type, "", log); }

        public static void BackupAndExit(BackupType type, bool log)
        {
            Backup(type, "", log);
            Utils.ExitApp();
        }

        /// <summary>
        /// -1 when an automatic backup is due, the days since the last backup when a manual one
        /// is, otherwise 0.
        /// </summary>
        public static int CheckBackup()
        {
            int days = (int)(DateTime.Today - Utils.DisplayData.LastBackup.Date).TotalDays;
            if (days < Utils.DisplayData.BackupDays)
                return 0;
            return Utils.DisplayData.BackupAuto ? -1 : Math.Max(days, 1);
        }

        /// <summary>
        /// False when no backup was made this month.
        /// </summary>
        public static bool HasBackupThisMonth()
        {
            DateTime? from = null, to = null;
            Utils.SetDates(3, ref from, ref to);
            return Utils.DisplayData.LastBackup >= from.Value;
        }

        /// <summary>
        /// False when the web backup is on and its time has come without one being sent.
        /// </summary>
        public static bool IsWebBackupSent()
        {
            return !Utils.DisplayData.BackupWebAuto
                || (DateTime.Today - Utils.DisplayData.LastBackupWeb.Date).TotalDays < Utils.DisplayData.BackupWebDays;
        }
    }
}

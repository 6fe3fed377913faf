/*
 * Runs version-gated upgrade steps against the shared OleDb Connection, each reading a stored
 * version and acting only when NeedsUpgrade reports it is behind a given target. ExportReport
 * reads three rows of one column, builds a delimited values string from them and inserts it when a
 * count query returns zero, then copies one install file over five targets. EnsureSchema probes
 * with a query and, only if that query throws, backs up, runs one command, then NotifyAccessForms,
 * then a second command. NotifyAccessForms buffers its rows before issuing one command per form it
 * can match.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;

using Strings;
using ValdaLor.Classes;
using Config;

using Common;

namespace App.Diagnostics
{
    internal partial class DatabaseUpdater : DatabaseHelper
    {
        private static void ExportReport()
        {
            // This default stays whenever the query fails, including a null result, because
            // ToString then throws into the empty catch.
            string version = StringTable.Get(150580);
            OleDbCommand dt = new OleDbCommand(StringTable.Get(150598), Connection);
            try { version = dt.ExecuteScalar().ToString(); }
            catch { }
            if (NeedsUpgrade(version, StringTable.Get(151024)))
            {
                char[] separator = new char[] { '#' };

                dt = new OleDbCommand(StringTable.Get(151038), Connection);
                // The Read results are never checked, so fewer than three rows makes a later
                // indexer call throw.
                OleDbDataReader id = dt.ExecuteReader();
                id.Read();

                string firstValue = id[StringTable.Get(64790)].ToString();

                id.Read();
                // The second row must split into at least 44 fields, since index 43 is read.
                string[] fields = id[StringTable.Get(64790)].ToString().Split(separator);

                // Each flag is true only when its field equals this one looked-up string.
                bool flag7 = fields[7] == StringTable.Get(7252);
                bool flag42 = fields[42] == StringTable.Get(7252);
                bool flag43 = fields[43] == StringTable.Get(7252);
                id.Read();

                // The third row needs at least nine entries (indexes 0 to 8), and rows[0] must
                // parse as an int or int.Parse throws.
                string[] rows = id[StringTable.Get(64790)].ToString().Split(ValdaLor.Code.Utils.SepRows, StringSplitOptions.None);

                int firstRow = int.Parse(rows[0]);
                // The reader is closed here, before any further commands run on the same
                // Connection.
                id.Close();

                string delimiter = StringTable.Get(25310);
                string listSeparator = StringTable.Get(16888);

                // The first and second groups use rows 1, 3, 5, 7, and the third uses rows 2, 4,
                // 6, 8; the later groups are prefixed by listSeparator.
                string values = string.Format(StringTable.Get(25320), flag7, delimiter, firstRow, delimiter, rows[1], delimiter, rows[3], delimiter, rows[5], delimiter, rows[7], delimiter, flag43, delimiter, flag42, delimiter, firstValue);
                values = values + string.Format(StringTable.Get(151214), listSeparator, flag7, delimiter, firstRow, delimiter,
                    rows[1], delimiter, rows[3], delimiter, rows[5], delimiter, rows[7], delimiter, flag43, delimiter, flag42, delimiter, firstValue);
                values = values + string.Format(StringTable.Get(151214), listSeparator, flag7, delimiter, firstRow, delimiter,
                    rows[2], delimiter, rows[4], delimiter, rows[6], delimiter, rows[8], delimiter, flag43, delimiter, flag42, delimiter, firstValue);

                // Two more fixed groups are appended, each with five empty fields in the middle.
                values = values + listSeparator + StringTable.Get(151342) + delimiter + StringTable.Get(7252) + delimiter + delimiter + delimiter + delimiter + delimiter + 
                    StringTable.Get(151342) + delimiter + StringTable.Get(151342) + delimiter;
                values = values + listSeparator + StringTable.Get(151342) + delimiter + StringTable.Get(7252) + delimiter + delimiter + delimiter + delimiter + delimiter + 
                    StringTable.Get(151342) + delimiter + StringTable.Get(151342) + delimiter;
                // The insert runs only when the count is 0, so a second run does not add the
                // values again; the cast throws if the scalar is not a boxed int.
                if ((int)GetScalar(StringTable.Get(151356)) == 0)
                {
                    ExecuteCommand(StringTable.Get(151464) + values + StringTable.Get(151620));
                }

                try
                {
                    // Each copy overwrites its target; a failing copy silently skips the copies
                    // after it.
                    File.Copy(AppSetup.InstallDirectory + StringTable.Get(151628), AppSetup.InstallDirectory + StringTable.Get(25190), true);
                    File.Copy(AppSetup.InstallDirectory + StringTable.Get(151628), AppSetup.InstallDirectory + StringTable.Get(25214), true);
                    File.Copy(AppSetup.InstallDirectory + StringTable.Get(151628), AppSetup.InstallDirectory + StringTable.Get(25238), true);
                    File.Copy(AppSetup.InstallDirectory + StringTable.Get(151628), AppSetup.InstallDirectory + StringTable.Get(25262), true);
                    File.Copy(AppSetup.InstallDirectory + StringTable.Get(151628), AppSetup.InstallDirectory + StringTable.Get(25286), true);
                }
                catch
                {
                }
            }
        }

        private static void EnsureSchema()
        {
                string version = StringTable.Get(150580);
                OleDbCommand dt = new OleDbCommand(StringTable.Get(150598), Connection);
                try { version = dt.ExecuteScalar().ToString(); }
                catch { }
                if (!NeedsUpgrade(version, StringTable.Get(151650)))
                    return;

                bool missing = false;
                // This is a probe: only an exception counts as missing, and a successful query
                // leaves everything unchanged.
                dt = new OleDbCommand(StringTable.Get(151664), Connection);
                try
                {
                    dt.ExecuteScalar();
                }
                catch
                {
                    missing = true;
                }

                if (missing)
                {
                    // The backup is taken before any schema command runs.
                    CreateBackup(BackupType.visitor, false);

                    ExecuteCommand(StringTable.Get(151736));
                    NotifyAccessForms();
                    ExecuteCommand(StringTable.Get(152428));
                }
        }


        private static void NotifyAccessForms()
        {
            // Rows are buffered so the reader is closed before ExecuteCommand runs.
            List<FormEntry> entries = new List<FormEntry>();

            OleDbCommand dt = new OleDbCommand(StringTable.Get(152474), Connection);
            OleDbDataReader id = dt.ExecuteReader();
            while (id.Read())
            {
                // int.Parse throws on an empty or non-numeric column value.
                FormEntry entry = new FormEntry() { Ordinal = int.Parse(id[StringTable.Get(152562)].ToString()), Rank = int.Parse(id[StringTable.Get(51838)].ToString()), FormName = id[StringTable.Get(152582)].ToString() };
                entries.Add(entry);
            }
            id.Close();

            // The counter advances only on matches, so numbering stays contiguous; for example,
            // three entries with an unmatched middle one give 1 and 2.
            int counter = 0;
            foreach (var item in entries)
            {
                int index = GetCodeForName(item.FormName);

                // A negative code means the name matched no AccessForm, and that entry is skipped.
                if (index >= 0)
                {
                    AccessForm form = UserAccess.AccessForms[index];
                    counter++;
                    ExecuteCommand(string.Format(StringTable.Get(152602), counter, item.Rank, form.Id, form.Tag, 1));
                }
            }
        }

        /// <summary>
        /// One stored access row as NotifyAccessForms reads it.
        /// </summary>
        private class FormEntry
        {
            public int Ordinal;
            public int Rank;
            public string FormName;
        }
    }
}

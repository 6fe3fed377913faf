using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Config;
using ValdaLor.Code;

namespace LorreRix.Report
{
    /// <summary>
    /// The backups that DatabaseHelper made into its default folder between two dates, with the
    /// files each holds and their size.
    /// </summary>
    public class BackupReportForm : TableReportForm
    {
        public BackupReportForm()
        {
            Text = "گزارش پشتیبان ها";
            ReportTitle = Text;
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("پشتیبان", "", ColumnKind.Text);
            AddColumn("تاریخ", "", ColumnKind.Text);
            AddColumn("ساعت", "", ColumnKind.Text);
            AddColumn("تعداد فایل", "", ColumnKind.Text);
            AddColumn("حجم (کیلوبایت)", "", ColumnKind.Text);
        }

        protected override void ReadRows()
        {
            // The folder that DataAccess.CreateBackupInDefaultFolder writes into; each backup is
            // a folder named by the time it was made (yyMMdd_HHmmss and its kind).
            string folder = AppSetup.AppPath;
            folder += folder.EndsWith("\\") ? "Backup" : "\\Backup";
            folder += "\\" + AppSetup.LocalBackupFolder;
            if (!Directory.Exists(folder))
                return;
            List<string> backups = new List<string>(Directory.GetDirectories(folder));
            backups.Sort();
            foreach (string backup in backups)
            {
                string name = Path.GetFileName(backup);
                DateTime made;
                if (name.Length < 13 || !DateTime.TryParseExact(name.Substring(0, 13), "yyMMdd_HHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out made))
                    made = Directory.GetCreationTime(backup);
                if (made.Date < StartDate || made.Date > EndDate)
                    continue;
                string[] files = Directory.GetFiles(backup, "*", SearchOption.AllDirectories);
                long size = 0;
                foreach (string file in files)
                    size += new FileInfo(file).Length;
                AddRow((rows.Count + 1).ToString(), name, Formatters.DateFormatter.ToPersianDate(made), made.ToString("HH:mm:ss"),
                    files.Length.ToString(), FormatQuantity(Math.Ceiling(size / 1024.0)));
            }
        }
    }
}

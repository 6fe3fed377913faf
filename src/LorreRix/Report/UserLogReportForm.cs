using System.Collections.Generic;
using ValdaLor.Classes;

namespace LorreRix.Report
{
    /// <summary>
    /// The event log (GLOS) between two dates through ValdaLor.Classes.Log, by user.
    /// </summary>
    public class UserLogReportForm : TableReportForm
    {
        public UserLogReportForm()
        {
            Text = "گزارش فعالیت کاربران";
            ReportTitle = Text;
            AddColumn("ردیف", "", ColumnKind.Row);
            AddColumn("کد", "", ColumnKind.Text);
            AddColumn("تاریخ", "", ColumnKind.Text);
            AddColumn("ساعت", "", ColumnKind.Text);
            AddColumn("عنوان", "", ColumnKind.Text);
            AddColumn("شرح", "", ColumnKind.Text);
            AddColumn("کاربر", "", ColumnKind.Text);
            FilterTitle = "کاربر";
            FilterQuery = "SELECT ID, UserName FROM Users ORDER BY UserName";
        }

        /// <summary>
        /// Rows come from Log.GetList, not Query, so the columns carry no source field.
        /// </summary>
        protected override void ReadRows()
        {
            // Log.GetList opens and closes the shared connection itself.
            Common.DatabaseHelper.Connection.Close();
            // A filter of 0 means all users and is passed as null.
            List<Log> logs = Log.GetList("DateAndTime", true, StartDate, EndDate, SelectedFilter == 0 ? (int?)null : SelectedFilter);
            foreach (Log log in logs)
            {
                // The row number follows the rows added so far, so the third log gets 3; the full
                // name is added in brackets only when not empty.
                AddRow((rows.Count + 1).ToString(), log.ID.ToString(), Formatters.DateFormatter.ToPersianDate(log.DateAndTime),
                    log.DateAndTime.ToString("HH:mm:ss"), log.Name, log.Desc, log.UserName + (log.UserFullName != "" ? " (" + log.UserFullName + ")" : ""));
            }
            // Reopens the connection closed above for the rest of the form.
            ValdaLor.Code.Utils.OpenConnection();
        }
    }
}

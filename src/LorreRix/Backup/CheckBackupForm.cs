using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using Formatters;
using LorreRix.Properties;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace LorreRix.Backup
{
    /// <summary>
    /// Opened at the start when a backup is due: a backup now, or later.
    /// </summary>
    public partial class CheckBackupForm : LocalProForm
    {
        public CheckBackupForm()
        {
            InitializeComponent();
            Init();
        }

        private void CheckBackupForm_Load(object sender, EventArgs e)
        {
            // Both sides are midnights, so the gap counts whole calendar days: a backup on the 3rd
            // and a check on the 10th give 7, whatever the hour.
            int days = (int)(DateTime.Today - Utils.DisplayData.LastBackup.Date).TotalDays;
            lblInfo.Text = days + " روز از آخرین پشتیبان گذشته است. اکنون پشتیبان گرفته شود؟";
        }

        private void btnNow_Click(object sender, EventArgs e)
        {
            try
            {
                string path = Utils.DisplayData.BackupPath;
                // An empty BackupPath means no folder is set, so CreateBackup chooses the place;
                // otherwise the file goes into that folder.
                string file = path == "" ? DatabaseHelper.CreateBackup(DatabaseHelper.BackupTarget.Manual) : DatabaseHelper.CreateBackupInPath(path, DatabaseHelper.BackupTarget.Manual);
                // The date of the backup goes where DisplayInfo reads LastBackup from.
                Utils.OpenConnection();
                OleDbCommand command = new OleDbCommand("UPDATE [Settings] SET [date] = ? WHERE [id] = 5", DatabaseHelper.Connection);
                command.Parameters.AddWithValue("@date", DateFormatter.ToPersianDate(DateTime.Today));
                command.ExecuteNonQuery();
                DatabaseHelper.Connection.Close();
                // Reread so LastBackup holds today's date and the next count starts from it.
                Utils.DisplayData.Read();
                MessageBoxFa.Show("پشتیبان ذخیره شد:\r\n" + file, Resources.App_Name, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                // OK tells the caller the backup was taken; closing through btnLater leaves it
                // Cancel.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch
            {
                // Closing an already closed connection does nothing, so this covers failures
                // before and after OpenConnection.
                DatabaseHelper.Connection.Close();
                MessageBoxFa.Show(Resources.Backup_Error, Resources.App_Name, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
        }

        private void btnLater_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

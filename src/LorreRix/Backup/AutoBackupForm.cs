using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace LorreRix.Backup
{
    /// <summary>
    /// The automatic backup's settings (on or off, every how many days, into which folder), in
    /// the settings row that DisplayInfo reads and DatabaseHelper.CheckBackup goes by.
    /// </summary>
    public partial class AutoBackupForm : LocalProForm
    {
        public AutoBackupForm()
        {
            InitializeComponent();
            Init();
        }

        private void AutoBackupForm_Load(object sender, EventArgs e)
        {
            chkAuto.Checked = Utils.DisplayData.BackupAuto;
            // Clamped into the spinner's range because setting Value outside Minimum to Maximum
            // throws; a stored 400 shows as 365.
            numDays.Value = Math.Min(Math.Max(Utils.DisplayData.BackupDays, (int)numDays.Minimum), (int)numDays.Maximum);
            txtPath.Text = Utils.DisplayData.BackupPath;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (dlgFolder.ShowDialog() == DialogResult.OK)
                txtPath.Text = dlgFolder.SelectedPath;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A folder is required only when automatic backup is on, so turning it off may save an
            // empty path.
            if (chkAuto.Checked && txtPath.Text.Trim() == "")
            {
                MessageBoxFa.Show("پوشه پشتیبان را انتخاب کنید.", "هشدار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("UPDATE [Settings] SET [value] = ? WHERE [id] = 5", DatabaseHelper.Connection);
            // One '#'-joined value in row 5, such as "True#7#D:\Backup", in the order on/off,
            // days, folder.
            command.Parameters.AddWithValue("@value", chkAuto.Checked + "#" + (int)numDays.Value + "#" + txtPath.Text.Trim());
            command.ExecuteNonQuery();
            DatabaseHelper.Connection.Close();
            // Re-read so DisplayData reflects the saved row at once.
            Utils.DisplayData.Read();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

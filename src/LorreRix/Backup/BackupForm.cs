using System;
using System.Windows.Forms;
using Common;
using LorreRix.Properties;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace LorreRix.Backup
{
    /// <summary>
    /// A backup of the database into a folder the user picks.
    /// </summary>
    public partial class BackupForm : LocalProForm
    {
        public BackupForm()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// The backup that goes before a change to the whole database. When it cannot be made the
        /// user decides whether the change goes on without it.
        /// </summary>
        internal static bool BackupBefore(DatabaseHelper.BackupTarget target)
        {
            try
            {
                DatabaseHelper.CreateBackup(target);
                return true;
            }
            catch
            {
                return MessageBoxFa.Show(Resources.Backup_Error + "\r\nبدون پشتیبان ادامه می دهید؟", Resources.App_Name, MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (dlgFolder.ShowDialog() == DialogResult.OK)
                txtPath.Text = dlgFolder.SelectedPath;
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            if (txtPath.Text.Trim() == "")
            {
                MessageBoxFa.Show("پوشه پشتیبان را انتخاب کنید.", "هشدار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            try
            {
                string file = DatabaseHelper.CreateBackupInPath(txtPath.Text.Trim(), DatabaseHelper.BackupTarget.Manual);
                MessageBoxFa.Show("پشتیبان ذخیره شد:\r\n" + file, Resources.App_Name, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch
            {
                MessageBoxFa.Show(Resources.Backup_Error, Resources.App_Name, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
        }
    }
}

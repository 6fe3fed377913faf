using System;
using System.IO;
using System.Windows.Forms;
using Common;
using LorreRix.Properties;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace LorreRix.Backup
{
    /// <summary>
    /// Puts a backup in the database's place and starts the program again.
    /// </summary>
    public partial class RestoreForm : LocalProForm
    {
        public RestoreForm()
        {
            InitializeComponent();
            Init();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (dlgFile.ShowDialog() == DialogResult.OK)
                txtFile.Text = dlgFile.FileName;
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            // Trimmed so a pasted path with spaces still matches. An empty or missing file stops
            // here, before any connection is closed.
            string file = txtFile.Text.Trim();
            if (file == "")
            {
                MessageBoxFa.Show("فایل پشتیبان را انتخاب کنید.", "هشدار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (!File.Exists(file))
            {
                MessageBoxFa.Show("فایل پشتیبان پیدا نشد.", "هشدار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (MessageBoxFa.Show("اطلاعات فعلی جای خود را به پشتیبان می دهد و برنامه دوباره اجرا می شود. ادامه می دهید؟", Resources.App_Name, MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;

            // Both connections name the same file, and neither may hold it while it is replaced.
            DatabaseHelper.Connection.Close();
            DatabaseHelper.ConnLocal.Close();
            // Any existing file is accepted. The dialog's filter only guides the choice.
            File.Copy(file, DatabaseHelper.Connection.DataSource, true);
            // Restart so the program opens the restored file with fresh connections.
            Utils.RestartApp();
        }
    }
}

using System;
using System.Linq;
using System.Windows.Forms;
using Common;
using LorreRix.Properties;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace LorreRix.Backup
{
    /// <summary>
    /// Empties the data tables after a backup; the settings, the users and their rights, the
    /// numbering patterns and the fixed kinds stay.
    /// </summary>
    public partial class DatabaseResetForm : LocalProForm
    {
        /// <summary>
        /// Only these tables keep their rows. Matching ignores case, so "settings" stays too. Every
        /// other table in the file is emptied, including tables added later.
        /// </summary>
        private static readonly string[] KeptTables =
        {
            "Settings", "usrSettings", "Account", "Users", "UserAccess", "HesabVars", "DisplayData",
            "SMS", "Pattern", "CustomShow", "CustomSort", "Form", "OutgType"
        };

        public DatabaseResetForm()
        {
            InitializeComponent();
            Init();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            if (MessageBoxFa.Show("همه اطلاعات ثبت شده پاک می شود و تنظیمات و کاربران می مانند. ادامه می دهید؟", Resources.App_Name, MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;
            // Nothing is deleted unless the backup succeeds. A failed or cancelled backup ends
            // here.
            if (!BackupForm.BackupBefore(DatabaseHelper.BackupTarget.Reset))
                return;

            DatabaseHelper.Connection.Close();
            var tables = DatabaseHelper.GetTableNames(DatabaseHelper.Connection)
                .Where(t => !KeptTables.Contains(t, StringComparer.OrdinalIgnoreCase)).ToList();
            Utils.OpenConnection();
            // Brackets let table names with spaces or reserved words through. The list was taken
            // before any delete, so it does not change during the loop.
            foreach (string table in tables)
                DatabaseHelper.ExecuteCommand("DELETE FROM [" + table + "]");
            DatabaseHelper.Connection.Close();
            MessageBoxFa.Show("اطلاعات پاک شد.", Resources.App_Name, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

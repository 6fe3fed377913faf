using System;
using System.IO;
using System.Windows.Forms;
using Common;
using LorreRix.Properties;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace LorreRix.Backup
{
    /// <summary>
    /// Compacts the database file through Jet's engine: a compacted copy takes the file's place.
    /// </summary>
    public partial class DatabaseOptimiseForm : LocalProForm
    {
        public DatabaseOptimiseForm()
        {
            InitializeComponent();
            Init();
        }

        private void btnOptimise_Click(object sender, EventArgs e)
        {
            string file = DatabaseHelper.Connection.DataSource;
            string compacted = file + ".compact";
            // Both connections must let go of the file before the engine reads it and the copy
            // overwrites it.
            DatabaseHelper.Connection.Close();
            DatabaseHelper.ConnLocal.Close();
            try
            {
                long before = new FileInfo(file).Length;
                // CompactDatabase will not write over an existing file, so a leftover from an
                // earlier run is removed first.
                if (File.Exists(compacted))
                    File.Delete(compacted);
                new JRO.JetEngine().CompactDatabase(DatabaseHelper.Connection.ConnectionString, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + compacted);
                // Until here the original is untouched, so a failure above leaves it as it was.
                File.Copy(compacted, file, true);
                File.Delete(compacted);
                // Sizes are whole KB, rounded down: 1,536,000 bytes shows 1500 KB.
                lblInfo.Text = "حجم پیش از بهینه سازی: " + before / 1024 + " KB، پس از آن: " + new FileInfo(file).Length / 1024 + " KB";
                MessageBoxFa.Show("بانک اطلاعاتی بهینه شد.", Resources.App_Name, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBoxFa.Show("خطا در بهینه سازی بانک اطلاعاتی\r\n" + ex.Message, Resources.App_Name, MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            }
        }
    }
}

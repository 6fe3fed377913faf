using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// Settings page for the shared-folder database: Account.DocPath and Account.RemoteAccess of the
    /// local database, read at start by DatabaseHelper.ConfigureRemoteAccess.
    /// </summary>
    public class NetworkSettings : UserControl
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxNetwork;
        private CheckBox checkRemoteAccess;
        private Label labelPath;
        private TextBox textPath;
        private Button buttonBrowse;
        private Label labelHelp;
        private Button buttonSave;

        public NetworkSettings()
        {
            InitializeComponent();
        }

        public void Init()
        {
            DatabaseHelper.LoadLocalSettings();
            textPath.Text = DatabaseHelper.ServerName;
            checkRemoteAccess.Checked = DatabaseHelper.UseLocalDatabase;
            // The state is set here as well because CheckedChanged fires only when Checked
            // actually changes.
            textPath.Enabled = buttonBrowse.Enabled = checkRemoteAccess.Checked;
        }

        private void checkRemoteAccess_CheckedChanged(object sender, EventArgs e)
        {
            textPath.Enabled = buttonBrowse.Enabled = checkRemoteAccess.Checked;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = textPath.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    textPath.Text = dialog.SelectedPath;
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string path = textPath.Text.Trim();
            if (checkRemoteAccess.Checked)
            {
                // An empty path is rejected only when the shared folder is enabled.
                if (path == "")
                {
                    MessageBoxFa.Show("پوشه سرور را وارد کنید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    return;
                }
                // A trailing separator is ensured, e.g. \\Server\Share becomes \\Server\Share\.
                if (!path.EndsWith("\\") && !path.EndsWith("/"))
                    path += "\\";
            }
            else
            {
                // The path is cleared when unchecked so a stale folder is not stored.
                path = "";
            }
            textPath.Text = path;

            Utils.OpenConnectionLocal();
            // There is no WHERE clause, so every Account row gets the same values.
            OleDbCommand command = new OleDbCommand("UPDATE Account SET DocPath = ?, RemoteAccess = ?", DatabaseHelper.LocalConnection);
            command.Parameters.AddWithValue("@DocPath", path);
            command.Parameters.AddWithValue("@RemoteAccess", checkRemoteAccess.Checked);
            command.ExecuteNonQuery();
            DatabaseHelper.LocalConnection.Close();
            // Nothing here reconnects. The values take effect only when they are read at the next
            // start.
            MessageBoxFa.Show("تنظیمات شبکه ذخیره شد و پس از اجرای دوباره برنامه اعمال می شود", "ذخیره", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBoxNetwork = new System.Windows.Forms.GroupBox();
            this.checkRemoteAccess = new System.Windows.Forms.CheckBox();
            this.labelPath = new System.Windows.Forms.Label();
            this.textPath = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.labelHelp = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBoxNetwork.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxNetwork
            // 
            this.groupBoxNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxNetwork.Controls.Add(this.checkRemoteAccess);
            this.groupBoxNetwork.Controls.Add(this.labelPath);
            this.groupBoxNetwork.Controls.Add(this.textPath);
            this.groupBoxNetwork.Controls.Add(this.buttonBrowse);
            this.groupBoxNetwork.Controls.Add(this.labelHelp);
            this.groupBoxNetwork.Location = new System.Drawing.Point(333, 12);
            this.groupBoxNetwork.Name = "groupBoxNetwork";
            this.groupBoxNetwork.Size = new System.Drawing.Size(580, 170);
            this.groupBoxNetwork.TabIndex = 0;
            this.groupBoxNetwork.TabStop = false;
            this.groupBoxNetwork.Text = "اتصال به دیتابیس شبکه";
            // 
            // checkRemoteAccess
            // 
            this.checkRemoteAccess.Location = new System.Drawing.Point(15, 27);
            this.checkRemoteAccess.Name = "checkRemoteAccess";
            this.checkRemoteAccess.Size = new System.Drawing.Size(550, 24);
            this.checkRemoteAccess.TabIndex = 0;
            this.checkRemoteAccess.Text = "استفاده از دیتابیس پوشه اشتراکی سرور";
            this.checkRemoteAccess.CheckedChanged += new System.EventHandler(this.checkRemoteAccess_CheckedChanged);
            // 
            // labelPath
            // 
            this.labelPath.Location = new System.Drawing.Point(465, 65);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(100, 24);
            this.labelPath.TabIndex = 1;
            this.labelPath.Text = "پوشه سرور:";
            // 
            // textPath
            // 
            this.textPath.Location = new System.Drawing.Point(100, 62);
            this.textPath.Name = "textPath";
            this.textPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textPath.Size = new System.Drawing.Size(355, 24);
            this.textPath.TabIndex = 2;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(15, 60);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(75, 28);
            this.buttonBrowse.TabIndex = 3;
            this.buttonBrowse.Text = "انتخاب...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // labelHelp
            // 
            this.labelHelp.Location = new System.Drawing.Point(15, 100);
            this.labelHelp.Name = "labelHelp";
            this.labelHelp.Size = new System.Drawing.Size(550, 55);
            this.labelHelp.TabIndex = 4;
            this.labelHelp.Text = "پوشه ای از سرور که پوشه Data برنامه در آن است، مثال: \\\\Server\\LorreRix\\ . تغییرات پس از اجرای دوباره برنامه اعمال می شود.";
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSave.Location = new System.Drawing.Point(12, 405);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(110, 32);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "ذخیره";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // NetworkSettings
            // 
            this.Controls.Add(this.groupBoxNetwork);
            this.Controls.Add(this.buttonSave);
            this.Name = "NetworkSettings";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(925, 478);
            this.groupBoxNetwork.ResumeLayout(false);
            this.groupBoxNetwork.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

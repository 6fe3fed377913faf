using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// Settings page for the tax system (Moadian) values of Utils.DisplayData: national and economic code,
    /// YektaTax and the private key in their Settings rows, and TpUID in the show string.
    /// </summary>
    public class MovadianSettings : UserControl
    {
        /// <summary>
        /// Positions count rows in the order SELECT * returns them, 1 being the first. Row 10 holds
        /// the joined tax fields and row 18 the private key.
        /// </summary>
        private const int TaxInfoRow = 10;
        private const int PrivateKeyRow = 18;

        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxMovadian;
        private Label labelNationalCode;
        private TextBox textNationalCode;
        private Label labelEconomicalCode;
        private TextBox textEconomicalCode;
        private Label labelYektaTax;
        private TextBox textYektaTax;
        private Label labelPrivateKey;
        private TextBox textPrivateKey;
        private CheckBox checkTpUID;
        private Button buttonSave;

        public MovadianSettings()
        {
            InitializeComponent();
        }

        public void Init()
        {
            DisplayInfo info = Utils.DisplayData;
            textNationalCode.Text = info.NationalCodeText;
            textEconomicalCode.Text = info.EconomicalCodeText;
            textYektaTax.Text = info.YektaTax;
            textPrivateKey.Text = info.PrivateKey;
            // Only the value 2 checks the box. Save writes back 2 or 1.
            checkTpUID.Checked = info.TpUID == 2;
        }

        /// <summary>
        /// Writes the value of the Settings row that DisplayInfo.Read reads at the given position (1 is the first).
        /// </summary>
        internal static void SaveSettingsRow(int position, string value)
        {
            Utils.OpenConnection();
            try
            {
                OleDbDataReader reader = new OleDbCommand("SELECT * FROM Settings", DatabaseHelper.Connection).ExecuteReader();
                // There is no ORDER BY, so a position relies on the table's natural order matching
                // DisplayInfo.Read. The position must not exceed the row count.
                for (int i = 0; i < position; i++)
                    reader.Read();
                object id = reader[0];
                // Column 0 is used as the key and column 1 as the value, by the names the reader
                // reports.
                string sql = "UPDATE [Settings] SET [" + reader.GetName(1) + "] = ? WHERE [" + reader.GetName(0) + "] = ?";
                // The reader is closed before the update runs on the same connection.
                reader.Close();
                OleDbCommand command = new OleDbCommand(sql, DatabaseHelper.Connection);
                // OleDb binds ? by position, not by name, so the value must be added before the
                // id.
                command.Parameters.AddWithValue("@value", value);
                command.Parameters.AddWithValue("@id", id);
                command.ExecuteNonQuery();
            }
            finally
            {
                DatabaseHelper.Connection.Close();
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            DisplayInfo info = Utils.DisplayData;
            info.NationalCodeText = textNationalCode.Text.Trim();
            info.EconomicalCodeText = textEconomicalCode.Text.Trim();
            info.YektaTax = textYektaTax.Text.Trim();
            info.PrivateKey = textPrivateKey.Text.Trim();
            info.TpUID = checkTpUID.Checked ? 2 : 1;
            // Every field of the row is rewritten in the order DisplayInfo.Read splits it,
            // including fields this page does not edit.
            SaveSettingsRow(TaxInfoRow, string.Join(Utils.SepRow, info.PostalCodeText, info.NationalCodeText, info.ShShText, info.EconomicalCodeText, info.SellerText, info.CompanyType, info.YektaTax));
            SaveSettingsRow(PrivateKeyRow, info.PrivateKey);
            info.Save();
            MessageBoxFa.Show("تنظیمات سامانه مودیان ذخیره شد", "ذخیره", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBoxMovadian = new System.Windows.Forms.GroupBox();
            this.labelNationalCode = new System.Windows.Forms.Label();
            this.textNationalCode = new System.Windows.Forms.TextBox();
            this.labelEconomicalCode = new System.Windows.Forms.Label();
            this.textEconomicalCode = new System.Windows.Forms.TextBox();
            this.labelYektaTax = new System.Windows.Forms.Label();
            this.textYektaTax = new System.Windows.Forms.TextBox();
            this.labelPrivateKey = new System.Windows.Forms.Label();
            this.textPrivateKey = new System.Windows.Forms.TextBox();
            this.checkTpUID = new System.Windows.Forms.CheckBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBoxMovadian.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMovadian
            // 
            this.groupBoxMovadian.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxMovadian.Controls.Add(this.labelNationalCode);
            this.groupBoxMovadian.Controls.Add(this.textNationalCode);
            this.groupBoxMovadian.Controls.Add(this.labelEconomicalCode);
            this.groupBoxMovadian.Controls.Add(this.textEconomicalCode);
            this.groupBoxMovadian.Controls.Add(this.labelYektaTax);
            this.groupBoxMovadian.Controls.Add(this.textYektaTax);
            this.groupBoxMovadian.Controls.Add(this.labelPrivateKey);
            this.groupBoxMovadian.Controls.Add(this.textPrivateKey);
            this.groupBoxMovadian.Controls.Add(this.checkTpUID);
            this.groupBoxMovadian.Location = new System.Drawing.Point(333, 12);
            this.groupBoxMovadian.Name = "groupBoxMovadian";
            this.groupBoxMovadian.Size = new System.Drawing.Size(580, 370);
            this.groupBoxMovadian.TabIndex = 0;
            this.groupBoxMovadian.TabStop = false;
            this.groupBoxMovadian.Text = "سامانه مودیان";
            // 
            // labelNationalCode
            // 
            this.labelNationalCode.Location = new System.Drawing.Point(400, 30);
            this.labelNationalCode.Name = "labelNationalCode";
            this.labelNationalCode.Size = new System.Drawing.Size(165, 24);
            this.labelNationalCode.TabIndex = 0;
            this.labelNationalCode.Text = "شناسه ملی / کد ملی:";
            // 
            // textNationalCode
            // 
            this.textNationalCode.Location = new System.Drawing.Point(150, 27);
            this.textNationalCode.Name = "textNationalCode";
            this.textNationalCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textNationalCode.Size = new System.Drawing.Size(240, 24);
            this.textNationalCode.TabIndex = 1;
            // 
            // labelEconomicalCode
            // 
            this.labelEconomicalCode.Location = new System.Drawing.Point(400, 65);
            this.labelEconomicalCode.Name = "labelEconomicalCode";
            this.labelEconomicalCode.Size = new System.Drawing.Size(165, 24);
            this.labelEconomicalCode.TabIndex = 2;
            this.labelEconomicalCode.Text = "کد اقتصادی:";
            // 
            // textEconomicalCode
            // 
            this.textEconomicalCode.Location = new System.Drawing.Point(150, 62);
            this.textEconomicalCode.Name = "textEconomicalCode";
            this.textEconomicalCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textEconomicalCode.Size = new System.Drawing.Size(240, 24);
            this.textEconomicalCode.TabIndex = 3;
            // 
            // labelYektaTax
            // 
            this.labelYektaTax.Location = new System.Drawing.Point(400, 100);
            this.labelYektaTax.Name = "labelYektaTax";
            this.labelYektaTax.Size = new System.Drawing.Size(165, 24);
            this.labelYektaTax.TabIndex = 4;
            this.labelYektaTax.Text = "شناسه یکتای حافظه مالیاتی:";
            // 
            // textYektaTax
            // 
            this.textYektaTax.Location = new System.Drawing.Point(150, 97);
            this.textYektaTax.Name = "textYektaTax";
            this.textYektaTax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textYektaTax.Size = new System.Drawing.Size(240, 24);
            this.textYektaTax.TabIndex = 5;
            // 
            // labelPrivateKey
            // 
            this.labelPrivateKey.Location = new System.Drawing.Point(400, 135);
            this.labelPrivateKey.Name = "labelPrivateKey";
            this.labelPrivateKey.Size = new System.Drawing.Size(165, 24);
            this.labelPrivateKey.TabIndex = 6;
            this.labelPrivateKey.Text = "کلید خصوصی:";
            // 
            // textPrivateKey
            // 
            this.textPrivateKey.Location = new System.Drawing.Point(15, 132);
            this.textPrivateKey.Multiline = true;
            this.textPrivateKey.Name = "textPrivateKey";
            this.textPrivateKey.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.textPrivateKey.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textPrivateKey.Size = new System.Drawing.Size(375, 185);
            this.textPrivateKey.TabIndex = 7;
            // 
            // checkTpUID
            // 
            this.checkTpUID.Location = new System.Drawing.Point(15, 330);
            this.checkTpUID.Name = "checkTpUID";
            this.checkTpUID.Size = new System.Drawing.Size(550, 24);
            this.checkTpUID.TabIndex = 8;
            this.checkTpUID.Text = "چاپ شناسه مالیاتی (TpUID) در فاکتور";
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
            // MovadianSettings
            // 
            this.Controls.Add(this.groupBoxMovadian);
            this.Controls.Add(this.buttonSave);
            this.Name = "MovadianSettings";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(925, 478);
            this.groupBoxMovadian.ResumeLayout(false);
            this.groupBoxMovadian.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

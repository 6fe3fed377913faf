using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using Config;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// Settings page for the document-number patterns of AppSetup.Patterns, stored in table [Pattern].
    /// </summary>
    public class PatternSettings : UserControl
    {
        /// <summary>
        /// A name's index is what gets stored as ResetCode. The order must match Pattern.GetResetID
        /// and must stay fixed.
        /// </summary>
        private static readonly string[] ResetNames = { "روزانه", "هفتگی (شمسی)", "ماهانه (شمسی)", "سالانه (شمسی)", "هفتگی (میلادی)", "ماهانه (میلادی)", "سالانه (میلادی)", "بدون شروع مجدد" };

        private System.ComponentModel.IContainer components;
        private DataGridView gridPatterns;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colPatternCode;
        private DataGridViewComboBoxColumn colReset;
        private DataGridViewTextBoxColumn colStart;
        private Label labelHelp;
        private Button buttonSave;

        public PatternSettings()
        {
            InitializeComponent();
            // Items are filled before Init adds rows, since a combo cell whose value is not in
            // Items raises DataError.
            colReset.Items.AddRange(ResetNames);
        }

        public void Init()
        {
            gridPatterns.Rows.Clear();
            foreach (Pattern p in AppSetup.Patterns)
            {
                int reset = Pattern.GetResetID(p.ResetCode);
                // An unknown reset id falls back to the first name, so the cell value is always
                // one of the Items.
                if (reset < 0 || reset >= ResetNames.Length)
                    reset = 0;
                gridPatterns.Rows.Add(p.Name, p.PatternCode, ResetNames[reset], p.Start.ToString());
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // A cell still being edited is committed so that its value gets read.
            gridPatterns.EndEdit();
            int[] starts = new int[AppSetup.Patterns.Length];
            // Grid rows are index-matched to AppSetup.Patterns as Init added them. All rows are
            // checked before any write.
            for (int i = 0; i < starts.Length; i++)
            {
                DataGridViewRow row = gridPatterns.Rows[i];
                if (!int.TryParse(Convert.ToString(row.Cells[3].Value), out starts[i]) || starts[i] < 1 || Convert.ToString(row.Cells[1].Value).Trim() == "")
                {
                    MessageBoxFa.Show("الگو و شماره شروع ردیف " + (i + 1) + " معتبر نیست", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    gridPatterns.CurrentCell = row.Cells[1];
                    return;
                }
            }

            Utils.OpenConnection();
            try
            {
                for (int i = 0; i < starts.Length; i++)
                {
                    DataGridViewRow row = gridPatterns.Rows[i];
                    int id = AppSetup.Patterns[i].ID;
                    // Each row is deleted and reinserted under the same ID. With no transaction,
                    // an error midway leaves earlier rows already replaced.
                    OleDbCommand delete = new OleDbCommand("DELETE FROM [Pattern] WHERE [ID] = ?", DatabaseHelper.Connection);
                    delete.Parameters.AddWithValue("@ID", id);
                    delete.ExecuteNonQuery();
                    OleDbCommand insert = new OleDbCommand("INSERT INTO [Pattern] ([ID], [PatternCode], [ResetCode], [Start]) VALUES (?, ?, ?, ?)", DatabaseHelper.Connection);
                    insert.Parameters.AddWithValue("@ID", id);
                    insert.Parameters.AddWithValue("@PatternCode", Convert.ToString(row.Cells[1].Value).Trim());
                    // IndexOf gives -1 for unknown text, which is clamped to 0. For example, the
                    // fourth name is stored as "3".
                    insert.Parameters.AddWithValue("@ResetCode", Math.Max(0, Array.IndexOf(ResetNames, Convert.ToString(row.Cells[2].Value))).ToString());
                    insert.Parameters.AddWithValue("@Start", starts[i]);
                    insert.ExecuteNonQuery();
                }
            }
            finally
            {
                DatabaseHelper.Connection.Close();
            }
            Pattern.ReadDB();
            MessageBoxFa.Show("الگوهای شماره گذاری ذخیره شد", "ذخیره", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridPatterns = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPatternCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReset = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelHelp = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridPatterns)).BeginInit();
            this.SuspendLayout();
            // 
            // gridPatterns
            // 
            this.gridPatterns.AllowUserToAddRows = false;
            this.gridPatterns.AllowUserToDeleteRows = false;
            this.gridPatterns.AllowUserToResizeRows = false;
            this.gridPatterns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridPatterns.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridPatterns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colName, this.colPatternCode, this.colReset, this.colStart });
            this.gridPatterns.Location = new System.Drawing.Point(12, 12);
            this.gridPatterns.MultiSelect = false;
            this.gridPatterns.Name = "gridPatterns";
            this.gridPatterns.RowHeadersVisible = false;
            this.gridPatterns.Size = new System.Drawing.Size(901, 380);
            this.gridPatterns.TabIndex = 0;
            // 
            // colName
            // 
            this.colName.HeaderText = "سند";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.FillWeight = 30F;
            // 
            // colPatternCode
            // 
            this.colPatternCode.HeaderText = "الگوی شماره";
            this.colPatternCode.Name = "colPatternCode";
            this.colPatternCode.FillWeight = 30F;
            // 
            // colReset
            // 
            this.colReset.HeaderText = "شروع مجدد شماره";
            this.colReset.Name = "colReset";
            this.colReset.FillWeight = 25F;
            // 
            // colStart
            // 
            this.colStart.HeaderText = "شماره شروع";
            this.colStart.Name = "colStart";
            this.colStart.FillWeight = 15F;
            // 
            // labelHelp
            // 
            this.labelHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHelp.Location = new System.Drawing.Point(140, 405);
            this.labelHelp.Name = "labelHelp";
            this.labelHelp.Size = new System.Drawing.Size(773, 40);
            this.labelHelp.TabIndex = 1;
            this.labelHelp.Text = "در الگو yyyy و yy سال، MM ماه، dd روز و NNN شمارنده (به طول تعداد N) است؛ مثال: yy-NNNN";
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSave.Location = new System.Drawing.Point(12, 405);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(110, 32);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "ذخیره";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // PatternSettings
            // 
            this.Controls.Add(this.gridPatterns);
            this.Controls.Add(this.labelHelp);
            this.Controls.Add(this.buttonSave);
            this.Name = "PatternSettings";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(925, 478);
            ((System.ComponentModel.ISupportInitialize)(this.gridPatterns)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

namespace LorreRix.Help
{
    partial class CalcHelpForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.ComboBox cmbFrom;
        private System.Windows.Forms.ComboBox cmbTo;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label lblResult;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.cmbFrom = new System.Windows.Forms.ComboBox();
            this.cmbTo = new System.Windows.Forms.ComboBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            System.Windows.Forms.Control[] fields = { this.cmbGroup, this.txtValue, this.cmbFrom, this.cmbTo, this.lblResult };
            string[] captions = { "کمیت", "مقدار", "از واحد", "به واحد", "نتیجه" };
            string[] names = { "cmbGroup", "txtValue", "cmbFrom", "cmbTo", "lblResult" };
            for (int i = 0; i < fields.Length; i++)
            {
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.Location = new System.Drawing.Point(320, 17 + i * 30);
                label.Size = new System.Drawing.Size(70, 22);
                label.Text = captions[i];
                fields[i].Location = new System.Drawing.Point(15, 15 + i * 30);
                fields[i].Name = names[i];
                fields[i].Size = new System.Drawing.Size(295, 22);
                fields[i].TabIndex = i;
                System.Windows.Forms.ComboBox combo = fields[i] as System.Windows.Forms.ComboBox;
                if (combo != null)
                    combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.Controls.Add(label);
                this.Controls.Add(fields[i]);
            }
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.Convert_Changed);
            this.cmbFrom.SelectedIndexChanged += new System.EventHandler(this.Convert_Changed);
            this.cmbTo.SelectedIndexChanged += new System.EventHandler(this.Convert_Changed);
            this.txtValue.TextChanged += new System.EventHandler(this.Convert_Changed);
            this.txtValue.Text = "1";
            // 
            // CalcHelpForm
            // 
            this.ClientSize = new System.Drawing.Size(400, 165);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalcHelpForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ماشین حساب تبدیل واحد";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

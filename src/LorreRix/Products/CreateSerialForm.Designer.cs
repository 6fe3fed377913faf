namespace LorreRix.Products
{
    partial class CreateSerialForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.TextBox txtPrefix;
        private System.Windows.Forms.TextBox txtStart;
        private System.Windows.Forms.CheckBox chkOnlyEmpty;
        private System.Windows.Forms.Button btnCreate;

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
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.txtStart = new System.Windows.Forms.TextBox();
            this.chkOnlyEmpty = new System.Windows.Forms.CheckBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            System.Windows.Forms.Control[] fields = { this.cmbGroup, this.txtPrefix, this.txtStart };
            string[] captions = { "گروه کالا", "پیشوند", "شماره شروع" };
            string[] names = { "cmbGroup", "txtPrefix", "txtStart" };
            for (int i = 0; i < fields.Length; i++)
            {
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.Location = new System.Drawing.Point(250, 17 + i * 30);
                label.Size = new System.Drawing.Size(80, 22);
                label.Text = captions[i];
                fields[i].Location = new System.Drawing.Point(15, 15 + i * 30);
                fields[i].Name = names[i];
                fields[i].Size = new System.Drawing.Size(225, 22);
                fields[i].TabIndex = i;
                this.Controls.Add(label);
                this.Controls.Add(fields[i]);
            }
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.txtStart.Text = "1";
            // 
            // chkOnlyEmpty
            // 
            this.chkOnlyEmpty.Checked = true;
            this.chkOnlyEmpty.Location = new System.Drawing.Point(15, 105);
            this.chkOnlyEmpty.Name = "chkOnlyEmpty";
            this.chkOnlyEmpty.Size = new System.Drawing.Size(225, 22);
            this.chkOnlyEmpty.TabIndex = 3;
            this.chkOnlyEmpty.Text = "فقط کالاهای بدون سریال";
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(15, 140);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(90, 30);
            this.btnCreate.TabIndex = 4;
            this.btnCreate.Text = "ساخت سریال";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // CreateSerialForm
            // 
            this.AcceptButton = this.btnCreate;
            this.ClientSize = new System.Drawing.Size(345, 185);
            this.Controls.Add(this.chkOnlyEmpty);
            this.Controls.Add(this.btnCreate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateSerialForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ساخت سریال کالا";
            this.Load += new System.EventHandler(this.CreateSerialForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

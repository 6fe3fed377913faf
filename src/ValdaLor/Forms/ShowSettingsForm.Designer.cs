namespace ValdaLor.Forms
{
    partial class ShowSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.columnList = new System.Windows.Forms.CheckedListBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(0, 0);
            // 
            // lblFormName
            // 
            this.lblFormName.Size = new System.Drawing.Size(300, 50);
            // 
            // lblSep
            // 
            this.lblSep.Size = new System.Drawing.Size(300, 1);
            // 
            // columnList
            // 
            this.columnList.CheckOnClick = true;
            this.columnList.Location = new System.Drawing.Point(15, 60);
            this.columnList.Name = "columnList";
            this.columnList.Size = new System.Drawing.Size(270, 300);
            this.columnList.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(90, 370);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "ثبت";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // ShowSettingsForm
            // 
            this.AcceptButton = this.btnSave;
            this.ClientSize = new System.Drawing.Size(300, 415);
            this.Controls.Add(this.columnList);
            this.Controls.Add(this.btnSave);
            this.Name = "ShowSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ShowSettingsForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckedListBox columnList;
        private System.Windows.Forms.Button btnSave;
    }
}

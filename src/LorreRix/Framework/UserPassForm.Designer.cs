namespace LorreRix.Framework
{
    partial class UserPassForm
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
            this.lblOld = new System.Windows.Forms.Label();
            this.txtOld = new System.Windows.Forms.TextBox();
            this.lblNew = new System.Windows.Forms.Label();
            this.txtNew = new System.Windows.Forms.TextBox();
            this.lblRepeat = new System.Windows.Forms.Label();
            this.txtRepeat = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(0, 0);
            // 
            // lblFormName
            // 
            this.lblFormName.Size = new System.Drawing.Size(350, 50);
            // 
            // lblSep
            // 
            this.lblSep.Size = new System.Drawing.Size(350, 1);
            // 
            // lblOld
            // 
            this.lblOld.Location = new System.Drawing.Point(225, 72);
            this.lblOld.Name = "lblOld";
            this.lblOld.Size = new System.Drawing.Size(110, 20);
            this.lblOld.TabIndex = 1;
            this.lblOld.Text = "رمز عبور فعلی:";
            // 
            // txtOld
            // 
            this.txtOld.Location = new System.Drawing.Point(15, 70);
            this.txtOld.Name = "txtOld";
            this.txtOld.PasswordChar = '*';
            this.txtOld.Size = new System.Drawing.Size(205, 20);
            this.txtOld.TabIndex = 2;
            // 
            // lblNew
            // 
            this.lblNew.Location = new System.Drawing.Point(225, 104);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(110, 20);
            this.lblNew.TabIndex = 3;
            this.lblNew.Text = "رمز عبور جدید:";
            // 
            // txtNew
            // 
            this.txtNew.Location = new System.Drawing.Point(15, 102);
            this.txtNew.Name = "txtNew";
            this.txtNew.PasswordChar = '*';
            this.txtNew.Size = new System.Drawing.Size(205, 20);
            this.txtNew.TabIndex = 4;
            // 
            // lblRepeat
            // 
            this.lblRepeat.Location = new System.Drawing.Point(225, 136);
            this.lblRepeat.Name = "lblRepeat";
            this.lblRepeat.Size = new System.Drawing.Size(110, 20);
            this.lblRepeat.TabIndex = 5;
            this.lblRepeat.Text = "تکرار رمز جدید:";
            // 
            // txtRepeat
            // 
            this.txtRepeat.Location = new System.Drawing.Point(15, 134);
            this.txtRepeat.Name = "txtRepeat";
            this.txtRepeat.PasswordChar = '*';
            this.txtRepeat.Size = new System.Drawing.Size(205, 20);
            this.txtRepeat.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(115, 172);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 29);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "ذخیره";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // UserPassForm
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 215);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtRepeat);
            this.Controls.Add(this.lblRepeat);
            this.Controls.Add(this.txtNew);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.txtOld);
            this.Controls.Add(this.lblOld);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserPassForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تغییر رمز عبور";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblOld;
        internal System.Windows.Forms.TextBox txtOld;
        private System.Windows.Forms.Label lblNew;
        internal System.Windows.Forms.TextBox txtNew;
        private System.Windows.Forms.Label lblRepeat;
        internal System.Windows.Forms.TextBox txtRepeat;
        internal System.Windows.Forms.Button btnSave;
    }
}

namespace ValdaLor.Forms
{
    partial class ExcelImportWizardForm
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
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnSample = new System.Windows.Forms.Button();
            this.chkCanUpdate = new System.Windows.Forms.CheckBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.lvRows = new System.Windows.Forms.ListView();
            this.lblInfo = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(0, 0);
            // 
            // lblFormName
            // 
            this.lblFormName.Size = new System.Drawing.Size(700, 50);
            // 
            // lblSep
            // 
            this.lblSep.Size = new System.Drawing.Size(700, 1);
            // 
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point(590, 68);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(100, 17);
            this.lblFile.Text = "فایل اکسل";
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(200, 65);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(380, 21);
            this.txtFile.TabIndex = 2;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(110, 63);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(80, 25);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "انتخاب...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnSample
            // 
            this.btnSample.Location = new System.Drawing.Point(10, 63);
            this.btnSample.Name = "btnSample";
            this.btnSample.Size = new System.Drawing.Size(90, 25);
            this.btnSample.TabIndex = 4;
            this.btnSample.Text = "فایل نمونه";
            this.btnSample.UseVisualStyleBackColor = true;
            this.btnSample.Click += new System.EventHandler(this.btnSample_Click);
            // 
            // chkCanUpdate
            // 
            this.chkCanUpdate.Location = new System.Drawing.Point(450, 96);
            this.chkCanUpdate.Name = "chkCanUpdate";
            this.chkCanUpdate.Size = new System.Drawing.Size(240, 20);
            this.chkCanUpdate.TabIndex = 5;
            this.chkCanUpdate.Text = "ویرایش رکوردهای موجود";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(10, 94);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(180, 27);
            this.btnImport.TabIndex = 6;
            this.btnImport.Text = "خواندن و ثبت";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lvRows
            // 
            this.lvRows.FullRowSelect = true;
            this.lvRows.GridLines = true;
            this.lvRows.Location = new System.Drawing.Point(10, 130);
            this.lvRows.Name = "lvRows";
            this.lvRows.RightToLeftLayout = true;
            this.lvRows.Size = new System.Drawing.Size(680, 300);
            this.lvRows.TabIndex = 7;
            this.lvRows.UseCompatibleStateImageBehavior = false;
            this.lvRows.View = System.Windows.Forms.View.Details;
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(10, 438);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(680, 20);
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Excel (*.xlsx)|*.xlsx";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Excel (*.xlsx)|*.xlsx";
            // 
            // ExcelImportWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 465);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnSample);
            this.Controls.Add(this.chkCanUpdate);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.lvRows);
            this.Controls.Add(this.lblInfo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExcelImportWizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ورود اطلاعات از اکسل";
            this.Load += new System.EventHandler(this.ExcelImportWizardForm_Load);
            this.Controls.SetChildIndex(this.lblFormName, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.lblSep, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnSample;
        private System.Windows.Forms.CheckBox chkCanUpdate;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.ListView lvRows;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}

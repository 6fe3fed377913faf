namespace LorreRix.Setting
{
    partial class PrintSettingForm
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
            this.paperLabel = new System.Windows.Forms.Label();
            this.paperComboBox = new System.Windows.Forms.ComboBox();
            this.a4Label = new System.Windows.Forms.Label();
            this.a4ComboBox = new System.Windows.Forms.ComboBox();
            this.a5Label = new System.Windows.Forms.Label();
            this.a5ComboBox = new System.Windows.Forms.ComboBox();
            this.rollLabel = new System.Windows.Forms.Label();
            this.rollComboBox = new System.Windows.Forms.ComboBox();
            this.rasmiLabel = new System.Windows.Forms.Label();
            this.rasmiComboBox = new System.Windows.Forms.ComboBox();
            this.partsList = new System.Windows.Forms.CheckedListBox();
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
            this.lblFormName.Size = new System.Drawing.Size(350, 50);
            // 
            // lblSep
            // 
            this.lblSep.Size = new System.Drawing.Size(350, 1);
            // 
            // paperLabel
            // 
            this.paperLabel.Location = new System.Drawing.Point(200, 60);
            this.paperLabel.Name = "paperLabel";
            this.paperLabel.Size = new System.Drawing.Size(135, 21);
            this.paperLabel.Text = "کاغذ فاکتور";
            // 
            // paperComboBox
            // 
            this.paperComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paperComboBox.Items.AddRange(new object[] { "A4", "A5" });
            this.paperComboBox.Location = new System.Drawing.Point(15, 60);
            this.paperComboBox.Name = "paperComboBox";
            this.paperComboBox.Size = new System.Drawing.Size(180, 21);
            this.paperComboBox.TabIndex = 0;
            // 
            // a4Label
            // 
            this.a4Label.Location = new System.Drawing.Point(200, 90);
            this.a4Label.Name = "a4Label";
            this.a4Label.Size = new System.Drawing.Size(135, 21);
            this.a4Label.Text = "قالب A4";
            // 
            // a4ComboBox
            // 
            this.a4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.a4ComboBox.Items.AddRange(new object[] { "قالب ۱", "قالب ۲", "قالب ۳" });
            this.a4ComboBox.Location = new System.Drawing.Point(15, 90);
            this.a4ComboBox.Name = "a4ComboBox";
            this.a4ComboBox.Size = new System.Drawing.Size(180, 21);
            this.a4ComboBox.TabIndex = 1;
            // 
            // a5Label
            // 
            this.a5Label.Location = new System.Drawing.Point(200, 120);
            this.a5Label.Name = "a5Label";
            this.a5Label.Size = new System.Drawing.Size(135, 21);
            this.a5Label.Text = "قالب A5";
            // 
            // a5ComboBox
            // 
            this.a5ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.a5ComboBox.Items.AddRange(new object[] { "قالب ۱", "قالب ۲", "قالب ۳" });
            this.a5ComboBox.Location = new System.Drawing.Point(15, 120);
            this.a5ComboBox.Name = "a5ComboBox";
            this.a5ComboBox.Size = new System.Drawing.Size(180, 21);
            this.a5ComboBox.TabIndex = 2;
            // 
            // rollLabel
            // 
            this.rollLabel.Location = new System.Drawing.Point(200, 150);
            this.rollLabel.Name = "rollLabel";
            this.rollLabel.Size = new System.Drawing.Size(135, 21);
            this.rollLabel.Text = "قالب فیش";
            // 
            // rollComboBox
            // 
            this.rollComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rollComboBox.Items.AddRange(new object[] { "قالب ۱", "قالب ۲", "قالب ۳" });
            this.rollComboBox.Location = new System.Drawing.Point(15, 150);
            this.rollComboBox.Name = "rollComboBox";
            this.rollComboBox.Size = new System.Drawing.Size(180, 21);
            this.rollComboBox.TabIndex = 3;
            // 
            // rasmiLabel
            // 
            this.rasmiLabel.Location = new System.Drawing.Point(200, 180);
            this.rasmiLabel.Name = "rasmiLabel";
            this.rasmiLabel.Size = new System.Drawing.Size(135, 21);
            this.rasmiLabel.Text = "قالب فاکتور رسمی";
            // 
            // rasmiComboBox
            // 
            this.rasmiComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rasmiComboBox.Items.AddRange(new object[] { "قالب ۱", "قالب ۲", "قالب ۳" });
            this.rasmiComboBox.Location = new System.Drawing.Point(15, 180);
            this.rasmiComboBox.Name = "rasmiComboBox";
            this.rasmiComboBox.Size = new System.Drawing.Size(180, 21);
            this.rasmiComboBox.TabIndex = 4;
            // 
            // partsList
            // 
            this.partsList.CheckOnClick = true;
            this.partsList.Items.AddRange(new object[] { "شماره فاکتور", "تاریخ فاکتور", "ردیف", "کد کالا", "تعداد", "واحد", "توضیحات", "مانده حساب" });
            this.partsList.Location = new System.Drawing.Point(15, 210);
            this.partsList.Name = "partsList";
            this.partsList.Size = new System.Drawing.Size(320, 130);
            this.partsList.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(115, 350);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 30);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "ثبت";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // PrintSettingForm
            // 
            this.AcceptButton = this.btnSave;
            this.ClientSize = new System.Drawing.Size(350, 395);
            this.Controls.Add(this.paperLabel);
            this.Controls.Add(this.paperComboBox);
            this.Controls.Add(this.a4Label);
            this.Controls.Add(this.a4ComboBox);
            this.Controls.Add(this.a5Label);
            this.Controls.Add(this.a5ComboBox);
            this.Controls.Add(this.rollLabel);
            this.Controls.Add(this.rollComboBox);
            this.Controls.Add(this.rasmiLabel);
            this.Controls.Add(this.rasmiComboBox);
            this.Controls.Add(this.partsList);
            this.Controls.Add(this.btnSave);
            this.Name = "PrintSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.PrintSettingForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label paperLabel;
        private System.Windows.Forms.ComboBox paperComboBox;
        private System.Windows.Forms.Label a4Label;
        private System.Windows.Forms.ComboBox a4ComboBox;
        private System.Windows.Forms.Label a5Label;
        private System.Windows.Forms.ComboBox a5ComboBox;
        private System.Windows.Forms.Label rollLabel;
        private System.Windows.Forms.ComboBox rollComboBox;
        private System.Windows.Forms.Label rasmiLabel;
        private System.Windows.Forms.ComboBox rasmiComboBox;
        private System.Windows.Forms.CheckedListBox partsList;
        private System.Windows.Forms.Button btnSave;
    }
}

namespace LorreRix.Products
{
    partial class CreateBarcodeForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckedListBox lstProducts;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.CheckBox chkCaptions;
        private System.Windows.Forms.CheckBox chkA4;
        private System.Windows.Forms.Button btnAssign;
        private System.Windows.Forms.Button btnBuild;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.WebBrowser webSheet;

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
            this.lstProducts = new System.Windows.Forms.CheckedListBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.chkCaptions = new System.Windows.Forms.CheckBox();
            this.chkA4 = new System.Windows.Forms.CheckBox();
            this.btnAssign = new System.Windows.Forms.Button();
            this.btnBuild = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.webSheet = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // lstProducts
            // 
            this.lstProducts.CheckOnClick = true;
            this.lstProducts.Location = new System.Drawing.Point(470, 12);
            this.lstProducts.Name = "lstProducts";
            this.lstProducts.Size = new System.Drawing.Size(250, 300);
            this.lstProducts.TabIndex = 0;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Items.AddRange(new object[] { "EAN-13", "EAN-13 (A4)", "Code 128", "Code 128 (کوچک)", "Code 39", "Code 39 (کوچک)" });
            this.cmbType.Location = new System.Drawing.Point(470, 322);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(150, 22);
            this.cmbType.TabIndex = 1;
            // 
            // txtCount
            // 
            this.txtCount.Location = new System.Drawing.Point(630, 322);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(90, 22);
            this.txtCount.TabIndex = 2;
            this.txtCount.Text = "1";
            // 
            // chkCaptions
            // 
            this.chkCaptions.Checked = true;
            this.chkCaptions.Location = new System.Drawing.Point(600, 352);
            this.chkCaptions.Name = "chkCaptions";
            this.chkCaptions.Size = new System.Drawing.Size(120, 22);
            this.chkCaptions.TabIndex = 3;
            this.chkCaptions.Text = "چاپ عنوان‌ها";
            // 
            // chkA4
            // 
            this.chkA4.Checked = true;
            this.chkA4.Location = new System.Drawing.Point(470, 352);
            this.chkA4.Name = "chkA4";
            this.chkA4.Size = new System.Drawing.Size(120, 22);
            this.chkA4.TabIndex = 4;
            this.chkA4.Text = "کاغذ A4";
            // 
            // btnAssign
            // 
            this.btnAssign.Location = new System.Drawing.Point(620, 385);
            this.btnAssign.Name = "btnAssign";
            this.btnAssign.Size = new System.Drawing.Size(100, 30);
            this.btnAssign.TabIndex = 5;
            this.btnAssign.Text = "ساخت بارکد";
            this.btnAssign.Click += new System.EventHandler(this.btnAssign_Click);
            // 
            // btnBuild
            // 
            this.btnBuild.Location = new System.Drawing.Point(545, 385);
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.Size = new System.Drawing.Size(70, 30);
            this.btnBuild.TabIndex = 6;
            this.btnBuild.Text = "برچسب‌ها";
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(470, 385);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(70, 30);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.Text = "چاپ";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // webSheet
            // 
            this.webSheet.Location = new System.Drawing.Point(12, 12);
            this.webSheet.Name = "webSheet";
            this.webSheet.Size = new System.Drawing.Size(450, 403);
            this.webSheet.TabIndex = 8;
            // 
            // CreateBarcodeForm
            // 
            this.ClientSize = new System.Drawing.Size(735, 430);
            this.Controls.Add(this.lstProducts);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.chkCaptions);
            this.Controls.Add(this.chkA4);
            this.Controls.Add(this.btnAssign);
            this.Controls.Add(this.btnBuild);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.webSheet);
            this.Name = "CreateBarcodeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "چاپ بارکد کالا";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateBarcodeForm_FormClosing);
            this.Load += new System.EventHandler(this.CreateBarcodeForm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

namespace LorreRix.Manufacturing
{
    partial class FormulaAddForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblMainProduct = new System.Windows.Forms.Label();
            this.cmbMainProduct = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblDate, txtDate
            // 
            this.lblDate.Visible = false;
            this.txtDate.Visible = false;
            // 
            // lblDescription
            // 
            this.lblDescription.Text = "عنوان";
            // 
            // lblMainProduct
            // 
            this.lblMainProduct.Location = new System.Drawing.Point(500, 100);
            this.lblMainProduct.Name = "lblMainProduct";
            this.lblMainProduct.Size = new System.Drawing.Size(85, 23);
            this.lblMainProduct.Text = "محصول";
            // 
            // cmbMainProduct
            // 
            this.cmbMainProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMainProduct.Location = new System.Drawing.Point(300, 97);
            this.cmbMainProduct.Name = "cmbMainProduct";
            this.cmbMainProduct.Size = new System.Drawing.Size(190, 22);
            this.cmbMainProduct.TabIndex = 1;
            // 
            // FormulaAddForm
            // 
            this.Controls.Add(this.lblMainProduct);
            this.Controls.Add(this.cmbMainProduct);
            this.Name = "FormulaAddForm";
            this.Text = "فرمول تولید";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblMainProduct;
        protected System.Windows.Forms.ComboBox cmbMainProduct;
    }
}

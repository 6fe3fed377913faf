namespace LorreRix.Storehouse
{
    partial class RequestAddForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblPerson = new System.Windows.Forms.Label();
            this.cmbPerson = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblPerson
            // 
            this.lblPerson.Location = new System.Drawing.Point(500, 100);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(85, 23);
            this.lblPerson.Text = "درخواست کننده";
            // 
            // cmbPerson
            // 
            this.cmbPerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPerson.Location = new System.Drawing.Point(300, 97);
            this.cmbPerson.Name = "cmbPerson";
            this.cmbPerson.Size = new System.Drawing.Size(190, 22);
            this.cmbPerson.TabIndex = 1;
            // 
            // RequestAddForm
            // 
            this.Controls.Add(this.lblPerson);
            this.Controls.Add(this.cmbPerson);
            this.Name = "RequestAddForm";
            this.Text = "درخواست کالا";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPerson;
        protected System.Windows.Forms.ComboBox cmbPerson;
    }
}

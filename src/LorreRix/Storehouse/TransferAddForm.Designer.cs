namespace LorreRix.Storehouse
{
    partial class TransferAddForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblFromStore = new System.Windows.Forms.Label();
            this.cmbFromStore = new System.Windows.Forms.ComboBox();
            this.lblToStore = new System.Windows.Forms.Label();
            this.cmbToStore = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblFromStore
            // 
            this.lblFromStore.Location = new System.Drawing.Point(500, 100);
            this.lblFromStore.Name = "lblFromStore";
            this.lblFromStore.Size = new System.Drawing.Size(85, 23);
            this.lblFromStore.Text = "از انبار";
            // 
            // cmbFromStore
            // 
            this.cmbFromStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFromStore.Location = new System.Drawing.Point(300, 97);
            this.cmbFromStore.Name = "cmbFromStore";
            this.cmbFromStore.Size = new System.Drawing.Size(190, 22);
            this.cmbFromStore.TabIndex = 1;
            // 
            // lblToStore
            // 
            this.lblToStore.Location = new System.Drawing.Point(220, 100);
            this.lblToStore.Name = "lblToStore";
            this.lblToStore.Size = new System.Drawing.Size(70, 23);
            this.lblToStore.Text = "به انبار";
            // 
            // cmbToStore
            // 
            this.cmbToStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToStore.Location = new System.Drawing.Point(20, 97);
            this.cmbToStore.Name = "cmbToStore";
            this.cmbToStore.Size = new System.Drawing.Size(190, 22);
            this.cmbToStore.TabIndex = 2;
            // 
            // TransferAddForm
            // 
            this.Controls.Add(this.lblFromStore);
            this.Controls.Add(this.cmbFromStore);
            this.Controls.Add(this.lblToStore);
            this.Controls.Add(this.cmbToStore);
            this.Name = "TransferAddForm";
            this.Text = "انتقال کالا بین انبارها";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFromStore;
        protected System.Windows.Forms.ComboBox cmbFromStore;
        private System.Windows.Forms.Label lblToStore;
        protected System.Windows.Forms.ComboBox cmbToStore;
    }
}

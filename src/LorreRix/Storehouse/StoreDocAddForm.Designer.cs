namespace LorreRix.Storehouse
{
    partial class StoreDocAddForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblStore = new System.Windows.Forms.Label();
            this.cmbStore = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblStore
            // 
            this.lblStore.Location = new System.Drawing.Point(500, 100);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(85, 23);
            this.lblStore.Text = "انبار";
            // 
            // cmbStore
            // 
            this.cmbStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStore.Location = new System.Drawing.Point(300, 97);
            this.cmbStore.Name = "cmbStore";
            this.cmbStore.Size = new System.Drawing.Size(190, 22);
            this.cmbStore.TabIndex = 1;
            // 
            // StoreDocAddForm
            // 
            this.Controls.Add(this.lblStore);
            this.Controls.Add(this.cmbStore);
            this.Name = "StoreDocAddForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblStore;
        protected System.Windows.Forms.ComboBox cmbStore;
    }
}

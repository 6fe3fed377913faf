namespace LorreRix.Framework
{
    partial class UserListForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnRights = new System.Windows.Forms.ToolStripButton();
            this.SuspendLayout();
            // 
            // btnRights
            // 
            this.btnRights.Enabled = false;
            this.btnRights.Image = global::LorreRix.Properties.Resources.FolderEdit_48;
            this.btnRights.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnRights.Name = "btnRights";
            this.btnRights.Size = new System.Drawing.Size(62, 66);
            this.btnRights.Text = "دسترسی ها";
            this.btnRights.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRights.Click += new System.EventHandler(this.btnRights_Click);
            this.toolStrip.Items.Insert(3, this.btnRights);
            this.listView.SelectedIndexChanged += new System.EventHandler(this.UserListForm_SelectedIndexChanged);
            // 
            // UserListForm
            // 
            this.Name = Strings.StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42830177);
            this.Text = "کاربران";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripButton btnRights;
    }
}

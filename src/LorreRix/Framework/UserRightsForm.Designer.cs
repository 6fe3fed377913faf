namespace LorreRix.Framework
{
    partial class UserRightsForm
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
            this.gridRights = new System.Windows.Forms.DataGridView();
            this.colTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colView = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAdd = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colEdit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridRights)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(550, 0);
            // 
            // lblFormName
            // 
            this.lblFormName.Size = new System.Drawing.Size(600, 50);
            // 
            // lblSep
            // 
            this.lblSep.Size = new System.Drawing.Size(600, 1);
            // 
            // gridRights
            // 
            this.gridRights.AllowUserToAddRows = false;
            this.gridRights.AllowUserToDeleteRows = false;
            this.gridRights.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTitle,
            this.colView,
            this.colAdd,
            this.colEdit,
            this.colDelete});
            this.gridRights.Location = new System.Drawing.Point(10, 60);
            this.gridRights.Name = "gridRights";
            this.gridRights.RowHeadersVisible = false;
            this.gridRights.Size = new System.Drawing.Size(580, 380);
            this.gridRights.TabIndex = 0;
            // 
            // colTitle
            // 
            this.colTitle.HeaderText = "بخش";
            this.colTitle.Name = "colTitle";
            this.colTitle.ReadOnly = true;
            this.colTitle.Width = 250;
            // 
            // colView
            // 
            this.colView.HeaderText = "مشاهده";
            this.colView.Name = "colView";
            this.colView.Width = 75;
            // 
            // colAdd
            // 
            this.colAdd.HeaderText = "ثبت";
            this.colAdd.Name = "colAdd";
            this.colAdd.Width = 75;
            // 
            // colEdit
            // 
            this.colEdit.HeaderText = "ویرایش";
            this.colEdit.Name = "colEdit";
            this.colEdit.Width = 75;
            // 
            // colDelete
            // 
            this.colDelete.HeaderText = "حذف";
            this.colDelete.Name = "colDelete";
            this.colDelete.Width = 75;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(250, 450);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "ثبت";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // UserRightsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 495);
            this.Controls.Add(this.gridRights);
            this.Controls.Add(this.btnSave);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserRightsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "دسترسی های کاربر";
            this.Load += new System.EventHandler(this.UserRightsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridRights)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gridRights;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTitle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colView;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAdd;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colEdit;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDelete;
        private System.Windows.Forms.Button btnSave;
    }
}

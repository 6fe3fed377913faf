namespace LorreRix.Tools
{
    partial class ReminderForm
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
            this.lvReminders = new System.Windows.Forms.ListView();
            this.colTitle = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvReminders
            // 
            this.lvReminders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTitle,
            this.colDate,
            this.colDescription});
            this.lvReminders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvReminders.FullRowSelect = true;
            this.lvReminders.GridLines = true;
            this.lvReminders.Name = "lvReminders";
            this.lvReminders.RightToLeftLayout = true;
            this.lvReminders.TabIndex = 0;
            this.lvReminders.View = System.Windows.Forms.View.Details;
            // 
            // colTitle
            // 
            this.colTitle.Text = "عنوان";
            this.colTitle.Width = 180;
            // 
            // colDate
            // 
            this.colDate.Text = "تاریخ";
            this.colDate.Width = 90;
            // 
            // colDescription
            // 
            this.colDescription.Text = "شرح";
            this.colDescription.Width = 300;
            // 
            // ReminderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 350);
            this.Controls.Add(this.lvReminders);
            this.Name = "ReminderForm";
            this.Text = "یادآوری ها";
            this.Load += new System.EventHandler(this.ReminderForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.ListView lvReminders;
        private System.Windows.Forms.ColumnHeader colTitle;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colDescription;
    }
}

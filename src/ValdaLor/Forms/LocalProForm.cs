using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Base of the borderless dialogs: a title bar of its own (lblFormName, a close button and a
    /// separator line) that the subclass sizes in its designer and sets up with Init().
    /// </summary>
    public class LocalProForm : LocalForm
    {
        protected Button btnClose = new Button();
        protected Label lblFormName = new Label();
        protected Label lblSep = new Label();
        private Point dragStart;

        public LocalProForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Size = new Size(50, 50);
            btnClose.Text = "✕";
            btnClose.Click += delegate { Close(); };
            lblFormName.Location = new Point(0, 0);
            lblFormName.TextAlign = ContentAlignment.MiddleCenter;
            lblFormName.MouseDown += delegate(object s, MouseEventArgs e) { dragStart = e.Location; };
            lblFormName.MouseMove += OnTitleMouseMove;
            lblSep.Location = new Point(0, 50);
            lblSep.BackColor = Color.Gray;
            Controls.Add(lblSep);
            Controls.Add(btnClose);
            Controls.Add(lblFormName);
        }

        /// <summary>
        /// Shows the form's text in the title bar.
        /// </summary>
        protected void Init()
        {
            lblFormName.Text = Text;
            TextChanged += delegate { lblFormName.Text = Text; };
        }

        private void OnTitleMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                Location = new Point(Location.X + e.X - dragStart.X, Location.Y + e.Y - dragStart.Y);
        }
    }
}

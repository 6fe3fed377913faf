using System;
using System.Diagnostics;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace LorreRix.About
{
    /// <summary>
    /// The maker's page: its name and the forum address that the menu's links open.
    /// </summary>
    public partial class ValdaLorForm : LocalProForm
    {
        public ValdaLorForm()
        {
            InitializeComponent();
            Init();
        }

        private void lnkSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(lnkSite.Text);
            }
            catch { }
        }
    }
}

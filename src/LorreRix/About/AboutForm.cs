using System;
using System.Reflection;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace LorreRix.About
{
    /// <summary>
    /// The program's name and version, from the assembly.
    /// </summary>
    public partial class AboutForm : LocalProForm
    {
        public AboutForm()
        {
            InitializeComponent();
            Init();
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // Shows the resource display name, then the assembly's own name in parentheses.
            lblName.Text = Properties.Resources.App_Name + " (" + assembly.GetName().Name + ")";
            // GetExecutingAssembly is the assembly holding this form, so this is its version.
            lblVersion.Text = "نسخه " + assembly.GetName().Version;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

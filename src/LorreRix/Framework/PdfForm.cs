using System;
using System.IO;
using Config;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace LorreRix.Framework
{
    /// <summary>
    /// Shows a guide file that comes with the program.
    /// </summary>
    public partial class PdfForm : LocalForm
    {
        private readonly string file;

        public PdfForm(string file, string title)
        {
            InitializeComponent();
            this.file = file;
            Text = title;
        }

        private void PdfForm_Load(object sender, EventArgs e)
        {
            // The file name is taken relative to the program folder.
            string path = Path.Combine(AppSetup.AppPath, file);
            if (!File.Exists(path))
            {
                // Without the file the form closes from Load and shows nothing.
                MessageBoxFa.Show("فایل راهنما پیدا نشد:\r\n" + path, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                Close();
                return;
            }
            wbPdf.Navigate(path);
        }
    }
}

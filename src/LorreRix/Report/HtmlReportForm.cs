/*
 * Shows report HTML in a browser control: on load the virtual BuildHtml supplies the markup, which
 * is kept in html and given to the browser, whose own print, preview and page setup dialogs the
 * click handlers open; Escape closes the form.
 */
using System;
using System.Windows.Forms;

namespace LorreRix.Report
{
    /// <summary>
    /// A printout in a WebBrowser with print, print preview and page setup; the subclass builds
    /// the HTML when the window loads.
    /// </summary>
    public partial class HtmlReportForm : ValdaLor.Forms.LocalForm
    {
        protected string html = "";

        public HtmlReportForm()
        {
            InitializeComponent();
            ValdaLor.Classes.ControlTools.SetFormFont(this);
        }

        /// <summary>
        /// Returns an empty page unless overridden; it runs only from the Load handler, so a
        /// subclass must set its data before the form is shown.
        /// </summary>
        protected virtual string BuildHtml()
        {
            return "";
        }

        private void HtmlReportForm_Load(object sender, EventArgs e)
        {
            // html keeps the built markup for subclasses after loading.
            html = BuildHtml();
            browser.DocumentText = html;
        }

        private void OnPrintClick(object sender, EventArgs e)
        {
            browser.ShowPrintDialog();
        }

        private void OnPreviewClick(object sender, EventArgs e)
        {
            browser.ShowPrintPreviewDialog();
        }

        private void OnPageSetupClick(object sender, EventArgs e)
        {
            browser.ShowPageSetupDialog();
        }

        private void HtmlReportForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}

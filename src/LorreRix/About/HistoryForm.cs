using System;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace LorreRix.About
{
    /// <summary>
    /// The version history, as VersionHistory builds it.
    /// </summary>
    public partial class HistoryForm : LocalForm
    {
        internal string Html = "";

        public HistoryForm()
        {
            InitializeComponent();
        }

        private void HistoryForm_Load(object sender, EventArgs e)
        {
            // Rebuilt on every load and kept in Html, so the page shown can also be read back.
            Html = VersionHistory.GetHistory();
            wbHistory.DocumentText = Html;
        }
    }
}

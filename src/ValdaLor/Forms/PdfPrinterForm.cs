using System.Windows.Forms;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Tells the user that a PDF file is made through a PDF printer and which ones the program
    /// knows.
    /// </summary>
    public class PdfPrinterForm : LocalProForm
    {
        private Label lblInfo;
        private Button btnOk;

        public PdfPrinterForm()
        {
            InitializeComponent();

            Init();
        }

        /// <summary>
        /// Sets LocalProForm's btnClose, lblFormName and lblSep to fit this 400-wide client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            this.btnClose.Location = new System.Drawing.Point(350, 0);
            this.lblFormName.Size = new System.Drawing.Size(400, 50);
            this.lblSep.Size = new System.Drawing.Size(400, 1);
            this.lblInfo.Location = new System.Drawing.Point(12, 62);
            this.lblInfo.Size = new System.Drawing.Size(376, 90);
            this.lblInfo.Text = "برای گرفتن خروجی PDF یکی از چاپگرهای PDF زیر را نصب کنید:\r\nCute PDF، PDF995، PDFCreator یا Foxit Reader PDF Printer";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(12, 160);
            this.btnOk.Size = new System.Drawing.Size(100, 30);
            this.btnOk.Text = "تایید";
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblInfo);
            this.Name = "PdfPrinterForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "چاپگر PDF";
            this.ResumeLayout(false);
        }
    }
}

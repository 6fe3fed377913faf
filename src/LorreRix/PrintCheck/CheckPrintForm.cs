using System;
using System.Data.OleDb;
using System.Globalization;
using System.Text;
using Common;
using Formatters;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace LorreRix.PrintCheck
{
    /// <summary>
    /// Prints a cheque: its date, amount, amount in words and payee. A cheque id above 0, or a
    /// cheque chosen from the side's cheques (paid for DocTypes.BuyCheck, as the menu opens it,
    /// else received), fills the fields from the cheque table; else they are left for the user.
    /// </summary>
    public partial class CheckPrintForm : LocalProForm
    {
        /// <summary>
        /// Above 0, this cheque is filled in on load; 0 or less leaves the fields for the user.
        /// </summary>
        private readonly int checkId;
        /// <summary>
        /// DocTypes.BuyCheck lists paid cheques in the combo; any other value lists received ones.
        /// </summary>
        private readonly DocTypes docType;
        internal string Html = "";

        public CheckPrintForm(int checkId, DocTypes docType)
        {
            InitializeComponent();
            Init();
            this.checkId = checkId;
            this.docType = docType;
        }

        private void CheckPrintForm_Load(object sender, EventArgs e)
        {
            bool open = DatabaseHelper.OpenIfClosed();
            // The Types value is spliced into IN as text, so it must be a comma-separated list
            // that SQL accepts.
            OleDbDataReader reader = new OleDbCommand("SELECT CheckID, CheckNumber, PersonName FROM [Check] WHERE FinanceType IN (" +
                (docType == DocTypes.BuyCheck ? LorreRix.Evidence.BuyCheckListForm.Types : LorreRix.Evidence.SellCheckListForm.Types) + ") ORDER BY CheckDate", DatabaseHelper.Connection).ExecuteReader();
            while (reader.Read())
                cmbCheck.Items.Add(new LorreRix.Factor.FactorAddForm.ListItem((int)reader["CheckID"], reader["CheckNumber"] + " - " + reader["PersonName"]));
            reader.Close();
            DatabaseHelper.CloseIfOpened(open);
            // Filling the given cheque does not select it in the combo, which stays empty until
            // the user picks one.
            if (checkId > 0)
                Fill(checkId);
        }

        private void cmbCheck_SelectedIndexChanged(object sender, EventArgs e)
        {
            Fill(((LorreRix.Factor.FactorAddForm.ListItem)cmbCheck.SelectedItem).ID);
        }

        private void Fill(int checkId)
        {
            bool open = DatabaseHelper.OpenIfClosed();
            OleDbCommand command = new OleDbCommand("SELECT CheckPrice, CheckDate, CheckTo, PersonName FROM [Check] WHERE CheckID = ?", DatabaseHelper.Connection);
            command.Parameters.AddWithValue("@CheckID", checkId);
            OleDbDataReader reader = command.ExecuteReader();
            if (reader.Read())
            {
                // The price is written in invariant form so ReadPrice parses it back. Setting Text
                // raises TextChanged, which refreshes the words.
                txtPrice.Text = Convert.ToDouble(reader["CheckPrice"]).ToString(CultureInfo.InvariantCulture);
                if (reader["CheckDate"] != DBNull.Value)
                    dtpDate.Value = (DateTime)reader["CheckDate"];
                // A null CheckTo reads as "" too, so both cases fall back to the person's name.
                txtPayee.Text = reader["CheckTo"].ToString() != "" ? reader["CheckTo"].ToString() : reader["PersonName"].ToString();
            }
            reader.Close();
            DatabaseHelper.CloseIfOpened(open);
        }

        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
            double price;
            lblWords.Text = ReadPrice(out price) ? DateFormatter.ToWords(price) + " " + Utils.DisplayData.Currency : "";
        }

        private bool ReadPrice(out double price)
        {
            // Digits go through LatinizeNumbers and commas are dropped, so "1,250,000" reads as
            // 1250000. Zero, a negative or unparsable text gives false.
            return double.TryParse(DateFormatter.LatinizeNumbers(txtPrice.Text).Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out price) && price > 0;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            double price;
            if (!ReadPrice(out price))
            {
                MessageBoxFa.Show("مبلغ چک را وارد کنید.", "هشدار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            StringBuilder html = new StringBuilder();
            html.Append("<html dir=\"rtl\"><head><meta charset=\"utf-8\"></head><body style=\"font-family:'" + Utils.DisplayData.SoftwareFont.Name + "'\">");
            html.Append("<div>تاریخ: " + DateFormatter.ToLocalDigits(DateFormatter.ToPersianDate(dtpDate.Value)) + "</div>");
            html.Append("<div>مبلغ: " + DateFormatter.FormatAmount(price.ToString(CultureInfo.InvariantCulture)) + " " + Utils.DisplayData.Currency + "</div>");
            html.Append("<div>به حروف: " + DateFormatter.ToWords(price) + " " + Utils.DisplayData.Currency + "</div>");
            html.Append("<div>در وجه: " + DateFormatter.FixText(txtPayee.Text.Trim()) + "</div>");
            html.Append("</body></html>");
            // The page stays in Html after printing.
            Html = html.ToString();
            wbCheck.DocumentText = Html;
            try
            {
                wbCheck.Print();
            }
            catch { }
        }
    }
}

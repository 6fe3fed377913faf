using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using Formatters;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace LorreRix.Framework
{
    /// <summary>
    /// The cheques falling due from today up to a chosen day, from the cheque table.
    /// </summary>
    public partial class CheckingForm : LocalProForm
    {
        /// <summary>
        /// The date box is set here, before the handle exists, so the guarded ValueChanged handler
        /// does not query; Load fills the list once.
        /// </summary>
        public CheckingForm()
        {
            InitializeComponent();
            Init();
            dtpTo.Value = DateTime.Today.AddDays(7);
        }

        private void CheckingForm_Load(object sender, EventArgs e)
        {
            FillList();
        }

        private void dtpTo_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the constructor's own change to dtpTo from reading the table before the form
            // is shown.
            if (IsHandleCreated)
                FillList();
        }

        internal void FillList()
        {
            lvChecks.Items.Clear();
            double total = 0;
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("SELECT CheckNumber, PersonName, BankName, CheckDate, CheckPrice, CheckStatus FROM [Check] WHERE CheckDate >= ? AND CheckDate <= ? ORDER BY CheckDate", DatabaseHelper.Connection);
            // OleDb binds ? parameters by position, not by name, so these two must stay in the
            // order of the WHERE clause.
            command.Parameters.AddWithValue("@from", DateTime.Today);
            // Date drops the time part; both ends are inclusive, so cheques dated today and on the
            // chosen day are listed.
            command.Parameters.AddWithValue("@to", dtpTo.Value.Date);
            OleDbDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                // A null price shows as 0 and adds nothing to the total.
                double price = reader["CheckPrice"] == DBNull.Value ? 0 : Convert.ToDouble(reader["CheckPrice"]);
                ListViewItem item = new ListViewItem(reader["CheckNumber"].ToString());
                item.SubItems.Add(reader["PersonName"].ToString());
                item.SubItems.Add(reader["BankName"].ToString());
                item.SubItems.Add(reader["CheckDate"] == DBNull.Value ? "" : DateFormatter.ToPersianDate((DateTime)reader["CheckDate"]));
                item.SubItems.Add(DateFormatter.FormatAmount(price.ToString()));
                item.SubItems.Add(reader["CheckStatus"].ToString());
                lvChecks.Items.Add(item);
                total += price;
            }
            reader.Close();
            DatabaseHelper.Connection.Close();
            lblTotal.Text = "تعداد: " + lvChecks.Items.Count + "   جمع: " + DateFormatter.FormatAmount(total.ToString());
        }
    }
}

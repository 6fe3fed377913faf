using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using Formatters;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace LorreRix.Evidence
{
    /// <summary>
    /// Lists the cheques of one side (paid or received). Opened for one document (id and its
    /// table, from the financial list's Settle) it lists that document's cheques and shows the
    /// document's amount, the cheques' sum and what is left to settle.
    /// </summary>
    public partial class CheckListForm : LocalForm
    {
        /// <summary>
        /// Set only by the protected constructor; the public one leaves id at 0, which lists by
        /// types.
        /// </summary>
        private readonly int id;
        private readonly string table;
        private readonly string types;

        public CheckListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For subclasses. A positive id selects one document of the given table; types is the list
        /// of FinanceType values used when no document is given.
        /// </summary>
        protected CheckListForm(int id, string table, string title, string types) : this()
        {
            this.id = id;
            this.table = table;
            this.types = types;
            Text = title;
        }

        private void CheckListForm_Load(object sender, EventArgs e)
        {
            LoadList();
        }

        private void LoadList()
        {
            // Cleared first so a refresh does not add the same cheques twice.
            lvChecks.Items.Clear();
            // Opens the connection only if it was closed; the matching close at the end leaves a
            // caller's open connection open.
            bool open = DatabaseHelper.OpenIfClosed();
            OleDbCommand cmd;
            // An id of 0 or less lists every cheque whose FinanceType is in types.
            if (id > 0)
            {
                cmd = new OleDbCommand("SELECT * FROM [Check] WHERE FinanceType = ? AND FinanceID = ? ORDER BY CheckDate", DatabaseHelper.Connection);
                cmd.Parameters.AddWithValue("@FinanceType", Check.GetFinanceType(table));
                cmd.Parameters.AddWithValue("@FinanceID", id);
            }
            else
                cmd = new OleDbCommand("SELECT * FROM [Check] WHERE FinanceType IN (" + types + ") ORDER BY CheckDate", DatabaseHelper.Connection);
            double sum = 0;
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                double price;
                // A price that does not parse, including a null one, counts as 0 both in its row
                // and in the sum.
                double.TryParse(reader["CheckPrice"].ToString(), out price);
                ListViewItem item = new ListViewItem(reader["CheckNumber"].ToString());
                item.SubItems.Add(reader["PersonName"].ToString());
                item.SubItems.Add(reader["BankName"].ToString());
                // A null date shows as empty instead of failing on the cast.
                item.SubItems.Add(reader["CheckDate"] is DateTime ? DateFormatter.FormatDate((DateTime)reader["CheckDate"]) : "");
                item.SubItems.Add(Utils.ToNumberString(price, true));
                item.SubItems.Add(reader["CheckStatus"].ToString());
                item.SubItems.Add(Check.GetFinanceName(reader["FinanceType"].ToString()));
                item.SubItems.Add(reader["CheckDesc"].ToString());
                lvChecks.Items.Add(item);
                sum += price;
            }
            reader.Close();
            string info = "تعداد چک: " + lvChecks.Items.Count + "   جمع چک ها: " + Utils.ToNumberString(sum, true);
            if (id > 0)
            {
                cmd = new OleDbCommand("SELECT docPri FROM " + table + " WHERE docID = ?", DatabaseHelper.Connection);
                cmd.Parameters.AddWithValue("@docID", id);
                object value = cmd.ExecuteScalar();
                // A missing document row or a null docPri counts as 0, so the remainder becomes
                // minus the cheque sum. A docPri of 1,000,000 with cheques of 600,000 leaves
                // 400,000; cheques above the amount leave a negative remainder.
                double docPrice = value == null || value is DBNull ? 0 : Convert.ToDouble(value);
                info += "   مبلغ سند: " + Utils.ToNumberString(docPrice, true) + "   مانده: " + Utils.ToNumberString(docPrice - sum, true);
            }
            lblInfo.Text = info;
            DatabaseHelper.CloseIfOpened(open);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadList();
        }
    }
}

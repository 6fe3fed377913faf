using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using Formatters;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace LorreRix.Evidence
{
    /// <summary>
    /// Adds several documents of one kind at once: one row per person and amount, all with the
    /// same date, way of payment and description. Each row is saved as FinanceAddForm saves one.
    /// </summary>
    public partial class FinanceAddGroupForm : LocalProForm
    {
        private readonly string table;
        private readonly FinanceKind kind;

        public FinanceAddGroupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subclasses fix the table and kind here; the public constructor leaves both unset.
        /// </summary>
        protected FinanceAddGroupForm(string table, FinanceKind kind) : this()
        {
            this.table = table;
            this.kind = kind;
            Text = kind.Title + " گروهی";
        }

        private void FinanceAddGroupForm_Load(object sender, EventArgs e)
        {
            Init();
            cmbPayWay.Items.AddRange(new object[] { "نقد", "کارتخوان", "چک", "حواله" });
            cmbPayWay.SelectedIndex = 0;
            dtpDate.Value = DateTime.Today;
            colPerson.DisplayMember = "Text";
            colPerson.ValueMember = "ID";
            bool open = DatabaseHelper.OpenIfClosed();
            OleDbDataReader reader = new OleDbCommand("SELECT cusID, cusName, cusFamily FROM cusPerslist WHERE cusIsActiv = 1 ORDER BY cusName", DatabaseHelper.Connection).ExecuteReader();
            while (reader.Read())
                colPerson.Items.Add(new PersonItem { ID = (int)reader["cusID"], Text = (reader["cusName"] + " " + reader["cusFamily"]).Trim() });
            reader.Close();
            DatabaseHelper.CloseIfOpened(open);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so that its value is read below.
            grid.EndEdit();
            int saved = 0;
            bool open = DatabaseHelper.OpenIfClosed();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                    continue;
                double price;
                // Thousands separators are removed and digits latinized before parsing. A row
                // whose amount is empty, unparsable, zero or negative is skipped without a
                // message.
                if (!double.TryParse(DateFormatter.LatinizeNumbers(Convert.ToString(row.Cells[colPrice.Index].Value).Replace(",", "")), out price) || price <= 0)
                    continue;
                // A row with no person chosen is saved with person id 0 and an empty name.
                int personId = row.Cells[colPerson.Index].Value is int ? (int)row.Cells[colPerson.Index].Value : 0;
                string personName = "";
                foreach (PersonItem item in colPerson.Items)
                {
                    if (item.ID == personId)
                        personName = item.Text;
                }
                string description = Convert.ToString(row.Cells[colDesc.Index].Value);
                // The pay way code is the combo index plus one, e.g. the first entry gives 1. An
                // empty row description falls back to the shared description box.
                FinanceAddForm.Save(table, kind, 0, 0, personId, personName, cmbPayWay.SelectedIndex + 1, cmbPayWay.Text,
                    price, dtpDate.Value.Date, "", description == "" ? txtDesc.Text : description, 0, null);
                saved++;
            }
            DatabaseHelper.CloseIfOpened(open);
            // The error shows only when no row qualified, so nothing has been written.
            if (saved == 0)
            {
                MessageBoxFa.Show("مبلغ را وارد کنید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        public class PersonItem
        {
            public int ID { get; set; }
            public string Text { get; set; }
        }
    }
}

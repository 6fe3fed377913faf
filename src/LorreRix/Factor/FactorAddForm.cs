using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using Common;
using LorreRix.Evidence;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace LorreRix.Factor
{
    /// <summary>
    /// Adds or edits one invoice of a type: the person, the store, the date, the item rows
    /// (product, quantity, price, discount), the discount and the amount paid. The header goes
    /// to Factors (DocNo = the invoice id) and the rows to FactorRow. Except for a pre-sale, its
    /// payments (the cheque payment with the cheque rows) go through Finance.FinanceAdd and its
    /// voucher is written as FinanceAddForm writes a financial document's.
    /// </summary>
    public partial class FactorAddForm : ValdaLor.Forms.LocalProForm
    {
        /// <summary>
        /// Zero means a new invoice; after a save it holds the DocNo written.
        /// </summary>
        protected int factorId;
        protected DocTypes docType;
        protected string accessTag;

        public FactorAddForm()
        {
            InitializeComponent();
        }

        public FactorAddForm(DocTypes type, int id, string tag, string title) : this()
        {
            docType = type;
            factorId = id;
            accessTag = tag;
            Text = title;
            personLabel.Text = FactorPrintForm.PartyTitle(type);
            // Payments and cheques apply only to types that have a FinanceKind, so the grids are
            // hidden for the rest.
            paymentsGrid.Visible = checkGrid.Visible = FinanceKind.Of(type) != null;
            Init();
            ControlTools.SetFormFont(this);
        }

        public int FactorID
        {
            get { return factorId; }
        }

        private void FactorAddForm_Load(object sender, EventArgs e)
        {
            // One connection stays open for all the loads below, LoadFactor included, and is
            // closed at the end.
            Utils.OpenConnection();
            FillCombo(personComboBox, "SELECT cusID, cusName, cusFamily FROM cusPerslist ORDER BY cusID", true);
            FillCombo(storeComboBox, "SELECT ID, Name FROM Warehouse ORDER BY ID", false);
            productColumn.Items.Clear();
            productColumn.Items.AddRange(ReadItems("SELECT ID, Name FROM Product ORDER BY ID"));
            payTypeColumn.Items.AddRange(FinanceAddForm.PayWays);
            payBankColumn.Items.AddRange(ReadItems("SELECT ID, BankName FROM Bank ORDER BY ID"));
            if (factorId > 0)
                LoadFactor();
            DatabaseHelper.Connection.Close();
            // Runs after loading so the labels and pay box reflect the loaded rows.
            UpdateTotals();
        }

        /// <summary>
        /// Column 0 must be an Int32 because it is cast directly; column 1 is the text shown.
        /// </summary>
        private static object[] ReadItems(string query)
        {
            List<object> items = new List<object>();
            OleDbDataReader reader = new OleDbCommand(query, DatabaseHelper.Connection).ExecuteReader();
            while (reader.Read())
                items.Add(new ListItem((int)reader[0], reader[1].ToString()));
            reader.Close();
            return items.ToArray();
        }

        private void FillCombo(ComboBox combo, string query, bool person)
        {
            combo.Items.Clear();
            OleDbDataReader reader = new OleDbCommand(query, DatabaseHelper.Connection).ExecuteReader();
            while (reader.Read())
            {
                string name = person ? (reader["cusName"] + " " + reader["cusFamily"]).Trim() : reader["Name"].ToString();
                // The id is parsed from text here, so the query's first column may be any numeric
                // type.
                combo.Items.Add(new ListItem(int.Parse(reader[0].ToString()), name));
            }
            reader.Close();
        }

        private void LoadFactor()
        {
            OleDbCommand command = new OleDbCommand("SELECT * FROM Factors WHERE DocNo = ? AND FactorType = ?", DatabaseHelper.Connection);
            command.Parameters.AddWithValue("@DocNo", factorId);
            command.Parameters.AddWithValue("@FactorType", (int)docType);
            OleDbDataReader reader = command.ExecuteReader();
            // If no header matches, the header fields keep their current values, but the rows and
            // payments below still load.
            if (reader.Read())
            {
                datePicker.Value = (DateTime)reader["DocDate"];
                SelectItem(personComboBox, reader["PersonID"]);
                SelectItem(storeComboBox, reader["StoreID"]);
                discountTextBox.Text = reader["Discount"].ToString();
                payTextBox.Text = reader["PayCash"].ToString();
                descriptionTextBox.Text = reader["Description"].ToString();
            }
            reader.Close();
            command = new OleDbCommand("SELECT ProductID, Qty, Price, Discount FROM FactorRow WHERE FactorID = ? AND FactorType = ? ORDER BY ID", DatabaseHelper.Connection);
            command.Parameters.AddWithValue("@FactorID", factorId);
            command.Parameters.AddWithValue("@FactorType", (int)docType);
            reader = command.ExecuteReader();
            while (reader.Read())
                AddRow((int)reader["ProductID"], double.Parse(reader["Qty"].ToString()), double.Parse(reader["Price"].ToString()), double.Parse(reader["Discount"].ToString()));
            reader.Close();
            FinanceKind finance = FinanceKind.Of(docType);
            if (finance == null)
                return;
            // All cheque rows of the stored payments are shown in the single check grid.
            foreach (Finance payment in Finance.FinanceFill(finance.FactorType, factorId))
            {
                paymentsGrid.Rows.Add(payment.FinanceType, payment.FinancePrice.ToString(), FindItem(payBankColumn.Items, payment.BankID), payment.FinancePeygiri);
                if (payment.CheckList != null)
                    checkGrid.ShowChecks(payment.CheckList);
            }
        }

        /// <summary>
        /// Returns null when no item has the id, which leaves the cell empty.
        /// </summary>
        private static ListItem FindItem(System.Collections.IList items, int id)
        {
            foreach (ListItem item in items)
            {
                if (item.ID == id)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Ids are compared as text so a database value of any numeric type can match. With no
        /// match, the selection is left as it was.
        /// </summary>
        private static void SelectItem(ComboBox combo, object id)
        {
            foreach (ListItem item in combo.Items)
            {
                if (item.ID.ToString() == id.ToString())
                    combo.SelectedItem = item;
            }
        }

        /// <summary>
        /// Adds an item row to the grid.
        /// </summary>
        public void AddRow(int productId, double qty, double price, double discount)
        {
            int row = rowsGrid.Rows.Add();
            // A product missing from the list leaves the cell empty, and ReadRows then drops that
            // row.
            rowsGrid.Rows[row].Cells[productColumn.Index].Value = FindItem(productColumn.Items, productId);
            rowsGrid.Rows[row].Cells[qtyColumn.Index].Value = qty.ToString();
            rowsGrid.Rows[row].Cells[priceColumn.Index].Value = price.ToString();
            rowsGrid.Rows[row].Cells[rowDiscountColumn.Index].Value = discount.ToString();
            UpdateTotals();
        }

        /// <summary>
        /// Null or unparsable input counts as 0, so empty cells add nothing to totals.
        /// </summary>
        private static double ReadNumber(object value)
        {
            double number;
            return value != null && double.TryParse(value.ToString(), out number) ? number : 0;
        }

        private List<object[]> ReadRows()
        {
            List<object[]> rows = new List<object[]>();
            foreach (DataGridViewRow row in rowsGrid.Rows)
            {
                // Rows with no product are skipped even if quantity and price are filled.
                ListItem product = row.IsNewRow ? null : row.Cells[productColumn.Index].Value as ListItem;
                if (product == null)
                    continue;
                rows.Add(new object[] { product.ID, ReadNumber(row.Cells[qtyColumn.Index].Value),
                    ReadNumber(row.Cells[priceColumn.Index].Value), ReadNumber(row.Cells[rowDiscountColumn.Index].Value) });
            }
            return rows;
        }

        /// <summary>
        /// The payments entered; the cheque rows belong to the first cheque payment.
        /// </summary>
        private List<Finance> ReadPayments(List<Check> checks)
        {
            List<Finance> payments = new List<Finance>();
            foreach (DataGridViewRow row in paymentsGrid.Rows)
            {
                // Payment rows without a type are skipped.
                string type = row.IsNewRow ? null : row.Cells[payTypeColumn.Index].Value as string;
                if (type == null)
                    continue;
                ListItem bank = row.Cells[payBankColumn.Index].Value as ListItem;
                // With no bank chosen, BankID is -1 and the name is empty. Only the first
                // cheque-type row gets the cheque list, because Exists looks at the rows already
                // added.
                payments.Add(new Finance { FinanceDate = datePicker.Value.Date, FinanceType = type, FinancePrice = ReadNumber(row.Cells[payAmountColumn.Index].Value),
                    BankID = bank == null ? -1 : bank.ID, BankName = bank == null ? "" : bank.Name, FinancePeygiri = Convert.ToString(row.Cells[payRefColumn.Index].Value),
                    FinanceDesc = descriptionTextBox.Text, CheckList = type == "چک" && !payments.Exists(p => p.FinanceType == type) ? checks : null });
            }
            return payments;
        }

        /// <summary>
        /// The total of the payments entered, or the pay box when the payments grid holds none.
        /// </summary>
        private double Paid()
        {
            // Cheques are not needed for a sum, so no list is passed.
            List<Finance> payments = ReadPayments(null);
            // E.g. payments of 300 and 200 give 500, and the pay box is then ignored.
            return payments.Count > 0 ? payments.Sum(p => p.FinancePrice) : ReadNumber(payTextBox.Text);
        }

        private double RowsTotal()
        {
            double total = 0;
            foreach (object[] row in ReadRows())
                total += (double)row[1] * (double)row[2] - (double)row[3];
            return total;
        }

        private void UpdateTotals()
        {
            double price = RowsTotal();
            priceLabel.Text = "جمع: " + Utils.ToNumberString(price, true);
            // The invoice discount comes off the row total: 2800 − 300 = 2500.
            totalLabel.Text = "قابل پرداخت: " + Utils.ToNumberString(price - ReadNumber(discountTextBox.Text), true);
            double paid = Paid();
            // With payments entered, the pay box mirrors their sum. Without them, Paid returns the
            // box's own value, so the box is left unchanged.
            if (paid != ReadNumber(payTextBox.Text))
                payTextBox.Text = paid.ToString();
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            UpdateTotals();
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            if (personComboBox.SelectedItem == null)
            {
                MessageBoxFa.Show("لطفا طرف حساب را انتخاب کنید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            List<object[]> rows = ReadRows();
            if (rows.Count == 0)
            {
                MessageBoxFa.Show("لطفا حداقل یک کالا وارد کنید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            List<Check> checks = checkGrid.ReadChecks();
            // A null from ReadChecks stops the save before Saving is asked.
            if (checks == null || !Saving())
                return;
            // The result is set before Saved, so a subclass sees the invoice already written.
            Save(rows, ReadPayments(checks));
            DialogResult = DialogResult.OK;
            Saved();
        }

        /// <summary>
        /// Runs before a checked invoice is written; false keeps it from being written.
        /// </summary>
        protected virtual bool Saving()
        {
            return true;
        }

        /// <summary>
        /// The invoice's amount after the row discounts and its own discount.
        /// </summary>
        protected double Payable()
        {
            return RowsTotal() - ReadNumber(discountTextBox.Text);
        }

        /// <summary>
        /// What follows a save: a dialog closes with OK.
        /// </summary>
        protected virtual void Saved()
        {
            Close();
        }

        private void Save(List<object[]> rows, List<Finance> payments)
        {
            FinanceKind finance = FinanceKind.Of(docType);
            ListItem person = (ListItem)personComboBox.SelectedItem;
            double price = RowsTotal();
            double discount = ReadNumber(discountTextBox.Text);
            double total = price - discount;
            double paid = Paid();
            Finance cheque = payments.Find(p => p.CheckList != null);
            int storeId = storeComboBox.SelectedItem == null ? 0 : ((ListItem)storeComboBox.SelectedItem).ID;
            Utils.OpenConnection();
            // An edit deletes the header, rows and payments, then writes them again under the same
            // id.
            if (factorId > 0)
            {
                DeleteWhere("DELETE FROM Factors WHERE DocNo = ? AND FactorType = ?");
                DeleteWhere("DELETE FROM FactorRow WHERE FactorID = ? AND FactorType = ?");
                if (finance != null)
                    Finance.FinanceDelete(finance.FactorType, factorId);
            }
            else
            {
                // The id for a new invoice comes from GetMaxFieldValue on Factors.DocNo.
                factorId = DatabaseHelper.GetMaxFieldValue("Factors", "DocNo");
            }
            // OleDb binds ? parameters by position, so the AddWithValue order must match the
            // column list; the names are ignored.
            OleDbCommand command = new OleDbCommand("INSERT INTO Factors (DocNo, DocDate, DocState, HaveDoc, Price, SupPrice, PayCash, RemainTarh, TarhPrice, TotalPrice, Rahgiri, Received, ChequeState, ChequeDate, Tarazkolli, FactorType, PersonID, StoreID, Discount, Description, UserID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", DatabaseHelper.Connection);
            command.Parameters.AddWithValue("@DocNo", factorId);
            command.Parameters.AddWithValue("@DocDate", datePicker.Value.Date);
            command.Parameters.AddWithValue("@DocState", false);
            command.Parameters.AddWithValue("@HaveDoc", false);
            command.Parameters.AddWithValue("@Price", price);
            command.Parameters.AddWithValue("@SupPrice", 0.0);
            command.Parameters.AddWithValue("@PayCash", paid);
            command.Parameters.AddWithValue("@RemainTarh", 0.0);
            command.Parameters.AddWithValue("@TarhPrice", discount);
            command.Parameters.AddWithValue("@TotalPrice", total);
            command.Parameters.AddWithValue("@Rahgiri", total);
            // 0 only when the payment covers the total and no cheque is present. E.g. 2500 paid of
            // 2500 without a cheque gives 0; any cheque gives 1.
            command.Parameters.AddWithValue("@Received", paid >= total && cheque == null ? 0 : 1);
            command.Parameters.AddWithValue("@ChequeState", 0);
            // Takes the first cheque row's date as a Persian date; it is empty when there is no
            // cheque or no rows.
            command.Parameters.AddWithValue("@ChequeDate", cheque == null || cheque.CheckList.Count == 0 ? "" : Formatters.DateFormatter.ToPersianDate(cheque.CheckList[0].CheckDate));
            command.Parameters.AddWithValue("@Tarazkolli", "");
            command.Parameters.AddWithValue("@FactorType", (int)docType);
            command.Parameters.AddWithValue("@PersonID", person.ID);
            command.Parameters.AddWithValue("@StoreID", storeId);
            command.Parameters.AddWithValue("@Discount", discount);
            command.Parameters.AddWithValue("@Description", descriptionTextBox.Text);
            // With no current user, 0 is stored.
            command.Parameters.AddWithValue("@UserID", User.CurrentUser == null ? 0 : User.CurrentUser.ID);
            command.ExecuteNonQuery();
            foreach (object[] row in rows)
            {
                command = new OleDbCommand("INSERT INTO FactorRow (FactorID, FactorType, ProductID, Qty, Price, Discount) VALUES (?, ?, ?, ?, ?, ?)", DatabaseHelper.Connection);
                command.Parameters.AddWithValue("@FactorID", factorId);
                command.Parameters.AddWithValue("@FactorType", (int)docType);
                command.Parameters.AddWithValue("@ProductID", row[0]);
                command.Parameters.AddWithValue("@Qty", row[1]);
                command.Parameters.AddWithValue("@Price", row[2]);
                command.Parameters.AddWithValue("@Discount", row[3]);
                command.ExecuteNonQuery();
            }
            // The payments and voucher use the same id as the header. The voucher amount is the
            // total after discounts.
            if (finance != null)
            {
                Finance.FinanceAdd(finance.FactorType, factorId, payments, person.ID, person.Name);
                FinanceAddForm.WriteVoucher(finance, factorId, factorId, datePicker.Value.Date, total, person.Name, FactorPrintForm.TypeTitle(docType), descriptionTextBox.Text);
            }
            DatabaseHelper.Connection.Close();
        }

        private void DeleteWhere(string query)
        {
            OleDbCommand command = new OleDbCommand(query, DatabaseHelper.Connection);
            // Bound by position: the id first, then the type, matching both delete queries.
            command.Parameters.AddWithValue("@ID", factorId);
            command.Parameters.AddWithValue("@FactorType", (int)docType);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Empties the form for the next invoice.
        /// </summary>
        protected void Clear()
        {
            // Resetting the id makes the next save insert a new invoice rather than replace this
            // one.
            factorId = 0;
            rowsGrid.Rows.Clear();
            paymentsGrid.Rows.Clear();
            checkGrid.Rows.Clear();
            personComboBox.SelectedItem = null;
            discountTextBox.Text = payTextBox.Text = descriptionTextBox.Text = "";
            datePicker.Value = DateTime.Today;
            UpdateTotals();
        }

        /// <summary>
        /// A choice of a combo box: the row's id and the text shown.
        /// </summary>
        public class ListItem
        {
            public int ID { get; set; }
            public string Name { get; set; }

            public ListItem(int id, string name)
            {
                ID = id;
                Name = name;
            }

            /// <summary>
            /// Combos and grid cells display an item through ToString, so this is the text shown.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }
    }
}

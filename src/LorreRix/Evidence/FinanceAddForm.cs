using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using Formatters;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace LorreRix.Evidence
{
    /// <summary>
    /// Adds or edits one financial document (person, amount, date, way of payment, description)
    /// in the table it is given, and writes the document's accounting voucher: a Doc row and two
    /// balancing Docs rows, with the header row DocPrintForm joins as the voucher's title. A
    /// document paid by cheque keeps its cheques under its table's name (Check.CheckAdd).
    /// </summary>
    public partial class FinanceAddForm : LocalProForm
    {
        protected int id;
        protected string table;
        protected readonly FinanceKind kind;

        /// <summary>The ways of payment, as the program names them (the invoices' payments too).</summary>
        public static readonly string[] PayWays = { "نقد", "کارتخوان", "چک", "حواله" };

        public FinanceAddForm()
        {
            InitializeComponent();
        }

        protected FinanceAddForm(int id, string table, FinanceKind kind) : this()
        {
            this.id = id;
            this.table = table;
            this.kind = kind;
            Text = kind.Title;
        }

        private string TypeTable => kind.TypeTable;

        private void FinanceAddForm_Load(object sender, EventArgs e)
        {
            Init();
            cmbPayWay.Items.AddRange(PayWays);
            cmbPayWay.SelectedIndex = 0;
            dtpDate.Value = DateTime.Today;
            bool open = DatabaseHelper.OpenIfClosed();
            OleDbDataReader reader = new OleDbCommand("SELECT cusID, cusName, cusFamily FROM cusPerslist WHERE cusIsActiv = 1 ORDER BY cusName", DatabaseHelper.Connection).ExecuteReader();
            while (reader.Read())
                cmbPerson.Items.Add(new ListItem((int)reader["cusID"], (reader["cusName"] + " " + reader["cusFamily"]).Trim()));
            reader.Close();
            // The type combo appears only for kinds that have a TypeTable.
            lblType.Visible = cmbType.Visible = TypeTable != null;
            if (TypeTable != null)
            {
                reader = new OleDbCommand("SELECT ID, Name FROM " + TypeTable + " ORDER BY ID", DatabaseHelper.Connection).ExecuteReader();
                while (reader.Read())
                    cmbType.Items.Add(new ListItem((int)reader["ID"], reader["Name"].ToString()));
                reader.Close();
                if (cmbType.Items.Count > 0)
                    cmbType.SelectedIndex = 0;
            }
            // The document loads while the connection opened here is still open.
            if (id > 0)
                LoadDocument();
            DatabaseHelper.CloseIfOpened(open);
        }

        private void LoadDocument()
        {
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM " + table + " WHERE docID = ?", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("@docID", id);
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                txtNumber.Text = reader["docNum"].ToString();
                txtPrice.Text = reader["docPri"].ToString();
                if (reader["docDat"] is DateTime)
                    dtpDate.Value = (DateTime)reader["docDat"];
                int de;
                // A missing or out-of-range way of payment keeps the first way selected.
                if (int.TryParse(reader["de"].ToString(), out de) && de >= 1 && de <= 4)
                    cmbPayWay.SelectedIndex = de - 1;
                txtRefNo.Text = reader["number"].ToString();
                txtDesc.Text = reader["docExp"].ToString();
                Select(cmbPerson, reader["cusID"]);
                if (TypeTable != null)
                    Select(cmbType, reader["TypeID"]);
            }
            reader.Close();
            checkGrid.ShowChecks(ValdaLor.Classes.Check.CheckFill(table, id));
        }

        private static void Select(ComboBox combo, object value)
        {
            foreach (ListItem item in combo.Items)
            {
                // Values are compared as strings because the reader gives an object. If several
                // items match, the last one wins.
                if (item.ID.ToString() == value.ToString())
                    combo.SelectedItem = item;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            double price;
            // Thousands commas are stripped and the digits latinized before parsing. Zero or
            // negative amounts are refused.
            if (!double.TryParse(DateFormatter.LatinizeNumbers(txtPrice.Text.Replace(",", "")), out price) || price <= 0)
            {
                MessageBoxFa.Show("مبلغ را وارد کنید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                txtPrice.Focus();
                return;
            }
            ListItem person = cmbPerson.SelectedItem as ListItem;
            ListItem type = cmbType.SelectedItem as ListItem;
            int number;
            // An unparsable number becomes 0, so Save numbers the document by its id.
            if (!int.TryParse(DateFormatter.LatinizeNumbers(txtNumber.Text), out number))
                number = 0;
            int personId = person == null ? 0 : person.ID;
            string personName = person == null ? "" : person.Text;
            // With cheque payment, a null from ReadChecks stops the save before anything is
            // written.
            List<ValdaLor.Classes.Check> checks = cmbPayWay.Text == "چک" ? checkGrid.ReadChecks() : null;
            if (checks == null && cmbPayWay.Text == "چک")
                return;
            bool open = DatabaseHelper.OpenIfClosed();
            // id keeps the saved id, so saving again updates instead of inserting.
            id = Save(table, kind, id, number, personId, personName,
                cmbPayWay.SelectedIndex + 1, cmbPayWay.Text, price, dtpDate.Value.Date, txtRefNo.Text, txtDesc.Text,
                type == null ? 0 : type.ID, type == null ? null : type.Text);
            // Old cheques are always removed. Choosing a way other than cheque on edit therefore
            // drops the document's cheques.
            ValdaLor.Classes.Check.CheckDelete(table, id);
            if (checks != null)
                ValdaLor.Classes.Check.CheckAdd(table, id, checks, personId, personName, dtpDate.Value.Date);
            DatabaseHelper.CloseIfOpened(open);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Inserts (id 0) or updates one document of the kind in table, then writes its voucher;
        /// returns the document's id. Number 0 takes the id. The connection must be open.
        /// </summary>
        public static int Save(string table, FinanceKind kind, int id, int number, int personId, string personName,
            int payWay, string payTitle, double price, DateTime date, string refNo, string description, int typeId, string typeTitle)
        {
            // An id of 0 or less means a new document.
            bool isNew = id <= 0;
            bool typed = kind.TypeTable != null;
            if (isNew)
                id = DatabaseHelper.GetMaxFieldValue(table, "docID");
            // A missing or zero document number falls back to the document id.
            if (number <= 0)
                number = id;
            // Family and phone are copied from the person at save time. An unknown personId, such
            // as 0, leaves them empty.
            OleDbCommand cmd = new OleDbCommand("SELECT cusFamily, cusTel FROM cusPerslist WHERE cusID = ?", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("@cusID", personId);
            string family = "", tel = "";
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                family = reader["cusFamily"].ToString();
                tel = reader["cusTel"].ToString();
            }
            reader.Close();
            if (isNew)
            {
                // ID and docID both take the new id and are added first, matching the first two
                // placeholders.
                cmd = new OleDbCommand("INSERT INTO " + table + " (ID, docID, docNum, docTyp, cusID, cusName, cusFamily, cusTel, cusIsActiv, cusPerTyp, cusCreAmo, cusDebAmo, de, docPri, docDat, [number], docExp, docFacID, docFactorID, UserID" + (typed ? ", TypeID" : "") +
                    ") VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?" + (typed ? ", ?" : "") + ")", DatabaseHelper.Connection);
                cmd.Parameters.AddWithValue("@ID", id);
                cmd.Parameters.AddWithValue("@docID", id);
            }
            else
            {
                cmd = new OleDbCommand("UPDATE " + table + " SET docNum = ?, docTyp = ?, cusID = ?, cusName = ?, cusFamily = ?, cusTel = ?, cusIsActiv = ?, cusPerTyp = ?, cusCreAmo = ?, cusDebAmo = ?, de = ?, docPri = ?, docDat = ?, [number] = ?, docExp = ?, docFacID = ?, docFactorID = ?, UserID = ?" +
                    (typed ? ", TypeID = ?" : "") + " WHERE docID = ?", DatabaseHelper.Connection);
            }
            // The order of these parameters must follow the column order in both the INSERT and
            // the UPDATE.
            cmd.Parameters.AddWithValue("@docNum", number);
            cmd.Parameters.AddWithValue("@docTyp", (int)kind.DocType);
            cmd.Parameters.AddWithValue("@cusID", personId);
            cmd.Parameters.AddWithValue("@cusName", personName);
            cmd.Parameters.AddWithValue("@cusFamily", family);
            cmd.Parameters.AddWithValue("@cusTel", tel);
            cmd.Parameters.AddWithValue("@cusIsActiv", 1);
            // Creditor is stored as 1, Debtor as 2, and any other kind as 0.
            cmd.Parameters.AddWithValue("@cusPerTyp", kind.DocType == DocTypes.Creditor ? 1 : kind.DocType == DocTypes.Debtor ? 2 : 0);
            // The amount goes only into the column for its own side; the other column gets 0.
            cmd.Parameters.AddWithValue("@cusCreAmo", kind.DocType == DocTypes.Creditor ? price : 0d);
            cmd.Parameters.AddWithValue("@cusDebAmo", kind.DocType == DocTypes.Debtor ? price : 0d);
            // payWay is the position in PayWays plus one. LoadDocument maps 1 to 4 back to the
            // combo index.
            cmd.Parameters.AddWithValue("@de", payWay);
            cmd.Parameters.AddWithValue("@docPri", price);
            cmd.Parameters.AddWithValue("@docDat", date);
            cmd.Parameters.AddWithValue("@number", refNo);
            cmd.Parameters.AddWithValue("@docExp", description);
            cmd.Parameters.AddWithValue("@docFacID", 0);
            cmd.Parameters.AddWithValue("@docFactorID", 0);
            cmd.Parameters.AddWithValue("@UserID", ValdaLor.Classes.User.CurrentUser.ID);
            if (typed)
                cmd.Parameters.AddWithValue("@TypeID", typeId);
            // For an update, the document id binds last, to the WHERE docID = ?.
            if (!isNew)
                cmd.Parameters.AddWithValue("@id", id);
            cmd.ExecuteNonQuery();
            // The voucher is titled by the type when one is given, otherwise by the person.
            WriteVoucher(kind, id, number, date, price, typeTitle ?? personName, payTitle, description);
            return id;
        }

        /// <summary>
        /// Replaces the voucher of one document: Doc (Ref = kind, RefCode = document id), its
        /// header row in Docs (Id = Doc.Jid, FactorId = document id) and two balancing lines
        /// (Jid = Doc.Id): the person's or type's account and the account of the way of payment.
        /// The line on the side DocPrintForm reads names this kind's account of the given group.
        /// </summary>
        public static void WriteVoucher(FinanceKind kind, int docId, int number, DateTime date, double price, string sideTitle, string payTitle, string description)
        {
            // Each voucher balances: the person's line and the payment's line carry the same price
            // on opposite sides. With price 500 and PersonDebit true, the person's line has Debit
            // 500 and the payment's line has Credit 500.
            bool personDebit = kind.PersonDebit;
            // The old voucher is removed first, so saving an edited document replaces its voucher
            // rather than adding a second one.
            DeleteVoucher(kind.DocType, docId);
            int voucher = DatabaseHelper.GetMaxFieldValue("Doc", "Id");
            // The accounts are derived from the kind. A DocType whose value is 3 uses account 1003
            // for the kind and 2003 for the other side.
            int kindAccount = 1000 + (int)kind.DocType;
            int otherAccount = 2000 + (int)kind.DocType;
            // Both account rows are created on first use, so every voucher line can name its Code.
            EnsureAccount(kindAccount, kind.AccountGroup, kind.Title);
            EnsureAccount(otherAccount, 0, "طرف حساب");
            // Jid is set to the voucher's own Id, so the header row (Id = voucher) and the lines
            // (Jid = voucher) both point back to this Doc.
            Run("INSERT INTO Doc (Id, [No], [Date], Ref, RefCode, Jid, [Remove]) VALUES (?, ?, ?, ?, ?, ?, ?)",
                voucher, number, date, (int)kind.DocType, docId, voucher, false);
            // The header row has zero amounts and Display false. It titles the voucher without
            // changing its balance.
            Run("INSERT INTO Docs (Id, FactorId, Title, Description, Debit, Credit, Display) VALUES (?, ?, ?, ?, ?, ?, ?)",
                voucher, docId, sideTitle, description, 0d, 0d, false);
            // The person's line and the payment's line; the one on the printed side is this kind's account.
            bool personPrinted = personDebit == kind.PrintDebit;
            Run("INSERT INTO Docs (Jid, FactorId, NameId, Code, Title, Description, Debit, Credit, Display) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)",
                voucher, voucher, personPrinted ? kindAccount : otherAccount, personPrinted ? kindAccount : otherAccount, sideTitle, description,
                personDebit ? price : 0d, personDebit ? 0d : price, true);
            Run("INSERT INTO Docs (Jid, FactorId, NameId, Code, Title, Description, Debit, Credit, Display) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)",
                voucher, voucher, personPrinted ? otherAccount : kindAccount, personPrinted ? otherAccount : kindAccount, payTitle, description,
                personDebit ? 0d : price, personDebit ? price : 0d, true);
        }

        public static void DeleteVoucher(DocTypes kind, int docId)
        {
            // Only a voucher with no OutgTypeID is taken, and ExecuteScalar returns just the first
            // match. Vouchers for the same document that carry an OutgTypeID are left alone.
            object voucher = Scalar("SELECT Id FROM Doc WHERE Ref = ? AND RefCode = ? AND (OutgTypeID IS NULL OR OutgTypeID = 0)", (int)kind, docId);
            if (voucher == null || voucher is DBNull)
                return;
            // This removes the lines (Jid) and the header row (Id) before their Doc row.
            Run("DELETE FROM Docs WHERE Jid = ? OR Id = ?", voucher, voucher);
            Run("DELETE FROM Doc WHERE Id = ?", voucher);
        }

        private static void EnsureAccount(int code, int group, string title)
        {
            // An account row is unique per Code and GroupId. It is inserted only when that pair is
            // missing.
            if ((int)Scalar("SELECT COUNT(*) FROM Docs WHERE Code = ? AND GroupId = ?", code, group) == 0)
                Run("INSERT INTO Docs (Code, GroupId, Title, Display) VALUES (?, ?, ?, ?)", code, group, title, false);
        }

        /// <summary>
        /// OleDb binds ? placeholders by position, so values must come in the order the SQL lists
        /// them. The parameter names are ignored.
        /// </summary>
        private static void Run(string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, DatabaseHelper.Connection);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            cmd.ExecuteNonQuery();
        }

        private static object Scalar(string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, DatabaseHelper.Connection);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd.ExecuteScalar();
        }

        /// <summary>
        /// ToString returns Text, which is what the combo shows.
        /// </summary>
        protected class ListItem
        {
            public int ID;
            public string Text;

            public ListItem(int id, string text)
            {
                ID = id;
                Text = text;
            }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}

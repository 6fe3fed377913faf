/*
 * Records a quick stock exit from one warehouse. On load it fills the store and group lists;
 * picking a store loads that store's active products with their computed stock into _items, and
 * ShowItems copies the group's subset into _shown and cmbProduct. The user picks products by list
 * or by exact code or barcode, adds rows with a quantity, and saving writes one Doc row plus a
 * ProductDoc row per entry, then reloads the stock. _storeIds must stay index-aligned with
 * cmbStore, and _shown with cmbProduct, because selected indexes are used to look up both lists.
 */
namespace LorreRix.Storehouse
{
    using ValdaLor.Forms;
    using System;
    using System.Collections.Generic;
    using System.Data.OleDb;
    using System.Windows.Forms;
    using Common;
    using ValdaLor.Code;
    using ValdaLor.Controls;

    public partial class ExitAddFastForm : LocalForm
    {
        // OutgType 2: an exit from the store (InOrOut -1).
        private const int ExitOutgType = 2;

        /// <summary>
        /// Every active product of the selected store as last loaded; LoadItems rebuilds it on each
        /// store change and after a save.
        /// </summary>
        private readonly List<StockItem> _items = new List<StockItem>();
        /// <summary>
        /// The subset listed in cmbProduct, in the same order, so cmbProduct.SelectedIndex indexes
        /// straight into it; ShowItems clears and refills both together to keep that true.
        /// </summary>
        private readonly List<StockItem> _shown = new List<StockItem>();
        /// <summary>
        /// Parallel to cmbStore.Items: the ID at position i belongs to the warehouse name at
        /// position i, since both are added in one loop ordered by ID.
        /// </summary>
        private readonly List<int> _storeIds = new List<int>();

        public ExitAddFastForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Id of the Doc row written by the last save; 0 until a save happens.
        /// </summary>
        public int DocId { get; private set; }

        private void ExitAddFastForm_Load(object sender, EventArgs e)
        {
            Utils.OpenConnection();
            var reader = new OleDbCommand("SELECT ID, Name FROM Warehouse ORDER BY ID", DatabaseHelper.Connection).ExecuteReader();
            while (reader.Read())
            {
                _storeIds.Add(Convert.ToInt32(reader[0]));
                cmbStore.Items.Add(reader[1].ToString());
            }
            reader.Close();
            // The first group entry stands for all groups: ShowItems filters only when
            // SelectedIndex is above 0.
            cmbGroup.Items.Add("همه");
            reader = new OleDbCommand("SELECT Name FROM ProductGroup ORDER BY ID", DatabaseHelper.Connection).ExecuteReader();
            while (reader.Read())
                cmbGroup.Items.Add(reader[0].ToString());
            reader.Close();
            DatabaseHelper.Connection.Close();
            // With no warehouses the store stays unselected and SelectedStore yields 0. The store
            // is selected before the group, so the first product load sees group index -1 and
            // lists everything.
            if (cmbStore.Items.Count > 0)
                cmbStore.SelectedIndex = 0;
            cmbGroup.SelectedIndex = 0;
        }

        /// <summary>
        /// The products with their stock in the chosen store: the sum of the quantities of its
        /// documents, each signed by its OutgType.
        /// </summary>
        private void LoadItems()
        {
            _items.Clear();
            Utils.OpenConnection();
            // The subquery sums DimensionQty times InOrOut over this store's documents, e.g.
            // receipts of 10 and 4 (InOrOut 1) and an exit of 3 (InOrOut -1) give 11.
            var cmd = new OleDbCommand(
                "SELECT Product.ID, Product.Name, ProductGroup.Name AS GroupName, Product.PartNumber, Product.Barcode, Unit.Name AS UnitName, Product.SellPrice, Product.Description," +
                " (SELECT SUM(ProductDoc.DimensionQty * OutgType.InOrOut) FROM (ProductDoc INNER JOIN Doc ON ProductDoc.DocID = Doc.Id) INNER JOIN OutgType ON Doc.OutgTypeID = OutgType.ID" +
                " WHERE ProductDoc.ProductProductUnitID = Product.ID AND Doc.StockID = ?) AS Stock" +
                " FROM (Product LEFT JOIN ProductGroup ON Product.GroupID = ProductGroup.ID) LEFT JOIN Unit ON Product.UnitID = Unit.ID" +
                " WHERE Product.Active = True ORDER BY Product.ID", DatabaseHelper.Connection);
            // OLE DB placeholders are positional, so this one value fills the single ? in the
            // subquery; the parameter name is not used for matching.
            cmd.Parameters.AddWithValue("@StockID", SelectedStore());
            var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // PartNumber goes into Code and Barcode into Specification; the search box matches
                // on these two fields.
                var item = new StockItem
                {
                    Id = Convert.ToInt32(reader["ID"]),
                    Name = reader["Name"].ToString(),
                    Category = reader["GroupName"].ToString(),
                    Code = reader["PartNumber"].ToString(),
                    Specification = reader["Barcode"].ToString(),
                    Unit = reader["UnitName"].ToString(),
                    Location = cmbStore.Text,
                    Remark = reader["Description"].ToString()
                };
                double value;
                // A product with no documents gets a NULL sum, whose text fails to parse, so value
                // stays 0; the int cast truncates toward zero, e.g. 2.7 becomes 2 and -2.7 becomes
                // -2.
                double.TryParse(reader["Stock"].ToString(), out value);
                item.Quantity = (int)value;
                // A NULL or unparsable price leaves Price at 0, since TryParse writes 0 on
                // failure.
                double.TryParse(reader["SellPrice"].ToString(), out item.Price);
                _items.Add(item);
            }
            reader.Close();
            DatabaseHelper.Connection.Close();
            ShowItems();
        }

        private void ShowItems()
        {
            _shown.Clear();
            cmbProduct.Items.Clear();
            // With a group chosen, keeps items whose group name equals the combo text; products
            // without a group have an empty Category and show only under the all-groups entry.
            _shown.AddRange(cmbGroup.SelectedIndex > 0 ? _items.FindAll(MatchesCategory) : _items);
            foreach (var item in _shown)
                cmbProduct.Items.Add(item);
            if (_shown.Count > 0)
                cmbProduct.SelectedIndex = 0;
        }

        private int SelectedStore()
        {
            // Returns 0 when no store is selected, otherwise the ID at the same index as the
            // selected name.
            return cmbStore.SelectedIndex < 0 ? 0 : _storeIds[cmbStore.SelectedIndex];
        }

        private void cmbStore_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadItems();
        }

        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowItems();
        }

        private void cmbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relies on _shown matching cmbProduct index for index; with nothing selected the
            // label is blanked.
            lblStock.Text = cmbProduct.SelectedIndex < 0 ? "" : "موجودی: " + _shown[cmbProduct.SelectedIndex].Quantity;
        }

        /// <summary>
        /// Enter in the search box picks the product whose code, or else whose barcode, is the
        /// text typed.
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            // A code match wins over a barcode match; both are exact, case-sensitive comparisons
            // with the whole typed text, and the first hit in _shown order is taken.
            var index = _shown.FindIndex(MatchesCode1);
            if (index < 0)
                index = _shown.FindIndex(MatchesSpecification1);
            if (index >= 0)
            {
                cmbProduct.SelectedIndex = index;
                txtQty.Focus();
            }
        }

        private void btnAddRow_Click(object sender, EventArgs e)
        {
            double qty;
            // The quantity must parse as a number above zero; a missing product or bad quantity
            // only shows a message.
            if (cmbProduct.SelectedIndex < 0 || !double.TryParse(txtQty.Text, out qty) || qty <= 0)
            {
                MessageBoxFa.Show("کالا و تعداد را وارد کنید", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            var item = _shown[cmbProduct.SelectedIndex];
            // The row shows code, name and quantity text, and Tag keeps the product ID for saving;
            // adding the same product twice gives two separate rows.
            lstRows.Items.Add(new ListViewItem(new[] { item.Code, item.Name, qty.ToString() }) { Tag = item.Id });
            txtQty.Text = "";
            txtSearch.Text = "";
        }

        private void btnDeleteRow_Click(object sender, EventArgs e)
        {
            if (lstRows.SelectedItems.Count > 0)
                lstRows.SelectedItems[0].Remove();
        }

        /// <summary>
        /// Writes one exit document of the chosen store: a Doc row with OutgType 2 and a
        /// ProductDoc row for each product.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saving needs a chosen store and at least one row.
            if (cmbStore.SelectedIndex < 0 || lstRows.Items.Count == 0)
            {
                MessageBoxFa.Show("کالایی برای خروج انتخاب نشده است", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            DocId = DatabaseHelper.GetMaxFieldValue("Doc", "Id");
            Utils.OpenConnection();
            var noCmd = new OleDbCommand("SELECT MAX([No]) FROM Doc WHERE OutgTypeID = ?", DatabaseHelper.Connection);
            noCmd.Parameters.AddWithValue("@OutgTypeID", ExitOutgType);
            var max = noCmd.ExecuteScalar();
            // Exit numbers run separately from other OutgTypes: the highest existing exit No plus
            // one, e.g. 41 gives 42; with no exits yet MAX returns DBNull and the number starts at
            // 1.
            var no = max is int ? (int)max + 1 : 1;
            // Parameters are added in the same order as the column list, because OLE DB binds ?
            // placeholders by position.
            var cmd = new OleDbCommand("INSERT INTO Doc (Id, [No], [Date], StockID, OutgTypeID, RefCode, Agent, Accept) VALUES (?, ?, ?, ?, ?, ?, ?, ?)", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("@Id", DocId);
            cmd.Parameters.AddWithValue("@No", no);
            cmd.Parameters.AddWithValue("@Date", DateTime.Today);
            cmd.Parameters.AddWithValue("@StockID", SelectedStore());
            cmd.Parameters.AddWithValue("@OutgTypeID", ExitOutgType);
            cmd.Parameters.AddWithValue("@RefCode", 0);
            cmd.Parameters.AddWithValue("@Agent", txtAgent.Text.Trim());
            cmd.Parameters.AddWithValue("@Accept", true);
            cmd.ExecuteNonQuery();
            // Each row becomes its own insert under the same DocId; quantities are stored positive
            // and take their minus sign from the exit OutgType when LoadItems sums stock.
            foreach (ListViewItem row in lstRows.Items)
            {
                cmd = new OleDbCommand("INSERT INTO ProductDoc (DocID, ProductProductUnitID, DimensionQty) VALUES (?, ?, ?)", DatabaseHelper.Connection);
                cmd.Parameters.AddWithValue("@DocID", DocId);
                cmd.Parameters.AddWithValue("@ProductProductUnitID", (int)row.Tag);
                // The quantity text was written by qty.ToString under the same culture, so parsing
                // it back gives the value entered.
                cmd.Parameters.AddWithValue("@DimensionQty", double.Parse(row.SubItems[2].Text));
                cmd.ExecuteNonQuery();
            }
            DatabaseHelper.Connection.Close();
            lstRows.Items.Clear();
            txtAgent.Text = "";
            // Reloading recomputes each product's stock so the label and list reflect this exit.
            LoadItems();
            MessageBoxFa.Show("سند خروج شماره " + no + " ثبت شد", "خروج کالا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        /// <summary>
        /// Predicates for List.FindIndex and FindAll; each compares against the search box text as
        /// it is at call time.
        /// </summary>
        private bool MatchesCode1(ExitAddFastForm.StockItem a)
        { return (a.Code == this.txtSearch.Text); }

        private bool MatchesCode2(ExitAddFastForm.StockItem a)
        { return (a.Code == this.txtSearch.Text); }

        private bool MatchesSpecification1(ExitAddFastForm.StockItem a)
        { return (a.Specification == this.txtSearch.Text); }

        private bool MatchesSpecification2(ExitAddFastForm.StockItem a)
        { return (a.Specification == this.txtSearch.Text); }

        private bool MatchesCode3(ExitAddFastForm.StockItem a)
        { return (a.Code == this.txtSearch.Text); }

        private bool MatchesCode4(ExitAddFastForm.StockItem a)
        { return (a.Code == this.txtSearch.Text); }

        private bool MatchesSpecification3(ExitAddFastForm.StockItem a)
        { return (a.Specification == this.txtSearch.Text); }

        private bool MatchesSpecification4(ExitAddFastForm.StockItem a)
        { return (a.Specification == this.txtSearch.Text); }

        /// <summary>
        /// Compares the item's group name with the displayed text of the selected group entry.
        /// </summary>
        private bool MatchesCategory(ExitAddFastForm.StockItem a)
        { return (a.Category == this.cmbGroup.Text); }

        /// <summary>
        /// A value type, so _shown[i] returns a copy; changing its fields would not change the
        /// element stored in the list.
        /// </summary>
        private struct StockItem
        {
            public int Id;
            public string Name;
            public string Category;
            public string Code;
            public string Specification;
            public string Unit;
            public string Location;
            public int Quantity;
            public double Price;
            public string Remark;
            public string Supplier;

            /// <summary>
            /// Supplies the text the product combo shows for each item when no DisplayMember is
            /// set.
            /// </summary>
            public override string ToString()
            { return this.Name; }
        }

        [Serializable]
        private sealed class ItemComparer
        {
            public static Comparison<ExitAddFastForm.StockItem> SortComparison;
            public static readonly ExitAddFastForm.ItemComparer Instance = new ExitAddFastForm.ItemComparer();

            public ItemComparer()
            {
            }

            /// <summary>
            /// Orders items by ascending Quantity, in the shape Comparison&lt;StockItem&gt;
            /// expects.
            /// </summary>
            internal int CompareByQuantity(ExitAddFastForm.StockItem x, ExitAddFastForm.StockItem y)
            { return x.Quantity.CompareTo(y.Quantity); }
        }

        private sealed class IdFilter
        {
            public int targetId;

            public IdFilter()
            {
            }

            /// <summary>
            /// True when the item's Id equals targetId, set on the instance before the call.
            /// </summary>
            internal bool MatchesId(ExitAddFastForm.StockItem n)
            { return (n.Id == this.targetId); }
        }

        private struct StockDetails
        {
            public string Batch;
            public string Origin;
            public string Grade;
            public string Note;
            public string Label;
        }
    }
}

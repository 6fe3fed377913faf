/*
 * Adds, edits or copies one product in a modal dialog. Load fills the group, unit and store lists
 * and the combos, and picking a group reloads the sub-group list. For an existing product, Load
 * then reads its row and selects the matching entries. Save writes the Product row and then
 * rewrites its unit and warehouse link rows on the shared DatabaseHelper connection, which each
 * step opens and closes around its own commands. Each list is kept index-aligned with its combo,
 * so a combo's SelectedIndex maps straight to a record's Id.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using Strings;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace LorreRix.Products
{
    public partial class ProductAddForm : ValdaLor.Forms.LocalForm
    {
        // ProductListForm's copy button passes this tag; edit and copy differ only in it.
        internal static readonly string CopyTag = StringTable.Get(1352376039 >> 5 ^ 42800533);

        private readonly int _id;
        private readonly int _subGroupId;
        private readonly string _groupName;
        private readonly bool _copy;
        private readonly List<ProductRecord> _groups = new List<ProductRecord>();
        private readonly List<ProductRecord> _subGroups = new List<ProductRecord>();
        private readonly List<ProductRecord> _units = new List<ProductRecord>();
        private readonly List<ProductRecord> _stores = new List<ProductRecord>();

        /// <summary>
        /// id 0 adds a product; another id edits it, or with the copy tag adds a new product filled
        /// from it. The sub-group and group chosen in the list's tree are preselected for a new one.
        /// </summary>
        public ProductAddForm(int id, int nodeId, string nodeText, string groupDescription, bool quick, string tag)
        {
            InitializeComponent();
            _id = id;
            _subGroupId = nodeId;
            _groupName = groupDescription;
            // Copy mode needs both a real source id and the copy tag; a tag with id 0 is still a
            // plain add.
            _copy = id != 0 && tag == CopyTag;
            Text = id == 0 || _copy ? "کالای جدید" : "ویرایش کالا";
        }

        /// <summary>
        /// Set only on a successful save: the new row's ID on insert, or the edited id on update.
        /// </summary>
        public int ProductId { get; private set; }

        private void ProductAddForm_Load(object sender, EventArgs e)
        {
            Fill(_groups, cmbGroup, "SELECT ID, Name FROM ProductGroup ORDER BY ID");
            Fill(_units, cmbUnit, "SELECT ID, Name FROM Unit ORDER BY ID");
            Fill(_stores, cmbStore, "SELECT ID, Name FROM Warehouse ORDER BY ID");
            chkActive.Checked = true;
            // A new product has no row to read, so the tree's group and sub-group are preselected
            // and the code is prefilled.
            if (_id == 0)
            {
                // FindIndex gives -1 when no group has the tree's name, which leaves no selection;
                // the next line then falls back to the first group.
                cmbGroup.SelectedIndex = _groups.FindIndex(g => g.Name == _groupName);
                if (cmbGroup.SelectedIndex < 0 && _groups.Count > 0)
                    cmbGroup.SelectedIndex = 0;
                // _subGroups is filled only by cmbGroup_SelectedIndexChanged, so this lookup must
                // come after the group is selected; -1 leaves the sub-group unselected.
                cmbSubGroup.SelectedIndex = _subGroups.FindIndex(new ProductIdFilter { TargetId = _subGroupId }.Matches);
                if (_units.Count > 0)
                    cmbUnit.SelectedIndex = 0;
                if (_stores.Count > 0)
                    cmbStore.SelectedIndex = 0;
                // The code box gets whatever DatabaseHelper.GetMaxFieldValue returns for
                // Product.ID.
                txtCode.Text = DatabaseHelper.GetMaxFieldValue("Product", "ID").ToString();
                return;
            }
            Utils.OpenConnection();
            var cmd = new OleDbCommand("SELECT * FROM Product WHERE ID=?", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("@ID", _id);
            var reader = cmd.ExecuteReader();
            var groupId = 0;
            var subGroupId = 0;
            var unitId = 0;
            var storeId = 0;
            // If no row has this id, every id below stays 0 and the text boxes stay empty.
            if (reader.Read())
            {
                txtCode.Text = reader["PartNumber"].ToString();
                txtName.Text = reader["Name"].ToString();
                groupId = ToInt(reader["GroupID"]);
                subGroupId = ToInt(reader["SubGroupID"]);
                unitId = ToInt(reader["UnitID"]);
                storeId = ToInt(reader["StoreID"]);
                txtBuyPrice.Text = reader["BuyPrice"].ToString();
                txtSellPrice.Text = reader["SellPrice"].ToString();
                // Only a stored true ticks the box; DBNull or any non-bool value unticks it.
                chkActive.Checked = reader["Active"] is bool && (bool)reader["Active"];
                txtBarcode.Text = reader["Barcode"].ToString();
                txtSerial.Text = reader["Serial"].ToString();
                txtDescription.Text = reader["Description"].ToString();
            }
            reader.Close();
            DatabaseHelper.Connection.Close();
            // An id of 0 or one missing from a list gives -1, which leaves that combo unselected.
            cmbGroup.SelectedIndex = _groups.FindIndex(new IdMatcher { TargetId = groupId }.Matches);
            cmbSubGroup.SelectedIndex = _subGroups.FindIndex(new IdMatcher { TargetId = subGroupId }.MatchesOther);
            cmbUnit.SelectedIndex = _units.FindIndex(new IdMatcher { TargetId = unitId }.MatchesAgain);
            cmbStore.SelectedIndex = _stores.FindIndex(new ProductIdFilter { TargetId = storeId }.Matches);
            // A copy keeps the source's fields but gets a fresh code, and its barcode and serial
            // are cleared.
            if (_copy)
            {
                txtCode.Text = DatabaseHelper.GetMaxFieldValue("Product", "ID").ToString();
                txtBarcode.Text = txtSerial.Text = "";
            }
        }

        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no group selected, sub-groups are queried for GroupID 0.
            var groupId = cmbGroup.SelectedIndex < 0 ? 0 : _groups[cmbGroup.SelectedIndex].Id;
            Fill(_subGroups, cmbSubGroup, "SELECT ID, Name FROM ProductSubGroup WHERE GroupID=? ORDER BY ID", groupId);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The name is the only required field; whitespace alone counts as empty.
            if (txtName.Text.Trim() == "")
            {
                MessageBoxFa.Show("نام کالا را وارد کنید", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                txtName.Focus();
                return;
            }
            double buyPrice, sellPrice;
            // Thousands separators are stripped first, so "1,250,000" parses as 1250000; text that
            // still fails to parse saves as 0.
            double.TryParse(txtBuyPrice.Text.Replace(",", ""), out buyPrice);
            double.TryParse(txtSellPrice.Text.Replace(",", ""), out sellPrice);
            var unitId = Selected(_units, cmbUnit);
            var storeId = Selected(_stores, cmbStore);
            var fields = new List<DBQueryField>
            {
                new DBQueryField("ID", _id, DBDataType.Integer),
                new DBQueryField("PartNumber", txtCode.Text.Trim(), DBDataType.String),
                new DBQueryField("Name", txtName.Text.Trim(), DBDataType.String),
                new DBQueryField("GroupID", Selected(_groups, cmbGroup), DBDataType.Integer),
                new DBQueryField("SubGroupID", Selected(_subGroups, cmbSubGroup), DBDataType.Integer),
                new DBQueryField("UnitID", unitId, DBDataType.Integer),
                new DBQueryField("StoreID", storeId, DBDataType.Integer),
                new DBQueryField("BuyPrice", buyPrice, DBDataType.Double),
                new DBQueryField("SellPrice", sellPrice, DBDataType.Double),
                new DBQueryField("Active", chkActive.Checked, DBDataType.Boolean),
                new DBQueryField("Barcode", txtBarcode.Text.Trim(), DBDataType.String),
                new DBQueryField("Serial", txtSerial.Text.Trim(), DBDataType.String),
                new DBQueryField("Description", txtDescription.Text, DBDataType.String)
            };
            // A copy is inserted as a new product, like an add, rather than updating the source
            // row.
            if (_id == 0 || _copy)
                ProductId = DatabaseHelper.Insert(fields, "Product");
            else
            {
                DatabaseHelper.Update(fields, "Product");
                ProductId = _id;
            }
            // One ProductProductUnit row (ID = the product's ID) and the product's store row,
            // which the storehouse documents and the stock card join to; the card reads the unit
            // from a ProductUnit row (ID = the unit's ID) made from the chosen unit.
            Utils.OpenConnection();
            // Each pair of statements deletes and then inserts, so saving the same product again
            // leaves exactly one link row.
            Execute("DELETE FROM ProductProductUnit WHERE ID=?", ProductId);
            Execute("INSERT INTO ProductProductUnit (ID, ProductID, ProductUnitID) VALUES (?, ?, ?)", ProductId, ProductId, unitId);
            Execute("DELETE FROM ProductUnit WHERE ID=?", unitId);
            // Copies the chosen Unit row into ProductUnit under the same ID, with SubProductUnitID
            // pointing at itself.
            Execute("INSERT INTO ProductUnit (ID, Name, SubProductUnitID) SELECT ID, Name, ID FROM Unit WHERE ID=?", unitId);
            Execute("DELETE FROM ProductWarehouse WHERE ProductID=?", ProductId);
            Execute("INSERT INTO ProductWarehouse (WarehouseID, ProductID) VALUES (?, ?)", storeId, ProductId);
            DatabaseHelper.Connection.Close();
            // Setting DialogResult closes the modal form; the caller can then read ProductId.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private static void Execute(string sql, params object[] values)
        {
            Command(sql, values).ExecuteNonQuery();
        }

        private static OleDbCommand Command(string sql, object[] values)
        {
            // OleDb binds ? placeholders by position, so the @p names are ignored and values must
            // follow the order of the ? marks.
            var cmd = new OleDbCommand(sql, DatabaseHelper.Connection);
            for (var i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }

        /// <summary>
        /// Column 0 of the query must be the id and column 1 the name. The reader and connection
        /// are closed before the combo is filled, and records are added in list order so indices
        /// line up.
        /// </summary>
        private static void Fill(List<ProductRecord> list, ComboBox combo, string sql, params object[] values)
        {
            list.Clear();
            combo.Items.Clear();
            Utils.OpenConnection();
            var reader = Command(sql, values).ExecuteReader();
            while (reader.Read())
                list.Add(new ProductRecord { Id = ToInt(reader[0]), Name = reader[1].ToString() });
            reader.Close();
            DatabaseHelper.Connection.Close();
            foreach (var record in list)
                combo.Items.Add(record);
        }

        private static int Selected(List<ProductRecord> list, ComboBox combo)
        {
            // No selection yields 0, which is then saved as the foreign key.
            return combo.SelectedIndex < 0 ? 0 : list[combo.SelectedIndex].Id;
        }

        private static int ToInt(object value)
        {
            // DBNull and null both map to 0, matching the "nothing selected" value used elsewhere.
            return value is DBNull || value == null ? 0 : Convert.ToInt32(value);
        }

        /// <summary>
        /// The combos display this record through ToString, which shows its Name.
        /// </summary>
        private struct ProductRecord
        {
            public int Id;
            public string Name;
            public override string ToString()
            {
                return Name;
            }
        }
        /// <summary>
        /// Its Matches method is the FindIndex predicate that finds a record by Id.
        /// </summary>
        private sealed class ProductIdFilter
        {
            public int TargetId;
            internal bool Matches(ProductAddForm.ProductRecord x)
            {
                return x.Id == TargetId;
            }
        }
        /// <summary>
        /// All three methods compare a record's Id with TargetId; each serves as the FindIndex
        /// predicate for a different combo in Load.
        /// </summary>
        private sealed class IdMatcher
        {
            public int TargetId;
            internal bool Matches(ProductAddForm.ProductRecord n)
            {
                return n.Id == TargetId;
            }
            internal bool MatchesOther(ProductAddForm.ProductRecord n)
            {
                return n.Id == TargetId;
            }
            internal bool MatchesAgain(ProductAddForm.ProductRecord n)
            {
                return n.Id == TargetId;
            }
        }
    }
}

using System;
using Common;
using LorreRix.Storehouse;

namespace LorreRix.Manufacturing
{
    /// <summary>
    /// Adds or edits a formula: the product made, a title and the rows of the products one unit
    /// of it is made of.
    /// </summary>
    public partial class FormulaAddForm : ProductRowsForm
    {
        public FormulaAddForm(int id) : base(id)
        {
            InitializeComponent();
        }

        protected override void LoadRecord()
        {
            // The combo is filled before the stored product is selected in it, even when the
            // formula is new.
            StoreData.FillCombo(cmbMainProduct, "SELECT ID, Name FROM Product ORDER BY Name", 0);
            if (id <= 0)
                return;
            foreach (object[] row in StoreData.Rows("SELECT ProductID, Title FROM Formula WHERE ID = ?", id))
            {
                StoreData.Select(cmbMainProduct, StoreData.ToInt(row[0]));
                txtDescription.Text = Convert.ToString(row[1]);
            }
            foreach (object[] row in StoreData.Rows("SELECT ProductID, Qty FROM FormulaRow WHERE FormulaID = ? ORDER BY ID", id))
                AddRow(StoreData.ToInt(row[0]), StoreData.ToDouble(row[1]));
        }

        protected override bool SaveRecord()
        {
            int productId = StoreData.SelectedId(cmbMainProduct);
            if (productId == 0)
                return Refuse("محصول را انتخاب کنید");
            if (lvRows.Items.Count == 0)
                return Refuse("هیچ کالایی در فرمول وارد نشده است");
            bool open = DatabaseHelper.EnsureConnectionOpen();
            // Editing rewrites the header and deletes every old row. All rows are then reinserted
            // from the list, so rows removed in the form disappear.
            if (id > 0)
            {
                StoreData.Run("UPDATE Formula SET ProductID = ?, Title = ? WHERE ID = ?", productId, txtDescription.Text, id);
                StoreData.Run("DELETE FROM FormulaRow WHERE FormulaID = ?", id);
            }
            else
            {
                // The new ID is kept in id, so a second save from this form takes the update
                // branch when it is positive.
                id = DatabaseHelper.GetMaxFieldValue("Formula", "ID");
                StoreData.Run("INSERT INTO Formula (ID, ProductID, Title) VALUES (?, ?, ?)", id, productId, txtDescription.Text);
            }
            foreach (var row in Rows)
                StoreData.Run("INSERT INTO FormulaRow (FormulaID, ProductID, Qty) VALUES (?, ?, ?)", id, row.Key, row.Value);
            DatabaseHelper.CloseIfOpened(open);
            return true;
        }
    }
}

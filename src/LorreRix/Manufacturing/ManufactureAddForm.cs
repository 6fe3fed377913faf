using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using LorreRix.Storehouse;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace LorreRix.Manufacturing
{
    /// <summary>
    /// Adds or edits a manufacture run: a quantity of a formula made in a store. The formula's
    /// parts, times the quantity, leave the store (OutgType 8) and the product enters it
    /// (OutgType 7), both documents with RefCode = the run's ID.
    /// </summary>
    public partial class ManufactureAddForm : ValdaLor.Forms.LocalProForm
    {
        int id;

        public ManufactureAddForm(int id)
        {
            InitializeComponent();
            Init();
            ControlTools.SetFormFont(this);
            this.id = id;
            StoreData.ShowDate(txtDate, DateTime.Today);
        }

        private void ManufactureAddForm_Load(object sender, EventArgs e)
        {
            cmbFormula.Items.Clear();
            // Trim drops the separator when a part is empty: a product "Bolt" with an empty title
            // shows "Bolt", not "Bolt - ".
            foreach (object[] row in StoreData.Rows("SELECT Formula.ID, Formula.Title, Product.Name FROM Formula LEFT JOIN Product ON Formula.ProductID = Product.ID ORDER BY Formula.ID"))
                cmbFormula.Items.Add(new StoreListItem(StoreData.ToInt(row[0]), (Convert.ToString(row[2]) + " - " + Convert.ToString(row[1])).Trim(' ', '-')));
            StoreData.FillCombo(cmbStore, "SELECT ID, Name FROM Warehouse ORDER BY Name", 0);
            if (id <= 0)
                return;
            foreach (object[] row in StoreData.Rows("SELECT [Date], FormulaID, Qty, StoreID, Description FROM Manufacture WHERE ID = ?", id))
            {
                StoreData.ShowDate(txtDate, (DateTime)row[0]);
                StoreData.Select(cmbFormula, StoreData.ToInt(row[1]));
                txtQty.Text = StoreData.ToDouble(row[2]).ToString();
                StoreData.Select(cmbStore, StoreData.ToInt(row[3]));
                txtDescription.Text = Convert.ToString(row[4]);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int formulaId = StoreData.SelectedId(cmbFormula);
            int storeId = StoreData.SelectedId(cmbStore);
            double qty = 0;
            DateTime? date = StoreData.ReadDate(txtDate);
            string refusal = null;
            // The checks run in this order, and only the first failure is shown.
            if (formulaId == 0)
                refusal = "فرمول را انتخاب کنید";
            else if (storeId == 0)
                refusal = "انبار را انتخاب کنید";
            else if (!double.TryParse(Formatters.DateFormatter.LatinizeNumbers(txtQty.Text), out qty) || qty <= 0)
                refusal = "مقدار را وارد کنید";
            else if (date == null)
                refusal = "تاریخ را درست وارد کنید";
            if (refusal != null)
            {
                MessageBoxFa.Show(refusal, "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            bool open = DatabaseHelper.EnsureConnectionOpen();
            // An edit deletes the old run and both of its documents, then rebuilds all of them
            // under the same ID from the current inputs.
            if (id > 0)
                Delete(id);
            else
                id = DatabaseHelper.GetMaxFieldValue("Manufacture", "ID");
            // date is not null here because a missing date was refused above.
            StoreData.Run("INSERT INTO Manufacture (ID, [Date], FormulaID, Qty, StoreID, Description) VALUES (?, ?, ?, ?, ?, ?)", id, date.Value, formulaId, qty, storeId, txtDescription.Text);
            List<KeyValuePair<int, double>> parts = new List<KeyValuePair<int, double>>();
            // Each part is scaled by the run quantity: 2 per unit over a run of 5 takes 10 from
            // the store.
            foreach (object[] row in StoreData.Rows("SELECT ProductID, Qty FROM FormulaRow WHERE FormulaID = ? ORDER BY ID", formulaId))
                parts.Add(new KeyValuePair<int, double>(StoreData.ToInt(row[0]), StoreData.ToDouble(row[1]) * qty));
            // The product comes from the formula as it stands at save time.
            int productId = StoreData.ToInt(StoreData.Scalar("SELECT ProductID FROM Formula WHERE ID = ?", formulaId));
            // Both documents carry the run ID as their reference, which is how Delete finds them.
            StoreData.InsertDoc(StoreData.ManufactureOut, storeId, date.Value, id, txtDescription.Text, parts);
            StoreData.InsertDoc(StoreData.ManufactureIn, storeId, date.Value, id, txtDescription.Text, new List<KeyValuePair<int, double>> { new KeyValuePair<int, double>(productId, qty) });
            DatabaseHelper.CloseIfOpened(open);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Deletes a run and its two storehouse documents.
        /// </summary>
        public static void Delete(int id)
        {
            // The documents are matched by run ID and by the two types; the run row is removed
            // after them.
            StoreData.DeleteDocs(id, StoreData.ManufactureIn, StoreData.ManufactureOut);
            StoreData.Run("DELETE FROM Manufacture WHERE ID = ?", id);
        }
    }
}

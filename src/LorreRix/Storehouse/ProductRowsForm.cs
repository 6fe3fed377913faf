using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Controls;

namespace LorreRix.Storehouse
{
    /// <summary>
    /// Base of the dialogs that add or edit a record with rows of product and quantity
    /// (storehouse documents, transfers, requests, formulas): the date, the description, the rows
    /// and the save button. Each subclass adds its own fields, loads and saves its record.
    /// </summary>
    public partial class ProductRowsForm : ValdaLor.Forms.LocalProForm
    {
        protected int id;

        public ProductRowsForm()
        {
            InitializeComponent();
            Init();
            ControlTools.SetFormFont(this);
            StoreData.ShowDate(txtDate, DateTime.Today);
        }

        protected ProductRowsForm(int id) : this()
        {
            this.id = id;
        }

        /// <summary>
        /// The rows entered: product id and quantity.
        /// </summary>
        protected List<KeyValuePair<int, double>> Rows
        {
            get
            {
                List<KeyValuePair<int, double>> rows = new List<KeyValuePair<int, double>>();
                foreach (ListViewItem item in lvRows.Items)
                    rows.Add((KeyValuePair<int, double>)item.Tag);
                return rows;
            }
        }

        protected void AddRow(int productId, double qty)
        {
            string name = "";
            foreach (StoreListItem product in cmbProduct.Items)
                if (product.ID == productId)
                    name = product.Name;
            ListViewItem item = new ListViewItem(name);
            item.SubItems.Add(qty.ToString("#,0.###"));
            item.Tag = new KeyValuePair<int, double>(productId, qty);
            lvRows.Items.Add(item);
        }

        /// <summary>
        /// Shows why a record is not saved and returns false.
        /// </summary>
        protected static bool Refuse(string message)
        {
            MessageBoxFa.Show(message, "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            return false;
        }

        protected virtual void LoadRecord()
        {
        }

        /// <summary>
        /// Saves the record; false when it is refused.
        /// </summary>
        protected virtual bool SaveRecord()
        {
            return false;
        }

        protected override void OnLoad(EventArgs e)
        {
            StoreData.FillCombo(cmbProduct, "SELECT ID, Name FROM Product ORDER BY Name", 0);
            LoadRecord();
            base.OnLoad(e);
        }

        private void btnAddRow_Click(object sender, EventArgs e)
        {
            double qty;
            if (cmbProduct.SelectedItem == null)
            {
                Refuse("کالا را انتخاب کنید");
                return;
            }
            if (!double.TryParse(Formatters.DateFormatter.LatinizeNumbers(txtQty.Text), out qty) || qty <= 0)
            {
                Refuse("مقدار را وارد کنید");
                return;
            }
            AddRow(StoreData.SelectedId(cmbProduct), qty);
            txtQty.Text = "";
        }

        private void btnRemoveRow_Click(object sender, EventArgs e)
        {
            while (lvRows.SelectedItems.Count > 0)
                lvRows.Items.Remove(lvRows.SelectedItems[0]);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveRecord())
                DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

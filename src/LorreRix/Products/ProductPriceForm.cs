using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace LorreRix.Products
{
    /// <summary>
    /// Changes the buy or sell price of every product, or of one group's products, by a percent or
    /// by an amount.
    /// </summary>
    public partial class ProductPriceForm : GroupProductsForm
    {
        public ProductPriceForm()
        {
            InitializeComponent();
        }

        private void ProductPriceForm_Load(object sender, EventArgs e)
        {
            FillGroups(cmbGroup);
            cmbPrice.SelectedIndex = cmbMode.SelectedIndex = 0;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            double value;
            // Commas are stripped so a grouped entry such as "1,000" parses. Zero is rejected
            // because it would change no price.
            if (!double.TryParse(txtValue.Text.Replace(",", ""), out value) || value == 0)
            {
                MessageBoxFa.Show("مقدار تغییر قیمت را وارد کنید", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            var column = cmbPrice.SelectedIndex == 0 ? "SellPrice" : "BuyPrice";
            // Percent mode multiplies, so 10 turns 2000 into 2200. Amount mode adds, so a negative
            // value lowers the price.
            var change = cmbMode.SelectedIndex == 0 ? column + " * (1 + ? / 100)" : column + " + ?";
            var groupId = SelectedGroupId(cmbGroup);
            Utils.OpenConnection();
            // OleDb parameters are positional, so they must be added in ? order: value, group,
            // group again. A group id of 0 updates every product.
            var cmd = new OleDbCommand("UPDATE Product SET " + column + " = " + change + " WHERE (GroupID = ? OR ? = 0)", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("@value", value);
            cmd.Parameters.AddWithValue("@GroupID", groupId);
            cmd.Parameters.AddWithValue("@all", groupId);
            var count = cmd.ExecuteNonQuery();
            DatabaseHelper.Connection.Close();
            MessageBoxFa.Show("قیمت " + count + " کالا تغییر کرد", "تغییر قیمت", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            DialogResult = DialogResult.OK;
        }
    }
}

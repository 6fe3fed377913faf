using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using Barcodes;
using Common;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace LorreRix.Products
{
    /// <summary>
    /// Barcode labels of the checked products through BarcodeSheetBuilder; products with no
    /// barcode can be given an EAN-13 made from their ID first.
    /// </summary>
    public partial class CreateBarcodeForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// There is one entry per listed product, holding ID, name, barcode and sell price as text.
        /// Entries are in lstProducts order, so a list index is an entry index.
        /// </summary>
        private readonly List<string[]> _products = new List<string[]>();
        /// <summary>
        /// This is set once a barcode was stored, and closing then returns OK.
        /// </summary>
        private bool _changed;

        public CreateBarcodeForm()
        {
            InitializeComponent();
        }

        public string SheetText { get; private set; }

        private void CreateBarcodeForm_Load(object sender, EventArgs e)
        {
            // EAN-13 is the type until the user picks another.
            cmbType.SelectedIndex = 0;
            LoadProducts();
        }

        private void LoadProducts()
        {
            _products.Clear();
            lstProducts.Items.Clear();
            Utils.OpenConnection();
            // Only active products are listed, each checked by default.
            var reader = new OleDbCommand("SELECT ID, Name, Barcode, SellPrice FROM Product WHERE Active = True ORDER BY ID", DatabaseHelper.Connection).ExecuteReader();
            while (reader.Read())
            {
                _products.Add(new[] { reader["ID"].ToString(), reader["Name"].ToString(), reader["Barcode"].ToString(), reader["SellPrice"].ToString() });
                lstProducts.Items.Add(reader["Name"] + "  " + reader["Barcode"], true);
            }
            reader.Close();
            DatabaseHelper.Connection.Close();
        }

        /// <summary>
        /// 200 (a code for in-store use) and the ID in nine digits, with its EAN-13 check digit.
        /// </summary>
        private void btnAssign_Click(object sender, EventArgs e)
        {
            var count = 0;
            Utils.OpenConnection();
            foreach (var product in _products)
            {
                // A null barcode reads as "" here, so that product is given one too.
                if (product[2] != "")
                    continue;
                var cmd = new OleDbCommand("UPDATE Product SET Barcode = ? WHERE ID = ?", DatabaseHelper.Connection);
                // ID 57 gives "200000000057" before the check digit. PadLeft never cuts, so an ID
                // longer than nine digits makes a longer code.
                cmd.Parameters.AddWithValue("@Barcode", Numeral.EAN13("200" + product[0].PadLeft(9, '0')));
                cmd.Parameters.AddWithValue("@ID", int.Parse(product[0]));
                cmd.ExecuteNonQuery();
                count++;
            }
            DatabaseHelper.Connection.Close();
            _changed |= count > 0;
            // Reloading shows the new barcodes and keeps the entries in step with the list.
            LoadProducts();
            MessageBoxFa.Show("برای " + count + " کالا بارکد ساخته شد", "ساخت بارکد", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        private void btnBuild_Click(object sender, EventArgs e)
        {
            int copies;
            // Copies must be at least 1 and at least one product must be checked.
            if (!int.TryParse(txtCount.Text, out copies) || copies <= 0 || lstProducts.CheckedIndices.Count == 0)
            {
                MessageBoxFa.Show("کالا و تعداد برچسب را وارد کنید", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            var columns = new List<string> { "نام کالا", "BarCode", "قیمت" };
            var rows = new List<string[]>();
            var invalid = new List<string>();
            foreach (int index in lstProducts.CheckedIndices)
            {
                var product = _products[index];
                // The sheet drops a barcode its type cannot draw; such products are named here.
                if (!Numeral.BarcodeValid(cmbType.SelectedIndex, product[2]))
                    invalid.Add(product[1]);
                for (var i = 0; i < copies; i++)
                    rows.Add(new[] { product[1], product[2], Utils.ToNumberString(double.Parse(product[3] == "" ? "0" : product[3]), true) });
            }
            SheetText = BarcodeSheetBuilder.BuildBarcodeSheet(columns, rows, chkA4.Checked, chkCaptions.Checked, 0, cmbType.SelectedIndex, 0, 0, 0, 0);
            webSheet.DocumentText = SheetText;
            if (invalid.Count > 0)
                MessageBoxFa.Show("بارکد این کالاها با نوع انتخاب شده چاپ نمی‌شود: " + string.Join("، ", invalid), "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            webSheet.ShowPrintDialog();
        }

        private void CreateBarcodeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_changed)
                DialogResult = DialogResult.OK;
        }
    }
}

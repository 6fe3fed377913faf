using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace LorreRix.Products
{
    /// <summary>
    /// Gives the products of a group (or all) serials made of a prefix and a running number, in
    /// the order of their IDs; with "only empty" the products that have a serial keep it.
    /// </summary>
    public partial class CreateSerialForm : GroupProductsForm
    {
        public CreateSerialForm()
        {
            InitializeComponent();
        }

        private void CreateSerialForm_Load(object sender, EventArgs e)
        {
            FillGroups(cmbGroup);
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            long start;
            // Any long is accepted, including zero or a negative.
            if (!long.TryParse(txtStart.Text, out start))
            {
                MessageBoxFa.Show("شماره شروع سریال را وارد کنید", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            var groupId = SelectedGroupId(cmbGroup);
            var ids = new List<int>();
            Utils.OpenConnection();
            // A group ID of 0 takes every product.
            var cmd = new OleDbCommand("SELECT ID FROM Product WHERE (GroupID = ? OR ? = 0)" +
                (chkOnlyEmpty.Checked ? " AND (Serial IS NULL OR Serial = '')" : "") + " ORDER BY ID", DatabaseHelper.Connection);
            // OleDb binds ? by position, so the group ID is added twice, in this order.
            cmd.Parameters.AddWithValue("@GroupID", groupId);
            cmd.Parameters.AddWithValue("@all", groupId);
            var reader = cmd.ExecuteReader();
            while (reader.Read())
                ids.Add(Convert.ToInt32(reader[0]));
            // All IDs are read and the reader closed before the updates use the same connection.
            reader.Close();
            foreach (var id in ids)
            {
                cmd = new OleDbCommand("UPDATE Product SET Serial = ? WHERE ID = ?", DatabaseHelper.Connection);
                // Numbers are not padded: prefix "SN-" starting from 9 gives SN-9, SN-10, in ID
                // order.
                cmd.Parameters.AddWithValue("@Serial", txtPrefix.Text.Trim() + start++);
                cmd.Parameters.AddWithValue("@ID", id);
                cmd.ExecuteNonQuery();
            }
            DatabaseHelper.Connection.Close();
            MessageBoxFa.Show("برای " + ids.Count + " کالا سریال ساخته شد", "ساخت سریال", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            // The result is OK even when no product was changed.
            DialogResult = DialogResult.OK;
        }
    }
}

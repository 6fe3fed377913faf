using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;

namespace LorreRix.Products
{
    /// <summary>
    /// The dialogs that work on the products of one group or of all: the groups' combo box with
    /// "all" first.
    /// </summary>
    public class GroupProductsForm : ValdaLor.Forms.LocalForm
    {
        private readonly List<int> _groupIds = new List<int>();

        protected void FillGroups(ComboBox cmbGroup)
        {
            cmbGroup.Items.Add("همه گروه‌ها");
            _groupIds.Add(0);
            Utils.OpenConnection();
            var reader = new OleDbCommand("SELECT ID, Name FROM ProductGroup ORDER BY ID", DatabaseHelper.Connection).ExecuteReader();
            while (reader.Read())
            {
                _groupIds.Add(Convert.ToInt32(reader[0]));
                cmbGroup.Items.Add(reader[1].ToString());
            }
            reader.Close();
            DatabaseHelper.Connection.Close();
            cmbGroup.SelectedIndex = 0;
        }

        /// <summary>
        /// The chosen group's ID; 0 is all groups.
        /// </summary>
        protected int SelectedGroupId(ComboBox cmbGroup)
        {
            return _groupIds[cmbGroup.SelectedIndex];
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Formatters;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace LorreRix.Storehouse
{
    /// <summary>
    /// Base of the storehouse and manufacturing lists: the rows of one query, whose first column
    /// is the record's id, with add, edit and delete by the user's rights on the list's tag.
    /// </summary>
    public partial class StoreListBaseForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Until SetAccessTag runs, the rights are those of a default UserAccess.
        /// </summary>
        protected UserAccess userAccess = new UserAccess();
        /// <summary>
        /// Column 0 of each row is the record id and becomes the item's Tag. Column 1 is the first
        /// visible cell, and the rest become sub-items. A list that shows its id must select it
        /// twice.
        /// </summary>
        protected string listQuery = "";

        public StoreListBaseForm()
        {
            InitializeComponent();
            ControlTools.SetFormFont(this);
            if (Utils.DisplayData.ToolbarImageSize == 1)
                ControlTools.SetToolStripImage(mainToolStrip);
        }

        /// <summary>
        /// Takes the rights of the list from the user's entry for tag.
        /// </summary>
        protected void SetAccessTag(string tag)
        {
            userAccess = UserAccess.GetFromTag(tag);
        }

        /// <summary>
        /// Hides add, edit and delete for a list that only shows.
        /// </summary>
        protected void SetReadOnly()
        {
            AddButton.Visible = EditButton.Visible = DeleteButton.Visible = false;
        }

        /// <summary>
        /// These are the values for the ? marks of listQuery, in order. The default binds none.
        /// </summary>
        protected virtual object[] QueryValues()
        {
            return new object[0];
        }

        /// <summary>
        /// The default is null. A list that can add or edit must override this, because both click
        /// handlers call ShowDialog on the form it returns.
        /// </summary>
        protected virtual Form CreateAddForm(int id)
        {
            return null;
        }

        protected virtual void DeleteRecord(int id)
        {
        }

        public void ReloadList()
        {
            // Updates are suspended so the list repaints once, not once per row.
            listView.BeginUpdate();
            listView.Items.Clear();
            foreach (object[] row in StoreData.Rows(listQuery, QueryValues()))
            {
                ListViewItem item = new ListViewItem(CellText(row[1]));
                item.Tag = StoreData.ToInt(row[0]);
                for (int i = 2; i < row.Length; i++)
                    item.SubItems.Add(CellText(row[i]));
                listView.Items.Add(item);
            }
            listView.EndUpdate();
            countLabel.Text = "تعداد: " + listView.Items.Count;
        }

        static string CellText(object value)
        {
            if (value is DateTime)
                return DateFormatter.Format((DateTime)value);
            // A double shows thousand separators and at most three decimals, so 1234.5 becomes
            // "1,234.5" and 2.0 becomes "2".
            if (value is double)
                return ((double)value).ToString("#,0.###");
            return Convert.ToString(value);
        }

        private void StoreListBaseForm_Load(object sender, EventArgs e)
        {
            ReloadList();
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            if (!userAccess.HasAccess(AccessRules.Add, true))
                return;
            using (Form form = CreateAddForm(0))
            {
                if (form.ShowDialog() == DialogResult.OK)
                    ReloadList();
            }
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            // The list's DoubleClick also runs this handler. The visibility check keeps a list
            // made read-only by SetReadOnly from opening the editor that way.
            if (listView.SelectedItems.Count == 0 || !EditButton.Visible)
                return;
            if (!userAccess.HasAccess(AccessRules.Edit, true))
                return;
            using (Form form = CreateAddForm((int)listView.SelectedItems[0].Tag))
            {
                if (form.ShowDialog() == DialogResult.OK)
                    ReloadList();
            }
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
                return;
            if (!userAccess.HasAccess(AccessRules.Delete, true))
                return;
            if (MessageBoxFa.Show("آیا از حذف موارد انتخاب شده اطمینان دارید؟", "حذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes)
                return;
            // Every selected id is collected before any delete, and the list is reloaded only
            // after all of them.
            List<int> ids = new List<int>();
            foreach (ListViewItem item in listView.SelectedItems)
                ids.Add((int)item.Tag);
            // All the deletes share one connection, which is closed only if it was opened here.
            bool open = Common.DatabaseHelper.EnsureConnectionOpen();
            foreach (int id in ids)
                DeleteRecord(id);
            Common.DatabaseHelper.CloseIfOpened(open);
            ReloadList();
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            ReloadList();
        }
    }
}

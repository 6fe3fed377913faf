using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using Formatters;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.Forms
{
    /// <summary>
    /// The list of one table's rows with add, edit and delete. A window of this kind gives its
    /// table, key and fields in its constructor and its Name (the key MainForm opens it by) and
    /// title in its designer part; its rights are those of the tag AccessTag, or of its Name.
    /// </summary>
    public partial class RecordListForm : LocalForm
    {
        protected string TableName;
        /// <summary>
        /// The key column must hold 32-bit integers: ReloadList casts it with (int).
        /// </summary>
        protected string KeyColumn = "ID";
        protected string AccessTag;
        protected readonly List<RecordField> Fields = new List<RecordField>();
        protected UserAccess userAccess;
        private readonly Dictionary<RecordField, List<RecordChoice>> lookups = new Dictionary<RecordField, List<RecordChoice>>();

        public RecordListForm()
        {
            InitializeComponent();

            ControlTools.SetFormFont(this);
            if (Utils.DisplayData.ToolbarImageSize == 1)
                ControlTools.SetToolStripImage(toolStrip);
        }

        private void RecordListForm_Load(object sender, EventArgs e)
        {
            // This is read on Load, so the AccessTag or Name set by a derived form is already in
            // place.
            userAccess = UserAccess.GetFromTag(AccessTag ?? Name);

            foreach (RecordField field in Fields)
            {
                // Only InList fields become columns, in Fields order, which matches the sub-item
                // order in ReloadList.
                if (field.InList)
                    listView.Columns.Add(field.Title, 150);
            }
            Utils.EditListViewCurrency(ref listView);
            ReloadList();
        }

        /// <summary>
        /// Reads the table again; the key of each row is its item's Tag.
        /// </summary>
        public void ReloadList()
        {
            // Choices are read again on every reload, so renamed choices show up in the list.
            lookups.Clear();
            foreach (RecordField field in Fields)
            {
                if (field.Kind == RecordFieldKind.Lookup)
                    lookups[field] = field.ReadChoices();
            }

            listView.BeginUpdate();
            listView.Items.Clear();
            Utils.OpenConnection();
            OleDbDataReader r = new OleDbCommand("SELECT * FROM " + TableName + " ORDER BY " + KeyColumn, DatabaseHelper.Connection).ExecuteReader();
            while (r.Read())
            {
                ListViewItem item = null;
                foreach (RecordField field in Fields)
                {
                    if (!field.InList)
                        continue;
                    string text = FormatValue(field, r[field.Column]);
                    // The first InList field becomes the item text and the rest become sub-items.
                    // Fields needs at least one InList field.
                    if (item == null)
                        item = new ListViewItem(text);
                    else
                        item.SubItems.Add(text);
                }
                // Edit and delete read the key back from this Tag.
                item.Tag = (int)r[KeyColumn];
                listView.Items.Add(item);
            }
            r.Close();
            DatabaseHelper.Connection.Close();
            listView.EndUpdate();

            lblCount.Text = listView.Items.Count.ToString();
            // Clearing the items drops the selection, so the buttons are reset.
            SetButtons();
        }

        private string FormatValue(RecordField field, object value)
        {
            if (value == DBNull.Value)
                return "";
            switch (field.Kind)
            {
                case RecordFieldKind.Date:
                    return DateFormatter.ToPersianDate((DateTime)value);
                case RecordFieldKind.Number:
                    return Utils.ToNumberString(Convert.ToDouble(value), true);
                case RecordFieldKind.Lookup:
                    // A value with no matching choice shows blank.
                    RecordChoice choice = lookups[field].Find(c => c.ID == Convert.ToInt32(value));
                    return choice == null ? "" : choice.Name;
                default:
                    return value.ToString();
            }
        }

        private void SetButtons()
        {
            // Edit needs exactly one selected row; delete takes any number.
            btnEdit.Enabled = listView.SelectedItems.Count == 1;
            btnDelete.Enabled = listView.SelectedItems.Count > 0;
        }

        /// <summary>
        /// The window that adds (id 0) or edits one row of this list.
        /// </summary>
        protected virtual Form CreateAddForm(int id)
        {
            return new RecordAddForm(Text, TableName, KeyColumn, Fields, id);
        }

        /// <summary>
        /// Runs after the add window has saved the row id.
        /// </summary>
        protected virtual void OnRecordSaved(int id, bool added)
        {
        }

        /// <summary>
        /// Deletes one row; the connection is open.
        /// </summary>
        protected virtual void DeleteRecord(int id)
        {
            var cmd = new OleDbCommand("DELETE FROM " + TableName + " WHERE " + KeyColumn + " = ?", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue(KeyColumn, id);
            cmd.ExecuteNonQuery();
        }

        protected int SelectedID
        {
            // Gives the first selected row, or 0 when nothing is selected; 0 is also the id that
            // means add.
            get { return listView.SelectedItems.Count == 0 ? 0 : (int)listView.SelectedItems[0].Tag; }
        }

        private void OpenAddForm(int id)
        {
            Form frmAdd = CreateAddForm(id);
            if (frmAdd.ShowDialog() == DialogResult.OK)
            {
                // An override of CreateAddForm must return a RecordAddForm, or this cast throws.
                OnRecordSaved(((RecordAddForm)frmAdd).RecordID, id == 0);
                ReloadList();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!userAccess.HasAccess(AccessRules.Add, true)) return;
            OpenAddForm(0);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0) return;
            if (!userAccess.HasAccess(AccessRules.Edit, true)) return;
            OpenAddForm(SelectedID);
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0) return;
            if (!userAccess.HasAccess(AccessRules.Delete, true)) return;

            if (MessageBoxFa.Show("آیا از حذف ردیف های انتخاب شده اطمینان دارید؟", "حذف", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
            {
                Utils.OpenConnection();
                // One open connection serves every delete; DeleteRecord overrides rely on it being
                // open.
                foreach (ListViewItem item in listView.SelectedItems)
                    DeleteRecord((int)item.Tag);
                DatabaseHelper.Connection.Close();
                ReloadList();
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ReloadList();
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtons();
        }

        private void listView_DoubleClick(object sender, EventArgs e)
        {
            // A double click goes through the Edit button so its access check applies.
            btnEdit.PerformClick();
        }
    }
}

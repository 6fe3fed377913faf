using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Forms;

namespace LorreRix.Framework
{
    /// <summary>
    /// A user's rights on each window of UserAccess.AccessForms: a ticked box is a right the user
    /// keeps; a rule outside the window's Mask cannot be taken. DialogResult.OK once saved.
    /// </summary>
    public partial class UserRightsForm : LocalProForm
    {
        private readonly int userID;

        public UserRightsForm(int userID)
        {
            InitializeComponent();
            Init();

            this.userID = userID;
        }

        private void UserRightsForm_Load(object sender, EventArgs e)
        {
            List<UserAccess> list = UserAccess.GetList(userID);
            foreach (AccessForm form in UserAccess.AccessForms)
            {
                // A window with no stored row starts from a fresh UserAccess for its tag.
                UserAccess ua = list.Find(a => a.FormTag == form.Tag) ?? new UserAccess { FormTag = form.Tag };
                int row = gridRights.Rows.Add(form.Title);
                gridRights.Rows[row].Tag = form;
                for (int i = 0; i < 4; i++)
                {
                    // Column 0 is the title; bit i of TypesEnable and of Mask belongs to column i
                    // + 1: view, add, edit, delete.
                    DataGridViewCell cell = gridRights.Rows[row].Cells[i + 1];
                    // A box shows the inverse of TypesEnable; saving inverts it back.
                    cell.Value = !ua.TypesEnable[i];
                    // A rule outside the window's Mask is shown but cannot be changed.
                    cell.ReadOnly = (form.Mask & (1 << i)) == 0;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still being edited, or its last click would be lost.
            gridRights.EndEdit();
            var list = new List<UserAccess>();
            foreach (DataGridViewRow row in gridRights.Rows)
            {
                var form = (AccessForm)row.Tag;
                var ua = new UserAccess { FormTag = form.Tag };
                for (int i = 0; i < 4; i++)
                    ua.TypesEnable[i] = (form.Mask & (1 << i)) != 0 && !(bool)row.Cells[i + 1].Value;
                list.Add(ua);
            }
            UserAccess.SaveList(userID, list);
            DialogResult = DialogResult.OK;
        }
    }
}

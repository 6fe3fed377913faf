using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor.Classes;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace LorreRix.Framework
{
    /// <summary>
    /// The users who sign in, with their password; their rights on each window of
    /// UserAccess.AccessForms are set in UserRightsForm. User 1 is the administrator and stays.
    /// </summary>
    public partial class UserListForm : RecordListForm
    {
        public UserListForm()
        {
            InitializeComponent();

            TableName = "Users";
            Fields.Add(new RecordField("UserName", "نام کاربری", RecordFieldKind.Text, true));
            Fields.Add(new RecordField("FirstName", "نام"));
            Fields.Add(new RecordField("LastName", "نام خانوادگی"));
            Fields.Add(new RecordField("Password", "رمز عبور", RecordFieldKind.Password));
        }

        protected override void DeleteRecord(int id)
        {
            // User 1 is never deleted.
            if (id == 1)
            {
                MessageBoxFa.Show("کاربر مدیر سیستم حذف نمی شود", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            // The user row is deleted first, then that user's rows in UserAccess, so no rights
            // stay behind for a removed ID.
            base.DeleteRecord(id);
            var cmd = new OleDbCommand("DELETE FROM UserAccess WHERE UserID = ?", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("UserID", id);
            cmd.ExecuteNonQuery();
        }

        private void UserListForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rights are set for one user, so the button works only with exactly one row selected.
            btnRights.Enabled = listView.SelectedItems.Count == 1;
        }

        private void btnRights_Click(object sender, EventArgs e)
        {
            // Changing rights needs the Edit right on this list.
            if (!userAccess.HasAccess(AccessRules.Edit, true)) return;
            new UserRightsForm(SelectedID).ShowDialog();
        }
    }
}

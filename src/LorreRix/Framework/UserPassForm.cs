using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace LorreRix.Framework
{
    /// <summary>
    /// Changes a user's password once the current one is given.
    /// </summary>
    public partial class UserPassForm : LocalProForm
    {
        private readonly int userId;

        public UserPassForm(int userId)
        {
            InitializeComponent();
            Init();
            this.userId = userId;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("SELECT [Password] FROM Users WHERE ID = ?", DatabaseHelper.Connection);
            command.Parameters.AddWithValue("@ID", userId);
            object stored = command.ExecuteScalar();
            // A missing row or a null password counts as empty, so an empty current-password box
            // matches it.
            string current = stored == null || stored == DBNull.Value ? "" : stored.ToString();
            // The comparison is exact: case and spaces count.
            if (txtOld.Text != current)
            {
                // Each early return closes the connection opened above before showing the message.
                DatabaseHelper.Connection.Close();
                MessageBoxFa.Show("رمز عبور فعلی درست نیست.", "هشدار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (txtNew.Text != txtRepeat.Text)
            {
                DatabaseHelper.Connection.Close();
                MessageBoxFa.Show("تکرار رمز عبور با رمز جدید یکی نیست.", "هشدار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            // The new password is stored only after the current one matches and the two new
            // entries agree.
            command = new OleDbCommand("UPDATE Users SET [Password] = ? WHERE ID = ?", DatabaseHelper.Connection);
            command.Parameters.AddWithValue("@Password", txtNew.Text);
            command.Parameters.AddWithValue("@ID", userId);
            command.ExecuteNonQuery();
            DatabaseHelper.Connection.Close();
            MessageBoxFa.Show("رمز عبور تغییر کرد.", Text, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

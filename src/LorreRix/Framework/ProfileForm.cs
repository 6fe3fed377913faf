using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace LorreRix.Framework
{
    /// <summary>
    /// The company's name, phone and address: the first three settings rows, which DisplayInfo
    /// reads and the printouts show.
    /// </summary>
    public partial class ProfileForm : LocalProForm
    {
        public ProfileForm()
        {
            InitializeComponent();
            Init();
        }

        private void ProfileForm_Load(object sender, EventArgs e)
        {
            txtName.Text = Utils.DisplayData.NameText;
            txtTel.Text = Utils.DisplayData.TelText;
            txtAddress.Text = Utils.DisplayData.AddressText;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Utils.OpenConnection();
            // Array position i is settings row i + 1: name is id 1, phone id 2, address id 3.
            // Reordering moves values to other rows.
            string[] values = { txtName.Text.Trim(), txtTel.Text.Trim(), txtAddress.Text.Trim() };
            for (int i = 0; i < values.Length; i++)
            {
                OleDbCommand command = new OleDbCommand("UPDATE [Settings] SET [value] = ? WHERE [id] = ?", DatabaseHelper.Connection);
                // OleDb binds by position, so value must be added before id.
                command.Parameters.AddWithValue("@value", values[i]);
                command.Parameters.AddWithValue("@id", i + 1);
                command.ExecuteNonQuery();
            }
            DatabaseHelper.Connection.Close();
            // Reloads the shared display data so later readers and printouts see the saved values.
            Utils.DisplayData.Read();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

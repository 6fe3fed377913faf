using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using Config;
using ValdaLor.Classes;
using ValdaLor.Code;

namespace LorreRix
{
    internal static class Program
    {
        /// <summary>
        /// Loads the configuration, the fonts, the database and the settings, signs in the
        /// administrator and opens the main window. The licence check runs when it loads.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            AppSetup.LoadConfiguration();
            Utils.InitSoftwareFonts();

            try
            {
                Utils.InitValues();
            }
            catch (Exception ex)
            {
                // The repair and update steps stop at their hidden SQL; what InitValues reads
                // after them is read here, and MainForm opens the connection itself.
                Utils.ExceptionHandler(ex);
                DatabaseHelper.Connection.Close();
                Utils.ReadDisplayInfo();
                SMS.ReadDB();
                Pattern.ReadDB();
            }
            DatabaseHelper.Connection.Close();

            User.CurrentUser = ReadUser(1);

            MainForm mainForm = new MainForm();
            AppConfig.ConfigFlags.MainForm = mainForm;
            Application.Run(mainForm);
        }

        private static User ReadUser(int id)
        {
            DatabaseHelper.Connection.Open();
            OleDbCommand command = new OleDbCommand("SELECT UserName, FirstName, LastName FROM Users WHERE ID = ?", DatabaseHelper.Connection);
            command.Parameters.AddWithValue("@ID", id);
            User user = new User { ID = id };
            using (OleDbDataReader reader = command.ExecuteReader())
            {
                if (reader.Read())
                {
                    user.UserName = reader["UserName"].ToString();
                    user.FirstName = reader["FirstName"].ToString();
                    user.LastName = reader["LastName"].ToString();
                }
            }
            DatabaseHelper.Connection.Close();
            user.AccessList = UserAccess.GetList(id);
            return user;
        }
    }
}

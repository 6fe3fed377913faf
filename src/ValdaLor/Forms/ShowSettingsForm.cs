using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Classes;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Chooses which columns of a list window are shown; the unchecked ones are saved in
    /// CustomShow under the window's title.
    /// </summary>
    public partial class ShowSettingsForm : LocalProForm
    {
        private string formTitle;
        private List<string> columns;

        public ShowSettingsForm(string formTitle, List<string> columns)
        {
            InitializeComponent();
            this.formTitle = formTitle;
            this.columns = columns;
            Text = "تنظیمات نمایش ستون ها";
            Init();
            ControlTools.SetFormFont(this);
        }

        private void ShowSettingsForm_Load(object sender, EventArgs e)
        {
            List<CustomShow> hidden = CustomShow.GetList(formTitle);
            columnList.Items.Clear();
            // A column starts checked unless a saved CustomShow row for this title has the same
            // Farsi name. Matching is by display text only.
            foreach (string column in columns)
                columnList.Items.Add(column, hidden.FindIndex(a => a.ColumnNameFa == column) < 0);
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            List<CustomShow> hidden = new List<CustomShow>();
            for (int i = 0; i < columnList.Items.Count; i++)
            {
                // Only unchecked columns are stored, as the hidden ones. ColumnName and
                // ColumnNameFa both take the display text.
                if (columnList.GetItemChecked(i))
                    continue;
                string column = columnList.Items[i].ToString();
                // UserID is 0 when no user is signed in.
                hidden.Add(new CustomShow(0, formTitle) { ColumnName = column, ColumnNameFa = column, RegTime = DateTime.Now, EditTime = DateTime.Now, UserID = User.CurrentUser == null ? 0 : User.CurrentUser.ID });
            }
            // The list goes to InsertGroup even when it is empty, which happens when every column
            // is checked.
            CustomShow.InsertGroup(formTitle, hidden);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

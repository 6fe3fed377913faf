using System;
using Common;

namespace LorreRix.Storehouse
{
    /// <summary>
    /// Adds or edits a product request: the person, the date, a description and the rows asked
    /// for. A request moves no stock.
    /// </summary>
    public partial class RequestAddForm : ProductRowsForm
    {
        public RequestAddForm(int id) : base(id)
        {
            InitializeComponent();
        }

        protected override void LoadRecord()
        {
            // The person list is filled before the record is read so that the stored PersonID can
            // be selected.
            cmbPerson.Items.Clear();
            foreach (object[] row in StoreData.Rows("SELECT cusID, cusName, cusFamily FROM cusPerslist ORDER BY cusFamily, cusName"))
                cmbPerson.Items.Add(new StoreListItem(StoreData.ToInt(row[0]), (Convert.ToString(row[1]) + " " + Convert.ToString(row[2])).Trim()));
            // An id of zero or less is a new request, with nothing to read.
            if (id <= 0)
                return;
            foreach (object[] row in StoreData.Rows("SELECT [Date], PersonID, Description FROM Request WHERE ID = ?", id))
            {
                StoreData.ShowDate(txtDate, (DateTime)row[0]);
                StoreData.Select(cmbPerson, StoreData.ToInt(row[1]));
                txtDescription.Text = Convert.ToString(row[2]);
            }
            // Ordering by ID keeps the rows in the order they were saved.
            foreach (object[] row in StoreData.Rows("SELECT ProductID, Qty FROM RequestRow WHERE RequestID = ? ORDER BY ID", id))
                AddRow(StoreData.ToInt(row[0]), StoreData.ToDouble(row[1]));
        }

        protected override bool SaveRecord()
        {
            DateTime? date = StoreData.ReadDate(txtDate);
            if (date == null)
                return Refuse("تاریخ را درست وارد کنید");
            if (lvRows.Items.Count == 0)
                return Refuse("هیچ کالایی در درخواست وارد نشده است");
            bool open = DatabaseHelper.EnsureConnectionOpen();
            if (id > 0)
            {
                StoreData.Run("UPDATE Request SET [Date] = ?, PersonID = ?, Description = ? WHERE ID = ?", date.Value, StoreData.SelectedId(cmbPerson), txtDescription.Text, id);
                // On edit, the rows are replaced as a whole: all old rows go, then every row in
                // the list is inserted.
                StoreData.Run("DELETE FROM RequestRow WHERE RequestID = ?", id);
            }
            else
            {
                // The new ID is kept in the field, so a second save updates this request instead
                // of adding another.
                id = DatabaseHelper.GetMaxFieldValue("Request", "ID");
                StoreData.Run("INSERT INTO Request (ID, [Date], PersonID, Description) VALUES (?, ?, ?, ?)", id, date.Value, StoreData.SelectedId(cmbPerson), txtDescription.Text);
            }
            foreach (var row in Rows)
                StoreData.Run("INSERT INTO RequestRow (RequestID, ProductID, Qty) VALUES (?, ?, ?)", id, row.Key, row.Value);
            DatabaseHelper.CloseIfOpened(open);
            return true;
        }
    }
}

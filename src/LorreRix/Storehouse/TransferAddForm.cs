using System;
using Common;

namespace LorreRix.Storehouse
{
    /// <summary>
    /// Adds or edits a transfer: its rows leave the first store (a document of OutgType 6) and
    /// enter the second (OutgType 5), both with RefCode = the transfer's ID.
    /// </summary>
    public partial class TransferAddForm : ProductRowsForm
    {
        /// <summary>
        /// id 0 adds a new transfer. A positive id loads and edits that transfer.
        /// </summary>
        public TransferAddForm(int id) : base(id)
        {
            InitializeComponent();
        }

        protected override void LoadRecord()
        {
            StoreData.FillCombo(cmbFromStore, "SELECT ID, Name FROM Warehouse ORDER BY Name", 0);
            StoreData.FillCombo(cmbToStore, "SELECT ID, Name FROM Warehouse ORDER BY Name", 0);
            if (id <= 0)
                return;
            foreach (object[] row in StoreData.Rows("SELECT [Date], FromStoreID, ToStoreID, Description FROM Transfer WHERE ID = ?", id))
            {
                StoreData.ShowDate(txtDate, (DateTime)row[0]);
                StoreData.Select(cmbFromStore, StoreData.ToInt(row[1]));
                StoreData.Select(cmbToStore, StoreData.ToInt(row[2]));
                txtDescription.Text = Convert.ToString(row[3]);
            }
            foreach (object[] row in StoreData.Rows("SELECT ProductID, Qty FROM TransferRow WHERE TransferID = ? ORDER BY ID", id))
                AddRow(StoreData.ToInt(row[0]), StoreData.ToDouble(row[1]));
        }

        protected override bool SaveRecord()
        {
            int fromStoreId = StoreData.SelectedId(cmbFromStore);
            int toStoreId = StoreData.SelectedId(cmbToStore);
            // Both stores are required and they must differ. A transfer into the store it leaves
            // is refused.
            if (fromStoreId == 0 || toStoreId == 0 || fromStoreId == toStoreId)
                return Refuse("انبار مبدا و مقصد را انتخاب کنید");
            DateTime? date = StoreData.ReadDate(txtDate);
            if (date == null)
                return Refuse("تاریخ را درست وارد کنید");
            if (lvRows.Items.Count == 0)
                return Refuse("هیچ کالایی در سند وارد نشده است");
            bool open = DatabaseHelper.EnsureConnectionOpen();
            if (id > 0)
            {
                // An edit deletes the transfer, its rows and both its documents, then writes them
                // all again under the same id, so ID and RefCode stay the same.
                Delete(id);
            }
            else
            {
                // Transfer.ID is written explicitly below, so a new transfer takes its value from
                // GetMaxFieldValue.
                id = DatabaseHelper.GetMaxFieldValue("Transfer", "ID");
            }
            StoreData.Run("INSERT INTO Transfer (ID, [Date], FromStoreID, ToStoreID, Description) VALUES (?, ?, ?, ?, ?)", id, date.Value, fromStoreId, toStoreId, txtDescription.Text);
            foreach (var row in Rows)
                StoreData.Run("INSERT INTO TransferRow (TransferID, ProductID, Qty) VALUES (?, ?, ?)", id, row.Key, row.Value);
            // Both documents carry the transfer's id as RefCode. That is how Delete finds them
            // again.
            StoreData.InsertDoc(StoreData.TransferOut, fromStoreId, date.Value, id, txtDescription.Text, Rows);
            StoreData.InsertDoc(StoreData.TransferIn, toStoreId, date.Value, id, txtDescription.Text, Rows);
            DatabaseHelper.CloseIfOpened(open);
            return true;
        }

        /// <summary>
        /// Deletes a transfer, its rows and its two storehouse documents.
        /// </summary>
        public static void Delete(int id)
        {
            // The documents go first, then the rows, then the transfer itself.
            StoreData.DeleteDocs(id, StoreData.TransferIn, StoreData.TransferOut);
            StoreData.Run("DELETE FROM TransferRow WHERE TransferID = ?", id);
            StoreData.Run("DELETE FROM Transfer WHERE ID = ?", id);
        }
    }
}

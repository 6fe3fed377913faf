using System;
using Common;
using ValdaLor.Code;

namespace LorreRix.Storehouse
{
    /// <summary>
    /// Base of the storehouse document dialogs (enter, exit, return in, return out): a Doc row of
    /// the kind's OutgType with the store, date and description, and its ProductDoc rows. Opened
    /// with an invoice id, a new document takes the invoice's store, date and rows.
    /// </summary>
    public partial class StoreDocAddForm : ProductRowsForm
    {
        protected int factorId;
        protected string tag;
        protected DocTypes docType;
        protected int outgTypeId;

        public StoreDocAddForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// id 0 opens a new document. A new document with factorId above 0 takes the invoice's
        /// store, date and rows. outgTypeId is the OutgType a new Doc row is given.
        /// </summary>
        protected StoreDocAddForm(int id, int factorId, string tag, DocTypes docType, int outgTypeId) : this()
        {
            this.id = id;
            this.factorId = factorId;
            this.tag = tag;
            this.docType = docType;
            this.outgTypeId = outgTypeId;
        }

        /// <summary>
        /// The invoice kind whose rows a document of this kind is made from, as FactorListForm
        /// opens these dialogs.
        /// </summary>
        DocTypes FactorType()
        {
            switch (docType)
            {
                case DocTypes.Enter:
                    return DocTypes.BuyFactor;
                case DocTypes.Exit:
                    return DocTypes.SellFactor;
                case DocTypes.InBack:
                    return DocTypes.ReturnFactor;
                default:
                    return DocTypes.BackFactor;
            }
        }

        protected override void LoadRecord()
        {
            StoreData.FillCombo(cmbStore, "SELECT ID, Name FROM Warehouse ORDER BY Name", 0);
            // An existing document loads its own rows only. The invoice number stored in RefCode
            // goes back into factorId, but the invoice's rows are not reloaded.
            if (id > 0)
            {
                foreach (object[] row in StoreData.Rows("SELECT [Date], StockID, Agent, RefCode FROM Doc WHERE Id = ?", id))
                {
                    StoreData.ShowDate(txtDate, (DateTime)row[0]);
                    StoreData.Select(cmbStore, StoreData.ToInt(row[1]));
                    txtDescription.Text = Convert.ToString(row[2]);
                    factorId = StoreData.ToInt(row[3]);
                }
                foreach (object[] row in StoreData.Rows("SELECT ProductProductUnitID, DimensionQty FROM ProductDoc WHERE DocID = ?", id))
                    AddRow(StoreData.ToInt(row[0]), StoreData.ToDouble(row[1]));
            }
            else if (factorId > 0)
            {
                // Both queries match the kind as well as the number, so a document only takes an
                // invoice of the kind FactorType maps it to.
                int factorType = (int)FactorType();
                foreach (object[] row in StoreData.Rows("SELECT DocDate, StoreID FROM Factors WHERE DocNo = ? AND FactorType = ?", factorId, factorType))
                {
                    // When DocDate is not a date (for example null), the date field keeps whatever
                    // it already shows.
                    if (row[0] is DateTime)
                        StoreData.ShowDate(txtDate, (DateTime)row[0]);
                    StoreData.Select(cmbStore, StoreData.ToInt(row[1]));
                }
                foreach (object[] row in StoreData.Rows("SELECT ProductID, Qty FROM FactorRow WHERE FactorID = ? AND FactorType = ? ORDER BY ID", factorId, factorType))
                    AddRow(StoreData.ToInt(row[0]), StoreData.ToDouble(row[1]));
            }
        }

        protected override bool SaveRecord()
        {
            int storeId = StoreData.SelectedId(cmbStore);
            // The checks run in order: store, then date, then rows. The first one that fails
            // refuses the save and nothing is written.
            if (storeId == 0)
                return Refuse("انبار را انتخاب کنید");
            DateTime? date = StoreData.ReadDate(txtDate);
            if (date == null)
                return Refuse("تاریخ را درست وارد کنید");
            if (lvRows.Items.Count == 0)
                return Refuse("هیچ کالایی در سند وارد نشده است");
            // One connection serves every write below. open records whether it was opened here, so
            // that CloseIfOpened closes it only in that case.
            bool open = DatabaseHelper.EnsureConnectionOpen();
            if (id > 0)
            {
                // Editing changes the date, store and description, then replaces every ProductDoc
                // row. OutgType and RefCode stay as first saved.
                StoreData.Run("UPDATE Doc SET [Date] = ?, StockID = ?, Agent = ? WHERE Id = ?", date.Value, storeId, txtDescription.Text, id);
                StoreData.Run("DELETE FROM ProductDoc WHERE DocID = ?", id);
                StoreData.InsertDocRows(id, Rows);
            }
            else
            {
                // The new id is kept, so saving again updates this document rather than inserting
                // a second one.
                id = StoreData.InsertDoc(outgTypeId, storeId, date.Value, factorId, txtDescription.Text, Rows);
            }
            DatabaseHelper.CloseIfOpened(open);
            return true;
        }
    }
}

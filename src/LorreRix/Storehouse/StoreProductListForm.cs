using System;

namespace LorreRix.Storehouse
{
    /// <summary>
    /// The stock of each product in each store (or in the store chosen): the sum of the
    /// quantities of its storehouse documents, each counted by its OutgType's InOrOut.
    /// </summary>
    public partial class StoreProductListForm : StoreListBaseForm
    {
        public StoreProductListForm()
        {
            InitializeComponent();
            SetAccessTag(Name);
            SetReadOnly();
            listQuery = "SELECT Product.ID, Warehouse.Name, Product.PartNumber, Product.Name, SUM(ProductDoc.DimensionQty * OutgType.InOrOut) " +
                "FROM (((ProductDoc INNER JOIN Doc ON ProductDoc.DocID = Doc.Id) INNER JOIN OutgType ON Doc.OutgTypeID = OutgType.ID) " +
                "INNER JOIN Product ON ProductDoc.ProductProductUnitID = Product.ID) INNER JOIN Warehouse ON Doc.StockID = Warehouse.ID " +
                "WHERE (? = 0 OR Doc.StockID = ?) GROUP BY Product.ID, Warehouse.Name, Product.PartNumber, Product.Name ORDER BY Warehouse.Name, Product.Name";
        }

        protected override object[] QueryValues()
        {
            int storeId = StoreData.SelectedId(storeComboBox.ComboBox);
            return new object[] { storeId, storeId };
        }

        private void StoreProductListForm_Load(object sender, EventArgs e)
        {
            StoreData.FillCombo(storeComboBox.ComboBox, "SELECT ID, Name FROM Warehouse ORDER BY Name", 0);
            storeComboBox.Items.Insert(0, new StoreListItem(0, "همه انبارها"));
            storeComboBox.SelectedIndex = 0;
            storeComboBox.SelectedIndexChanged += delegate { ReloadList(); };
        }
    }
}

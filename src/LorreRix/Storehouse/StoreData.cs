using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using Common;
using Formatters;

namespace LorreRix.Storehouse
{
    /// <summary>
    /// One entry of a combo box: a record's id and the text shown for it.
    /// </summary>
    public class StoreListItem
    {
        public int ID { get; set; }
        public string Name { get; set; }

        public StoreListItem(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// The stock tables' reads and writes shared by the storehouse and manufacturing windows. A
    /// storehouse document is a Doc row (StockID the store, OutgTypeID its kind) with ProductDoc
    /// rows; a product's stock in a store is SUM(DimensionQty * OutgType.InOrOut) over the
    /// store's documents. Each call runs on the shared connection, opening it when it is closed.
    /// </summary>
    internal static class StoreData
    {
        public const int Enter = 1, Exit = 2, InBack = 3, OutBack = 4, TransferIn = 5, TransferOut = 6, ManufactureIn = 7, ManufactureOut = 8;

        static OleDbCommand Command(string sql, object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, DatabaseHelper.Connection);
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            return cmd;
        }

        public static int Run(string sql, params object[] values)
        {
            bool open = DatabaseHelper.EnsureConnectionOpen();
            int result = Command(sql, values).ExecuteNonQuery();
            DatabaseHelper.CloseIfOpened(open);
            return result;
        }

        public static object Scalar(string sql, params object[] values)
        {
            bool open = DatabaseHelper.EnsureConnectionOpen();
            object result = Command(sql, values).ExecuteScalar();
            DatabaseHelper.CloseIfOpened(open);
            return result;
        }

        /// <summary>
        /// The rows of a query, each as its column values.
        /// </summary>
        public static List<object[]> Rows(string sql, params object[] values)
        {
            List<object[]> rows = new List<object[]>();
            bool open = DatabaseHelper.EnsureConnectionOpen();
            using (OleDbDataReader reader = Command(sql, values).ExecuteReader())
            {
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
            }
            DatabaseHelper.CloseIfOpened(open);
            return rows;
        }

        public static int ToInt(object value)
        {
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        public static double ToDouble(object value)
        {
            return value == null || value == DBNull.Value ? 0 : Convert.ToDouble(value);
        }

        /// <summary>
        /// Fills a combo box with the rows of a query whose first column is the id and second the
        /// text, and selects the row of selectedId when there is one.
        /// </summary>
        public static void FillCombo(ComboBox combo, string sql, int selectedId)
        {
            combo.Items.Clear();
            foreach (object[] row in Rows(sql))
            {
                StoreListItem item = new StoreListItem(ToInt(row[0]), Convert.ToString(row[1]));
                combo.Items.Add(item);
                if (item.ID == selectedId)
                    combo.SelectedItem = item;
            }
        }

        public static void Select(ComboBox combo, int id)
        {
            foreach (StoreListItem item in combo.Items)
                if (item.ID == id)
                    combo.SelectedItem = item;
        }

        public static int SelectedId(ComboBox combo)
        {
            StoreListItem item = combo.SelectedItem as StoreListItem;
            return item == null ? 0 : item.ID;
        }

        /// <summary>
        /// The date typed as yyyy/MM/dd (Persian), or null when it cannot be read.
        /// </summary>
        public static DateTime? ReadDate(MaskedTextBox box)
        {
            try
            {
                return DateFormatter.ToMiladiDate(box.Text);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static void ShowDate(MaskedTextBox box, DateTime date)
        {
            box.Text = DateFormatter.ToPersianDate(date);
        }

        /// <summary>
        /// Writes a storehouse document of one kind with its rows (product id, quantity) and
        /// returns its Id; the number follows the highest of the same kind.
        /// </summary>
        public static int InsertDoc(int outgTypeId, int storeId, DateTime date, int refCode, string agent, List<KeyValuePair<int, double>> rows)
        {
            int id = DatabaseHelper.GetMaxFieldValue("Doc", "Id");
            int no = ToInt(Scalar("SELECT MAX([No]) FROM Doc WHERE OutgTypeID = ?", outgTypeId)) + 1;
            Run("INSERT INTO Doc (Id, [No], [Date], Ref, RefCode, Jid, OutgTypeID, Accept, StockID, Agent) VALUES (?, ?, ?, 0, ?, 0, ?, True, ?, ?)",
                id, no, date, refCode, outgTypeId, storeId, agent);
            InsertDocRows(id, rows);
            return id;
        }

        public static void InsertDocRows(int docId, List<KeyValuePair<int, double>> rows)
        {
            foreach (KeyValuePair<int, double> row in rows)
                Run("INSERT INTO ProductDoc (DocID, ProductProductUnitID, DimensionQty, QtySub) VALUES (?, ?, ?, ?)", docId, row.Key, row.Value, row.Value);
        }

        public static void DeleteDoc(int docId)
        {
            Run("DELETE FROM ProductDoc WHERE DocID = ?", docId);
            Run("DELETE FROM Doc WHERE Id = ?", docId);
        }

        /// <summary>
        /// Deletes the documents of the given kinds that were written for one record
        /// (a transfer, a manufacture run), found by their RefCode.
        /// </summary>
        public static void DeleteDocs(int refCode, int outgTypeId1, int outgTypeId2)
        {
            foreach (object[] row in Rows("SELECT Id FROM Doc WHERE RefCode = ? AND (OutgTypeID = ? OR OutgTypeID = ?)", refCode, outgTypeId1, outgTypeId2))
                DeleteDoc(ToInt(row[0]));
        }
    }
}

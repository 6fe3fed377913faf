using System.Data.OleDb;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace DeletePermission
{
    /// <summary>
    /// Whether a record may be deleted: it may not while documents use it. The check tells the
    /// user why it refuses.
    /// </summary>
    public static class DocumentCheck
    {
        /// <summary>
        /// True when no storehouse document row and no invoice row names the product.
        /// </summary>
        public static bool CheckProductHasDoc(int productId)
        {
            Utils.OpenConnection();
            var cmd = new OleDbCommand("SELECT COUNT(*) FROM ProductDoc WHERE ProductProductUnitID = ?", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("@ProductID", productId);
            var count = (int)cmd.ExecuteScalar();
            cmd = new OleDbCommand("SELECT COUNT(*) FROM FactorRow WHERE ProductID = ?", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("@ProductID", productId);
            count += (int)cmd.ExecuteScalar();
            DatabaseHelper.Connection.Close();
            if (count == 0)
                return true;
            MessageBoxFa.Show("این کالا در " + count + " ردیف سند یا فاکتور به کار رفته است و حذف نمی‌شود", "حذف", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            return false;
        }
    }
}

using System.Data.OleDb;
using ValdaLor.Forms;
using Common;

namespace LorreRix.Factor
{
    public partial class FactorListForm : LocalForm
    {
        /// <summary>
        /// Joins the invoice headers (B) to the header rows of this list's type (A).
        /// </summary>
        private string JoinTypeHeaders()
        {
            return " INNER JOIN Factors AS A ON (A.DocNo = B.DocNo AND A.FactorType = " + ((int)docType).ToString() + ")";
        }

        private string JoinTaxHeaders()
        {
            return " INNER JOIN TaxFactors AS A ON (A.DocNo = B.DocNo)";
        }

        /// <summary>
        /// The Factors field that a list header shows; "" for a header with no field.
        /// </summary>
        private string HeaderField(string header)
        {
            switch (header)
            {
                case "تاریخ فاکتور":
                case "تاریخ":
                    return "DocDate";
                case "تاریخ سررسید":
                    return "ChequeDate";
                case "فایل":
                    return "Price";
                case "سود":
                    return "RemainTarh";
                case "تخفیف":
                    return "Discount";
                case "نقدی":
                    return "PayCash";
                case "چک":
                    return "SupPrice";
                case "توضیحات":
                    return "Description";
                case "پارسال":
                    return "Tarazkolli";
            }
            if (header == ValdaLor.Code.Utils.DisplayData.TaxText)
                return "SupPrice";
            return "";
        }

        /// <summary>
        /// Deletes the item rows of an invoice on the connection the caller has opened.
        /// </summary>
        private void DeleteFactorRows(int factorId)
        {
            OleDbCommand command = new OleDbCommand("DELETE FROM FactorRow WHERE FactorID = ? AND FactorType = ?", DatabaseHelper.Connection);
            command.Parameters.AddWithValue("@FactorID", factorId);
            command.Parameters.AddWithValue("@FactorType", (int)docType);
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Tells whether a saved hidden column names the list column at ColumnIndex.
        /// </summary>
        private class ColumnTextMatcher
        {
            public FactorListForm Form;
            public int ColumnIndex;
            public System.Predicate<ValdaLor.Classes.CustomShow> Predicate;

            public bool MatchesColumnText(ValdaLor.Classes.CustomShow a)
            {
                return a.ColumnNameFa == Form.factorListView.Columns[ColumnIndex].Text;
            }
        }
    }
}

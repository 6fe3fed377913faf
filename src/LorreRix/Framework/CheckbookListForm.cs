using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Common;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace LorreRix.Framework
{
    /// <summary>
    /// The cheque books of the bank accounts; a saved book has a CheckSheet row for each of its
    /// sheets, numbered on from its first number, which the cheques use.
    /// </summary>
    public partial class CheckbookListForm : RecordListForm
    {
        public CheckbookListForm()
        {
            InitializeComponent();

            TableName = "CheckBook";
            Fields.Add(new RecordField("AccountNumber", "شماره حساب", RecordFieldKind.Text, true));
            Fields.Add(new RecordField("BankID", "بانک", RecordFieldKind.Lookup, true) { LookupQuery = "SELECT ID, BankName FROM Bank ORDER BY BankName" });
            Fields.Add(new RecordField("FirstNumber", "شماره اولین برگ"));
            Fields.Add(new RecordField("SheetCount", "تعداد برگ", RecordFieldKind.Number));
        }

        /// <summary>
        /// The unused sheets are made again from the book's first number and count; a used sheet
        /// stays as it is.
        /// </summary>
        protected override void OnRecordSaved(int id, bool added)
        {
            Utils.OpenConnection();
            var cmd = new OleDbCommand("SELECT FirstNumber, SheetCount FROM CheckBook WHERE ID = ?", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("ID", id);
            OleDbDataReader r = cmd.ExecuteReader();
            // The record that has just been saved is expected to exist, so the result of Read is
            // not checked.
            r.Read();
            string first = r["FirstNumber"].ToString().Trim();
            // An empty sheet count makes no sheets.
            int count = r["SheetCount"] == DBNull.Value ? 0 : Convert.ToInt32(r["SheetCount"]);
            r.Close();

            // The used numbers are read before the delete, so a used sheet is neither removed nor
            // made again.
            var used = new List<string>();
            cmd = new OleDbCommand("SELECT SheetNumber FROM CheckSheet WHERE CheckBookID = ? AND Used = True", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("CheckBookID", id);
            r = cmd.ExecuteReader();
            while (r.Read())
                used.Add(r["SheetNumber"].ToString());
            r.Close();

            // Only unused sheets go. A used sheet stays even when it falls outside the new range.
            cmd = new OleDbCommand("DELETE FROM CheckSheet WHERE CheckBookID = ? AND Used = False", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("CheckBookID", id);
            cmd.ExecuteNonQuery();

            long number;
            // If the first number is not purely numeric, no sheets are made, although the unused
            // ones have already been deleted.
            if (long.TryParse(first, out number))
            {
                for (int i = 0; i < count; i++)
                {
                    // Padding keeps leading zeros, so "000098" with a count of 3 gives 000098,
                    // 000099 and 000100. Padding never cuts a longer number.
                    string sheet = (number + i).ToString().PadLeft(first.Length, '0');
                    if (used.Contains(sheet))
                        continue;
                    cmd = new OleDbCommand("INSERT INTO CheckSheet (ID, CheckBookID, SheetNumber, Used) VALUES (?, ?, ?, False)", DatabaseHelper.Connection);
                    // A new ID is asked for on each row, after the previous insert.
                    cmd.Parameters.AddWithValue("ID", DatabaseHelper.GetMaxFieldValue("CheckSheet", "ID"));
                    cmd.Parameters.AddWithValue("CheckBookID", id);
                    cmd.Parameters.AddWithValue("SheetNumber", sheet);
                    cmd.ExecuteNonQuery();
                }
            }
            DatabaseHelper.Connection.Close();
        }

        protected override void DeleteRecord(int id)
        {
            // Every sheet of the book goes with it, the used ones too.
            base.DeleteRecord(id);
            var cmd = new OleDbCommand("DELETE FROM CheckSheet WHERE CheckBookID = ?", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue("CheckBookID", id);
            cmd.ExecuteNonQuery();
        }
    }
}

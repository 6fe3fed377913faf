/*
 * Reads customers and suppliers into display lists, builds an account statement query, and
 * rewrites customer codes as dotted text. LoadEntries and LoadSubcategories call
 * Utils.OpenConnection before reading and close Connection afterwards. SendReminders does not open
 * Connection itself and leaves it open, so a caller must open it first. BuildMarkup only returns
 * SQL text and runs nothing.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;
using Subcategories;
using Entries;
using Common;
namespace App.Diagnostics
{
    internal partial class DatabaseUpdater : DatabaseHelper
    {
        /// <summary>
        /// Returns one SubItem per Customers row in name order, with CustomerID as the id. When
        /// Utils.DisplayData.ShowMobile is 2 and Telephones is not empty, the phones are appended:
        /// name "Ann" with phones "555 1234" gives "Ann - 555 1234", and any other ShowMobile value
        /// leaves just the name. The (int) cast needs CustomerID to come back as a 32-bit integer,
        /// or it throws InvalidCastException.
        /// </summary>
        public static List<SubItem> LoadEntries()
        {
            List<SubItem> list = new List<SubItem>();
            Utils.OpenConnection();
            OleDbDataReader oleDbDataReader = new OleDbCommand("Select * from Customers order by CustomerName", Connection).ExecuteReader();
            while (oleDbDataReader.Read())
            {
                string str = oleDbDataReader["CustomerName"].ToString();
                if (Utils.DisplayData.ShowMobile == 2 && oleDbDataReader["Telephones"].ToString() != "")
                    str = str + " - " + oleDbDataReader["Telephones"].ToString();
                list.Add(new SubItem((int)oleDbDataReader["CustomerID"], str));
            }
            oleDbDataReader.Close();
            Connection.Close();
            return list;
        }

        /// <summary>
        /// Same read pattern as LoadEntries, over SuppliersT sorted by SubName with SubID as the
        /// id, and with no phone option.
        /// </summary>
        public static List<Subcategory> LoadSubcategories()
        {
            List<Subcategory> list = new List<Subcategory>();
            Utils.OpenConnection();
            OleDbDataReader oleDbDataReader = new OleDbCommand("Select * from SuppliersT order by SubName", Connection).ExecuteReader();
            while (oleDbDataReader.Read())
                list.Add(new Subcategory((int)oleDbDataReader["SubID"], oleDbDataReader["SubName"].ToString()));
            oleDbDataReader.Close();
            Connection.Close();
            return list;
        }

        /// <summary>
        /// Returns a UNION ALL of seven SELECTs: sales invoices with InvoiceType 1 only, returns,
        /// income, payments, cheques, transfers and cash. Each yields seven columns in the same
        /// order. Result column names come from the first SELECT, so aliases in later branches
        /// rename nothing and values line up by position. a filters every branch except cheques,
        /// which use c. Both are spliced in as written, so a="12" and c="40" give CustomerID=12 and
        /// SubID=40.
        /// </summary>
        private static string BuildMarkup(string a, string c)
        {
            return "SELECT EasyAccounting.InvoicesT.InvoiceID as ID, EasyAccounting.InvoicesT.InvoiceDate As DocDate, EasyAccounting.InvoicesT.CustomerName As Detail, \r\n                      EasyAccounting.InvoicesT.InvoiceType As Type, EasyAccounting.InvoicesT.TotalValue As InVno, EasyAccounting.InvoicesT.BillNo As OutVno, EasyAccounting.InvoicesT.CustomerID as SubID\r\n                      FROM EasyAccounting.InvoicesT WHERE EasyAccounting.InvoicesT.CustomerID=" + a + " AND EasyAccounting.InvoicesT.InvoiceType=1 UNION ALL \r\n\t\t\t\t\t  SELECT EasyAccounting.InvoicesRetT.InvoiceID as ID, EasyAccounting.InvoicesRetT.InvoiceDate As DocDate, EasyAccounting.InvoicesRetT.CustomerName As Detail, \r\n                      EasyAccounting.InvoicesRetT.InvoiceType As Type, EasyAccounting.InvoicesRetT.TotalValue As OutVno, EasyAccounting.InvoicesRetT.BillNo as InVno, EasyAccounting.InvoicesRetT.CustomerID as SubID\r\n                      FROM EasyAccounting.InvoicesRetT WHERE EasyAccounting.InvoicesRetT.CustomerID=" + a + " UNION ALL\r\n\t\t\t\t\t  SELECT EasyAccounting.IncomeT.OutID As ID, EasyAccounting.IncomeT.OutDate AS DocDate, EasyAccounting.IncomeT.OutDetail as Detail, \r\n\t\t\t\t\t  OutKnd\t\t\t\t\t  AS \r\n\t\t\t\t\t  Type, OutVno As OutVno, \r\n\t\t\t\t\t  InVno as InVno, SubID as SubID\r\n                      FROM EasyAccounting.IncomeT Where SubID=" + a + " UNION ALL\r\n                      SELECT EasyAccounting.PayT.OutID As ID, EasyAccounting.PayT.OutDate As DocDate, EasyAccounting.PayT.OutDetail as Detail, \r\n\t\t\t\t\t  OutKnd As Type, OutVno As OutVno, \r\n\t\t\t\t\t  InVno As InVno, SubID as SubID\r\n                      FROM EasyAccounting.PayT Where SubID=" + a + " UNION ALL SELECT EasyAccounting.ChequesT.ChequeID As ID, EasyAccounting.ChequesT.DueDate \r\n                      As DocDate, EasyAccounting.ChequesT.Details AS Detail, EasyAccounting.ChequesT.DueValue AS Type, EasyAccounting.ChequesT.AcID \r\n                      As OutVno, EasyAccounting.ChequesT.CashID As InVno, EasyAccounting.ChequesT.SubID As SubID FROM EasyAccounting.ChequesT Where SubID=" + c + " UNION ALL SELECT BillIDOut as ID, BillDateOut as DocDate, BillDetailOut as Detail, OutValue As Type, AcIDOut as OutVno, AcIDIn as InVno, SubID as SubID FROM EasyAccounting.TransferT Where SubID=" + a + " UNION ALL SELECT CashID as ID, CashDate as DocDate, CashDetail as Detail, InValue As Type, AcID2 As OutVno, AcID As InVno, SubID as SubID FROM EasyAccounting.CashT Where SubID=" + a + "";
        }

        /// <summary>
        /// Rewrites every customer's CustomerCode as dotted text. The reader is closed before the
        /// loop because the updates run on the same connection. int.Parse throws on a null or
        /// non-numeric value in any of the three columns, which ends the method before any update
        /// runs.
        /// </summary>
        private static void SendReminders(int a)
        {
            List<CustomerCodeEntry> list = new List<CustomerCodeEntry>();
            OleDbDataReader oleDbDataReader = new OleDbCommand("SELECT CustomerID,CustomerType,CustomerCode FROM Customers", Connection).ExecuteReader();
            while (oleDbDataReader.Read())
            {
                CustomerCodeEntry entry = new CustomerCodeEntry();
                entry.Index = int.Parse(oleDbDataReader["CustomerID"].ToString());
                entry.Group = int.Parse(oleDbDataReader["CustomerType"].ToString());
                entry.Number = int.Parse(oleDbDataReader["CustomerCode"].ToString());
                list.Add(entry);
            }
            oleDbDataReader.Close();
            foreach (CustomerCodeEntry entry in list)
            {
                // Codes under 100 are taken as two digits: 35 becomes "3.05", 7 becomes "0.07".
                if (entry.Number < 100)
                    entry.FormattedNumber = entry.Number.ToString("00").Substring(0, 1) + ".0" + entry.Number.ToString("00").Substring(1, 1);
                else if (int.Parse(entry.Number.ToString().Substring(0, 2)) > a)
                    entry.FormattedNumber = entry.Number.ToString().Substring(0, 1) + ".0" + entry.Number.ToString().Substring(1, 2);
                else
                    entry.FormattedNumber = entry.Number.ToString().Substring(0, 2) + ".0" + entry.Number.ToString().Substring(2, 1);
                DatabaseHelper.TryExecute("UPDATE Customers SET CustomerCode='" + entry.FormattedNumber + "' WHERE CustomerID=" + entry.Index.ToString());
            }
        }

        public DatabaseUpdater()
        {
        }

        /// <summary>
        /// One Customers row: Index is CustomerID, Group is CustomerType, Number is the numeric
        /// CustomerCode, and FormattedNumber is the text written back.
        /// </summary>
        private class CustomerCodeEntry
        {
            public int Index;
            public int Group;
            public int Number;
            public string FormattedNumber;
        }

        private sealed class AccessFormFinder
        {
            public string FormName;

            /// <summary>
            /// Ordinal, case-sensitive comparison of the form's Name with FormName; the method has
            /// the shape of a Predicate&lt;AccessForm&gt;.
            /// </summary>
            internal bool MatchesName(AccessForm f)
            {
                return f.Name == this.FormName;
            }
        }
    }
}

using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using ValdaLor.Classes;
using Common;

namespace App.Diagnostics
{
    /// <summary>
    /// The two pieces of the other version (DatabaseUpdater.10.cs, left out of the build) that
    /// the main parts call: AccessFormFinder for FindFormIndex and SendReminders for
    /// ProcessFactorRecords. Copied as they stand there; only the entry type is renamed, since
    /// FormEntry is NotifyAccessForms' type.
    /// </summary>
    internal partial class DatabaseUpdater : DatabaseHelper
    {
        /// <summary>
        /// Expects Connection to be open already. Unlike the loaders, this method neither opens nor
        /// closes it.
        /// </summary>
        private static void SendReminders(int a)
        {
            // All rows are read and the reader is closed before any UPDATE runs. OleDb rejects a
            // second command on a connection that still has an open data reader.
            List<CustomerCodeEntry> list = new List<CustomerCodeEntry>();
            OleDbDataReader oleDbDataReader = new OleDbCommand("SELECT CustomerID,CustomerType,CustomerCode FROM Customers", Connection).ExecuteReader();
            while (((DbDataReader)oleDbDataReader).Read())
            {
                CustomerCodeEntry entry = new CustomerCodeEntry();
                entry.Index = int.Parse(oleDbDataReader["CustomerID"].ToString());
                entry.Group = int.Parse(oleDbDataReader["CustomerType"].ToString());
                entry.Number = int.Parse(oleDbDataReader["CustomerCode"].ToString());
                list.Add(entry);
            }
            ((DbDataReader)oleDbDataReader).Close();
            foreach (CustomerCodeEntry entry in list)
            {
                // Codes under 100 are taken as two digits: 35 becomes "3.05".
                if (entry.Number < 100)
                    entry.FormattedNumber = entry.Number.ToString().Substring(0, 1) + ".0" + entry.Number.ToString().Substring(1, 1);
                else if (int.Parse(entry.Number.ToString().Substring(0, 2)) > a)
                    entry.FormattedNumber = entry.Number.ToString().Substring(0, 1) + ".0" + entry.Number.ToString().Substring(1, 2);
                else
                    entry.FormattedNumber = entry.Number.ToString().Substring(0, 2) + ".0" + entry.Number.ToString().Substring(2, 1);
                DatabaseHelper.HI7VAF1jIj("UPDATE Customers SET CustomerCode='" + entry.FormattedNumber + "' WHERE CustomerID=" + entry.Index.ToString());
            }
        }

        /// <summary>
        /// Holds one customer row while its code is being reformatted.
        /// </summary>
        private class CustomerCodeEntry
        {
            public int Index;
            public int Group;
            public int Number;
            public string FormattedNumber;
        }

        /// <summary>
        /// Predicate holder that matches a form when its Name equals FormName exactly, including
        /// case.
        /// </summary>
        private sealed class AccessFormFinder
        {
            public string FormName;

            internal bool MatchesName(AccessForm f)
            {
                return f.Name == this.FormName;
            }
        }
    }
}

/*
 * Payment records for a factor are kept in one of two OleDb tables, Invoice or BOInvoice, chosen
 * from the factor type string. GetFinanceFactor picks the table, and GetFactorType gives the
 * numeric code stored in its ftype column. That code and factorID together select the rows that
 * are read and deleted. FinanceAdd writes a list of payments with ids counted up from the table's
 * current MAX(id), and FinanceFill rebuilds such a list. Entries of the check type ("چک") carry a
 * check list that Check saves, loads and deletes under the same table name and finance id, all
 * over the shared DatabaseHelper.conn.
 */
namespace ValdaLor.Classes {
    using System;
    using System.Data.OleDb;
    using System.Collections.Generic;
    using Common;

    /// <summary>
    /// One payment row; FinanceFill sets every property from a stored column except CheckList,
    /// which it loads through Check only for the check type.
    /// </summary>
    public class Finance {
        public int FinanceID
        {
            get { return id; }
            set { id = value; }
        }

        public int PersonID
        {
            get { return pid; }
            set { pid = value; }
        }

        public string PersonName
        {
            get { return PersonNamestr; }
            set { PersonNamestr = value; }
        }

        public DateTime FinanceDate
        {
            get { return fdate; }
            set { fdate = value; }
        }

        public double FinancePrice
        {
            get { return prc; }
            set { prc = value; }
        }

        public string FinanceType
        {
            get { return ftype; }
            set { ftype = value; }
        }

        public string FinanceDesc
        {
            get { return _FinanceDesc; }
            set { _FinanceDesc = value; }
        }

        public string FinancePeygiri
        {
            get { return _FinancePeygiri; }
            set { _FinancePeygiri = value; }
        }

        public int BankID
        {
            get { return _BankID; }
            set { _BankID = value; }
        }

        public string BankName
        {
            get { return _BankName; }
            set { _BankName = value; }
        }

        public int FinanceTag
        {
            get { return tag; }
            set { tag = value; }
        }

        public List<Check> CheckList
        {
            get { return _CheckList; }
            set { _CheckList = value; }
        }

        int id;
        int pid;
        string PersonNamestr;
        DateTime fdate;
        double prc;
        string ftype;
        string _FinanceDesc;
        string _FinancePeygiri;
        /// <summary>
        /// Starts at 0; FinanceFill treats a stored -1 as "no bank" and blanks BankName for it.
        /// </summary>
        int _BankID = 0;
        string _BankName;
        int tag = 0;
        /// <summary>
        /// Null unless set; FinanceAdd skips saving checks when this is null or empty, so leaving
        /// it unset is allowed.
        /// </summary>
        List<Check> _CheckList = null;

        /// <summary>
        /// Reads the ids of the matching payment rows first, so their checks can be removed before
        /// the rows that hold those ids are deleted. The reader is closed before the final DELETE
        /// runs on the same connection. Returns whatever DatabaseHelper.execute_nonequery gives for
        /// that DELETE.
        /// </summary>
        public static int FinanceDelete(string factorType, int factorID) {
            string financeFactor = GetFinanceFactor(factorType);
            OleDbDataReader dr = new OleDbCommand($"SELECT id FROM {financeFactor} WHERE ftype='{GetFactorType(factorType)}' AND factorID={factorID}", DatabaseHelper.conn).ExecuteReader();
            while (dr.Read()) {
                Check.CheckDelete(financeFactor, int.Parse(dr["id"].ToString()));
            }
            dr.Close();
            return DatabaseHelper.execute_nonequery($"DELETE FROM {GetFinanceFactor(factorType)} WHERE ftype='{GetFactorType(factorType)}' AND factorID={factorID}");
        }

        /// <summary>
        /// Both branches are the same except for the table name. The OleDb provider binds "?"
        /// placeholders by position and ignores the p1..p13 names, so the AddWithValue order must
        /// match the table's column order.
        /// </summary>
        public static void FinanceAdd(string factorType, int factorID, List<Finance> financeList, int personID, string personName) {
            // Only Sale and BOSale map to Invoice; every other value, including an unknown one,
            // takes the BOInvoice branch, with ftype -1 when the type is unknown.
            if (GetFinanceFactor(factorType) == "Invoice") {
                OleDbCommand cmd = new OleDbCommand("SELECT MAX(id) FROM Invoice", DatabaseHelper.conn);
                int id = 0;
                try {
                    // On an empty table MAX returns DBNull, the cast throws, and the catch leaves
                    // id at 0, so the first row gets 1. Example: with MAX(id) = 7, three payments
                    // get ids 8, 9 and 10.
                    id = (int)cmd.ExecuteScalar();
                }
                catch { }
                foreach (var f in financeList) {
                    id++;
                    cmd = new OleDbCommand("INSERT INTO Invoice VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", DatabaseHelper.conn);
                    cmd.Parameters.AddWithValue("p1", id);
                    cmd.Parameters.AddWithValue("p2", f.FinanceDate);
                    cmd.Parameters.AddWithValue("p3", personID);
                    cmd.Parameters.AddWithValue("p4", personName);
                    cmd.Parameters.AddWithValue("p5", f.FinancePrice);
                    cmd.Parameters.AddWithValue("p6", f.FinanceDesc);
                    cmd.Parameters.AddWithValue("p7", f.FinanceType);
                    cmd.Parameters.AddWithValue("p8", f.BankID);
                    cmd.Parameters.AddWithValue("p9", f.BankName);
                    cmd.Parameters.AddWithValue("p10", GetFactorType(factorType));
                    cmd.Parameters.AddWithValue("p11", factorID);
                    // Each row records the id of the user logged in at save time.
                    cmd.Parameters.AddWithValue("p12", User.CurrentUser.ID);
                    cmd.Parameters.AddWithValue("p13", f.FinancePeygiri);
                    cmd.ExecuteNonQuery();
                    // Writes the new id back into the caller's object; the check rows saved next
                    // are keyed by it, and the caller can see the stored ids.
                    f.FinanceID = id;
                    // Checks are saved only for the check type with at least one entry; other
                    // types keep any CheckList unsaved.
                    if (f.FinanceType == "چک" && f.CheckList != null && f.CheckList.Count > 0) {
                        Check.CheckAdd("Invoice", f.FinanceID, f.CheckList, personID, personName, f.FinanceDate);
                    }
                }
            }
            else {
                OleDbCommand cmd = new OleDbCommand("SELECT MAX(id) FROM BOInvoice", DatabaseHelper.conn);
                int id = 0;
                try {
                    id = (int)cmd.ExecuteScalar();
                }
                catch { }
                foreach (var f in financeList) {
                    id++;
                    cmd = new OleDbCommand("INSERT INTO BOInvoice VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", DatabaseHelper.conn);
                    cmd.Parameters.AddWithValue("p1", id);
                    cmd.Parameters.AddWithValue("p2", f.FinanceDate);
                    cmd.Parameters.AddWithValue("p3", personID);
                    cmd.Parameters.AddWithValue("p4", personName);
                    cmd.Parameters.AddWithValue("p5", f.FinancePrice);
                    cmd.Parameters.AddWithValue("p6", f.FinanceDesc);
                    cmd.Parameters.AddWithValue("p7", f.FinanceType);
                    cmd.Parameters.AddWithValue("p8", f.BankID);
                    cmd.Parameters.AddWithValue("p9", f.BankName);
                    cmd.Parameters.AddWithValue("p10", GetFactorType(factorType));
                    cmd.Parameters.AddWithValue("p11", factorID);
                    cmd.Parameters.AddWithValue("p12", User.CurrentUser.ID);
                    cmd.Parameters.AddWithValue("p13", f.FinancePeygiri);
                    cmd.ExecuteNonQuery();
                    f.FinanceID = id;
                    if (f.FinanceType == "چک" && f.CheckList != null && f.CheckList.Count > 0) {
                        Check.CheckAdd("BOInvoice", f.FinanceID, f.CheckList, personID, personName, f.FinanceDate);
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty list when no row matches. Date, description, payment-id and type
        /// columns are prefixed with the table name (Invoicedate or BOInvoicedate), so each branch
        /// reads its own set of column names.
        /// </summary>
        public static List<Finance> FinanceFill(string factorType, int factorID) {
            List<Finance> list = new List<Finance>();
            if (GetFinanceFactor(factorType) == "Invoice") {
                OleDbDataReader dr = new OleDbCommand($"SELECT * FROM Invoice WHERE ftype='{GetFactorType(factorType)}' AND factorID={factorID}", DatabaseHelper.conn).ExecuteReader();
                while (dr.Read()) {
                    // The numbers are parsed from ToString(), so a DBNull in id, personid, prc or
                    // BankID becomes an empty string that int.Parse or double.Parse rejects with a
                    // FormatException.
                    var finance = new Finance() {
                        FinanceID = int.Parse(dr["id"].ToString()),
                        PersonID = int.Parse(dr["personid"].ToString()),
                        PersonName = dr["personname"].ToString(),
                        FinanceDate = (DateTime)dr["Invoicedate"],
                        FinancePrice = double.Parse(dr["prc"].ToString()),
                        FinanceDesc = dr["Invoicedesc"].ToString(),
                        FinancePeygiri = dr["Invoicepeygiri"].ToString(),
                        BankID = int.Parse(dr["BankID"].ToString()),
                        FinanceType = dr["Invoicetype"].ToString()
                    };
                    // -1 in BankID means no bank, so any stored BankName is ignored and replaced
                    // by an empty string.
                    if (finance.BankID == -1)
                        finance.BankName = "";
                    else
                        finance.BankName = dr["BankName"].ToString();
                    // Only check-type rows query the check table; for every other row CheckList
                    // keeps its null default.
                    if (finance.FinanceType == "چک") {
                        finance.CheckList = Check.CheckFill("Invoice", finance.FinanceID);
                    }
                    list.Add(finance);
                }
                dr.Close();
            }
            else {
                // Same query and mapping as the Invoice branch, against BOInvoice and its prefixed
                // column names.
                OleDbDataReader dr = new OleDbCommand($"SELECT * FROM BOInvoice WHERE ftype='{GetFactorType(factorType)}' AND factorID={factorID}", DatabaseHelper.conn).ExecuteReader();
                while (dr.Read()) {
                    var finance = new Finance() {
                        FinanceID = int.Parse(dr["id"].ToString()),
                        PersonID = int.Parse(dr["personid"].ToString()),
                        PersonName = dr["personname"].ToString(),
                        FinanceDate = (DateTime)dr["BOInvoicedate"],
                        FinancePrice = double.Parse(dr["prc"].ToString()),
                        FinanceDesc = dr["BOInvoicedesc"].ToString(),
                        FinancePeygiri = dr["BOInvoicepeygiri"].ToString(),
                        BankID = int.Parse(dr["BankID"].ToString()),
                        FinanceType = dr["BOInvoicetype"].ToString()
                    };
                    if (finance.BankID == -1)
                        finance.BankName = "";
                    else
                        finance.BankName = dr["BankName"].ToString();
                    if (finance.FinanceType == "چک") {
                        finance.CheckList = Check.CheckFill("BOInvoice", finance.FinanceID);
                    }
                    list.Add(finance);
                }
                dr.Close();
            }
            return list;
        }

        /// <summary>
        /// Sale and BOSale share one table, and Buy and BOBuy share the other; GetFactorType's code
        /// tells them apart within it. Example: "BOSale" gives Invoice with ftype 3. An unknown
        /// type gives an empty string.
        /// </summary>
        public static string GetFinanceFactor(string factorType) {
            if (factorType == "Sale" || factorType == "BOSale") return "Invoice";
            if (factorType == "Buy" || factorType == "BOBuy") return "BOInvoice";
            return string.Empty;
        }

        /// <summary>
        /// The code is stored in and matched against the ftype column, so changing a value would
        /// hide rows already saved under the old one. An unknown type gives -1.
        /// </summary>
        public static int GetFactorType(string factorType) {
            if (factorType == "Sale") return 1;
            if (factorType == "Buy") return 2;
            if (factorType == "BOSale") return 3;
            if (factorType == "BOBuy") return 4;
            return -1;
        }

        /// <summary>
        /// Takes either a factor type or one of three payment-kind strings, and both lead to the
        /// same four names; "BOBuy" has no payment-kind alias, and any other input gives an empty
        /// string.
        /// </summary>
        public static string GetFactorName(string factorType) {
            switch (factorType) {
                case "Sale":
                case "نقدی":
                    return "فاکتور فروش کالا";
                case "Buy":
                case "بانک":
                    return "فاکتور خرید کالا";
                case "BOSale":
                case "چک":
                    return "حواله فروش کالا";
                case "BOBuy":
                    return "حواله خرید کالا";
            }
            return string.Empty;
        }

        /// <summary>
        /// Persian name for a stored payment kind (this version's names or the program's ways of
        /// payment), as GetFinanceTypeEn gives the English one; unknown input returns an empty string.
        /// </summary>
        public static string GetFinanceType(string type) {
            if (type == "نقدی" || type == "نقد") return "نقدی";
            if (type == "بانک" || type == "کارتخوان") return "کارت بانکی";
            if (type == "چک") return "چک";
            if (type == "حواله") return "حواله";
            return string.Empty;
        }

        /// <summary>
        /// Takes the same two spellings per kind as GetFinanceType, so both "نقد" and "نقدی" give
        /// "Cash", and both "بانک" and "کارتخوان" give "CreditCard"; unknown input gives an empty
        /// string.
        /// </summary>
        public static string GetFinanceTypeEn(string type) {
            if (type == "نقدی" || type == "نقد") return "Cash";
            if (type == "بانک" || type == "کارتخوان") return "CreditCard";
            if (type == "چک") return "Check";
            if (type == "حواله") return "Transfer";
            return string.Empty;
        }
    }
}

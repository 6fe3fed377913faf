using System.Data.OleDb;
using Common;
using ValdaLor.Code;

namespace SalesCalculator
{
    /// <summary>
    /// A person's account figures and the codes printed for them.
    /// </summary>
    public static class NameFormatter
    {
        /// <summary>
        /// The person's balance from the unpaid part of the invoices: buy and sale-return invoices
        /// are owed to the person (positive), sell and purchase-return invoices by the person
        /// (negative).
        /// </summary>
        public static double GetBalance(int personId)
        {
            bool open = DatabaseHelper.OpenIfClosed();
            OleDbCommand command = new OleDbCommand("SELECT FactorType, TotalPrice, PayCash FROM Factors WHERE PersonID = ?", DatabaseHelper.Connection);
            command.Parameters.AddWithValue("@PersonID", personId);
            OleDbDataReader reader = command.ExecuteReader();
            double balance = 0;
            while (reader.Read())
            {
                double remain = double.Parse(reader["TotalPrice"].ToString()) - double.Parse(reader["PayCash"].ToString());
                int type = int.Parse(reader["FactorType"].ToString());
                if (type == (int)DocTypes.BuyFactor || type == (int)DocTypes.ReturnFactor)
                    balance += remain;
                else if (type == (int)DocTypes.SellFactor || type == (int)DocTypes.BackFactor)
                    balance -= remain;
            }
            reader.Close();
            DatabaseHelper.CloseIfOpened(open);
            return balance;
        }

        /// <summary>
        /// Joins the non-empty parts of a code with "-".
        /// </summary>
        public static string GetCode(string part1, string part2, string part3, string part4, string part5)
        {
            string code = "";
            foreach (string part in new string[] { part1, part2, part3, part4, part5 })
            {
                if (string.IsNullOrEmpty(part))
                    continue;
                code += (code == "" ? "" : "-") + part;
            }
            return code;
        }
    }
}

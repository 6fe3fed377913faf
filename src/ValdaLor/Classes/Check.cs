/*
 * Stores cheques attached to a finance record, identified by a finance type name plus a record ID,
 * and reads them back or deletes them as a group. GetCheckEvidence sorts each type name into one
 * of two storage modes, and CheckAdd, CheckFill and CheckDelete each branch on it. The On mode
 * also keeps a reminder row per cheque, related messages and cheque sheets, while the other mode
 * stores bank, branch and account details instead. GetFinanceType turns the type name into the
 * number saved in the FinanceType column, and GetFinanceName turns a name or such a code into a
 * display title. All SQL runs on the shared Common.DatabaseHelper.appConnection, which has to be
 * open before any of these methods is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace ValdaLor.Classes
{
    /// <summary>
    /// One cheque as it moves between the forms and the Check table. The static methods below build
    /// these objects from rows and write them back, and CheckAdd also writes the generated ID into
    /// CheckID.
    /// </summary>
    public class Check
    {
        /// <summary>
        /// Set by CheckAdd to the ID it generates for the row, and read back by CheckFill; the
        /// reminder insert and the reminder lookup both key on it.
        /// </summary>
        public int CheckID { set; get; }
        public string CheckNumber { set; get; }
        /// <summary>
        /// CheckAdd saves this and PersonName only when its personID argument is 0; any other value
        /// replaces them for every cheque in the list.
        /// </summary>
        public int PersonID { set; get; }
        public string PersonName { set; get; }
        public DateTime CheckDate { set; get; }
        public double CheckPrice { set; get; }
        public string CheckStatus { set; get; }
        public string CheckDesc { set; get; }
        public int BankID { set; get; }
        public string BankName { set; get; }
        public string CheckTo { set; get; }
        /// <summary>
        /// CheckAdd ignores this property and stores its dateTime argument in the CheckDate2 column
        /// instead; CheckFill fills it from that column.
        /// </summary>
        public DateTime CheckDate2 { set; get; }
        public string CheckType { set; get; }
        /// <summary>
        /// CheckBank, CheckBranch and CheckAccountNumber are written and read only on the path
        /// where GetCheckEvidence does not return On.
        /// </summary>
        public string CheckBank { set; get; }
        public string CheckBranch { set; get; }
        public string CheckAccountNumber { set; get; }
        public string CheckSayyad { set; get; }
        public int CheckTag { set; get; }
        /// <summary>
        /// On the On path, true makes CheckAdd insert one reminder row dated CheckDate. CheckFill
        /// sets it when a reminder row exists for CheckID and takes ReminderNumber from the first
        /// row read.
        /// </summary>
        public bool HasReminder { get; set; }
        public int ReminderNumber { get; set; }
        /// <summary>
        /// CheckbookID and ChecksheetID are saved only on the On path, and a ChecksheetID above 0
        /// also runs UseCheckSheet for that sheet; CheckFill never fills either of them.
        /// </summary>
        public int CheckbookID { get; set; }
        public int ChecksheetID { get; set; }
        /// <summary>
        /// Removes the cheques stored under the finance type and ID. On the On path it first reads
        /// the cheque IDs so it can also delete the matching reminders and messages. The other path
        /// deletes the cheques by finance in one statement and touches nothing else.
        /// </summary>
        public static void CheckDelete(string financeType, int financeID)
        {
            if (GetCheckEvidence(financeType) == Settings.FormsBehavior.Allow.On)
            {
                // Both filters start as Settings.Const.All and grow by one condition plus
                // Settings.Const.Or per cheque. A string still equal to All therefore means no
                // cheque was found, and its delete is skipped.
                string CheckIDs = Settings.Const.All;
                string CheckReminderIDs = Settings.Const.All;
                // The finance ID and type code are numbers, so they are joined into the SQL text
                // directly. The type code comes from GetFinanceType, which gives -1 for a name it
                // does not know.
                OleDbDataReader dataReader = new OleDbCommand(Settings.SQLCommand.EachCheckInAFinancePlace + GetFinanceType(financeType).ToString() + " AND FinanceID=" + financeID.ToString(), Common.DatabaseHelper.appConnection).ExecuteReader();
                while (dataReader.Read())
                {
                    CheckIDs += Settings.Const.CheckIDEqual + dataReader[Settings.Field.CheckID].ToString() + Settings.Const.Or;
                    CheckReminderIDs += Settings.Const.ReminderCheckIDEqual + dataReader[Settings.Field.CheckID].ToString() + Settings.Const.Or;
                }
                // The reader is closed before the deletes run, because they use the same
                // connection.
                dataReader.Close();
                if (CheckIDs != Settings.Const.All)
                {
                    // Dropping four characters removes the trailing Settings.Const.Or, which works
                    // only while that constant is four characters long. For example, with cheques
                    // 5 and 9 the filter then ends with the condition for 9.
                    CheckIDs = CheckIDs.Substring(0, CheckIDs.Length - 4);
                    Common.DatabaseHelper.DBCommandExcute(Settings.SQLCommand.DeleteChecks + CheckIDs);
                    // The reminder delete reuses CheckIDs, the CheckID condition list, while
                    // CheckReminderIDs is used only for the messages below.
                    Common.DatabaseHelper.DBCommandExcute(Settings.SQLCommand.DeleteChecksReminders + CheckIDs);
                }
                if (CheckReminderIDs != Settings.Const.All)
                {
                    CheckReminderIDs = CheckReminderIDs.Substring(0, CheckReminderIDs.Length - 4);
                    Common.DatabaseHelper.DBCommandExcute(Settings.SQLCommand.DeleteMessages + CheckReminderIDs);
                }
            }
            else
            {
                // Off path and unrecognized types: one statement by finance type and ID, with no
                // reminder or message cleanup.
                Common.DatabaseHelper.DBCommandExcute(Settings.SQLCommand.DeleteChecksByFinance + GetFinanceType(financeType).ToString() + " AND FinanceID=" + financeID.ToString());
            }
        }
        /// <summary>
        /// Inserts each cheque in checkList under the finance type and ID. New IDs are counted up
        /// from the table's last ID and written back into each item's CheckID, and dateTime becomes
        /// each row's CheckDate2.
        /// </summary>
        public static void CheckAdd(string financeType, int financeID, List<Check> checkList, int personID, string personName, DateTime dateTime)
        {
            if (GetCheckEvidence(financeType) == Settings.FormsBehavior.Allow.On)
            {
                OleDbCommand myCommand = new OleDbCommand(Settings.SQLCommand.LastRecordID + Settings.Database.Separator + Settings.Database.Table.Check, Common.DatabaseHelper.appConnection);
                int checkNewID = 0;
                // Any failure of the last-ID query, such as a null or non-integer result, is
                // swallowed and leaves 0, so numbering then starts at 1. With a last ID of 41 and
                // three cheques, the new IDs are 42, 43 and 44.
                try { checkNewID = (int)myCommand.ExecuteScalar(); }
                catch { }
                myCommand = new OleDbCommand(Settings.SQLCommand.LastRecordID + Settings.Database.Separator + Settings.Database.Table.CheckReminder, Common.DatabaseHelper.appConnection);
                int remindNewID = 0;
                // Reminder IDs are counted separately and advance only for cheques with
                // HasReminder. For example, if cheques 42 to 44 have a reminder only on 43, just
                // one new reminder ID is used.
                try { remindNewID = (int)myCommand.ExecuteScalar(); }
                catch { }
                foreach (var item in checkList)
                {
                    checkNewID++;
                    myCommand = new OleDbCommand(Settings.SQLCommand.InsertField + Settings.Database.Table.Check + Settings.SQLCommand.Values23, Common.DatabaseHelper.appConnection);
                    // OleDb binds parameters by position, not by name, so the order of these
                    // AddWithValue calls must match the placeholders in
                    // Settings.SQLCommand.Values23.
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckID, checkNewID);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckNumber, item.CheckNumber);
                    if (personID == 0)
                    {
                        myCommand.Parameters.AddWithValue(Settings.Field.PersonID, item.PersonID);
                        myCommand.Parameters.AddWithValue(Settings.Field.PersonName, item.PersonName);
                    }
                    else
                    {
                        myCommand.Parameters.AddWithValue(Settings.Field.PersonID, personID);
                        myCommand.Parameters.AddWithValue(Settings.Field.PersonName, personName);
                    }
                    myCommand.Parameters.AddWithValue(Settings.Field.BankID, item.BankID);
                    myCommand.Parameters.AddWithValue(Settings.Field.BankName, item.BankName);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckTo, item.CheckTo);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckDate, item.CheckDate);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckPrice, item.CheckPrice);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckStatus, item.CheckStatus);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckDesc, item.CheckDesc);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckDate2, dateTime);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckType, item.CheckType);
                    // The column stores the numeric code from GetFinanceType, not the type name;
                    // CheckFill and CheckDelete filter on the same code.
                    myCommand.Parameters.AddWithValue(Settings.Field.FinanceType, GetFinanceType(financeType));
                    myCommand.Parameters.AddWithValue(Settings.Field.FinanceID, financeID);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckSayyad, item.CheckSayyad);
                    myCommand.Parameters.AddWithValue(Settings.Field.UserID, User.CurrentUser.ID);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckBookID, item.CheckbookID);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckSheetID, item.ChecksheetID);
                    myCommand.ExecuteNonQuery();
                    // Set only after the insert returns. The reminder insert below reads it, so
                    // this line has to stay ahead of it. If an insert throws, the exception leaves
                    // the method and the rows already inserted stay.
                    item.CheckID = checkNewID;
                    if (item.HasReminder)
                    {
                        remindNewID++;
                        myCommand = new OleDbCommand(Settings.SQLCommand.InsertField + Settings.Database.Table.CheckReminder + Settings.SQLCommand.Values7, Common.DatabaseHelper.appConnection);
                        myCommand.Parameters.AddWithValue(Settings.Field.CheckReminderID, remindNewID);
                        myCommand.Parameters.AddWithValue(Settings.Field.CheckReminderDate, item.CheckDate);
                        // The title joins the two Settings.Title texts with the cheque number.
                        myCommand.Parameters.AddWithValue(Settings.Field.CheckReminderTitle, Settings.Title.CheckReminder + Settings.Title.CheckNumber + item.CheckNumber);
                        myCommand.Parameters.AddWithValue(Settings.Field.CheckReminderNumber, item.ReminderNumber);
                        myCommand.Parameters.AddWithValue(Settings.Field.CheckID, item.CheckID);
                        myCommand.Parameters.AddWithValue(Settings.Field.UserID, User.CurrentUser.ID);
                        myCommand.ExecuteNonQuery();
                    }
                    // A cheque with ChecksheetID 0 leaves every sheet untouched.
                    if (item.ChecksheetID > 0)
                    {
                        Common.DatabaseHelper.DBCommandExcute(Settings.SQLCommand.UseCheckSheet + item.ChecksheetID.ToString());
                    }
                }
            }
            else
            {
                // Off path and unrecognized types: the same ID scheme, but without reminders or
                // cheque sheets, storing bank, branch and account number instead.
                OleDbCommand myCommand = new OleDbCommand(Settings.SQLCommand.LastRecordID + Settings.Database.Separator + Settings.Database.Table.Check, Common.DatabaseHelper.appConnection);
                int checkNewID = 0;
                try { checkNewID = (int)myCommand.ExecuteScalar(); }
                catch { }
                foreach (var item in checkList)
                {
                    checkNewID++;
                    // These parameters must follow the placeholder order in
                    // Settings.SQLCommand.Values25, which differs from the On path's list by the
                    // bank, branch and account fields and the missing cheque book fields.
                    myCommand = new OleDbCommand(Settings.SQLCommand.InsertField + Settings.Database.Table.Check + Settings.SQLCommand.Values25, Common.DatabaseHelper.appConnection);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckID, checkNewID);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckNumber, item.CheckNumber);
                    if (personID == 0)
                    {
                        myCommand.Parameters.AddWithValue(Settings.Field.PersonID, item.PersonID);
                        myCommand.Parameters.AddWithValue(Settings.Field.PersonName, item.PersonName);
                    }
                    else
                    {
                        myCommand.Parameters.AddWithValue(Settings.Field.PersonID, personID);
                        myCommand.Parameters.AddWithValue(Settings.Field.PersonName, personName);
                    }

                    myCommand.Parameters.AddWithValue(Settings.Field.BankID, item.BankID);
                    myCommand.Parameters.AddWithValue(Settings.Field.BankName, item.BankName);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckTo, item.CheckTo);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckDate, item.CheckDate);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckPrice, item.CheckPrice);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckBank, item.CheckBank);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckBranch, item.CheckBranch);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckStatus, item.CheckStatus);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckDesc, item.CheckDesc);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckAccountNumber, item.CheckAccountNumber);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckDate2, dateTime);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckType, item.CheckType);
                    myCommand.Parameters.AddWithValue(Settings.Field.FinanceType, GetFinanceType(financeType));
                    myCommand.Parameters.AddWithValue(Settings.Field.FinanceID, financeID);
                    myCommand.Parameters.AddWithValue(Settings.Field.CheckSayyad, item.CheckSayyad);
                    myCommand.Parameters.AddWithValue(Settings.Field.UserID, User.CurrentUser.ID);
                    myCommand.ExecuteNonQuery();
                    item.CheckID = checkNewID;
                }
            }
        }
        /// <summary>
        /// Loads the cheques of one finance record; which columns and reminder flags are filled
        /// depends on GetCheckEvidence. An empty list comes back when no row matches.
        /// </summary>
        public static List<Check> CheckFill(string financeType, int financeID)
        {
            List<Check> checks = new List<Check>();
            if (GetCheckEvidence(financeType) == Settings.FormsBehavior.Allow.On)
            {
                OleDbDataReader dataReader = new OleDbCommand(Settings.SQLCommand.EachCheckInAFinancePlace + GetFinanceType(financeType).ToString() + " AND FinanceID=" + financeID.ToString(), Common.DatabaseHelper.appConnection).ExecuteReader();
                while (dataReader.Read())
                {
                    Check check = new Check();
                    // Numbers are read through ToString and Parse, so a NULL column, which becomes
                    // an empty string, throws FormatException; the DateTime casts below likewise
                    // throw on NULL.
                    check.CheckID = int.Parse(dataReader[Settings.Field.CheckID].ToString());
                    check.CheckNumber = dataReader[Settings.Field.CheckNumber].ToString();
                    check.PersonID = int.Parse(dataReader[Settings.Field.PersonID].ToString());
                    check.PersonName = dataReader[Settings.Field.PersonName].ToString();

                    check.CheckDate = (DateTime)dataReader[Settings.Field.CheckDate];
                    check.CheckPrice = double.Parse(dataReader[Settings.Field.CheckPrice].ToString());
                    check.CheckStatus = dataReader[Settings.Field.CheckStatus].ToString();
                    check.CheckDesc = dataReader[Settings.Field.CheckDesc].ToString();
                    check.BankID = int.Parse(dataReader[Settings.Field.BankID].ToString());
                    check.BankName = dataReader[Settings.Field.BankName].ToString();
                    check.CheckTo = dataReader[Settings.Field.CheckTo].ToString();
                    check.CheckDate2 = (DateTime)dataReader[Settings.Field.CheckDate2];
                    check.CheckType = dataReader[Settings.Field.CheckType].ToString();
                    check.CheckSayyad = dataReader[Settings.Field.CheckSayyad].ToString();
                    // Reset here and set in a second pass once this reader is closed.
                    check.HasReminder = false;
                    check.ReminderNumber = 0;
                    checks.Add(check);
                }
                // Closing here matters because each reminder query below opens its own reader on
                // the same connection.
                dataReader.Close();
                //check reminders
                foreach (Check i in checks)
                {
                    // One query per cheque. Only the first reminder row returned is read, so a
                    // cheque with several reminders reports that row's number.
                    dataReader = new OleDbCommand(Settings.SQLCommand.EachCheckReminderInACheckID + i.CheckID.ToString(), Common.DatabaseHelper.appConnection).ExecuteReader();
                    if (dataReader.Read())
                    {
                        i.HasReminder = true;
                        i.ReminderNumber = int.Parse(dataReader[Settings.Field.CheckReminderNumber].ToString());
                    }
                    dataReader.Close();
                }
            }
            else
            {
                // Off path: also reads bank, branch and account number, and leaves HasReminder
                // false and ReminderNumber 0.
                OleDbDataReader dataReader = new OleDbCommand(Settings.SQLCommand.EachCheckByFinance + GetFinanceType(financeType).ToString() + " AND FinanceID=" + financeID.ToString(), Common.DatabaseHelper.appConnection).ExecuteReader();
                while (dataReader.Read())
                {
                    Check check = new Check();
                    check.CheckID = int.Parse(dataReader[Settings.Field.CheckID].ToString());
                    check.CheckNumber = dataReader[Settings.Field.CheckNumber].ToString();
                    check.PersonID = int.Parse(dataReader[Settings.Field.PersonID].ToString());
                    check.PersonName = dataReader[Settings.Field.PersonName].ToString();
                    check.CheckDate = (DateTime)dataReader[Settings.Field.CheckDate];
                    check.CheckPrice = double.Parse(dataReader[Settings.Field.CheckPrice].ToString());
                    check.CheckStatus = dataReader[Settings.Field.CheckStatus].ToString();
                    check.CheckDesc = dataReader[Settings.Field.CheckDesc].ToString();
                    check.BankID = int.Parse(dataReader[Settings.Field.BankID].ToString());
                    check.BankName = dataReader[Settings.Field.BankName].ToString();
                    check.CheckTo = dataReader[Settings.Field.CheckTo].ToString();
                    check.CheckDate2 = (DateTime)dataReader[Settings.Field.CheckDate2];
                    check.CheckType = dataReader[Settings.Field.CheckType].ToString();

                    check.CheckBank = dataReader[Settings.Field.CheckBank].ToString();
                    check.CheckBranch = dataReader[Settings.Field.CheckBranch].ToString();
                    check.CheckAccountNumber = dataReader[Settings.Field.CheckAccountNumber].ToString();
                    check.CheckSayyad = dataReader[Settings.Field.CheckSayyad].ToString();
                    checks.Add(check);

                }
                dataReader.Close();
            }
            return checks;
        }
        /// <summary>
        /// Chooses the storage mode for a finance type name: On for purchases, services and both
        /// warehouse request kinds, and Off for documents, orders and sales. Any other name,
        /// including financial document tables, returns an empty string. The callers treat that
        /// like Off because they test only for On.
        /// </summary>
        public static string GetCheckEvidence(string financeType)
        {
            switch (financeType)
            {
                case Settings.PurchaseType.PurchaseName:
                case Settings.ServicesType.ServicesName:
                case Settings.WarehouseRequestType.ConsumableName:
                case Settings.WarehouseRequestType.NonConsumableName:
                    return Settings.FormsBehavior.Allow.On;
                case Settings.DocumentType.DocumentName:
                case Settings.OrderType.OrderName:
                case Settings.PosType.SaleName:
                    return Settings.FormsBehavior.Allow.Off;
                default:
                    return "";
            }
        }
        /// <summary>
        /// These codes are stored in the FinanceType column, so changing a number orphans cheques
        /// already saved under it. A financial document's table or print prefix gives 8 and on
        /// (Settings.DocumentTables); unknown names return -1.
        /// </summary>
        public static int GetFinanceType(string financeType)
        {
            switch (financeType)
            {
                case Settings.PurchaseType.PurchaseName:
                    return 1;
                case Settings.DocumentType.DocumentName:
                    return 2;
                case Settings.ServicesType.ServicesName:
                    return 3;
                case Settings.OrderType.OrderName:
                    return 4;
                case Settings.WarehouseRequestType.ConsumableName:
                    return 5;
                case Settings.PosType.SaleName:
                    return 6;
                case Settings.WarehouseRequestType.NonConsumableName:
                    return 7;
                default:
                    // Tables are searched before prefixes, so a name found in both takes its table
                    // position. For example, the third entry of DocumentTables gives 8 + 2 = 10,
                    // and a name found only at index 0 of DocumentPrefixes gives 8.
                    int index = Array.IndexOf(Settings.DocumentTables, financeType);
                    index = index >= 0 ? index : Array.IndexOf(Settings.DocumentPrefixes, financeType);
                    return index >= 0 ? 8 + index : -1;
            }
        }
        /// <summary>
        /// Accepts either the name or the code of a type, so both forms give the same display
        /// title; a financial document's code (8 and on) gives its kind's title
        /// (Settings.DocumentTitles). An unrecognized value returns "".
        /// </summary>
        public static string GetFinanceName(string financeType)
        {
            switch (financeType)
            {
                case Settings.PurchaseType.PurchaseName:
                case Settings.PurchaseType.PurchaseCode:
                    return Settings.PurchaseType.PurchaseTitle;
                case Settings.DocumentType.DocumentName:
                case Settings.DocumentType.DocumentCode:
                    return Settings.DocumentType.DocumentTitle;
                case Settings.ServicesType.ServicesName:
                case Settings.ServicesType.ServicesCode:
                    return Settings.ServicesType.ServicesTitle;
                case Settings.OrderType.OrderName:
                case Settings.OrderType.OrderCode:
                    return Settings.OrderType.OrderTitle;
                case Settings.WarehouseRequestType.ConsumableName:
                case Settings.WarehouseRequestType.ConsumableCode:
                    return Settings.WarehouseRequestType.ConsumableTitle;
                case Settings.PosType.SaleName:
                case Settings.PosType.SaleCode:
                    return Settings.PosType.SaleTitle;
                case Settings.WarehouseRequestType.NonConsumableName:
                case Settings.WarehouseRequestType.NonConsumableCode:
                    return Settings.WarehouseRequestType.NonConsumableTitle;
                default:
                    int code;
                    // A numeric string from 8 up to 7 plus the number of titles maps back to its
                    // title; for example, "9" gives DocumentTitles[1]. Non-numeric text, codes
                    // below 8 not matched above, and codes past the end all give an empty string.
                    return int.TryParse(financeType, out code) && code >= 8 && code < 8 + Settings.DocumentTitles.Length ? Settings.DocumentTitles[code - 8] : "";
            }
        }
    }
}

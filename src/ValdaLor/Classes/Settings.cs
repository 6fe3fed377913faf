namespace ValdaLor.Classes
{
    public static class Settings
    {
        /// <summary>
        /// The program's name, as its executable is named.
        /// </summary>
        public static string ApplicationName
        {
            get { return Config.AppSetup.DecodedValue01; }
        }

        /// <summary>
        /// Which storage path Check gives a record type (Check.GetCheckEvidence).
        /// </summary>
        public static class FormsBehavior
        {
            public static class Allow
            {
                public const string On = "On";
                public const string Off = "Off";
            }
        }

        /// <summary>
        /// Pieces of the WHERE clauses that Check.CheckDelete builds from cheque ids. All is the
        /// empty filter it starts from; Or is four characters long, as CheckDelete trims it.
        /// </summary>
        public static class Const
        {
            public const string All = "";
            public const string CheckIDEqual = "CheckID=";
            public const string ReminderCheckIDEqual = "ReminderCheckID=";
            public const string Or = " OR ";
        }

        /// <summary>
        /// Statement heads that Check completes with a finance type, ids or a table name.
        /// </summary>
        public static class SQLCommand
        {
            public const string EachCheckInAFinancePlace = "SELECT * FROM [Check] WHERE FinanceType=";
            public const string EachCheckByFinance = "SELECT * FROM [Check] WHERE FinanceType=";
            public const string EachCheckReminderInACheckID = "SELECT * FROM CheckReminder WHERE CheckID=";
            public const string DeleteChecks = "DELETE FROM [Check] WHERE ";
            public const string DeleteChecksReminders = "DELETE FROM CheckReminder WHERE ";
            public const string DeleteMessages = "DELETE FROM CheckMessage WHERE ";
            public const string DeleteChecksByFinance = "DELETE FROM [Check] WHERE FinanceType=";
            // Every table Check numbers begins with an autonumber ID; the program numbers
            // CheckID and CheckReminderID on from its largest value.
            public const string LastRecordID = "SELECT MAX(ID) FROM";
            public const string InsertField = "INSERT INTO ";
            // The columns each insert fills, in the order Check adds its parameters: cheques
            // with reminders and a cheque-book sheet, cheques with the payer's bank details, and
            // reminders.
            public const string Values23 = " (CheckID, CheckNumber, PersonID, PersonName, BankID, BankName, CheckTo, CheckDate, CheckPrice, CheckStatus, CheckDesc, CheckDate2, CheckType, FinanceType, FinanceID, CheckSayyad, UserID, CheckBookID, CheckSheetID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            public const string Values25 = " (CheckID, CheckNumber, PersonID, PersonName, BankID, BankName, CheckTo, CheckDate, CheckPrice, CheckBank, CheckBranch, CheckStatus, CheckDesc, CheckAccountNumber, CheckDate2, CheckType, FinanceType, FinanceID, CheckSayyad, UserID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            public const string Values7 = " (CheckReminderID, CheckReminderDate, CheckReminderTitle, CheckReminderNumber, CheckID, UserID) VALUES (?, ?, ?, ?, ?, ?)";
            public const string UseCheckSheet = "UPDATE CheckSheet SET Used = True WHERE ID=";
        }

        public static class Database
        {
            public const string Separator = " ";

            public static class Table
            {
                public const string Check = "[Check]";
                public const string CheckReminder = "CheckReminder";
            }
        }

        /// <summary>
        /// Column names of the Check and CheckReminder tables.
        /// </summary>
        public static class Field
        {
            public const string CheckID = "CheckID";
            public const string CheckNumber = "CheckNumber";
            public const string PersonID = "PersonID";
            public const string PersonName = "PersonName";
            public const string BankID = "BankID";
            public const string BankName = "BankName";
            public const string CheckTo = "CheckTo";
            public const string CheckDate = "CheckDate";
            public const string CheckPrice = "CheckPrice";
            public const string CheckBank = "CheckBank";
            public const string CheckBranch = "CheckBranch";
            public const string CheckStatus = "CheckStatus";
            public const string CheckDesc = "CheckDesc";
            public const string CheckAccountNumber = "CheckAccountNumber";
            public const string CheckDate2 = "CheckDate2";
            public const string CheckType = "CheckType";
            public const string FinanceType = "FinanceType";
            public const string FinanceID = "FinanceID";
            public const string CheckSayyad = "CheckSayyad";
            public const string UserID = "UserID";
            public const string CheckBookID = "CheckBookID";
            public const string CheckSheetID = "CheckSheetID";
            public const string CheckReminderID = "CheckReminderID";
            public const string CheckReminderDate = "CheckReminderDate";
            public const string CheckReminderTitle = "CheckReminderTitle";
            public const string CheckReminderNumber = "CheckReminderNumber";
        }

        /// <summary>
        /// A reminder's title is CheckReminder + CheckNumber + the cheque's number.
        /// </summary>
        public static class Title
        {
            public const string CheckReminder = "یادآوری چک ";
            public const string CheckNumber = "شماره ";
        }

        // The record types that own cheques. Name is the key the callers pass: Finance passes its
        // payment tables, Invoice (sales) and BOInvoice (purchases). Code is the number stored in
        // the cheque's FinanceType (Check.GetFinanceType), and Title the name shown.
        public static class PurchaseType
        {
            public const string PurchaseName = "BOInvoice";
            public const string PurchaseCode = "1";
            public const string PurchaseTitle = "خرید";
        }

        public static class DocumentType
        {
            public const string DocumentName = "Document";
            public const string DocumentCode = "2";
            public const string DocumentTitle = "سند";
        }

        public static class ServicesType
        {
            public const string ServicesName = "Services";
            public const string ServicesCode = "3";
            public const string ServicesTitle = "خدمات";
        }

        public static class OrderType
        {
            public const string OrderName = "Order";
            public const string OrderCode = "4";
            public const string OrderTitle = "سفارش";
        }

        public static class WarehouseRequestType
        {
            public const string ConsumableName = "Consumable";
            public const string ConsumableCode = "5";
            public const string ConsumableTitle = "درخواست کالای مصرفی";
            public const string NonConsumableName = "NonConsumable";
            public const string NonConsumableCode = "7";
            public const string NonConsumableTitle = "درخواست کالای غیرمصرفی";
        }

        public static class PosType
        {
            public const string SaleName = "Invoice";
            public const string SaleCode = "6";
            public const string SaleTitle = "فروش";
        }

        // The financial documents' tables (FinancialListForm's tableName) and, in the same order,
        // the column prefixes FinancialPrintForm reads their cheques by: a document's cheques are
        // stored under the code 8 + its place here (Check.GetFinanceType), and titled by the
        // document kind's title in the same place (Check.GetFinanceName).
        public static readonly string[] DocumentTables = { "docRec", "docPay", "docFun", "docHar", "Income", "Cost", "Creditor", "Debtor" };
        public static readonly string[] DocumentTitles = { "دریافت", "پرداخت", "سرمایه", "برداشت", "درآمد", "هزینه", "بستانکار", "بدهکار" };
        public static readonly string[] DocumentPrefixes = { "RecAmnt", "PayAmnt", "FMPrice", "HMPrice", "IMPrice", "CMPrice" };
    }
}

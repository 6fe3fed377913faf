/*
 * Performs three maintenance jobs on DatabaseHelper.Connection, and none of the methods opens it,
 * so it must already be open. RunSetupSteps creates tables and keys through TryExecute.
 * SaveDailyRecords records a closing date and purges order headers up to it. RecalculateScores
 * folds purchase balances into ExpiredStoreT per product and expiry level. The last two run
 * commands directly with no transaction, so a failing statement throws and leaves the earlier
 * statements applied.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Common;
namespace Scoring
{
    internal class ScoreUpdater : DatabaseHelper
    {
        public static void RunSetupSteps()
        {
            // Each table is created before the ALTER TABLE that keys it; moving a CREATE after its
            // constraint would make that ALTER fail.
            DatabaseHelper.TryExecute("CREATE TABLE [XmlCategoryGroups] (\r\n                    [ServerlessID] NUMBER NOT NULL,\r\n\t\t\t\t\t[XmlCategoryGroupID] NUMBER NOT NULL, \r\n\t\t\t\t\t[XmlCategoryGroup] TEXT (150) NOT NULL,\r\n\t\t\t\t\t[XmlCategoryID] NUMBER\r\n                )");
            // The composite key lets one XmlCategoryGroupID repeat across ServerlessID values but
            // not within one.
            DatabaseHelper.TryExecute("ALTER TABLE [XmlCategoryGroups] ADD  CONSTRAINT [PK_XmlCategoryGropus] PRIMARY KEY ([ServerlessID],[XmlCategoryGroupID])");
            DatabaseHelper.TryExecute("CREATE TABLE [XmlCategories] ( [ServerlessID] NUMBER NOT NULL, [XmlCategoryID] NUMBER NOT NULL, [XmlCategoryName] TEXT (150) NOT NULL, [LastDate] DATETIME NULL )");
            DatabaseHelper.TryExecute("ALTER TABLE [XmlCategories] ADD  CONSTRAINT [PK_XmlCategories] PRIMARY KEY ([ServerlessID],[XmlCategoryID])");
            // ImageWidth and ImageHeight default to 150 when an insert omits them.
            DatabaseHelper.TryExecute("CREATE TABLE [XmlItems] ([ServerlessID] NUMBER NOT NULL, [XmlCategoryID] NUMBER NULL, [XmlItemID] NUMBER NOT NULL, [XmlItemName] TEXT (150)  NOT NULL,[XmlItemDetail] TEXT NULL,[XmlItemImage] Memo NULL, [XmlItemVideoLink] TEXT (150) NULL,[XmlItemLink] TEXT (150) NULL,[DisplayPages] TEXT (1) NULL,[KeyWords] TEXT (150) NULL,[OrderNo] INTEGER NULL,[InSite] TEXT (1) NULL,[Sponser] TEXT (1) NULL,[ImageWidth] INTEGER DEFAULT 150 NULL,[ImageHeight] INTEGER  DEFAULT 150 NULL)");
            DatabaseHelper.TryExecute("ALTER TABLE  [XmlItems] ADD CONSTRAINT [PK_XmlItems] PRIMARY KEY ([ServerlessID],[XmlItemID])");
            // From here on, tables either declare their key inline on an AUTOINCREMENT ID or, for
            // the three template tables, have no key at all.
            DatabaseHelper.TryExecute("CREATE TABLE SysCSearches ( ServerlessID NUMBER, UserID NUMBER,WindowName TEXT (150), ColumnNo NUMBER, LogOp TEXT (50), ColumnName TEXT (50), Operator TEXT (50), ColumnValue TEXT (150), BackColor NUMBER, ForeColor NUMBER, FontStyle NUMBER, FontSize NUMBER, FontName TEXT (50),ID AUTOINCREMENT CONSTRAINT PK PRIMARY KEY (ID))");
            DatabaseHelper.TryExecute("CREATE TABLE SysCTabs (ServerlessID NUMBER, UserID NUMBER, WindowName TEXT (50), DataTablel TEXT (50), ColumnName TEXT (50), DataType TEXT (10), DataCount NUMBER, DataMin DATETIME,  DataMax DATETIME, ID AUTOINCREMENT CONSTRAINT PK PRIMARY KEY (ID))");
            DatabaseHelper.TryExecute("CREATE TABLE SysMMessages (ID AUTOINCREMENT CONSTRAINT PK PRIMARY KEY (ID), ServerlessID NUMBER, MessageID NUMBER, GroupID NUMBER, UserID NUMBER, CustomerID NUMBER, Subject TEXT (150), MessageDate DATETIME, Body Memo, QuoteSender TEXT (1))");
            DatabaseHelper.TryExecute("CREATE TABLE SysMMessagesRes (ID AUTOINCREMENT CONSTRAINT PK PRIMARY KEY (ID), ServerlessID NUMBER, MessageID NUMBER, GroupID NUMBER, UserID NUMBER, CustomerID NUMBER, Subject TEXT (150), MessageDate DATETIME, Body Memo, MessageState TEXT (1),QuoteSender TEXT (1))");
            DatabaseHelper.TryExecute("CREATE TABLE PayTemplatesT (ServerlessID NUMBER, HeaderID NUMBER, HeaderSub NUMBER, DocDescription TEXT(50), DocDate DATETIME, CashID NUMBER,\r\n\t\t\t\t\t Details TEXT (150), AcID1 NUMBER, AcID2 NUMBER, AcID3 NUMBER, DocValue CURRENCY, Notes MEMO)");
            DatabaseHelper.TryExecute("CREATE TABLE TransferTemplatesT (ServerlessID NUMBER, HeaderID NUMBER, HeaderSub NUMBER, DocDescription TEXT(50), DocDate DATETIME, Details TEXT (150), AcID1 NUMBER, AcID2 NUMBER, AcID3 NUMBER, DocValue CURRENCY, Notes MEMO)");
            DatabaseHelper.TryExecute("CREATE TABLE CashTemplatesT (ServerlessID NUMBER, HeaderID NUMBER, HeaderSub NUMBER, DocDescription TEXT(50), DocDate DATETIME, Details TEXT (150), AcID1 NUMBER, AcID2 NUMBER, AcID3 NUMBER, DocValue CURRENCY, Notes MEMO)");
            DatabaseHelper.TryExecute("CREATE TABLE CustomerDebtInfo (ID AUTOINCREMENT  CONSTRAINT PK_CustomerDebtInfoID  PRIMARY KEY, CustomerDebtID NUMBER, SubID NUMBER, CustomerDebtDate DATETIME, TransID NUMBER, DebtValue CURRENCY)");
        }

        /// <summary>
        /// OleDb binds parameters by position, not by name, so each placeholder's value must be
        /// added in the order the placeholders appear. Each command here has exactly one
        /// placeholder.
        /// </summary>
        public static void SaveDailyRecords(System.DateTime a)
        {
            OleDbCommand oleDbCommand = new OleDbCommand("Insert into SysClosingPoints (ClosingDate) Values (@ClosingDate)", DatabaseHelper.Connection);
            oleDbCommand.Parameters.AddWithValue("@ClosingDate", a);
            oleDbCommand.ExecuteNonQuery();
            // Rows with a null PaymentValue become 0, so the column holds a number in every row
            // afterwards.
            new OleDbCommand("Update PaymentsT SET PaymentValue=0 Where PaymentValue IS NULL", DatabaseHelper.Connection).ExecuteNonQuery();
            // The same two steps repeat for six order tables. First, headers dated on or before a
            // are deleted; the test is inclusive, so a header dated exactly a goes. Then headers
            // with no row in the matching DT detail table are deleted. Detail rows of removed
            // headers are left in place by this method.
            OleDbCommand oleDbCommand1 = new OleDbCommand("Delete From PurchasesOrderT Where PurDate<=@PurDate", DatabaseHelper.Connection);
            oleDbCommand1.Parameters.AddWithValue("@PurDate", a);
            oleDbCommand1.ExecuteNonQuery();
            new OleDbCommand("Delete From PurchasesOrderT Where PurID NOT IN (SELECT PurID FROM PurchasesOrderDT)", DatabaseHelper.Connection).ExecuteNonQuery();
            OleDbCommand oleDbCommand2 = new OleDbCommand("Delete From SalesOrderT Where InvoiceDate<=@InvoiceDate", DatabaseHelper.Connection);
            oleDbCommand2.Parameters.AddWithValue("@InvoiceDate", a);
            oleDbCommand2.ExecuteNonQuery();
            new OleDbCommand("Delete From SalesOrderT Where InvoiceID NOT IN (SELECT InvoiceID FROM SalesOrderDT)", DatabaseHelper.Connection).ExecuteNonQuery();
            OleDbCommand oleDbCommand3 = new OleDbCommand("Delete From PStoreOrderT Where MidDate<=@MidDate", DatabaseHelper.Connection);
            oleDbCommand3.Parameters.AddWithValue("@MidDate", a);
            oleDbCommand3.ExecuteNonQuery();
            new OleDbCommand("Delete From PStoreOrderT Where PStoreID NOT IN (SELECT PStoreID FROM PStoreOrderDT)", DatabaseHelper.Connection).ExecuteNonQuery();
            OleDbCommand oleDbCommand4 = new OleDbCommand("Delete From StoreOrderT Where MidDate<=@MidDate", DatabaseHelper.Connection);
            oleDbCommand4.Parameters.AddWithValue("@MidDate", a);
            oleDbCommand4.ExecuteNonQuery();
            new OleDbCommand("Delete From StoreOrderT Where StoreID NOT IN (SELECT StoreID FROM StoreOrderDT)", DatabaseHelper.Connection).ExecuteNonQuery();
            OleDbCommand oleDbCommand5 = new OleDbCommand("Delete From UStoreOrderT Where MidDate<=@MidDate", DatabaseHelper.Connection);
            oleDbCommand5.Parameters.AddWithValue("@MidDate", a);
            oleDbCommand5.ExecuteNonQuery();
            new OleDbCommand("Delete From UStoreOrderT Where UStoreID NOT IN (SELECT UStoreID FROM UStoreOrderDT)", DatabaseHelper.Connection).ExecuteNonQuery();
            OleDbCommand oleDbCommand6 = new OleDbCommand("Delete From AssemblyOrderT Where AssemblyDate<=@AssemblyDate", DatabaseHelper.Connection);
            oleDbCommand6.Parameters.AddWithValue("@AssemblyDate", a);
            oleDbCommand6.ExecuteNonQuery();
            new OleDbCommand("Delete From AssemblyOrderT Where AssemblyID NOT IN (SELECT AssemblyID FROM AssemblyOrderDT)", DatabaseHelper.Connection).ExecuteNonQuery();
        }

        /// <summary>
        /// Product ids are read into a list and the reader is closed first, because the later
        /// commands need the same connection. Each call adds the balances on top of what
        /// QtyAvailable already holds; nothing here resets it first.
        /// </summary>
        public static void RecalculateScores(System.DateTime a)
        {
            List<string> list = new List<string>();
            OleDbCommand oleDbCommand = new OleDbCommand("SELECT ProductID From Products", DatabaseHelper.Connection);
            OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
            while (oleDbDataReader.Read())
                list.Add(oleDbDataReader["ProductID"].ToString());
            oleDbDataReader.Close();
            foreach (string searchText in list)
            {
                List<ScoreUpdater.ScoreRow> scores = new List<ScoreUpdater.ScoreRow>();
                // Only purchases on or before a with a positive remaining balance count, in
                // ExpireLevel order, which is also the order in which new levels are numbered
                // below.
                oleDbCommand = new OleDbCommand("SELECT ExpireLevel, PurBalance  AS ExpireQty FROM PurchasesTransT WHERE ProductID=@ProductID AND TransDate<=@TransDate AND PurBalance>0 ORDER BY ExpireLevel", DatabaseHelper.Connection);
                oleDbCommand.Parameters.AddWithValue("@ProductID", searchText);
                oleDbCommand.Parameters.AddWithValue("@TransDate", a);
                oleDbDataReader = oleDbCommand.ExecuteReader();
                while (oleDbDataReader.Read())
                {
                    ScoreUpdater.ScoreRow row;
                    row.Id = int.Parse(oleDbDataReader["ExpireLevel"].ToString());
                    row.Score = double.Parse(oleDbDataReader["ExpireQty"].ToString());
                    scores.Add(row);
                }
                oleDbDataReader.Close();
                oleDbCommand = new OleDbCommand("SELECT ExpireLevel FROM ExpiredStoreT WHERE ProductID=@ProductID ORDER BY ExpireLevel DESC", DatabaseHelper.Connection);
                oleDbCommand.Parameters.AddWithValue("@ProductID", searchText);
                // num starts as the highest ExpireLevel already stored for the product, since
                // ExecuteScalar returns the first column of the first row of this descending
                // query. With no rows it returns null, the unboxing cast throws, and the empty
                // catch leaves num at 0; any other failure also leaves it at 0.
                int num = 0;
                try
                {
                    num = (int)oleDbCommand.ExecuteScalar();
                }
                catch
                {
                }
                foreach (ScoreUpdater.ScoreRow row in scores)
                {
                    oleDbCommand = new OleDbCommand("UPDATE ExpiredStoreT SET QtyAvailable=QtyAvailable+@QtyAvailable WHERE ProductID=@ProductID AND ExpireLevel=@ExpireLevel", DatabaseHelper.Connection);
                    oleDbCommand.Parameters.AddWithValue("@QtyAvailable", row.Score);
                    oleDbCommand.Parameters.AddWithValue("@ProductID", searchText);
                    oleDbCommand.Parameters.AddWithValue("@ExpireLevel", row.Id);
                    // An update that matched no row falls through to an insert, but only for a
                    // nonzero quantity.
                    if (oleDbCommand.ExecuteNonQuery() == 0 && row.Score != 0.0)
                    {
                        // The new row takes the next level after num rather than row.Id, and
                        // row.Id is stored in ExpireLevelDate. Example: stored levels 1 and 2 give
                        // num 2, so unmatched purchase levels 5 and 7 insert levels 3 and 4 with
                        // ExpireLevelDate 5 and 7.
                        ++num;
                        oleDbCommand = new OleDbCommand("INSERT INTO ExpiredStoreT (ExpireLevel, ProductID, ExpireLevelDate,QtyAvailable) VALUES (@ExpireLevel, @ProductID, @ExpireLevelDate, @QtyAvailable)", DatabaseHelper.Connection);
                        oleDbCommand.Parameters.AddWithValue("@ExpireLevel", num);
                        oleDbCommand.Parameters.AddWithValue("@ProductID", searchText);
                        oleDbCommand.Parameters.AddWithValue("@ExpireLevelDate", row.Id);
                        oleDbCommand.Parameters.AddWithValue("@QtyAvailable", row.Score);
                        oleDbCommand.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// One purchase line for a product: Id is its ExpireLevel and Score is its PurBalance
        /// quantity.
        /// </summary>
        private struct ScoreRow
        {
            public int Id;
            public double Score;
        }
    }
}

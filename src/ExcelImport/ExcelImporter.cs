/*
 * Reads payment-style rows from an Excel import wizard and inserts them into an OleDb table whose
 * name is passed in at run time. Each public Show method stores the table name and document type
 * in static fields, builds an ExcelData layout (column headers, a sample row and typed fields),
 * and opens ExcelImportWizardForm modally with one of the builder callbacks. Each builder opens
 * the shared connection and continues numbering from the table's current maximum. For every valid
 * row it looks up the operation in Docs, checks the payment kind, inserts the row, and records
 * Insert or Fail with a message on the row itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdaLor.Code;
using ValdaLor.Forms;
using ValdaLor.Classes;
using System.Data.OleDb;
using Config;
using Common;

namespace ExcelImport
{
    /// <summary>
    /// Holds its state in static fields, so a Show method must run before its builder: the builder
    /// reads tbName and docType as the last Show call left them.
    /// </summary>
    class ExcelImporter
    {
        /// <summary>
        /// Used as the table name and as the prefix of every column name, and concatenated straight
        /// into the SQL text; it is never passed as a parameter.
        /// </summary>
        static string tbName;
        /// <summary>
        /// Chooses the column layout and the numbering column in myPayBuilder; the other two
        /// builders only store it.
        /// </summary>
        static DocTypes docType;

        /// <summary>
        /// Seven-column layout for payment or receipt tables; the rows come back to myPayBuilder.
        /// </summary>
        public static void ShowFullImportWizard(string _tbName, DocTypes _payType)
        {
            tbName = _tbName;
            docType = _payType;
            // First row is the header titles and second row is sample values, one per column, both
            // 2 by 7.
            string[,] titleNames = new string[2, 7] { { "شماره رسید", "تاریخ", "مبلغ", "عنوان عملیات/سازنده", "واحد پول", "محمل پرداخت", "نسخه" }, { "124", "2010/02/02", "1", "عملیات", "ریال", "", "" } };
            ExcelData data = new ExcelData(titleNames, myPayBuilder);
            // The builder reads Values by position: 0 is the Docs number, 1 is cast to DateTime, 2
            // to double, 4 is the currency symbol, 5 is the payment kind and 6 is the description.
            // These casts match the Date and Double types given to fields 1 and 2.
            data.Fields.Add(new ExcelField("شماره دفتر حسابداری", false, "124", null, ExcelDataType.String));
            data.Fields.Add(new ExcelField("تاریخ عملیات", false, "", null, ExcelDataType.Date));
            data.Fields.Add(new ExcelField("مبلغ", false, "", null, ExcelDataType.Double));
            // setDocTypeID converts the cell text into a "DocN" code.
            data.Fields.Add(new ExcelField("عنوان عملیات/سازنده", false, "", setDocTypeID, ExcelDataType.String));
            data.Fields.Add(new ExcelField("نماد واحد پولی", true, "", null, ExcelDataType.String));
            data.Fields.Add(new ExcelField("محمل پرداخت", true, "", null, ExcelDataType.String));
            data.Fields.Add(new ExcelField("شماره نسخه", true, "", null, ExcelDataType.String));
            // For Bourse, data is replaced by a new ExcelData, so none of the seven fields above
            // are used. The new list holds its own seven fields, with an extra currency column at
            // index 4.
            if (AppSetup.SelectedSoftware == Constants.Softwares.Bourse)
		    {
                data = new ExcelData(titleNames, myPayBuilder);
                data.Fields.Add(new ExcelField("شماره دفتر حسابداری", false, "124", null, ExcelDataType.String));
                data.Fields.Add(new ExcelField("تاریخ عملیات", false, "", null, ExcelDataType.Date));
                data.Fields.Add(new ExcelField("مبلغ", false, "", null, ExcelDataType.Double));
                data.Fields.Add(new ExcelField("عنوان عملیات/سازنده", false, "", setDocTypeID, ExcelDataType.String));
                data.Fields.Add(new ExcelField("واحد پول", false, "", null, ExcelDataType.String));
                data.Fields.Add(new ExcelField("نماد واحد پولی", true, "", null, ExcelDataType.String));
                data.Fields.Add(new ExcelField("محمل پرداخت", true, "", null, ExcelDataType.String));

            }

            // ShowDialog blocks until the wizard is closed, so the import runs inside this call.
            ExcelImportWizardForm f = new ExcelImportWizardForm(data, check:false);
            f.ShowDialog();
        }
        /// <summary>
        /// Reports its outcome per row through AddResult and Desc and returns true in every case.
        /// Rows are inserted one at a time with no transaction, so rows inserted before a failing
        /// row stay in the table.
        /// </summary>
        static bool myPayBuilder(List<ExcelRow> list, bool checkBox)
        {
            ValdaLor.Code.Utils.OpenConnection();
            OleDbCommand cmd;
            OleDbDataReader dr;
            int curNo = 0;
            // Record numbers go on from the current maximum of the column that the layout below
            // writes (Number for Harvest, Fund and Wage, No for the others). If the table is
            // empty, MAX returns DBNull, the cast throws, and the catch leaves curNo at 0, so the
            // first row gets number 1.
            cmd = new OleDbCommand("select max(" + tbName + (docType == DocTypes.Harvest || docType == DocTypes.Fund || docType == DocTypes.Wage ? "Number" : "No") + ") from " + tbName + " ", DatabaseHelper.Database);
            try
            {
                curNo = (int)cmd.ExecuteScalar();
            }
            catch { }

            // A row that fails IsValid keeps whatever result it already had and does not use up a
            // number.
            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].IsValid) continue;
                int docID = 0;
                string docName = "";
                int payTypeID = -1;
                string payTypeName = "";
                int isDoc = 0;
                // Any exception in this row, including a bad cast of a cell value, marks only this
                // row as Fail with a generic message. The loop then moves on to the next row.
                try
                {

                    // OleDb binds each ? by position, so the name "@DocsID" is only a label. The
                    // lookup matches column 0 against Docs.NoDoc.
                    cmd = new OleDbCommand("select Docs.DocsID,Docs.Name from Docs where NoDoc=?", DatabaseHelper.Database);
                    cmd.Parameters.AddWithValue("@DocsID", (string)list[i].Values[0]);
                    dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        dr.Read();
                        docID = (int)dr["DocsID"];
                        docName = dr["Name"].ToString();
                    }
                    dr.Close();

                    // docID is still 0 only when no Docs row matched, and that row is rejected.
                    if (docID == 0)
                    {
                        list[i].AddResult = AddDBResult.Fail;
                        list[i].Desc = "عملیات مالی موجود نیست";
                        continue;
                    }

                    // Maps the exact text in column 5 to a kind code: 1, 2 or 3 for the three
                    // accepted labels. Any other text, including a different spelling or extra
                    // spaces, leaves the code at 0.
                    if ((string)list[i].Values[5] == "نقدی")
                    {
                        isDoc = 1;
                        // A kind 1 row needs no lookup: its type id is 0 and its type name is the
                        // label itself.
                        payTypeID = 0;
                        payTypeName = "نقدی";
                    }
                    else if ((string)list[i].Values[5] == "چک بانکی")
                        isDoc = 2;
                    else if ((string)list[i].Values[5] == "حواله")
                        isDoc = 3;

                    if (isDoc == 0)
                    {
                        list[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                        list[i].Desc = "محمل پرداخت صحیح نمی باشد";
                        continue;
                    }
                    // Under Bourse, kind 1 rows are refused even though the label was recognised.
                    if (isDoc == 1 && AppSetup.SelectedSoftware == Constants.Softwares.Bourse)
                    {
                        list[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                        list[i].Desc = "واحد پول خالی نمی باشد";
                        continue;
                    }

                    // A kind 2 row resolves the currency symbol from column 4. If no Currencies
                    // row matches, payTypeID stays -1 and the row is rejected.
                    if (isDoc == 2)
                    {
                        cmd = new OleDbCommand("select CurrenciesID,Symbol from Currencies where Symbol=?", DatabaseHelper.Database);
                        cmd.Parameters.AddWithValue("@CurrenciesID", (string)list[i].Values[4]);

                        dr = cmd.ExecuteReader();
                        if (dr.HasRows)
                        {
                            dr.Read();
                            payTypeID = (int)dr["CurrenciesID"];
                            payTypeName = dr["Symbol"].ToString();
                        }
                        dr.Close();
                        if (payTypeID == -1)
                        {
                            list[i].AddResult = AddDBResult.Fail;
                            list[i].Desc = "واحد پول موجود نیست";
                            continue;
                        }
                    }

                    // Kind 3 is refused for Finance, Loan and Bourse. For any other product it
                    // goes on with payTypeID -1 and an empty type name.
                    if (isDoc == 3)
                    {
                        if (AppSetup.SelectedSoftware == Constants.Softwares.Finance || AppSetup.SelectedSoftware == Constants.Softwares.Loan
                            || AppSetup.SelectedSoftware == Constants.Softwares.Bourse)
                        {
                            list[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                            list[i].Desc = "واحد پول خالی نمی باشد";
                            continue;
                        }

                    }

                    // The number is taken only after every check has passed, so rejected rows
                    // leave no gap. A failed insert, though, has already used its number. Example:
                    // with a maximum of 10, a valid row gets 11, a rejected row gets nothing, and
                    // the next valid row gets 12.
                    curNo++;
                    // docType == 0 is the enum's default value, and it takes this same layout.
                    if (docType == DocTypes.Pay || docType == DocTypes.Received || docType == 0)
                    {
                        cmd = new OleDbCommand("insert into " + tbName + " (" +
                            tbName + "No, " + tbName + "Date," +
                            "DocsID,DocsName,Price,NoDocument," +
                            tbName + "TypeKind," + tbName + "TypeId," + tbName + "TypeName," +
                            "[User]," + tbName + "Description" +
                            ") values (?,?,?,?,?,?,?,?,?,?,?)", DatabaseHelper.Database);
                        // The parameters must be added in the same order as the column list above,
                        // because OleDb matches them by position.
                        cmd.Parameters.AddWithValue("@PayNo", curNo);
                        cmd.Parameters.AddWithValue("@PayDate", (DateTime)list[i].Values[1]);
                        cmd.Parameters.AddWithValue("@DocsId", docID);
                        cmd.Parameters.AddWithValue("@DocsName", docName);
                        cmd.Parameters.AddWithValue("@Price", (double)list[i].Values[2]);
                        cmd.Parameters.AddWithValue("@NoDocument", (string)list[i].Values[5]);
                        cmd.Parameters.AddWithValue("@PayTypeKind", isDoc);
                        cmd.Parameters.AddWithValue("@PayTypeId", payTypeID);
                        cmd.Parameters.AddWithValue("@PayTypeName", payTypeName);
                        cmd.Parameters.AddWithValue("@User", User.CurrentUser.ID);
                        cmd.Parameters.AddWithValue("@Description", (string)list[i].Values[6]);
                        cmd.ExecuteNonQuery();
                    }
                    else if (docType == DocTypes.Harvest || docType == DocTypes.Fund || docType == DocTypes.Wage)
                    {
                        // This layout writes its number into tbNameNumber, the column whose maximum
                        // was read at the start.
                        cmd = new OleDbCommand("insert into " + tbName + " (" +
                            tbName + "Number, " + tbName + "IssueDate," +
                            "DocsId," + tbName + "Price," + tbName + "NoDoc," +
                            tbName + "AcceptType," + tbName + "ReleaseID," +
                            "UserID,Description" +
                            ") values (?,?,?,?,?,?,?,?,?)", DatabaseHelper.Database);
                        // Number, IssueDate and the rest follow the nine-column list of this
                        // branch in the same order.
                        cmd.Parameters.AddWithValue("@Number", curNo);
                        cmd.Parameters.AddWithValue("@IssueDate", (DateTime)list[i].Values[1]);
                        cmd.Parameters.AddWithValue("@DocsId", docID);
                        cmd.Parameters.AddWithValue("@Price", (double)list[i].Values[2]);
                        cmd.Parameters.AddWithValue("@NoDoc", (string)list[i].Values[5]);
                        cmd.Parameters.AddWithValue("@AcceptType", isDoc);
                        cmd.Parameters.AddWithValue("@ReleaseID", payTypeID);
                        cmd.Parameters.AddWithValue("@UserID", User.CurrentUser.ID);
                        cmd.Parameters.AddWithValue("@Description", (string)list[i].Values[6]);
                        cmd.ExecuteNonQuery();
                    }

                    list[i].AddResult = ValdaLor.Forms.AddDBResult.Insert;
                }
                catch
                {
                    list[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                    list[i].Desc = "ثبت رکورد در پایگاه داده با مشکل مواجه شده است";
                }

            }
            // Closes the shared connection that OpenConnection opened at the start, once the whole
            // list has been handled.
            DatabaseHelper.Database.Close();
            return true;
        }
        /// <summary>
        /// Four-column layout whose rows go to salaryBuilder. It has no payment-kind or currency
        /// columns.
        /// </summary>
        public static void ShowSimpleImportWizard(string _tbName, DocTypes _payType)
        {
            tbName = _tbName;
            docType = _payType;

            ExcelData data = new ExcelData(new string[2, 4]{{"شماره رسید","تاریخ","مبلغ","عنوان عملیات"}
                ,{"124","2010/02/02","124",""}}, salaryBuilder);

            // Column 3 holds the operation title, and salaryBuilder writes it into the NoDocument
            // column.
            data.Fields.Add(new ExcelField("شماره رسید", false, "", null, ExcelDataType.String));
            data.Fields.Add(new ExcelField("تاریخ", false, "", null, ExcelDataType.Date));
            data.Fields.Add(new ExcelField("مبلغ", false, "", null, ExcelDataType.Double));
            data.Fields.Add(new ExcelField("عنوان عملیات", true, "", null, ExcelDataType.String));


            ExcelImportWizardForm f = new ExcelImportWizardForm(data, check:false);
            f.ShowDialog();
        }
        /// <summary>
        /// Same numbering and Docs lookup as myPayBuilder, but with no payment-kind checks. A row
        /// is rejected only when its Docs number does not match; any other error goes to the catch.
        /// </summary>
        static bool salaryBuilder(List<ExcelRow> list, bool checkBox)
        {
            ValdaLor.Code.Utils.OpenConnection();
            OleDbCommand cmd;
            OleDbDataReader dr;
            int curNo = 0;
            // Numbers always continue from tbName + "No" here, whatever docType is.
            cmd = new OleDbCommand("select max(" + tbName + "No) from " + tbName + " ", DatabaseHelper.Database);
            try
            {
                curNo = (int)cmd.ExecuteScalar();
            }
            catch { }

            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].IsValid) continue;
                int docID = 0;
                string docName = "";
                try
                {

                    cmd = new OleDbCommand("select Docs.DocsID,Docs.Name from Docs where NoDoc=?", DatabaseHelper.Database);
                    cmd.Parameters.AddWithValue("@DocsID", (string)list[i].Values[0]);
                    dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        dr.Read();
                        docID = (int)dr["DocsID"];
                        docName = dr["Name"].ToString();
                    }
                    dr.Close();

                    if (docID == 0)
                    {
                        list[i].AddResult = AddDBResult.Fail;
                        list[i].Desc = "عملیات مالی موجود نیست";
                        continue;
                    }

                    curNo++;
                    // Six columns, filled by the six parameters below in the same order.
                    cmd = new OleDbCommand("insert into " + tbName + " (" +
                        tbName + "No, " + tbName + "Date," +
                        "DocsID," + tbName + "Price," + tbName + "NoDocument,[User]" +
                        ") values (?,?,?,?,?,?)", DatabaseHelper.Database);
                    cmd.Parameters.AddWithValue("@PayNo", curNo);
                    cmd.Parameters.AddWithValue("@PayDate", (DateTime)list[i].Values[1]);
                    cmd.Parameters.AddWithValue("@DocsID", docID);
                    cmd.Parameters.AddWithValue("@Price", (double)list[i].Values[2]);
                    cmd.Parameters.AddWithValue("@NoDocument", (string)list[i].Values[3]);
                    cmd.Parameters.AddWithValue("@User", User.CurrentUser.ID);
                    cmd.ExecuteNonQuery();

                    list[i].AddResult = ValdaLor.Forms.AddDBResult.Insert;
                }
                catch
                {
                    list[i].AddResult = AddDBResult.Fail;
                    list[i].Desc = "ثبت رکورد در پایگاه داده با مشکل مواجه شده است";
                }

            }
            DatabaseHelper.Database.Close();
            return true;
        }
        /// <summary>
        /// Cheque layout. Column 4 is the cheque number.
        /// </summary>
        public static void ShowExtendedImportWizard(string _tbName, DocTypes _payType)
        {
            // The static fields are overwritten here, and checksBuilder reads them when the wizard
            // hands back its rows.
            tbName = _tbName;
            docType = _payType;

            // Headers and sample row follow the same seven-column pattern, but with the cheque
            // number at index 4 in place of the currency.
            ExcelData data = new ExcelData(new string[2, 7] { { "شماره رسید", "تاریخ", "مبلغ", "عنوان عملیات/سازنده", "شماره چک", "محمل پرداخت", "نسخه" }
                , { "124", "2010/02/02", "124", "عملیات", "124", "", "" } }, checksBuilder);
            data.Fields.Add(new ExcelField("شماره دفتر حسابداری", false, "", null, ExcelDataType.String));
            data.Fields.Add(new ExcelField("تاریخ عملیات", false, "", null, ExcelDataType.Date));
            data.Fields.Add(new ExcelField("مبلغ", false, "", null, ExcelDataType.Double));
            data.Fields.Add(new ExcelField("عنوان عملیات/سازنده", false, "", setDocTypeID, ExcelDataType.String));
            data.Fields.Add(new ExcelField("شماره چک", true, "", null, ExcelDataType.String));
            data.Fields.Add(new ExcelField("محمل پرداخت", true, "", null, ExcelDataType.String));
            data.Fields.Add(new ExcelField("نسخه", true, "", null, ExcelDataType.String));

            ExcelImportWizardForm f = new ExcelImportWizardForm(data, check:false);
            f.ShowDialog();
        }

        /// <summary>
        /// Follows the same kind checks as myPayBuilder, except that a kind 2 row takes its type
        /// name from the cheque column instead of looking up a currency.
        /// </summary>
        static bool checksBuilder(List<ExcelRow> list, bool checkBox)
        {
            ValdaLor.Code.Utils.OpenConnection();
            OleDbCommand cmd;
            OleDbDataReader dr;
            int curNo = 0;
            cmd = new OleDbCommand("select max(" + tbName + "No) from " + tbName + " ", DatabaseHelper.Database);
            try
            {
                curNo = (int)cmd.ExecuteScalar();
            }
            catch { }

            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].IsValid) continue;
                int docID = 0;
                int payTypeID = -1;
                string payTypeName = "";
                int isDoc = 0;
                try
                {

                    // The selected columns are aliased with the tbName prefix, and the id is read
                    // back by that same prefixed alias. The Name and NoDoc aliases are not read.
                    cmd = new OleDbCommand("select Docs.DocsID as " + tbName + "DocsID, Docs.Name as " + tbName + "Name, Docs.NoDoc as " + tbName + "NoDoc from Docs where NoDoc=?", DatabaseHelper.Database);
                    cmd.Parameters.AddWithValue("@DocsID", (string)list[i].Values[0]);
                    dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        dr.Read();
                        docID = (int)dr[tbName + "DocsID"];
                    }
                    dr.Close();

                    if (docID == 0)
                    {
                        list[i].AddResult = AddDBResult.Fail;
                        list[i].Desc = "عملیات مالی موجود نیست";
                        continue;
                    }

                    if ((string)list[i].Values[5] == "نقدی")
                    {
                        isDoc = 1;
                        payTypeID = 0;
                        payTypeName = "نقدی";
                    }
                    else if ((string)list[i].Values[5] == "چک بانکی")
                        isDoc = 2;
                    else if ((string)list[i].Values[5] == "حواله")
                        isDoc = 3;

                    if (isDoc == 0)
                    {
                        list[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                        list[i].Desc = "محمل پرداخت صحیح نمی باشد";
                        continue;
                    }
                    if (isDoc == 1 && AppSetup.SelectedSoftware == Constants.Softwares.Bourse)
                    {
                        list[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                        list[i].Desc = "واحد پول خالی نمی باشد";
                        continue;
                    }

                    // Column 4 of this layout is the cheque number: a cheque row writes it as the
                    // type's name.
                    if (isDoc == 2)
                        payTypeName = (string)list[i].Values[4];

                    // As in myPayBuilder, kind 3 is refused for Finance, Loan and Bourse.
                    // Otherwise it is inserted with type id -1 and an empty type name.
                    if (isDoc == 3)
                    {
                        if (AppSetup.SelectedSoftware == Constants.Softwares.Finance || AppSetup.SelectedSoftware == Constants.Softwares.Loan
                            || AppSetup.SelectedSoftware == Constants.Softwares.Bourse)
                        {
                            list[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                            list[i].Desc = "واحد پول خالی نمی باشد";
                            continue;
                        }

                    }

                    curNo++;
                    // Here DocsID comes before Date in the column list, and the parameters below
                    // are added in that same order.
                    cmd = new OleDbCommand("insert into " + tbName + " (" +
                        tbName + "No,DocsID," + tbName + "Date," + tbName + "Price," +
                        tbName + "NoDocument," + tbName + "Type," + tbName + "TypeID," + tbName + "TypeName," +
                        "[User],Description" +
                        ") values (?,?,?,?,?,?,?,?,?,?)", DatabaseHelper.Database);
                    cmd.Parameters.AddWithValue("@PayNo", curNo);
                    cmd.Parameters.AddWithValue("@DocsID", docID);
                    cmd.Parameters.AddWithValue("@PayDate", (DateTime)list[i].Values[1]);
                    cmd.Parameters.AddWithValue("@Price", (double)list[i].Values[2]);
                    // Column 5, the payment kind label, is what goes into NoDocument.
                    cmd.Parameters.AddWithValue("@NoDocument", (string)list[i].Values[5]);
                    cmd.Parameters.AddWithValue("@PayType", isDoc);
                    cmd.Parameters.AddWithValue("@PayTypeID", payTypeID);
                    cmd.Parameters.AddWithValue("@PayTypeName", payTypeName);
                    cmd.Parameters.AddWithValue("@User", User.CurrentUser.ID);
                    cmd.Parameters.AddWithValue("@Description", (string)list[i].Values[6]);
                    cmd.ExecuteNonQuery();

                    list[i].AddResult = ValdaLor.Forms.AddDBResult.Insert;
                }
                catch
                {
                    list[i].AddResult = ValdaLor.Forms.AddDBResult.Fail;
                    list[i].Desc = "ثبت رکورد در پایگاه داده با مشکل مواجه شده است";
                }


            }
            DatabaseHelper.Database.Close();
            return true;
        }

        /// <summary>
        /// Converts the operation title cell by exact string comparison. The third title maps to
        /// "Doc3" only outside Finance, Loan and Bourse, and in those products it falls through to
        /// "Doc0".
        /// </summary>
        private static object setDocTypeID(string str)
        {
            if (str == "مرخصی حقوقی و بازخرید کارگر")
                return "Doc1";
            else if (str == "مبلغ بدهکاری ادغام در حقوق کارگر")
                return "Doc5";
            else if (str == "مبلغ پرداختی به صندوقدار بدهکار" && AppSetup.SelectedSoftware != Constants.Softwares.Finance && AppSetup.SelectedSoftware != Constants.Softwares.Loan && AppSetup.SelectedSoftware != Constants.Softwares.Bourse)
                return "Doc3";
            // Every other input, including null or a title that is not listed, gives "Doc0".
            return "Doc0";
        }
    }
}

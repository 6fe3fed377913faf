using System.Collections.Generic;
using ValdaLor.Code;
using System.Data.OleDb;
using System;
using Common;

namespace ValdaLor.Classes
{
    /// <summary>نمایش سفارشی ستون ها
    /// </summary>
    public class CustomShow : ValdaLor.Entities.IEntity
    {
        #region Properties

        /// <summary>ایجاد شماره یکتا
        /// </summary>
        public int ID { get; set; }

        /// <summary>نام نمایش
        /// </summary>
        public string Name { get; set; }

        /// <summary>نام فرم
        /// </summary>
        public string FormName { get; set; }

        /// <summary>نام ستون
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>نام ستون فارسی
        /// </summary>
        public string ColumnNameFa { get; set; }

        /// <summary>زمان ثبت اطلاعات
        /// </summary>
        public DateTime RegTime { get; set; }

        /// <summary>زمان ویرایش اطلاعات
        /// </summary>
        public DateTime EditTime { get; set; }

        /// <summary>شماره کاربر تقاضا کنندهٴ ویرایش اطلاعات
        /// </summary>
        public int UserID { get; set; }

        #endregion Properties

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomShow" /> class.
        /// </summary>
        public CustomShow() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomShow" /> class.
        /// </summary>
        /// <param name="id">ایجاد شماره یکتا.</param>
        /// <param name="name">نام نمایش</param>
        public CustomShow(int id, string name) { ID = id; FormName = Name = name; }

        /// <summary>لیست نام فرم
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString() { return FormName; }

        #region Static methods

        /// <summary>لیست نمایش سفارشی ستون ها
        /// </summary>
        /// <returns>List&lt;CustomShow&gt;.</returns>
        public static List<CustomShow> GetList() { return GetList("ID", false, null); }
        /// <summary>لیست نمایش سفارشی ستون ها بر اساس نام فرم
        /// </summary>
        /// <param name="formName">نام فرم</param>
        /// <returns>List&lt;CustomShow&gt;.</returns>
        public static List<CustomShow> GetList(string formName) { return GetList("ID", false, formName); }
        /// <summary>لیست نمایش سفارشی ستون ها با مرتب سازی
        /// </summary>
        /// <param name="sort">مرتب سازی بر اساس.</param>
        /// <param name="asc">حالت صعودی یا نزولی؟.</param>
        /// <param name="formName">نام فرم</param>
        /// <returns>List&lt;CustomShow&gt;.</returns>
        public static List<CustomShow> GetList(string sort, bool asc, string formName)
        {
            // A null or empty formName returns every row. The sort text goes into ORDER BY as
            // written, so it must be a column name or list the table accepts. For example, ("ID",
            // false, "F") gives "... WHERE [FormName]=? ORDER BY ID DESC".
            List<CustomShow> list = new List<CustomShow>();
            // The flag from OpenIfClosed is handed to CloseIfOpened at the end so that the close
            // matches this call's open.
            bool open = DatabaseHelper.OpenIfClosed();
            OleDbCommand command = new OleDbCommand("SELECT * FROM [CustomShow]" + 
                (string.IsNullOrEmpty(formName) ? "" : " WHERE [FormName]=?") +
                " ORDER BY " + sort + (asc ? "" : " DESC"), DatabaseHelper.SharedConnection);
            // OleDb binds by position, not by name, so a parameter is added only when the "?"
            // placeholder was put into the text.
            if (!string.IsNullOrEmpty(formName))
                command.Parameters.AddWithValue("@FormName", formName);
            // The reader is closed before the connection, because an open reader holds the shared
            // connection busy.
            OleDbDataReader r = command.ExecuteReader();
            while (r.Read())
                list.Add(ReadFromReader(r));
            r.Close();
            DatabaseHelper.CloseIfOpened(open);
            return list;
        }
        /// <summary>Gets the specified identifier.
        /// </summary>
        /// <param name="id">ایجاد شماره یکتا.</param>
        /// <returns>CustomShow.</returns>
        public static CustomShow Get(int id)
        {
            CustomShow result = null;
            Utils.OpenConnection();
            // The id is an int, so formatting it straight into the SQL text yields only a number.
            // If no row matches, the result stays null.
            OleDbDataReader r = new OleDbCommand(string.Format("SELECT * FROM [{0}] WHERE [{1}]={2}", "CustomShow", "ID", id), DatabaseHelper.SharedConnection).ExecuteReader();
            if (r.Read())
                result = ReadFromReader(r);
            r.Close();
            DatabaseHelper.SharedConnection.Close();
            return result;
        }
        /// <summary>Inserts the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>System.Int32.</returns>
        public static int Insert(CustomShow item)
        {
            return DatabaseHelper.Insert(ToQueryFields(item, false), "CustomShow");
        }
        /// <summary>Inserts the partial.
        /// </summary>
        /// <param name="item">The item.</param>
        public static void InsertPartial(CustomShow item)
        {
            DatabaseHelper.InsertPartial(ToQueryFields(item, false), "CustomShow");
        }

        /// <summary>درج گروهی نمایش سفارشی ستون ها.
        /// </summary>
        /// <param name="formName">The form name.</param>
        /// <param name="items">موارد.</param>
        public static void InsertGroup(string formName, List<CustomShow> items)
        {
            Utils.OpenConnection();
            // The whole set for a form is replaced. Its old rows are deleted first and the new
            // ones written after. Single quotes are doubled for the SQL literal, and a null
            // formName matches rows whose FormName is empty.
            DatabaseHelper.ExecuteNonQuery("DELETE FROM [CustomShow] WHERE [FormName]='" + (formName ?? "").Replace("'", "''") + "'");
            // An empty list leaves the form with no rows at all.
            if (items.Count < 1)
            {
                DatabaseHelper.SharedConnection.Close();
                return;
            }
            // The next ID is read after the delete, so numbers freed by that delete can be given
            // out again.
            OleDbCommand q = new OleDbCommand("SELECT Max([ID]) FROM [CustomShow]", DatabaseHelper.SharedConnection);
            int id = 1;
            // On an empty table, Max returns DBNull and the cast throws, so id keeps 1. For
            // example, a max of 7 with three items gives them 8, 9 and 10.
            try { id = (int)q.ExecuteScalar() + 1; }
            catch { }
            foreach (CustomShow item in items)
            {
                // The caller's objects are changed: each one gets its new ID.
                item.ID = id++;
                DatabaseHelper.InsertPartial(ToQueryFields(item, false), "CustomShow");
            }
            DatabaseHelper.SharedConnection.Close();
        }

        /// <summary>Updates the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>System.Int32.</returns>
        public static int Update(CustomShow item)
        {
            return DatabaseHelper.Update(ToQueryFields(item, true), "CustomShow");
        }
        /// <summary>Updates the partial.
        /// </summary>
        /// <param name="item">The item.</param>
        public static void UpdatePartial(CustomShow item)
        {
            DatabaseHelper.UpdatePartial(ToQueryFields(item, true), "CustomShow");
        }
        /// <summary>Reads a Entity object from SQL data
        /// </summary>
        /// <param name="reader">The data reader object</param>
        /// <returns>The instance of object entity read from data row</returns>
        private static CustomShow ReadFromReader(OleDbDataReader reader)
        {
            // The constructor fills both Name and FormName from the FormName column, the one
            // written. The direct casts need RegTime, EditTime and UserID to be non-null, while
            // ToString turns a null text column into "".
            return new CustomShow((int)reader["ID"], reader["FormName"].ToString())
            {
                ColumnName = reader["ColumnName"].ToString(),
                ColumnNameFa = reader["ColumnNameFa"].ToString(),
                RegTime = (DateTime)reader["RegTime"],
                EditTime = (DateTime)reader["EditTime"],
                UserID = (int)reader["UserID"]
            };
        }
        /// <summary>Converts the specified object into a list according to edition format
        /// </summary>
        /// <param name="item">The source object</param>
        /// <param name="isUpdate">The query type</param>
        /// <returns>List of query object fields</returns>
        private static List<DBQueryField> ToQueryFields(CustomShow item, bool isUpdate)
        {
            List<DBQueryField> list = new List<DBQueryField>();
            // ID is written on insert as well, which is what InsertGroup relies on for its
            // numbering.
            list.Add(new DBQueryField("ID", item.ID, DBDataType.Integer));
            list.Add(new DBQueryField("FormName", item.FormName, DBDataType.StringTrim));
            list.Add(new DBQueryField("ColumnName", item.ColumnName, DBDataType.StringTrim));
            list.Add(new DBQueryField("ColumnNameFa", item.ColumnNameFa, DBDataType.StringTrim));
            list.Add(new DBQueryField("EditTime", DateTime.Now, DBDataType.Now));
            // The stored user is always the current user, never item.UserID, so User.CurrentUser
            // must be set before any write.
            list.Add(new DBQueryField("UserID", User.CurrentUser.ID, DBDataType.Integer));
            return list;
        }

        #endregion Static methods

    }
}

using System;
using System.Collections.Generic;
using ValdaLor.Code;
using System.Data.OleDb;
using Common;

namespace ValdaLor.Classes
{
    /// <summary>مرتب سازی سفارشی
    /// </summary>
    public class CustomSort : ValdaLor.Entities.IEntity
    {
        #region Properties

        /// <summary>ایجاد شماره یکتا
        /// </summary>
        public int ID { get; set; }

        /// <summary>نام مرتب سازی
        /// </summary>
        public string Name { get; set; }

        /// <summary>نام فرم
        /// </summary>
        public string FormName { get; set; }

        /// <summary>ستون اصلی
        /// </summary>
        public string Level1Name { get; set; }

        /// <summary>صعودی در سطح اول
        /// </summary>
        public bool Level1Asc { get; set; }

        /// <summary>ستون فرعی
        /// </summary>
        public string Level2Name { get; set; }

        /// <summary>صعودی در سطح دوم
        /// </summary>
        public bool Level2Asc { get; set; }

        /// <summary>استفاده از نمایش سفارشی
        /// </summary>
        public bool UseCustomShow { get; set; }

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
        /// Initializes a new instance of the <see cref="CustomSort" /> class.
        /// </summary>
        public CustomSort() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomSort" /> class.
        /// </summary>
        /// <param name="id">ایجاد شماره یکتا.</param>
        /// <param name="name">نام مرتب سازی</param>
        public CustomSort(int id, string name) { ID = id; FormName = Name = name; }

        /// <summary>لیست نام فرم
        /// </summary>
        /// <returns>String.</returns>
        public override string ToString() { return FormName; }

        #region Static methods

        /// <summary>لیست مرتب سازی سفارشی
        /// </summary>
        /// <returns>List&lt;CustomSort&gt;.</returns>
        public static List<CustomSort> GetList() { return GetList("ID", false, null); }
        /// <summary>لیست مرتب سازی سفارشی بر اساس نام فرم
        /// </summary>
        /// <param name="formName">نام فرم</param>
        /// <returns>List&lt;CustomSort&gt;.</returns>
        public static List<CustomSort> GetList(string formName) { return GetList("ID", false, formName); }
        /// <summary>لیست مرتب سازی سفارشی با مرتب سازی
        /// </summary>
        /// <param name="sort">مرتب سازی بر اساس.</param>
        /// <param name="asc">حالت صعودی یا نزولی؟.</param>
        /// <param name="formName">نام فرم</param>
        /// <returns>List&lt;CustomSort&gt;.</returns>
        public static List<CustomSort> GetList(string sort, bool asc, string formName)
        {
            // A null or empty formName returns every row. The sort text is put into ORDER BY as
            // written and must name a valid column.
            List<CustomSort> list = new List<CustomSort>();
            Utils.OpenConnection();
            OleDbCommand command = new OleDbCommand("SELECT * FROM [CustomSort]" + 
                (string.IsNullOrEmpty(formName) ? "" : " WHERE [FormName]=?") +
                " ORDER BY " + sort + (asc ? "" : " DESC"), DatabaseHelper.SharedConnection);
            // OleDb binds by position, so the parameter exists only when the WHERE clause added
            // its "?".
            if (!string.IsNullOrEmpty(formName))
                command.Parameters.AddWithValue("@FormName", formName);
            // The reader is closed before the shared connection is closed.
            OleDbDataReader r = command.ExecuteReader();
            while (r.Read())
                list.Add(ReadFromReader(r));
            r.Close();
            DatabaseHelper.SharedConnection.Close();
            return list;
        }
        /// <summary>Gets the specified identifier.
        /// </summary>
        /// <param name="id">ایجاد شماره یکتا.</param>
        /// <returns>CustomSort.</returns>
        public static CustomSort Get(int id)
        {
            CustomSort result = null;
            Utils.OpenConnection();
            // The id is an int, so only a number is formatted into the SQL text. If no row
            // matches, the result is null.
            OleDbDataReader r = new OleDbCommand(string.Format("SELECT * FROM [{0}] WHERE [{1}]={2}", "CustomSort", "ID", id), DatabaseHelper.SharedConnection).ExecuteReader();
            if (r.Read())
                result = ReadFromReader(r);
            r.Close();
            DatabaseHelper.SharedConnection.Close();
            return result;
        }
        /// <summary>Gets the specified identifier.
        /// </summary>
        /// <param name="formName">The form name.</param>
        /// <returns>CustomSort.</returns>
        public static CustomSort Get(string formName)
        {
            // A null formName is sent as "" here, so it matches rows with an empty FormName rather
            // than all rows as in GetList. When several rows share the form, only the first row
            // read is returned.
            CustomSort result = null;
            // The flag from OpenIfClosed goes back to CloseIfOpened so the close matches this
            // call's open.
            bool open = DatabaseHelper.OpenIfClosed();
            OleDbCommand command = new OleDbCommand("SELECT * FROM [CustomSort] WHERE [FormName]=?", DatabaseHelper.SharedConnection);
            command.Parameters.AddWithValue("@FormName", formName ?? "");
            OleDbDataReader r = command.ExecuteReader();
            if (r.Read())
                result = ReadFromReader(r);
            r.Close();
            DatabaseHelper.CloseIfOpened(open);
            return result;
        }
        /// <summary>Inserts the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>System.Int32.</returns>
        public static int Insert(CustomSort item)
        {
            return DatabaseHelper.Insert(ToQueryFields(item, false), "CustomSort");
        }
        /// <summary>Updates the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>System.Int32.</returns>
        public static int Update(CustomSort item)
        {
            return DatabaseHelper.Update(ToQueryFields(item, true), "CustomSort");
        }
        /// <summary>Reads a Entity object from SQL data
        /// </summary>
        /// <param name="reader">The data reader object</param>
        /// <returns>The instance of object entity read from data row</returns>
        private static CustomSort ReadFromReader(OleDbDataReader reader)
        {
            // The constructor fills both Name and FormName from the FormName column, the one
            // written. The bool, DateTime and int casts throw on a null column, so those fields
            // must always hold a value.
            return new CustomSort((int)reader["ID"], reader["FormName"].ToString())
            {
                Level1Name = reader["Level1Name"].ToString(),
                Level1Asc = (bool)reader["Level1Asc"],
                Level2Name = reader["Level2Name"].ToString(),
                Level2Asc = (bool)reader["Level2Asc"],
                UseCustomShow = (bool)reader["UseCustomShow"],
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
        private static List<DBQueryField> ToQueryFields(CustomSort item, bool isUpdate)
        {
            List<DBQueryField> list = new List<DBQueryField>();
            // ID is written on insert too, so the caller has to supply it.
            list.Add(new DBQueryField("ID", item.ID, DBDataType.Integer));
            list.Add(new DBQueryField("FormName", item.FormName, DBDataType.StringTrim));
            list.Add(new DBQueryField("Level1Name", item.Level1Name, DBDataType.StringTrim));
            list.Add(new DBQueryField("Level1Asc", item.Level1Asc, DBDataType.Boolean));
            list.Add(new DBQueryField("Level2Name", item.Level2Name, DBDataType.StringTrim));
            list.Add(new DBQueryField("Level2Asc", item.Level2Asc, DBDataType.Boolean));
            list.Add(new DBQueryField("UseCustomShow", item.UseCustomShow, DBDataType.Boolean));
            list.Add(new DBQueryField("EditTime", DateTime.Now, DBDataType.Now));
            // The stored user is always the current user, never item.UserID, so User.CurrentUser
            // must be set before Insert or Update.
            list.Add(new DBQueryField("UserID", User.CurrentUser.ID, DBDataType.Integer));
            return list;
        }

        #endregion Static methods

    }
}

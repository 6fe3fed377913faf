using System;
using System.Collections.Generic;
using ValdaLor.Entities;
using System.Data.OleDb;
using ValdaLor.Code;
using System.Windows.Forms;
using Common;

namespace ValdaLor.Classes
{
    /// <summary>
    /// Holds one GLOS row joined to its Users row and provides static list, get, insert and update
    /// operations over the shared DatabaseHelper connection. Read methods open the connection, map
    /// each row through CreateItem and then close it. Writes build a DBQueryField list in
    /// GetFieldList with the ID as its first entry. SortItems gives the column names that GetList
    /// can sort on.
    /// </summary>
    public class Log : IEntity
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
        public DateTime DateAndTime { get; set; }
        public string Desc { get; set; }
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string UserFullName { get; set; }
        /// <summary>
        /// Both constructors read User.CurrentUser.ID, so a current user must be set before any Log
        /// is created, including during reads.
        /// </summary>
        public Log()
        {
            UserID = User.CurrentUser.ID;
        }
        public Log(int id,string name)
        {
            ID = id;
            Name = name;
            UserID = User.CurrentUser.ID;
        }
        public override string ToString()
        {
            return Name;
        }

        public static List<Log> GetList()
        {
            // Returns all entries ordered by ID descending, with no date or user filter.
            return GetList("ID", false, null, null, null);
        }
        /// <summary>
        /// The sort name is appended unchanged after "order by glos."; for example, "DateAndTime"
        /// with asc set to false gives "order by glos.DateAndTime desc".
        /// </summary>
        public static List<Log> GetList(string sort, bool asc, DateTime? from, DateTime? to, int? userID)
        {
            List<Log> items = new List<Log>();
            Utils.OpenConnection();
            // The userID is formatted straight into the SQL text. The ":filter" marker is added
            // only when at least one date bound is set, and the command is built by
            // Utils.GetDateCmd together with the DateAndTime column and the bounds.
            OleDbDataReader r = Utils.GetDateCmd("Select * from glos,users where glos.userid=users.id" +
            (userID == null ? "" : string.Format(" and [Users].ID={0}", userID)) + (from == null && to == null ? "" : " and :filter") +
                " order by glos." + sort +
                (asc ? "" : " desc"), "DateAndTime", from, to).ExecuteReader();
            while (r.Read())
            {
                items.Add(CreateItem(r));
            }
            // The reader is closed before the shared connection so that the connection can close
            // cleanly.
            r.Close();
            DatabaseHelper.Connection.Close();
            return items;
        }
        public static Log Get(int id)
        {
            Log item = null;
            Utils.OpenConnection();
            OleDbDataReader r = new OleDbCommand(String.Format("Select *,[Users].username,[Users].firstname,[Users].lastname from [GLOS],[Users] where GLOS.UserID=users.ID and GLOS.ID={0}", id), DatabaseHelper.Connection).ExecuteReader();
            // If no row matches the id, null is returned.
            if (r.Read())
            {
                item = CreateItem(r);
            }
            r.Close();
            DatabaseHelper.Connection.Close();
            return item;
        }

        public static int Insert(Log item)
        {
            // The value returned by IsAlter is handed back to AlterDone after the insert, so these
            // two calls must stay paired around it.
            bool alter = DatabaseHelper.IsAlter();
            int newID = DatabaseHelper.GetMaxFieldValue("GLOS", "ID");

            List<DBQueryField> list = GetFieldList(item, false);
            // Index 0 is the ID field, because GetFieldList always adds ID first. The new ID is
            // written only into the field list, so the passed item keeps its old ID.
            list[0].Value = newID;

            DatabaseHelper.Insert(list, "GLOS");
            DatabaseHelper.AlterDone(alter);
            return newID;
        }
        public static int Update(Log item)
        {
            // The update list has no DateAndTime field, so no new timestamp is sent.
            List<DBQueryField> list = GetFieldList(item, true);
            return DatabaseHelper.Update(list, "GLOS");
        }

        private static Log CreateItem(OleDbDataReader r)
        {
            // The constructor sets UserID to the current user, and the initializer then overwrites
            // it with the stored value. A DBNull in ID, Type, UserID or DateAndTime makes the cast
            // throw. A missing first name gives "" + " " + last name, and Trim reduces that to
            // just the last name.
            return new Log((int)r["ID"], r["Name"].ToString())
            {
                Type = (int)r["Type"],
                DateAndTime = (DateTime)r["DateAndTime"],
                Desc = r["Desc"].ToString(),
                UserID = (int)r["UserID"],
                UserName = r["UserName"].ToString(),
                UserFullName = (r["firstname"]?.ToString() + " " + r["lastname"]?.ToString()).Trim()
            };
        }
        private static List<DBQueryField> GetFieldList(Log a, bool isUpdate)
        {
            List<DBQueryField> list = new List<DBQueryField>()
            {
                new DBQueryField("ID",a.ID,DBDataType.Integer), 
                new DBQueryField("Name", a.Name.Trim(),DBDataType.String), 
                new DBQueryField("Type", a.Type,DBDataType.Integer), 
                new DBQueryField("Desc", a.Desc,DBDataType.String), 
                new DBQueryField("UserID",a.UserID,DBDataType.Integer)
            };
            if (!isUpdate)
            {
                // The insert time comes from the client clock and is sent only when inserting.
                list.Add(new DBQueryField("DateAndTime", DateTime.Now, DBDataType.Now));
            }
            return list;
        }
        /// <summary>
        /// The keys are GLOS column names that can be passed as GetList's sort, and each is paired
        /// with a display label.
        /// </summary>
        public static SortItem[] SortItems = new SortItem[]{
            new SortItem("ID","کد",true),
            new SortItem("DateAndTime","تاریخ و زمان",true),
            new SortItem("Name","عنوان",true),
            new SortItem("UserID","کاربر",true)
        };
    }
}

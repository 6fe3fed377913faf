using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Common;
using ValdaLor.Code;

namespace ValdaLor.Forms
{
    /// <summary>
    /// How a column of a record list is shown and typed. Fixed is not shown: its value is written
    /// once, when the record is added.
    /// </summary>
    public enum RecordFieldKind
    {
        Text,
        Memo,
        Number,
        Date,
        Lookup,
        Password,
        Fixed
    }

    /// <summary>
    /// One column of the table that a RecordListForm lists and its RecordAddForm edits.
    /// </summary>
    public class RecordField
    {
        public string Column { get; set; }
        public string Title { get; set; }
        public RecordFieldKind Kind { get; set; }
        public bool Required { get; set; }
        /// <summary>
        /// For a Lookup: a query whose first column is the id stored and whose other columns make
        /// the name shown.
        /// </summary>
        public string LookupQuery { get; set; }
        public object FixedValue { get; set; }
        public bool InList { get; set; } = true;

        public RecordField(string column, string title, RecordFieldKind kind = RecordFieldKind.Text, bool required = false)
        {
            Column = column;
            Title = title;
            Kind = kind;
            Required = required;
            InList = kind != RecordFieldKind.Password && kind != RecordFieldKind.Fixed;
        }

        public RecordField(string column, object fixedValue) : this(column, "", RecordFieldKind.Fixed)
        {
            FixedValue = fixedValue;
        }

        /// <summary>
        /// The rows of LookupQuery; the connection must be closed.
        /// </summary>
        public List<RecordChoice> ReadChoices()
        {
            var list = new List<RecordChoice>();
            Utils.OpenConnection();
            OleDbDataReader r = new OleDbCommand(LookupQuery, DatabaseHelper.Connection).ExecuteReader();
            while (r.Read())
            {
                string name = r[1].ToString();
                for (int i = 2; i < r.FieldCount; i++)
                    name = (name + " " + r[i]).Trim();
                list.Add(new RecordChoice((int)r[0], name));
            }
            r.Close();
            DatabaseHelper.Connection.Close();
            return list;
        }

        /// <summary>
        /// The field as DatabaseHelper writes it; a date goes inline, so it is never null here.
        /// </summary>
        public DBQueryField ToQueryField(object value)
        {
            switch (Kind)
            {
                case RecordFieldKind.Number:
                    return new DBQueryField(Column, value, DBDataType.Double);
                case RecordFieldKind.Date:
                    return new DBQueryField("[" + Column + "]", value, DBDataType.DateTime);
                case RecordFieldKind.Lookup:
                    return new DBQueryField(Column, value, DBDataType.Integer);
                case RecordFieldKind.Fixed:
                    if (value is int)
                        return new DBQueryField(Column, value, DBDataType.Integer);
                    if (value is double)
                        return new DBQueryField(Column, value, DBDataType.Double);
                    if (value is bool)
                        return new DBQueryField(Column, value, DBDataType.Boolean);
                    return new DBQueryField(Column, value, DBDataType.String);
                default:
                    return new DBQueryField(Column, value, DBDataType.String);
            }
        }
    }

    /// <summary>
    /// An id and the name a list or combo box shows for it.
    /// </summary>
    public class RecordChoice
    {
        public int ID { get; set; }
        public string Name { get; set; }

        public RecordChoice(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}

namespace ValdaLor.Code
{
    /// <summary>
    /// How a field's value is written. Ignore leaves the field out; Now writes the database's
    /// current time; DateTime is written inline.
    /// </summary>
    public enum DBDataType
    {
        Ignore,
        String,
        StringTrim,
        Integer,
        Double,
        Boolean,
        Date,
        DateTime,
        Now
    }

    /// <summary>
    /// One column of an INSERT or UPDATE built by DatabaseHelper.
    /// </summary>
    public class DBQueryField
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public DBDataType DataType { get; set; }

        public DBQueryField(string name, object value, DBDataType type)
        {
            Name = name;
            Value = value;
            DataType = type;
        }
    }

    /// <summary>
    /// Base of the list entries that carry a party's id and name.
    /// </summary>
    public class DBField
    {
        public int SubID { get; set; }
        public string SubName { get; set; }
    }

    public class SortItem
    {
        public string Field { get; set; }
        public string Title { get; set; }
        public bool Asc { get; set; }

        public SortItem(string field, string title, bool asc)
        {
            Field = field;
            Title = title;
            Asc = asc;
        }
    }
}

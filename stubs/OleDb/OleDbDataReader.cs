// Stand-in for the Jet OLE DB provider: OleDbDataReader over a Mono.Data.Sqlite reader, giving values the types Jet gives.
using System.Collections;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        private enum Kind
        {
            Other,
            Expression,
            Integer,
            Double,
            Decimal,
            Boolean,
            Date
        }

        private static readonly Regex StoredDate = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$");

        private readonly SqliteDataReader inner;
        private readonly SqliteCommand command;
        private readonly OleDbConnection connection;
        private Kind[] kinds;

        internal OleDbDataReader(SqliteDataReader inner, SqliteCommand command, OleDbConnection connection)
        {
            this.inner = inner;
            this.command = command;
            this.connection = connection;
            connection.Track(this);
        }

        public override int Depth
        {
            get { return 0; }
        }

        public override int FieldCount
        {
            get { return inner.FieldCount; }
        }

        public override bool HasRows
        {
            get { return inner.HasRows; }
        }

        public override bool IsClosed
        {
            get { return inner.IsClosed; }
        }

        public override int RecordsAffected
        {
            get { return inner.RecordsAffected; }
        }

        public override object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public override object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public override bool Read()
        {
            try
            {
                return inner.Read();
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e.Message, e);
            }
        }

        public override bool NextResult()
        {
            return inner.NextResult();
        }

        public override void Close()
        {
            if (!inner.IsClosed)
            {
                inner.Close();
            }
            command.Dispose();
            connection.Forget(this);
        }

        public override string GetName(int ordinal)
        {
            return inner.GetName(ordinal);
        }

        public override int GetOrdinal(string name)
        {
            int ordinal = inner.GetOrdinal(name);
            if (ordinal < 0)
            {
                throw new IndexOutOfRangeException(name);
            }
            return ordinal;
        }

        /// <summary>
        /// This gives the declared SQLite type name, such as "INTEGER". The real reader gives OLE
        /// DB names like "DBTYPE_I4".
        /// </summary>
        public override string GetDataTypeName(int ordinal)
        {
            return inner.GetDataTypeName(ordinal);
        }

        public override Type GetFieldType(int ordinal)
        {
            switch (KindOf(ordinal))
            {
                case Kind.Integer:
                    return typeof(int);
                case Kind.Double:
                    return typeof(double);
                case Kind.Decimal:
                    return typeof(decimal);
                case Kind.Boolean:
                    return typeof(bool);
                case Kind.Date:
                    return typeof(DateTime);
                default:
                    return inner.GetFieldType(ordinal);
            }
        }

        // The value as Jet would give it, decided by the column's declared type: Int32 for
        // integers (and for COUNT/MAX/SUM when it fits), Double, Decimal, Boolean, DateTime, string.
        public override object GetValue(int ordinal)
        {
            object value;
            try
            {
                value = inner.GetValue(ordinal);
            }
            catch (FormatException)
            {
                // A date column holding text that Mono's parser does not take.
                value = inner.GetString(ordinal);
            }
            if (value is DBNull)
            {
                return value;
            }
            switch (KindOf(ordinal))
            {
                case Kind.Integer:
                case Kind.Expression:
                    if (value is long)
                    {
                        long number = (long)value;
                        return number >= int.MinValue && number <= int.MaxValue ? (object)(int)number : number;
                    }
                    string text = value as string;
                    if (text != null && StoredDate.IsMatch(text))
                    {
                        return DateTime.ParseExact(text, JetSql.DateFormat, CultureInfo.InvariantCulture);
                    }
                    return value;
                case Kind.Double:
                    return value is IConvertible && !(value is string) ? Convert.ToDouble(value, CultureInfo.InvariantCulture) : value;
                case Kind.Decimal:
                    return value is IConvertible && !(value is string) ? Convert.ToDecimal(value, CultureInfo.InvariantCulture) : value;
                case Kind.Boolean:
                    return value is long ? (long)value != 0 : value;
                case Kind.Date:
                    DateTime date;
                    if (value is string && JetSql.TryParseDate((string)value, out date))
                    {
                        return date;
                    }
                    return value;
                default:
                    return value;
            }
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
            {
                values[i] = GetValue(i);
            }
            return count;
        }

        public override bool IsDBNull(int ordinal)
        {
            return inner.IsDBNull(ordinal);
        }

        /// <summary>
        /// These typed getters convert the value, so GetInt32 on a Double column rounds. The real
        /// OleDbDataReader throws InvalidCastException when the column's type differs.
        /// </summary>
        public override bool GetBoolean(int ordinal)
        {
            return Convert.ToBoolean(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override byte GetByte(int ordinal)
        {
            return Convert.ToByte(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override char GetChar(int ordinal)
        {
            return Convert.ToChar(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override DateTime GetDateTime(int ordinal)
        {
            return Convert.ToDateTime(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override decimal GetDecimal(int ordinal)
        {
            return Convert.ToDecimal(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override double GetDouble(int ordinal)
        {
            return Convert.ToDouble(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override float GetFloat(int ordinal)
        {
            return Convert.ToSingle(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override Guid GetGuid(int ordinal)
        {
            object value = GetValue(ordinal);
            return value is Guid ? (Guid)value : new Guid(value.ToString());
        }

        public override short GetInt16(int ordinal)
        {
            return Convert.ToInt16(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override int GetInt32(int ordinal)
        {
            return Convert.ToInt32(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override long GetInt64(int ordinal)
        {
            return Convert.ToInt64(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override string GetString(int ordinal)
        {
            return Convert.ToString(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override DataTable GetSchemaTable()
        {
            return inner.GetSchemaTable();
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }

        private Kind KindOf(int ordinal)
        {
            if (kinds == null)
            {
                kinds = new Kind[inner.FieldCount];
                for (int i = 0; i < kinds.Length; i++)
                {
                    kinds[i] = KindOf(inner.GetDataTypeName(i));
                }
            }
            return kinds[ordinal];
        }

        private static Kind KindOf(string declared)
        {
            string name = Regex.Match(declared ?? "", "^[A-Za-z]*").Value.ToUpperInvariant();
            switch (name)
            {
                case "":
                    return Kind.Expression;
                case "INTEGER":
                case "INT":
                case "LONG":
                case "COUNTER":
                case "AUTOINCREMENT":
                    return Kind.Integer;
                case "DOUBLE":
                case "FLOAT":
                case "NUMBER":
                    return Kind.Double;
                case "CURRENCY":
                case "MONEY":
                case "DECIMAL":
                case "NUMERIC":
                    return Kind.Decimal;
                case "BIT":
                case "YESNO":
                case "BOOLEAN":
                case "BOOL":
                case "LOGICAL":
                    return Kind.Boolean;
                case "DATETIME":
                case "DATE":
                case "TIME":
                case "TIMESTAMP":
                    return Kind.Date;
                default:
                    return Kind.Other;
            }
        }
    }
}

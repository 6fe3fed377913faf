using System;
using System.Collections.Generic;

namespace ValdaLor.Forms
{
    public enum ExcelDataType
    {
        String,
        Double,
        Date
    }

    public enum AddDBResult
    {
        Insert,
        Update,
        Ignored,
        Fail
    }

    /// <summary>
    /// What an Excel import reads: the titles and a sample row of the sheet (Titles[0, i] and
    /// Titles[1, i]), one field per column, and the handler that stores the rows read.
    /// </summary>
    public class ExcelData
    {
        public string[,] Titles { get; private set; }
        public List<ExcelField> Fields { get; private set; }
        public Func<List<ExcelRow>, bool, bool> RowHandler { get; private set; }

        public ExcelData(string[,] titles, Func<List<ExcelRow>, bool, bool> rowHandler)
        {
            Titles = titles;
            RowHandler = rowHandler;
            Fields = new List<ExcelField>();
        }
    }

    /// <summary>
    /// One column: its title, whether it may be empty, a sample value, an optional converter of
    /// the cell's text, its type and the value an empty optional cell takes.
    /// </summary>
    public class ExcelField
    {
        public string Title { get; private set; }
        public bool Optional { get; private set; }
        public string Sample { get; private set; }
        public Func<string, object> Converter { get; private set; }
        public ExcelDataType Type { get; private set; }
        public object DefaultValue { get; private set; }

        public ExcelField(string title, bool optional, string sample, Func<string, object> converter, ExcelDataType type)
            : this(title, optional, sample, converter, type, type == ExcelDataType.Double ? (object)0d : type == ExcelDataType.String ? "" : null)
        {
        }

        public ExcelField(string title, bool optional, string sample, Func<string, object> converter, ExcelDataType type, object defaultValue)
        {
            Title = title;
            Optional = optional;
            Sample = sample;
            Converter = converter;
            Type = type;
            DefaultValue = defaultValue;
        }
    }

    /// <summary>
    /// One sheet row: its values in field order, whether they passed the field checks, and the
    /// result and reason the row handler gives it.
    /// </summary>
    public class ExcelRow
    {
        public int RowNumber { get; set; }
        public bool IsValid { get; set; }
        public List<object> Values { get; set; }
        public AddDBResult AddResult { get; set; }
        public string Desc { get; set; }

        public ExcelRow()
        {
            Values = new List<object>();
            IsValid = true;
            AddResult = AddDBResult.Ignored;
            Desc = "";
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Common;
using Formatters;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.Forms
{
    /// <summary>
    /// Adds (id 0) or edits one row of a RecordListForm's table: a box for each of its fields,
    /// named after the field's column. DialogResult.OK once the row is saved; RecordID is its key.
    /// </summary>
    public partial class RecordAddForm : LocalProForm
    {
        private readonly string tableName;
        private readonly string keyColumn;
        /// <summary>
        /// The caller's list itself is kept, not a copy; save walks it in the same order.
        /// </summary>
        private readonly List<RecordField> fields;
        private readonly Dictionary<RecordField, Control> inputs = new Dictionary<RecordField, Control>();

        public int RecordID { get; private set; }

        public RecordAddForm(string title, string table, string key, List<RecordField> fields, int id)
        {
            InitializeComponent();

            tableName = table;
            keyColumn = key;
            this.fields = fields;
            RecordID = id;
            Text = title + (id == 0 ? " - جدید" : " - ویرایش");
            Init();
            // Runs after InitializeComponent because it moves btnSave and btnCancel, which are
            // created there.
            AddInputs();
        }

        private void AddInputs()
        {
            int top = 65;
            foreach (RecordField field in fields)
            {
                // Fixed fields get no box; btnSave_Click writes their FixedValue on insert only.
                if (field.Kind == RecordFieldKind.Fixed)
                    continue;

                Control input;
                switch (field.Kind)
                {
                    case RecordFieldKind.Lookup:
                        var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                        // An optional lookup starts with an empty choice of id 0, which saves as
                        // 0.
                        if (!field.Required)
                            combo.Items.Add(new RecordChoice(0, ""));
                        foreach (RecordChoice choice in field.ReadChoices())
                            combo.Items.Add(choice);
                        // A required lookup with no choices stays unselected, so save refuses it.
                        if (combo.Items.Count > 0)
                            combo.SelectedIndex = 0;
                        input = combo;
                        break;
                    case RecordFieldKind.Date:
                        input = new MaskedTextBox("0000/00/00") { Text = DateFormatter.ToPersianDate(DateTime.Today) };
                        break;
                    case RecordFieldKind.Memo:
                        input = new TextBox { Multiline = true, Height = 60, ScrollBars = ScrollBars.Vertical };
                        break;
                    case RecordFieldKind.Password:
                        input = new TextBox { UseSystemPasswordChar = true };
                        break;
                    default:
                        input = new TextBox();
                        break;
                }
                input.Name = field.Column;
                input.Location = new Point(15, top);
                input.Width = 250;
                // inputs.Count is the number of boxes added so far, so tab order follows field
                // order.
                input.TabIndex = inputs.Count;

                var label = new Label { Text = field.Title + " :", Location = new Point(275, top + 3), Size = new Size(110, 20) };
                Controls.Add(label);
                Controls.Add(input);
                inputs[field] = input;
                // Rows stack 12 px apart: a memo at top 65 puts the next row at 65 + 60 + 12 =
                // 137.
                top += input.Height + 12;
            }

            // Buttons sit 8 px below the last row and the window ends 15 px under them. With no
            // boxes: buttons at 73, bottom 103, client height 118.
            btnSave.Top = btnCancel.Top = top + 8;
            ClientSize = new Size(400, btnSave.Bottom + 15);
        }

        private void RecordAddForm_Load(object sender, EventArgs e)
        {
            // A new record keeps the box defaults, such as today's date.
            if (RecordID == 0)
                return;

            Utils.OpenConnection();
            var cmd = new OleDbCommand("SELECT * FROM " + tableName + " WHERE " + keyColumn + " = ?", DatabaseHelper.Connection);
            cmd.Parameters.AddWithValue(keyColumn, RecordID);
            OleDbDataReader r = cmd.ExecuteReader();
            // If no row has this key, every box keeps its default.
            if (r.Read())
            {
                foreach (KeyValuePair<RecordField, Control> pair in inputs)
                {
                    object value = r[pair.Key.Column];
                    // A null column leaves the box's default in place.
                    if (value == DBNull.Value)
                        continue;
                    if (pair.Key.Kind == RecordFieldKind.Lookup)
                    {
                        var combo = (ComboBox)pair.Value;
                        // A stored id with no matching choice leaves the first item selected.
                        foreach (RecordChoice choice in combo.Items)
                        {
                            if (choice.ID == Convert.ToInt32(value))
                                combo.SelectedItem = choice;
                        }
                    }
                    else if (pair.Key.Kind == RecordFieldKind.Date)
                        pair.Value.Text = DateFormatter.ToPersianDate((DateTime)value);
                    else if (pair.Key.Kind == RecordFieldKind.Number)
                        pair.Value.Text = Convert.ToDouble(value).ToString(CultureInfo.InvariantCulture);
                    else
                        pair.Value.Text = value.ToString();
                }
            }
            r.Close();
            DatabaseHelper.Connection.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The key goes first; for an insert its value is 0.
            var list = new List<DBQueryField> { new DBQueryField(keyColumn, RecordID, DBDataType.Integer) };
            foreach (RecordField field in fields)
            {
                if (field.Kind == RecordFieldKind.Fixed)
                {
                    // Edits leave fixed columns out of the list.
                    if (RecordID == 0)
                        list.Add(field.ToQueryField(field.FixedValue));
                    continue;
                }

                Control input = inputs[field];
                object value;
                if (field.Kind == RecordFieldKind.Lookup)
                {
                    var choice = (RecordChoice)((ComboBox)input).SelectedItem;
                    if (field.Required && choice == null)
                    {
                        Refuse(field.Title + " را انتخاب کنید", input);
                        return;
                    }
                    // An optional lookup with nothing chosen saves 0, like the empty choice.
                    value = choice == null ? 0 : choice.ID;
                }
                else if (field.Kind == RecordFieldKind.Number)
                {
                    double number = 0;
                    // An empty optional number saves 0. The invariant parse with NumberStyles.Any
                    // also takes thousands separators and exponents.
                    string text = DateFormatter.LatinizeNumbers(input.Text).Trim();
                    if ((text == "" && field.Required) || (text != "" && !double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out number)))
                    {
                        Refuse(field.Title + " را درست وارد کنید", input);
                        return;
                    }
                    value = number;
                }
                else if (field.Kind == RecordFieldKind.Date)
                {
                    // Any exception from ToMiladiDate counts as a bad date.
                    try
                    {
                        value = DateFormatter.ToMiladiDate(input.Text);
                    }
                    catch (Exception)
                    {
                        Refuse(field.Title + " را درست وارد کنید", input);
                        return;
                    }
                }
                else
                {
                    // Passwords are not trimmed, so edge spaces are kept and a password of only
                    // spaces passes Required.
                    string text = field.Kind == RecordFieldKind.Password ? input.Text : input.Text.Trim();
                    if (field.Required && text == "")
                    {
                        Refuse(field.Title + " را وارد کنید", input);
                        return;
                    }
                    value = text;
                }
                list.Add(field.ToQueryField(value));
            }

            // The caller reads the new row's key from RecordID.
            if (RecordID == 0)
                RecordID = DatabaseHelper.Insert(list, tableName);
            else
                DatabaseHelper.Update(list, tableName);

            // Setting DialogResult closes the modal window; OK is reached only after the row is
            // written.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Save stops at the first bad field, so nothing is written until every box passes.
        /// </summary>
        private static void Refuse(string text, Control input)
        {
            MessageBoxFa.Show(text, "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
            input.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

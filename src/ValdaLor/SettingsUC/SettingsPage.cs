using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// Base of the settings pages that MainSettingsForm builds: a column of labelled fields over a
    /// save button. A page shows the values of Utils.DisplayData; saving refuses an empty checked
    /// field, puts the values into Utils.DisplayData, writes the page's Settings rows and the show
    /// values (DisplayInfo.Save), and gives them to the window's own DisplayInfo for its previews.
    /// </summary>
    public abstract class SettingsPage : UserControl
    {
        protected MainSettingsForm SettingsForm;
        protected readonly TableLayoutPanel table = new TableLayoutPanel();
        protected readonly Button buttonSave = new Button();
        private readonly Dictionary<Control, string> required = new Dictionary<Control, string>();
        private bool loading;

        protected SettingsPage()
        {
            SuspendLayout();
            table.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            table.AutoSize = true;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 260F));
            table.Location = new Point(455, 12);
            table.Name = "table";
            buttonSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonSave.Location = new Point(12, 405);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(110, 32);
            buttonSave.Text = "ذخیره";
            buttonSave.UseVisualStyleBackColor = true;
            buttonSave.Click += buttonSave_Click;
            Controls.Add(table);
            Controls.Add(buttonSave);
            RightToLeft = RightToLeft.Yes;
            Size = new Size(925, 478);
            ResumeLayout(false);
        }

        public void Init(MainSettingsForm form)
        {
            SettingsForm = form;
            Init();
        }

        public void Init()
        {
            loading = true;
            LoadValues(Utils.DisplayData);
            loading = false;
            OnValueChanged();
        }

        protected abstract void LoadValues(DisplayInfo info);

        protected abstract void ApplyValues(DisplayInfo info);

        /// <summary>
        /// Writes the Settings rows (or tables) the page keeps outside the show values.
        /// </summary>
        protected virtual void SaveRows(DisplayInfo info)
        {
        }

        /// <summary>
        /// Called after a field changes (and once after loading); the print pages redraw their
        /// preview here.
        /// </summary>
        protected virtual void OnValueChanged()
        {
        }

        private void ValueChanged(object sender, EventArgs e)
        {
            if (!loading)
                OnValueChanged();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<Control, string> field in required)
            {
                if (field.Key.Text.Trim() == "")
                {
                    MessageBoxFa.Show(field.Value + " را وارد کنید", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    field.Key.Focus();
                    return;
                }
            }
            DisplayInfo info = Utils.DisplayData;
            ApplyValues(info);
            SaveRows(info);
            info.Save();
            if (SettingsForm != null)
                ApplyValues(SettingsForm.Info);
            MessageBoxFa.Show("تنظیمات ذخیره شد", "ذخیره", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        protected static void SaveRow(int position, string value)
        {
            MovadianSettings.SaveSettingsRow(position, value);
        }

        /// <summary>
        /// Settings row 4: the fifteen print fonts, the three logo sizes and the roll width.
        /// </summary>
        protected static void SaveFontRow(DisplayInfo info)
        {
            SaveRow(4, string.Join("#", info.Fonts.Select(FontText)) + "#" + info.LogoSizeA4 + "#" + info.LogoSizeA5 + "#" + info.LogoSizeFish + "#" + info.FishWidth);
        }

        /// <summary>
        /// The text ReceiptFormatter.ParseFont reads back: "name, size pt".
        /// </summary>
        protected static string FontText(Font font)
        {
            return font.FontFamily.Name + ", " + font.SizeInPoints.ToString(CultureInfo.InvariantCulture) + "pt";
        }

        private void AddRow(string label, Control control)
        {
            control.Name = "field" + table.Controls.Count;
            control.Dock = DockStyle.Fill;
            table.RowCount++;
            table.Controls.Add(new Label { Text = label, AutoSize = false, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleRight }, 0, table.RowCount - 1);
            table.Controls.Add(control, 1, table.RowCount - 1);
        }

        protected TextBox AddText(string label, bool isRequired = false)
        {
            TextBox box = new TextBox();
            AddRow(label, box);
            box.TextChanged += ValueChanged;
            if (isRequired)
                required[box] = label.TrimEnd(':');
            return box;
        }

        protected ComboBox AddChoice(string label, params string[] items)
        {
            ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            box.Items.AddRange(items);
            AddRow(label, box);
            box.SelectedIndexChanged += ValueChanged;
            return box;
        }

        protected NumericUpDown AddNumber(string label, int min, int max)
        {
            NumericUpDown box = new NumericUpDown { Minimum = min, Maximum = max };
            AddRow(label, box);
            box.ValueChanged += ValueChanged;
            return box;
        }

        protected CheckBox AddCheck(string text)
        {
            CheckBox box = new CheckBox { Text = text };
            AddRow("", box);
            box.CheckedChanged += ValueChanged;
            return box;
        }

        /// <summary>
        /// A button that shows a font and changes it through the font dialog.
        /// </summary>
        protected Button AddFont(string label)
        {
            Button button = new Button { UseVisualStyleBackColor = true };
            AddRow(label, button);
            button.Click += delegate
            {
                using (FontDialog dialog = new FontDialog { Font = GetFont(button) })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        SetFont(button, dialog.Font);
                }
            };
            return button;
        }

        protected static Font GetFont(Button button)
        {
            return (Font)button.Tag;
        }

        protected void SetFont(Button button, Font font)
        {
            button.Tag = font;
            button.Text = font.FontFamily.Name + " " + font.SizeInPoints.ToString(CultureInfo.InvariantCulture);
            ValueChanged(button, EventArgs.Empty);
        }

        /// <summary>
        /// A show flag of DisplayInfo (1, 2, ...) as the index of a choice.
        /// </summary>
        protected static void SetFlag(ComboBox box, int value)
        {
            box.SelectedIndex = Math.Max(0, Math.Min(box.Items.Count - 1, value - 1));
        }

        protected static int GetFlag(ComboBox box)
        {
            return box.SelectedIndex + 1;
        }

        protected static void SetNumber(NumericUpDown box, decimal value)
        {
            box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, value));
        }
    }
}

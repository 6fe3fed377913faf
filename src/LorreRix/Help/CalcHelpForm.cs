using System;
using System.Windows.Forms;
using ValdaLor.Classes;

namespace LorreRix.Help
{
    /// <summary>
    /// A calculation aid for the product list: converts a quantity between two units of one group
    /// (length, weight, area, volume, time, pressure, temperature) through UnitConverter.
    /// </summary>
    public partial class CalcHelpForm : ValdaLor.Forms.LocalForm
    {
        public CalcHelpForm()
        {
            InitializeComponent();
            foreach (UnitGroup group in UnitGroup.UnitGroups)
                cmbGroup.Items.Add(group);
            // Setting the index runs cmbGroup_SelectedIndexChanged before Convert_Changed, in the
            // order they were attached, so the unit lists are filled before the first conversion.
            cmbGroup.SelectedIndex = 0;
        }

        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbFrom.Items.Clear();
            cmbTo.Items.Clear();
            // UnitConverter.Units must follow the order of UnitGroup.UnitGroups.
            foreach (UnitConverter unit in UnitConverter.Units[cmbGroup.SelectedIndex])
            {
                cmbFrom.Items.Add(unit);
                cmbTo.Items.Add(unit);
            }
            cmbFrom.SelectedIndex = 0;
            // The second unit is the default target, so the default result is a real conversion.
            cmbTo.SelectedIndex = cmbTo.Items.Count > 1 ? 1 : 0;
        }

        private void Convert_Changed(object sender, EventArgs e)
        {
            double value;
            // A missing unit or unparsable text blanks the result.
            if (cmbFrom.SelectedItem == null || cmbTo.SelectedItem == null || !double.TryParse(txtValue.Text, out value))
            {
                lblResult.Text = "";
                return;
            }
            lblResult.Text = UnitConverter.ConvertString(value, (UnitConverter)cmbFrom.SelectedItem, (UnitConverter)cmbTo.SelectedItem);
        }
    }
}

using System;
using System.Windows.Forms;
using ValdaLor.Code;

namespace LorreRix.Setting
{
    /// <summary>
    /// The invoice print settings of DisplayInfo: the paper, the layout of each printout and the
    /// parts an invoice shows (2 = shown).
    /// </summary>
    public partial class PrintSettingForm : ValdaLor.Forms.LocalProForm
    {
        public PrintSettingForm()
        {
            InitializeComponent();
            Text = "تنظیمات چاپ فاکتور";
            Init();
            ValdaLor.Classes.ControlTools.SetFormFont(this);
        }

        /// <summary>
        /// Reads DisplayInfo into the controls; OnSaveClick writes them back with the inverse
        /// mappings.
        /// </summary>
        private void PrintSettingForm_Load(object sender, EventArgs e)
        {
            DisplayInfo info = Utils.DisplayData;
            // FactorPrint 2 selects the first paper entry; any other stored value selects the
            // second and is saved back as 1.
            paperComboBox.SelectedIndex = info.FactorPrint == 2 ? 0 : 1;
            a4ComboBox.SelectedIndex = Layout(info.FactorA4);
            a5ComboBox.SelectedIndex = Layout(info.FactorA5);
            rollComboBox.SelectedIndex = Layout(info.FactorRoll);
            rasmiComboBox.SelectedIndex = Layout(info.FactorRasmi);
            // The checklist positions must stay in this order here and in OnSaveClick, since an
            // index names the part.
            partsList.SetItemChecked(0, info.FactorNumber == 2);
            partsList.SetItemChecked(1, info.FactorDate == 2);
            partsList.SetItemChecked(2, info.FactorRow == 2);
            partsList.SetItemChecked(3, info.FactorProductCode == 2);
            partsList.SetItemChecked(4, info.FactorCount == 2);
            partsList.SetItemChecked(5, info.FactorUnit == 2);
            partsList.SetItemChecked(6, info.FactorDesc == 2);
            partsList.SetItemChecked(7, info.FactorDebtor == 2);
        }

        /// <summary>
        /// Stored layouts run 2 to 4 and map to combo indexes 0 to 2, e.g. 3 gives 1 and saves back
        /// as 3; anything out of range shows index 0 and is saved as 2.
        /// </summary>
        private static int Layout(int value)
        {
            return value >= 2 && value <= 4 ? value - 2 : 0;
        }

        /// <summary>
        /// Parts are stored as 2 when shown and 1 when hidden.
        /// </summary>
        private int Part(int index)
        {
            return partsList.GetItemChecked(index) ? 2 : 1;
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            DisplayInfo info = Utils.DisplayData;
            info.FactorPrint = paperComboBox.SelectedIndex == 0 ? 2 : 1;
            info.FactorA4 = a4ComboBox.SelectedIndex + 2;
            info.FactorA5 = a5ComboBox.SelectedIndex + 2;
            info.FactorRoll = rollComboBox.SelectedIndex + 2;
            info.FactorRasmi = rasmiComboBox.SelectedIndex + 2;
            info.FactorNumber = Part(0);
            info.FactorDate = Part(1);
            info.FactorRow = Part(2);
            info.FactorProductCode = Part(3);
            info.FactorCount = Part(4);
            info.FactorUnit = Part(5);
            info.FactorDesc = Part(6);
            info.FactorDebtor = Part(7);
            info.Save();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

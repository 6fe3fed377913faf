using System;
using System.Windows.Forms;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// Settings page for the invoice print options of Utils.DisplayData: the discount columns of each
    /// paper (FactorA4, FactorA5, FactorRoll, FactorRasmi) and the profit, unit discount and shop price flags.
    /// </summary>
    public class FactorSettings : UserControl
    {
        /// <summary>
        /// Mode values 2, 3 and 4 map to these entries in order, so index = value - 2.
        /// </summary>
        private static readonly string[] ModeNames = { "تخفیف", "تخفیف واحد", "قیمت فروشگاه" };

        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxColumns;
        private Label labelA4;
        private Label labelA5;
        private Label labelRoll;
        private Label labelRasmi;
        private ComboBox comboA4;
        private ComboBox comboA5;
        private ComboBox comboRoll;
        private ComboBox comboRasmi;
        private GroupBox groupBoxShow;
        private CheckBox checkShowYourProfit;
        private CheckBox checkDiscountUnit;
        private CheckBox checkShopPrice;
        private Button buttonSave;

        public FactorSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call refills the combos, since SetMode clears their items first.
        /// </summary>
        public void Init()
        {
            DisplayInfo info = Utils.DisplayData;
            SetMode(comboA4, info.FactorA4);
            SetMode(comboA5, info.FactorA5);
            SetMode(comboRoll, info.FactorRoll);
            SetMode(comboRasmi, info.FactorRasmi);
            // A flag is on only when it equals 2; any other stored value shows unchecked.
            checkShowYourProfit.Checked = info.ShowYourProfit == 2;
            checkDiscountUnit.Checked = info.DiscountUnit == 2;
            checkShopPrice.Checked = info.ShopPrice == 2;
        }

        private static void SetMode(ComboBox box, int value)
        {
            box.Items.Clear();
            box.Items.AddRange(ModeNames);
            // A stored value outside 2..4 gets an extra entry at index 3, so it is shown rather
            // than lost.
            if (value < 2 || value > 4)
                box.Items.Add("حالت " + value);
            box.SelectedIndex = value >= 2 && value <= 4 ? value - 2 : ModeNames.Length;
        }

        private static int GetMode(ComboBox box, int value)
        {
            // The extra entry, or no selection, keeps the old value. A stored 7 stays 7 unless a
            // named mode is chosen.
            return box.SelectedIndex >= 0 && box.SelectedIndex < ModeNames.Length ? box.SelectedIndex + 2 : value;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            DisplayInfo info = Utils.DisplayData;
            info.FactorA4 = GetMode(comboA4, info.FactorA4);
            info.FactorA5 = GetMode(comboA5, info.FactorA5);
            info.FactorRoll = GetMode(comboRoll, info.FactorRoll);
            info.FactorRasmi = GetMode(comboRasmi, info.FactorRasmi);
            // Saving always writes 1 or 2, so any other stored flag becomes 1 when left unchecked.
            info.ShowYourProfit = checkShowYourProfit.Checked ? 2 : 1;
            info.DiscountUnit = checkDiscountUnit.Checked ? 2 : 1;
            info.ShopPrice = checkShopPrice.Checked ? 2 : 1;
            info.Save();
            MessageBoxFa.Show("تنظیمات فاکتور ذخیره شد", "ذخیره", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBoxColumns = new System.Windows.Forms.GroupBox();
            this.labelA4 = new System.Windows.Forms.Label();
            this.labelA5 = new System.Windows.Forms.Label();
            this.labelRoll = new System.Windows.Forms.Label();
            this.labelRasmi = new System.Windows.Forms.Label();
            this.comboA4 = new System.Windows.Forms.ComboBox();
            this.comboA5 = new System.Windows.Forms.ComboBox();
            this.comboRoll = new System.Windows.Forms.ComboBox();
            this.comboRasmi = new System.Windows.Forms.ComboBox();
            this.groupBoxShow = new System.Windows.Forms.GroupBox();
            this.checkShowYourProfit = new System.Windows.Forms.CheckBox();
            this.checkDiscountUnit = new System.Windows.Forms.CheckBox();
            this.checkShopPrice = new System.Windows.Forms.CheckBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBoxColumns.SuspendLayout();
            this.groupBoxShow.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxColumns
            // 
            this.groupBoxColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxColumns.Controls.Add(this.labelA4);
            this.groupBoxColumns.Controls.Add(this.comboA4);
            this.groupBoxColumns.Controls.Add(this.labelA5);
            this.groupBoxColumns.Controls.Add(this.comboA5);
            this.groupBoxColumns.Controls.Add(this.labelRoll);
            this.groupBoxColumns.Controls.Add(this.comboRoll);
            this.groupBoxColumns.Controls.Add(this.labelRasmi);
            this.groupBoxColumns.Controls.Add(this.comboRasmi);
            this.groupBoxColumns.Location = new System.Drawing.Point(493, 12);
            this.groupBoxColumns.Name = "groupBoxColumns";
            this.groupBoxColumns.Size = new System.Drawing.Size(420, 175);
            this.groupBoxColumns.TabIndex = 0;
            this.groupBoxColumns.TabStop = false;
            this.groupBoxColumns.Text = "ستون تخفیف در چاپ فاکتور";
            // 
            // labelA4
            // 
            this.labelA4.Location = new System.Drawing.Point(250, 30);
            this.labelA4.Name = "labelA4";
            this.labelA4.Size = new System.Drawing.Size(155, 24);
            this.labelA4.TabIndex = 0;
            this.labelA4.Text = "فاکتور A4:";
            // 
            // comboA4
            // 
            this.comboA4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboA4.Location = new System.Drawing.Point(15, 27);
            this.comboA4.Name = "comboA4";
            this.comboA4.Size = new System.Drawing.Size(225, 24);
            this.comboA4.TabIndex = 1;
            // 
            // labelA5
            // 
            this.labelA5.Location = new System.Drawing.Point(250, 65);
            this.labelA5.Name = "labelA5";
            this.labelA5.Size = new System.Drawing.Size(155, 24);
            this.labelA5.TabIndex = 2;
            this.labelA5.Text = "فاکتور A5:";
            // 
            // comboA5
            // 
            this.comboA5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboA5.Location = new System.Drawing.Point(15, 62);
            this.comboA5.Name = "comboA5";
            this.comboA5.Size = new System.Drawing.Size(225, 24);
            this.comboA5.TabIndex = 3;
            // 
            // labelRoll
            // 
            this.labelRoll.Location = new System.Drawing.Point(250, 100);
            this.labelRoll.Name = "labelRoll";
            this.labelRoll.Size = new System.Drawing.Size(155, 24);
            this.labelRoll.TabIndex = 4;
            this.labelRoll.Text = "فاکتور رول (فیش):";
            // 
            // comboRoll
            // 
            this.comboRoll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRoll.Location = new System.Drawing.Point(15, 97);
            this.comboRoll.Name = "comboRoll";
            this.comboRoll.Size = new System.Drawing.Size(225, 24);
            this.comboRoll.TabIndex = 5;
            // 
            // labelRasmi
            // 
            this.labelRasmi.Location = new System.Drawing.Point(250, 135);
            this.labelRasmi.Name = "labelRasmi";
            this.labelRasmi.Size = new System.Drawing.Size(155, 24);
            this.labelRasmi.TabIndex = 6;
            this.labelRasmi.Text = "فاکتور رسمی:";
            // 
            // comboRasmi
            // 
            this.comboRasmi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRasmi.Location = new System.Drawing.Point(15, 132);
            this.comboRasmi.Name = "comboRasmi";
            this.comboRasmi.Size = new System.Drawing.Size(225, 24);
            this.comboRasmi.TabIndex = 7;
            // 
            // groupBoxShow
            // 
            this.groupBoxShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxShow.Controls.Add(this.checkShowYourProfit);
            this.groupBoxShow.Controls.Add(this.checkDiscountUnit);
            this.groupBoxShow.Controls.Add(this.checkShopPrice);
            this.groupBoxShow.Location = new System.Drawing.Point(493, 200);
            this.groupBoxShow.Name = "groupBoxShow";
            this.groupBoxShow.Size = new System.Drawing.Size(420, 130);
            this.groupBoxShow.TabIndex = 1;
            this.groupBoxShow.TabStop = false;
            this.groupBoxShow.Text = "نمایش در فاکتور";
            // 
            // checkShowYourProfit
            // 
            this.checkShowYourProfit.Location = new System.Drawing.Point(15, 27);
            this.checkShowYourProfit.Name = "checkShowYourProfit";
            this.checkShowYourProfit.Size = new System.Drawing.Size(390, 24);
            this.checkShowYourProfit.TabIndex = 0;
            this.checkShowYourProfit.Text = "سود شما از این خرید";
            // 
            // checkDiscountUnit
            // 
            this.checkDiscountUnit.Location = new System.Drawing.Point(15, 60);
            this.checkDiscountUnit.Name = "checkDiscountUnit";
            this.checkDiscountUnit.Size = new System.Drawing.Size(390, 24);
            this.checkDiscountUnit.TabIndex = 1;
            this.checkDiscountUnit.Text = "تخفیف واحد";
            // 
            // checkShopPrice
            // 
            this.checkShopPrice.Location = new System.Drawing.Point(15, 93);
            this.checkShopPrice.Name = "checkShopPrice";
            this.checkShopPrice.Size = new System.Drawing.Size(390, 24);
            this.checkShopPrice.TabIndex = 2;
            this.checkShopPrice.Text = "قیمت فروشگاه";
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSave.Location = new System.Drawing.Point(12, 405);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(110, 32);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Text = "ذخیره";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // FactorSettings
            // 
            this.Controls.Add(this.groupBoxColumns);
            this.Controls.Add(this.groupBoxShow);
            this.Controls.Add(this.buttonSave);
            this.Name = "FactorSettings";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(925, 478);
            this.groupBoxColumns.ResumeLayout(false);
            this.groupBoxShow.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.SettingsUC
{
    /// <summary>
    /// Settings page for the price barcode values of PriceBarcodes, kept in the Settings row that
    /// DisplayInfo.Read parses as ShowBarcodes.
    /// </summary>
    public class PriceBarcodeSettings : UserControl
    {
        /// <summary>
        /// This is a 1-based position in the Settings row order, as used by
        /// MovadianSettings.SaveSettingsRow.
        /// </summary>
        private const int BarcodeRow = 20;

        private System.ComponentModel.IContainer components;
        private GroupBox groupBoxBarcode;
        private CheckBox checkEnable;
        private Label labelProductID;
        private NumericUpDown numericProductID;
        private Label labelProductAmount;
        private NumericUpDown numericProductAmount;
        private Label labelPreCount;
        private NumericUpDown numericPreCount;
        private Label labelCount;
        private NumericUpDown numericCount;
        private Label labelPostCount;
        private NumericUpDown numericPostCount;
        private Button buttonSave;

        public PriceBarcodeSettings()
        {
            InitializeComponent();
        }

        public void Init()
        {
            checkEnable.Checked = PriceBarcodes.PriceBarcodeEnable;
            // Values are clamped because setting Value outside Minimum..Maximum throws. Negatives
            // become 0 and counts above 30 become 30.
            numericProductID.Value = Math.Max(numericProductID.Minimum, Math.Min(numericProductID.Maximum, PriceBarcodes.ProductID));
            numericProductAmount.Value = Math.Max(numericProductAmount.Minimum, Math.Min(numericProductAmount.Maximum, (decimal)PriceBarcodes.ProductAmount));
            numericPreCount.Value = Math.Max(numericPreCount.Minimum, Math.Min(numericPreCount.Maximum, PriceBarcodes.BarcodePreCount));
            numericCount.Value = Math.Max(numericCount.Minimum, Math.Min(numericCount.Maximum, PriceBarcodes.BarcodeCount));
            numericPostCount.Value = Math.Max(numericPostCount.Minimum, Math.Min(numericPostCount.Maximum, PriceBarcodes.BarcodePostCount));
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The static values change before the write, so they stay changed if the save throws.
            PriceBarcodes.PriceBarcodeEnable = checkEnable.Checked;
            PriceBarcodes.ProductID = (int)numericProductID.Value;
            PriceBarcodes.ProductAmount = (double)numericProductAmount.Value;
            PriceBarcodes.BarcodePreCount = (int)numericPreCount.Value;
            PriceBarcodes.BarcodeCount = (int)numericCount.Value;
            PriceBarcodes.BarcodePostCount = (int)numericPostCount.Value;
            // The field order must match what DisplayInfo.Read parses as ShowBarcodes. Bools are
            // written as "True"/"False", and ProductAmount uses the current culture's decimal
            // separator.
            MovadianSettings.SaveSettingsRow(BarcodeRow, string.Join(Utils.SepRow, PriceBarcodes.PriceBarcodeEnable.ToString(), PriceBarcodes.ProductID.ToString(), PriceBarcodes.ProductAmount.ToString(),
                PriceBarcodes.BarcodePreCount.ToString(), PriceBarcodes.BarcodeCount.ToString(), PriceBarcodes.BarcodePostCount.ToString()));
            MessageBoxFa.Show("تنظیمات بارکد قیمت دار ذخیره شد", "ذخیره", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBoxBarcode = new System.Windows.Forms.GroupBox();
            this.checkEnable = new System.Windows.Forms.CheckBox();
            this.labelProductID = new System.Windows.Forms.Label();
            this.numericProductID = new System.Windows.Forms.NumericUpDown();
            this.labelProductAmount = new System.Windows.Forms.Label();
            this.numericProductAmount = new System.Windows.Forms.NumericUpDown();
            this.labelPreCount = new System.Windows.Forms.Label();
            this.numericPreCount = new System.Windows.Forms.NumericUpDown();
            this.labelCount = new System.Windows.Forms.Label();
            this.numericCount = new System.Windows.Forms.NumericUpDown();
            this.labelPostCount = new System.Windows.Forms.Label();
            this.numericPostCount = new System.Windows.Forms.NumericUpDown();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBoxBarcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericProductID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericProductAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPreCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPostCount)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxBarcode
            // 
            this.groupBoxBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBarcode.Controls.Add(this.checkEnable);
            this.groupBoxBarcode.Controls.Add(this.labelProductID);
            this.groupBoxBarcode.Controls.Add(this.numericProductID);
            this.groupBoxBarcode.Controls.Add(this.labelProductAmount);
            this.groupBoxBarcode.Controls.Add(this.numericProductAmount);
            this.groupBoxBarcode.Controls.Add(this.labelPreCount);
            this.groupBoxBarcode.Controls.Add(this.numericPreCount);
            this.groupBoxBarcode.Controls.Add(this.labelCount);
            this.groupBoxBarcode.Controls.Add(this.numericCount);
            this.groupBoxBarcode.Controls.Add(this.labelPostCount);
            this.groupBoxBarcode.Controls.Add(this.numericPostCount);
            this.groupBoxBarcode.Location = new System.Drawing.Point(493, 12);
            this.groupBoxBarcode.Name = "groupBoxBarcode";
            this.groupBoxBarcode.Size = new System.Drawing.Size(420, 240);
            this.groupBoxBarcode.TabIndex = 0;
            this.groupBoxBarcode.TabStop = false;
            this.groupBoxBarcode.Text = "بارکد قیمت دار";
            // 
            // checkEnable
            // 
            this.checkEnable.Location = new System.Drawing.Point(15, 27);
            this.checkEnable.Name = "checkEnable";
            this.checkEnable.Size = new System.Drawing.Size(390, 24);
            this.checkEnable.TabIndex = 0;
            this.checkEnable.Text = "استفاده از بارکد قیمت دار";
            // 
            // labelProductID
            // 
            this.labelProductID.Location = new System.Drawing.Point(200, 65);
            this.labelProductID.Name = "labelProductID";
            this.labelProductID.Size = new System.Drawing.Size(205, 24);
            this.labelProductID.TabIndex = 1;
            this.labelProductID.Text = "کد کالا:";
            // 
            // numericProductID
            // 
            this.numericProductID.Location = new System.Drawing.Point(15, 62);
            this.numericProductID.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.numericProductID.Name = "numericProductID";
            this.numericProductID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numericProductID.Size = new System.Drawing.Size(175, 24);
            this.numericProductID.TabIndex = 2;
            // 
            // labelProductAmount
            // 
            this.labelProductAmount.Location = new System.Drawing.Point(200, 100);
            this.labelProductAmount.Name = "labelProductAmount";
            this.labelProductAmount.Size = new System.Drawing.Size(205, 24);
            this.labelProductAmount.TabIndex = 3;
            this.labelProductAmount.Text = "مقدار کالا:";
            // 
            // numericProductAmount
            // 
            this.numericProductAmount.DecimalPlaces = 3;
            this.numericProductAmount.Location = new System.Drawing.Point(15, 97);
            this.numericProductAmount.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.numericProductAmount.Name = "numericProductAmount";
            this.numericProductAmount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numericProductAmount.Size = new System.Drawing.Size(175, 24);
            this.numericProductAmount.TabIndex = 4;
            // 
            // labelPreCount
            // 
            this.labelPreCount.Location = new System.Drawing.Point(200, 135);
            this.labelPreCount.Name = "labelPreCount";
            this.labelPreCount.Size = new System.Drawing.Size(205, 24);
            this.labelPreCount.TabIndex = 5;
            this.labelPreCount.Text = "تعداد ارقام پیشوند:";
            // 
            // numericPreCount
            // 
            this.numericPreCount.Location = new System.Drawing.Point(15, 132);
            this.numericPreCount.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.numericPreCount.Name = "numericPreCount";
            this.numericPreCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numericPreCount.Size = new System.Drawing.Size(175, 24);
            this.numericPreCount.TabIndex = 6;
            // 
            // labelCount
            // 
            this.labelCount.Location = new System.Drawing.Point(200, 170);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(205, 24);
            this.labelCount.TabIndex = 7;
            this.labelCount.Text = "تعداد ارقام بارکد:";
            // 
            // numericCount
            // 
            this.numericCount.Location = new System.Drawing.Point(15, 167);
            this.numericCount.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.numericCount.Name = "numericCount";
            this.numericCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numericCount.Size = new System.Drawing.Size(175, 24);
            this.numericCount.TabIndex = 8;
            // 
            // labelPostCount
            // 
            this.labelPostCount.Location = new System.Drawing.Point(200, 205);
            this.labelPostCount.Name = "labelPostCount";
            this.labelPostCount.Size = new System.Drawing.Size(205, 24);
            this.labelPostCount.TabIndex = 9;
            this.labelPostCount.Text = "تعداد ارقام پسوند:";
            // 
            // numericPostCount
            // 
            this.numericPostCount.Location = new System.Drawing.Point(15, 202);
            this.numericPostCount.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.numericPostCount.Name = "numericPostCount";
            this.numericPostCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.numericPostCount.Size = new System.Drawing.Size(175, 24);
            this.numericPostCount.TabIndex = 10;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSave.Location = new System.Drawing.Point(12, 405);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(110, 32);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "ذخیره";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // PriceBarcodeSettings
            // 
            this.Controls.Add(this.groupBoxBarcode);
            this.Controls.Add(this.buttonSave);
            this.Name = "PriceBarcodeSettings";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(925, 478);
            this.groupBoxBarcode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericProductID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericProductAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPreCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPostCount)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * A dialog that shows an analog clock, today's date formatted by three calendar helpers, and a
 * live time label. The constructor builds the controls and starts the timer, Load fills the date
 * labels once, and each timer tick refreshes only the time text.
 */
namespace LorreRix.Tools {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ValdaLor.AnalogClock;
    using ValdaLor.Classes;
    using ValdaLor.Forms;

    public class ZamanForm : LocalProForm
    {
        private System.ComponentModel.IContainer components;
        private Button btnOk;
        private Clock clock1;
        private Label DateNow;
        private Label EnglishDate;
        private Label IslamicDate;
        private Label TimeNow;
        private Timer timer1;

        public ZamanForm()
        {
            this.InitializeComponent();
            this.Init();
            // Fonts can only be applied after InitializeComponent creates the labels; EnglishDate
            // keeps its designer font.
            this.DateNow.Font = ControlTools.GetSoftwareFontSmall();
            this.IslamicDate.Font = ControlTools.GetSoftwareFontSmall();
            this.TimeNow.Font = ControlTools.GetSoftwareFontSmall();
            // TimeNow shows its placeholder text until the first tick.
            this.timer1.Start();
        }

        private void ZamanForm_Load(object sender, EventArgs e)
        {
            this.clock1.UtcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            // The dates are computed once at load, so they are not refreshed past midnight while
            // the form stays open.
            this.DateNow.Text = CalendarHelpers.Formatter.GetPersianDay(DateTime.Today) + @" — " + " " + CalendarHelpers.Formatter.GetLongPersianDate(DateTime.Today);
            this.EnglishDate.Text = DateTime.Today.ToLongDateString();
            this.IslamicDate.Text = Zaman.GetQamariDay(DateTime.Today) + @" — " + " " + Zaman.GetLongQamariDate(DateTime.Today);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // "T" is the current culture's long time pattern.
            this.TimeNow.Text = DateTime.Now.ToString("T");
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns timer1, so disposing it stops and releases the timer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOk = new Button();
            this.clock1 = new Clock();
            this.DateNow = new Label();
            this.EnglishDate = new Label();
            this.IslamicDate = new Label();
            this.TimeNow = new Label();
            this.timer1 = new Timer(this.components);
            base.SuspendLayout();
            this.btnClose.FlatAppearance.BorderColor = Color.White;
            this.lblFormName.BackColor = SystemColors.Control;
            this.btnOk.DialogResult = DialogResult.Cancel;
            this.btnOk.Location = new Point(0x139, 0xeb);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0x4b, 0x17);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "انصرف";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.clock1.AccessibleDescription = "";
            this.clock1.AccessibleName = "";
            this.clock1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.clock1.BackColor = Color.White;
            this.clock1.BigMarkers = new Marker[] { new Marker("90", 90f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 60f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 30f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 0f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 330f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 300f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 270f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 240f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 210f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 180f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 150f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 120f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.06f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null) };
            this.clock1.BorderStyle = BorderStyles.None;
            this.clock1.CenterPoint.Color = Color.White;
            this.clock1.CenterPoint.PaintAttributes = new PaintAttributes(PaintObject.Fill, 1f);
            this.clock1.CenterPoint.RelativeRadius = 0.03f;
            this.clock1.CenterPoint.Tag = null;
            this.clock1.HourHand.PaintAttributes = new PaintAttributes(PaintObject.Fill, 1f);
            this.clock1.HourHand.RelativeRadius = 0.6f;
            this.clock1.HourHand.Tag = null;
            this.clock1.HourHand.Width = 4f;
            this.clock1.Location = new Point(0x15, 0x48);
            this.clock1.MinuteHand.PaintAttributes = new PaintAttributes(PaintObject.Fill, 1f);
            this.clock1.MinuteHand.RelativeRadius = 0.8f;
            this.clock1.MinuteHand.Tag = null;
            this.clock1.MinuteHand.Width = 3f;
            this.clock1.Name = "clock1";
            this.clock1.SecondHand.Color = Color.Red;
            this.clock1.SecondHand.PaintAttributes = new PaintAttributes(PaintObject.Fill, 1f);
            this.clock1.SecondHand.RelativeRadius = 0.9f;
            this.clock1.SecondHand.Tag = null;
            this.clock1.SecondHand.Width = 2f;
            this.clock1.Size = new Size(130, 130);
            this.clock1.SmallMarkers = new Marker[] { new Marker("90", 90f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 84f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 78f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 72f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 66f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 60f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 54f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 48f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 42f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 36f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 30f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 24f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 18f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 12f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 6f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 0f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 354f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 348f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 342f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 336f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 330f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 324f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 318f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 312f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 306f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 300f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 294f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 288f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 282f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 276f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 270f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 264f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 258f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 252f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 246f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 240f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 234f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 228f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 222f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 216f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 210f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 204f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 198f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 192f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 186f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 180f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 174f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 168f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 162f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 156f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 150f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 144f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 138f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 132f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 126f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 120f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 114f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 108f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 102f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null), new Marker("90", 96f, Color.Black, MarkerStyle.Shape, true, 65, 1f, 0.03f, 1f, new PaintAttributes(PaintObject.Fill, 1f), SmoothMode.AntiAlias, null) };
            this.clock1.Symbols = new Symbol[] { new Symbol("90", 90f, "12", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 0, true, true, SymbolStyle.Shape, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null), new Symbol("90", 60f, "1", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 1, true, true, SymbolStyle.Shape, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null), new Symbol("90", 30f, "2", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 2, true, true, SymbolStyle.Shape, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null), new Symbol("90", 0f, "3", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 3, true, true, SymbolStyle.Shape, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null), new Symbol("90", 330f, "4", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 4, true, true, SymbolStyle.Shape, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null), new Symbol("90", 300f, "5", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 5, true, true, SymbolStyle.Shape, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null), new Symbol("90", 270f, "6", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 6, true, true, SymbolStyle.Shape, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null), new Symbol("90", 240f, "7", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 7, true, true, SymbolStyle.Shape, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null), new Symbol("90", 210f, "8", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 8, true, true, SymbolStyle.Shape, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null), new Symbol("90", 180f, "9", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 9, true, true, SymbolStyle.Shape, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null), new Symbol("90", 150f, "10", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 10, true, true, SymbolStyle.Shape, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null), new Symbol("90", 120f, "11", new Font("Tahoma", 9.75f, FontStyle.Bold), Color.Black, new Point(1, 1), 11, true, true, SymbolStyle.Shape, 65f, 0.82f, System.Drawing.Text.TextRenderingHint.SystemDefault, null) };
            this.clock1.TabIndex = 0x10;
            this.clock1.TabStop = false;
            this.clock1.Tag = "";
            this.DateNow.Location = new Point(0xa8, 0x41);
            this.DateNow.Name = "DateNow";
            this.DateNow.Size = new Size(220, 30);
            this.DateNow.TabIndex = 0x11;
            this.DateNow.Text = "14:45:45";
            this.DateNow.TextAlign = ContentAlignment.MiddleCenter;
            this.EnglishDate.Font = new Font("B Zar", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.EnglishDate.Location = new Point(0xa8, 0x6a);
            this.EnglishDate.Name = "EnglishDate";
            this.EnglishDate.Size = new Size(220, 30);
            this.EnglishDate.TabIndex = 0x11;
            this.EnglishDate.Text = "14:45:45";
            this.EnglishDate.TextAlign = ContentAlignment.MiddleCenter;
            this.IslamicDate.Location = new Point(0xa8, 0x93);
            this.IslamicDate.Name = "IslamicDate";
            this.IslamicDate.Size = new Size(220, 30);
            this.IslamicDate.TabIndex = 0x11;
            this.IslamicDate.Text = "14:45:45";
            this.IslamicDate.TextAlign = ContentAlignment.MiddleCenter;
            this.TimeNow.Location = new Point(0xa8, 0xbc);
            this.TimeNow.Name = "TimeNow";
            this.TimeNow.Size = new Size(220, 30);
            this.TimeNow.TabIndex = 0x11;
            this.TimeNow.Text = "14:45:45";
            this.TimeNow.TextAlign = ContentAlignment.MiddleCenter;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btnOk;
            base.ClientSize = new Size(400, 270);
            base.Controls.Add(this.TimeNow);
            base.Controls.Add(this.IslamicDate);
            base.Controls.Add(this.EnglishDate);
            base.Controls.Add(this.DateNow);
            base.Controls.Add(this.clock1);
            base.Controls.Add(this.btnOk);
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ZamanForm";
            this.Text = "تنظیمات";
            base.Load += new EventHandler(this.ZamanForm_Load);
            base.Controls.SetChildIndex(this.btnOk, 0);
            base.Controls.SetChildIndex(this.lblFormName, 0);
            base.Controls.SetChildIndex(this.btnClose, 0);
            base.Controls.SetChildIndex(this.lblSep, 0);
            base.Controls.SetChildIndex(this.clock1, 0);
            base.Controls.SetChildIndex(this.DateNow, 0);
            base.Controls.SetChildIndex(this.EnglishDate, 0);
            base.Controls.SetChildIndex(this.IslamicDate, 0);
            base.Controls.SetChildIndex(this.TimeNow, 0);
            base.ResumeLayout(false);
        }
    }
}

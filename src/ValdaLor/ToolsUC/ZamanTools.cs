/*
 * Shows today's date three ways (DateFormatter's Persian string with weekday, the Gregorian long
 * date, Zaman's lunar date), a ticking time label and an analog clock. The constructor fills the
 * date labels once through Init, then starts TmrZaman, whose ticks rewrite only the time.
 */
using ValdaLor.Classes;

using System;
using System.Windows.Forms;

using Formatters;

using ValdaLor.AnalogClock;

namespace ValdaLor.ToolsUC
{
    public class ZamanTools : UserControl
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMasehi;
        private System.Windows.Forms.Label label3;
        private Clock clock1;
        private System.Windows.Forms.Timer TmrZaman;

        public ZamanTools()
        {

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Must follow InitializeComponent, which creates the labels and clock that Init writes
            // to.
            Init();
            label3.Font      = ControlTools.GetSoftwareFontSmall();
            label1.Font      = ControlTools.GetSoftwareFontSmall();
            label2.Font      = ControlTools.GetSoftwareFontSmall();

            TmrZaman.Start();
        }
        public  void Init()
        {
            // The offset and dates are read once per call, so they go stale past midnight or a
            // daylight-saving change until Init runs again.
            clock1.UtcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            label3.Text = DateFormatter.ToPersianDateString(DateTime.Today) 
                + "   " + DateFormatter.GetDayOfWeekName(DateTime.Today);
            lblMasehi.Text = DateTime.Today.ToLongDateString();
            label1.Text = Zaman.GetQamariDay(DateTime.Today) + "   " + Zaman.GetLongQamariDate(DateTime.Today);
        }

        private void TmrZaman_Tick(object sender, EventArgs e)
        {
            // No Interval is set, so the Windows Forms default of 100 ms applies.
            label2.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // TmrZaman was created with this container, so disposing it also releases the
                // timer.
                if ( components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMasehi = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.clock1 = new Clock();
            this.TmrZaman = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblMasehi);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.clock1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(447, 210);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(18, 149);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(220, 30);
            this.label2.TabIndex = 19;
            this.label2.Text = "ساعت";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(18, 108);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(220, 30);
            this.label1.TabIndex = 20;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMasehi
            // 
            this.lblMasehi.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMasehi.Location = new System.Drawing.Point(18, 67);
            this.lblMasehi.Name = "lblMasehi";
            this.lblMasehi.Size = new System.Drawing.Size(220, 30);
            this.lblMasehi.TabIndex = 21;
            this.lblMasehi.Text = "label1";
            this.lblMasehi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(18, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(220, 30);
            this.label3.TabIndex = 22;
            this.label3.Text = "label3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // clock1
            // 
            this.clock1.AccessibleDescription = "";
            this.clock1.AccessibleName = "";
            this.clock1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.clock1.BackColor = System.Drawing.Color.White;
            this.clock1.BigMarkers = new Marker[] {
        new Marker("0", 90F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.06F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("5", 60F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.06F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("10", 30F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.06F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("15", 0F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.06F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("20", 330F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.06F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("25", 300F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.06F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("30", 270F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.06F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("35", 240F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.06F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("40", 210F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.06F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("45", 180F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.06F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("50", 150F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.06F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("55", 120F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.06F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null)};
            this.clock1.BorderStyle = ValdaLor.AnalogClock.BorderStyles.Raised;
            this.clock1.CenterPoint.Color = System.Drawing.Color.White;
            this.clock1.CenterPoint.PaintAttributes = new PaintAttributes(PaintObject.Fill, 1F);
            this.clock1.CenterPoint.RelativeRadius = 0.03F;
            this.clock1.CenterPoint.Tag = null;
            this.clock1.HourHand.PaintAttributes = new PaintAttributes(PaintObject.Fill, 1F);
            this.clock1.HourHand.RelativeRadius = 0.6F;
            this.clock1.HourHand.Tag = null;
            this.clock1.HourHand.Width = 4F;
            this.clock1.Location = new System.Drawing.Point(295, 34);
            this.clock1.MinuteHand.PaintAttributes = new PaintAttributes(PaintObject.Fill, 1F);
            this.clock1.MinuteHand.RelativeRadius = 0.8F;
            this.clock1.MinuteHand.Tag = null;
            this.clock1.MinuteHand.Width = 3F;
            this.clock1.Name = "clock1";
            this.clock1.SecondHand.Color = System.Drawing.Color.Red;
            this.clock1.SecondHand.PaintAttributes = new PaintAttributes(PaintObject.Fill, 1F);
            this.clock1.SecondHand.RelativeRadius = 0.9F;
            this.clock1.SecondHand.Tag = null;
            this.clock1.SecondHand.Width = 2F;
            this.clock1.Size = new System.Drawing.Size(130, 130);
            this.clock1.SmallMarkers = new Marker[] {
        new Marker("o1", 90F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 84F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 78F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 72F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 66F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("2", 60F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 54F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 48F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 42F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 36F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 30F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 24F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 18F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 12F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 6F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 0F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 354F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 348F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 342F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 336F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 330F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 324F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 318F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 312F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 306F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 300F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 294F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 288F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 282F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 276F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 270F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 264F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 258F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 252F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 246F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 240F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 234F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 228F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 222F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 216F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 210F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 204F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 198F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 192F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 186F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 180F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 174F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 168F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 162F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 156F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 150F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 144F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 138F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 132F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 126F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 120F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 114F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 108F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 102F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null),
        new Marker("", 96F, System.Drawing.Color.Black, MarkerStyle.Rectangle, true, 65F, 1F, 0.03F, 1F, new PaintAttributes(PaintObject.Fill, 1F), SmoothMode.AntiAlias, null)};
            this.clock1.Symbols = new Symbol[] {
        new Symbol("3", 90F, "12", new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 0, true, true, SymbolStyle.Regular, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new Symbol("12", 60F, "1", new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 1, true, true, SymbolStyle.Regular, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new Symbol("9", 30F, "2", new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 2, true, true, SymbolStyle.Regular, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new Symbol("6", 0F, "3", new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 3, true, true, SymbolStyle.Regular, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new Symbol("5", 330F, "4", new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 4, true, true, SymbolStyle.Regular, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new Symbol("4", 300F, "5", new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 5, true, true, SymbolStyle.Regular, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new Symbol("3", 270F, "6", new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 6, true, true, SymbolStyle.Regular, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new Symbol("2", 240F, "7", new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 7, true, true, SymbolStyle.Regular, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new Symbol("1", 210F, "8", new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 8, true, true, SymbolStyle.Regular, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new Symbol("11", 180F, "9", new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 9, true, true, SymbolStyle.Regular, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new Symbol("10", 150F, "10", new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 10, true, true, SymbolStyle.Regular, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null),
        new Symbol("9", 120F, "11", new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold), System.Drawing.Color.Black, new System.Drawing.Point(1, 1), 11, true, true, SymbolStyle.Regular, 65F, 0.82F, System.Drawing.Text.TextRenderingHint.SystemDefault, null)};
            this.clock1.TabIndex = 18;
            this.clock1.TabStop = false;
            this.clock1.Tag = "";
            // 
            // TmrZaman
            // 
            this.TmrZaman.Tick += new System.EventHandler(this.TmrZaman_Tick);
            // 
            // ZamanTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ZamanTools";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(447, 210);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

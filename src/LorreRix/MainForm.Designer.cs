namespace LorreRix
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.Components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuItem01 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem02 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem04 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem05 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem06 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem07 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem08 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem09 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem138 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem139 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem140 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem141 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem129 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem31 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem32 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem33 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem34 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem35 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem86 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem36 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem37 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem38 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem39 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem40 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem84 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem41 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem42 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem43 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem97 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem85 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem44 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem45 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem46 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem47 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem48 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem49 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem52 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem53 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem54 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem55 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem56 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem57 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem58 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem59 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem60 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem61 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem62 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem63 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem64 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem65 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem66 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem67 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem68 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem69 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem70 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem71 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem72 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem73 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem74 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem75 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem77 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem78 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem79 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem80 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem81 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem82 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem83 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem87 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem88 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem89 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem90 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem91 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem92 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem93 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem94 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem95 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem96 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem98 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem99 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem100 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem101 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem102 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem103 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem104 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem105 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem106 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem107 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem108 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem109 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem110 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem111 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem112 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem145 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem124 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem127 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem76 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem03 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem126 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem128 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem113 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem114 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem125 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem130 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem131 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem132 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem133 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem134 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem135 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem136 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem137 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem143 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem144 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem146 = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem50 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem147 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem148 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem149 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem150 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem151 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem152 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem153 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem154 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem115 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem116 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem117 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem118 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem119 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem120 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem121 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem122 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem123 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem142 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem155 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem156 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem157 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem158 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem159 = new System.Windows.Forms.ToolStripMenuItem();
            this.MainToolbar = new System.Windows.Forms.ToolStrip();
            this.ToolButton01 = new System.Windows.Forms.ToolStripButton();
            this.ToolButton02 = new System.Windows.Forms.ToolStripButton();
            this.ToolButton03 = new System.Windows.Forms.ToolStripButton();
            this.ToolButton04 = new System.Windows.Forms.ToolStripButton();
            this.ToolButton08 = new System.Windows.Forms.ToolStripButton();
            this.ToolButton05 = new System.Windows.Forms.ToolStripButton();
            this.ToolButton06 = new System.Windows.Forms.ToolStripButton();
            this.ToolButton07 = new System.Windows.Forms.ToolStripButton();
            this.ToolButton09 = new System.Windows.Forms.ToolStripButton();
            this.ToolButton10 = new System.Windows.Forms.ToolStripButton();
            this.ToolButton12 = new System.Windows.Forms.ToolStripButton();
            this.ToolButton11 = new System.Windows.Forms.ToolStripButton();
            this.MainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.DateStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel02 = new System.Windows.Forms.ToolStripStatusLabel();
            this.UserNameLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.LicenseDaysLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.LastLoginLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.TrialLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.NameLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.NameTextLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel06 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ChildTabStrip = new ValdaLor.MdiTabStrip.MdiTabStrip();
            this.ImageContextMenu = new System.Windows.Forms.ContextMenuStrip(this.Components);
            this.TabContextMenu = new System.Windows.Forms.ContextMenuStrip(this.Components);
            this.TrayIcon = new System.Windows.Forms.NotifyIcon(this.Components);
            this.ClockWidget = new ValdaLor.AnalogClock.Clock();
            this.menuStrip1.SuspendLayout();
            this.MainToolbar.SuspendLayout();
            this.MainStatusStrip.SuspendLayout();
            this.ImageContextMenu.SuspendLayout();
            this.TabContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem01,
            this.MenuItem02,
            this.MenuItem04,
            this.MenuItem05,
            this.MenuItem06,
            this.MenuItem07,
            this.MenuItem08,
            this.MenuItem09,
            this.MenuItem11,
            this.MenuItem12,
            this.MenuItem13,
            this.MenuItem14,
            this.MenuItem138,
            this.MenuItem139,
            this.MenuItem140,
            this.MenuItem141});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.MdiWindowListItem = this.MenuItem13;
            // 
            // MenuItem01
            // 
            this.MenuItem01.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem15,
            this.MenuItem16,
            this.MenuItem129,
            this.MenuItem17,
            this.MenuItem18,
            this.MenuItem19,
            this.MenuItem20,
            this.MenuItem21,
            this.MenuItem22,
            this.MenuItem23,
            this.MenuItem24,
            this.MenuItem25});
            this.MenuItem01.Name = "MenuItem01";
            this.MenuItem01.Text = "اطلاعات پایه";
            // 
            // MenuItem15
            // 
            this.MenuItem15.Name = "MenuItem15";
            this.MenuItem15.Text = "اشخاص";
            this.MenuItem15.Tag = Strings.StringDecoder.Decode(unchecked(-(-1834076297)) ^ 1834193277);
            this.MenuItem15.Click += new System.EventHandler(this.OpenPersonList);
            // 
            // MenuItem16
            // 
            this.MenuItem16.Name = "MenuItem16";
            this.MenuItem16.Text = "گروه‌های اشخاص";
            this.MenuItem16.Tag = Strings.StringDecoder.Decode(-653010601 ^ -653163709);
            this.MenuItem16.Click += new System.EventHandler(this.OpenPersonGroupList);
            // 
            // MenuItem129
            // 
            this.MenuItem129.Name = "MenuItem129";
            this.MenuItem129.Text = "کاربران و دسترسی‌ها";
            this.MenuItem129.Click += new System.EventHandler(this.OpenUserList);
            // 
            // MenuItem17
            // 
            this.MenuItem17.Name = "MenuItem17";
            this.MenuItem17.Text = "دفترچه تلفن";
            this.MenuItem17.Tag = Strings.StringDecoder.Decode(259291438 ^ 259399578);
            this.MenuItem17.Click += new System.EventHandler(this.OpenTellList);
            // 
            // MenuItem18
            // 
            this.MenuItem18.Name = "MenuItem18";
            this.MenuItem18.Text = "بانک‌ها";
            this.MenuItem18.Tag = Strings.StringDecoder.Decode(-45228902 ^ -45119836);
            this.MenuItem18.Click += new System.EventHandler(this.OpenBankList);
            // 
            // MenuItem19
            // 
            this.MenuItem19.Name = "MenuItem19";
            this.MenuItem19.Text = "حساب‌های بانکی";
            this.MenuItem19.Tag = Strings.StringDecoder.Decode(~1747317020 ^ -1747424781);
            this.MenuItem19.Click += new System.EventHandler(this.OpenAllBankList);
            // 
            // MenuItem20
            // 
            this.MenuItem20.Name = "MenuItem20";
            this.MenuItem20.Text = "دسته‌چک‌ها";
            this.MenuItem20.Tag = Strings.StringDecoder.Decode(-170350901 ^ -170197549);
            this.MenuItem20.Click += new System.EventHandler(this.OpenCheckbookList);
            // 
            // MenuItem21
            // 
            this.MenuItem21.Name = "MenuItem21";
            this.MenuItem21.Text = "دستگاه‌های کارتخوان";
            this.MenuItem21.Tag = Strings.StringDecoder.Decode(1919819027 ^ -1045401791 ^ -1277417300);
            this.MenuItem21.Click += new System.EventHandler(this.OpenPosList);
            // 
            // MenuItem22
            // 
            this.MenuItem22.Name = "MenuItem22";
            this.MenuItem22.Text = "انواع هزینه";
            this.MenuItem22.Tag = Strings.StringDecoder.Decode(-170350901 ^ -170197921);
            this.MenuItem22.Click += new System.EventHandler(this.OpenCostTypeList);
            // 
            // MenuItem23
            // 
            this.MenuItem23.Name = "MenuItem23";
            this.MenuItem23.Text = "انواع درآمد";
            this.MenuItem23.Tag = Strings.StringDecoder.Decode(unchecked(-(-1834076297)) ^ 1834193457);
            this.MenuItem23.Click += new System.EventHandler(this.OpenIncomeTypeList);
            // 
            // MenuItem24
            // 
            this.MenuItem24.Name = "MenuItem24";
            this.MenuItem24.Text = "خدمات";
            this.MenuItem24.Tag = Strings.StringDecoder.Decode(-887516904 ^ 710915241 ^ -515604951);
            this.MenuItem24.Click += new System.EventHandler(this.OpenServiceList);
            // 
            // MenuItem25
            // 
            this.MenuItem25.Name = "MenuItem25";
            this.MenuItem25.Text = "حمل و نقل";
            this.MenuItem25.Tag = Strings.StringDecoder.Decode(-378817279 ^ -378934907);
            this.MenuItem25.Click += new System.EventHandler(this.OpenTransitList);
            // 
            // MenuItem02
            // 
            this.MenuItem02.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem26,
            this.MenuItem27,
            this.MenuItem28,
            this.MenuItem29,
            this.MenuItem30,
            this.MenuItem31,
            this.MenuItem32,
            this.MenuItem33,
            this.MenuItem34,
            this.MenuItem35,
            this.MenuItem86,
            this.MenuItem36,
            this.MenuItem37,
            this.MenuItem38,
            this.MenuItem39});
            this.MenuItem02.Name = "MenuItem02";
            this.MenuItem02.Text = "کالا و انبار";
            // 
            // MenuItem26
            // 
            this.MenuItem26.Name = "MenuItem26";
            this.MenuItem26.Text = "کالاها";
            this.MenuItem26.Tag = Strings.StringDecoder.Decode(-378817279 ^ -378933641);
            this.MenuItem26.Click += new System.EventHandler(this.OpenProductList);
            // 
            // MenuItem27
            // 
            this.MenuItem27.Name = "MenuItem27";
            this.MenuItem27.Text = "گروه‌های کالا";
            this.MenuItem27.Tag = Strings.StringDecoder.Decode(-186331871 ^ -186214881);
            this.MenuItem27.Click += new System.EventHandler(this.OpenProductGroupList);
            // 
            // MenuItem28
            // 
            this.MenuItem28.Name = "MenuItem28";
            this.MenuItem28.Text = "زیرگروه‌های کالا";
            this.MenuItem28.Tag = Strings.StringDecoder.Decode(153462028 ^ -1924566171 ^ -2073129675);
            this.MenuItem28.Click += new System.EventHandler(this.OpenSubProductList);
            // 
            // MenuItem29
            // 
            this.MenuItem29.Name = "MenuItem29";
            this.MenuItem29.Text = "واحدها";
            this.MenuItem29.Tag = unchecked(Strings.StringDecoder.Decode(1394004284 ^ 1393855334));
            this.MenuItem29.Click += new System.EventHandler(this.OpenUnitList);
            // 
            // MenuItem30
            // 
            this.MenuItem30.Name = "MenuItem30";
            this.MenuItem30.Text = "انبارها";
            this.MenuItem30.Tag = Strings.StringDecoder.Decode(1396272837 ^ 1396389043);
            this.MenuItem30.Click += new System.EventHandler(this.OpenStoreList);
            // 
            // MenuItem31
            // 
            this.MenuItem31.Name = "MenuItem31";
            this.MenuItem31.Text = "موجودی انبارها";
            this.MenuItem31.Tag = Strings.StringDecoder.Decode(-525825885 ^ -525675649);
            this.MenuItem31.Click += new System.EventHandler(this.OpenStoreProductList);
            // 
            // MenuItem32
            // 
            this.MenuItem32.Name = "MenuItem32";
            this.MenuItem32.Text = "رسید ورود به انبار";
            this.MenuItem32.Tag = unchecked(Strings.StringDecoder.Decode(-1182281814 + -1661086953 ^ 1451753161));
            this.MenuItem32.Click += new System.EventHandler(this.OpenEnterWarehouseList);
            // 
            // MenuItem33
            // 
            this.MenuItem33.Name = "MenuItem33";
            this.MenuItem33.Text = "حواله خروج از انبار";
            this.MenuItem33.Tag = Strings.StringDecoder.Decode(423652133 ^ 423769859);
            this.MenuItem33.Click += new System.EventHandler(this.OpenExitWarehouseList);
            // 
            // MenuItem34
            // 
            this.MenuItem34.Name = "MenuItem34";
            this.MenuItem34.Text = "برگشت به انبار";
            this.MenuItem34.Click += new System.EventHandler(this.OpenInBackWarehouseList);
            // 
            // MenuItem35
            // 
            this.MenuItem35.Name = "MenuItem35";
            this.MenuItem35.Text = "برگشت از انبار";
            this.MenuItem35.Click += new System.EventHandler(this.OpenOutBackWarehouseList);
            // 
            // MenuItem86
            // 
            this.MenuItem86.Name = "MenuItem86";
            this.MenuItem86.Text = "خروج سریع از انبار";
            this.MenuItem86.Click += new System.EventHandler(this.OpenExitAddFast);
            // 
            // MenuItem36
            // 
            this.MenuItem36.Name = "MenuItem36";
            this.MenuItem36.Text = "انتقال بین انبارها";
            this.MenuItem36.Tag = Strings.StringDecoder.Decode(687437100 << 2 ^ -1545106558);
            this.MenuItem36.Click += new System.EventHandler(this.OpenTransferList);
            // 
            // MenuItem37
            // 
            this.MenuItem37.Name = "MenuItem37";
            this.MenuItem37.Text = "درخواست کالا";
            this.MenuItem37.Tag = unchecked(Strings.StringDecoder.Decode(~-1684291707 ^ 1684413610));
            this.MenuItem37.Click += new System.EventHandler(this.OpenRequestList);
            // 
            // MenuItem38
            // 
            this.MenuItem38.Name = "MenuItem38";
            this.MenuItem38.Text = "فرمول‌های تولید";
            this.MenuItem38.Tag = Strings.StringDecoder.Decode(1326547134 ^ 1326701316);
            this.MenuItem38.Click += new System.EventHandler(this.OpenFormulaList);
            // 
            // MenuItem39
            // 
            this.MenuItem39.Name = "MenuItem39";
            this.MenuItem39.Text = "تولید";
            this.MenuItem39.Tag = Strings.StringDecoder.Decode(unchecked(938169577 - 1329908945) ^ -391850818);
            this.MenuItem39.Click += new System.EventHandler(this.OpenManufactureList);
            // 
            // MenuItem04
            // 
            this.MenuItem04.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem40,
            this.MenuItem84,
            this.MenuItem41,
            this.MenuItem42,
            this.MenuItem43,
            this.MenuItem97,
            this.MenuItem85});
            this.MenuItem04.Name = "MenuItem04";
            this.MenuItem04.Text = "فاکتورها";
            // 
            // MenuItem40
            // 
            this.MenuItem40.Name = "MenuItem40";
            this.MenuItem40.Text = "فاکتورهای خرید";
            this.MenuItem40.Tag = Strings.StringDecoder.Decode(unchecked(2060864798 + -2002766996) ^ 57990558);
            this.MenuItem40.Click += new System.EventHandler(this.OpenBuyFactorList);
            // 
            // MenuItem84
            // 
            this.MenuItem84.Name = "MenuItem84";
            this.MenuItem84.Text = "فاکتورهای فروش";
            this.MenuItem84.Click += new System.EventHandler(this.OpenSellFactorList);
            // 
            // MenuItem41
            // 
            this.MenuItem41.Name = "MenuItem41";
            this.MenuItem41.Text = "پیش فاکتورها";
            this.MenuItem41.Click += new System.EventHandler(this.OpenPreSellFactorList);
            // 
            // MenuItem42
            // 
            this.MenuItem42.Name = "MenuItem42";
            this.MenuItem42.Text = "فاکتورهای برگشت از فروش";
            this.MenuItem42.Tag = Strings.StringDecoder.Decode(unchecked(1481348200 + 1535474528) ^ -1277996380);
            this.MenuItem42.Click += new System.EventHandler(this.OpenReturnFactorList);
            // 
            // MenuItem43
            // 
            this.MenuItem43.Name = "MenuItem43";
            this.MenuItem43.Text = "فاکتورهای برگشت از خرید";
            this.MenuItem43.Tag = Strings.StringDecoder.Decode(1091804875 ^ 1091683143);
            this.MenuItem43.Click += new System.EventHandler(this.OpenBackFactorList);
            // 
            // MenuItem97
            // 
            this.MenuItem97.Name = "MenuItem97";
            this.MenuItem97.Text = "فروش سریع";
            this.MenuItem97.Click += new System.EventHandler(this.OpenQuickSellForm);
            // 
            // MenuItem85
            // 
            this.MenuItem85.Name = "MenuItem85";
            this.MenuItem85.Text = "فروش فوری";
            this.MenuItem85.Click += new System.EventHandler(this.OpenSellAddFast);
            // 
            // MenuItem05
            // 
            this.MenuItem05.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem44,
            this.MenuItem45,
            this.MenuItem46,
            this.MenuItem47,
            this.MenuItem48,
            this.MenuItem49,
            this.MenuItem52,
            this.MenuItem53,
            this.MenuItem54,
            this.MenuItem55,
            this.MenuItem56,
            this.MenuItem57,
            this.MenuItem58,
            this.MenuItem59});
            this.MenuItem05.Name = "MenuItem05";
            this.MenuItem05.Text = "امور مالی";
            // 
            // MenuItem44
            // 
            this.MenuItem44.Name = "MenuItem44";
            this.MenuItem44.Text = "دریافت‌ها";
            this.MenuItem44.Click += new System.EventHandler(this.OpenReceivedList);
            // 
            // MenuItem45
            // 
            this.MenuItem45.Name = "MenuItem45";
            this.MenuItem45.Text = "پرداخت‌ها";
            this.MenuItem45.Click += new System.EventHandler(this.OpenPayList);
            // 
            // MenuItem46
            // 
            this.MenuItem46.Name = "MenuItem46";
            this.MenuItem46.Text = "هزینه‌ها";
            this.MenuItem46.Click += new System.EventHandler(this.OpenCostList);
            // 
            // MenuItem47
            // 
            this.MenuItem47.Name = "MenuItem47";
            this.MenuItem47.Text = "درآمدها";
            this.MenuItem47.Click += new System.EventHandler(this.OpenIncomeList);
            // 
            // MenuItem48
            // 
            this.MenuItem48.Name = "MenuItem48";
            this.MenuItem48.Text = "برداشت‌ها";
            this.MenuItem48.Click += new System.EventHandler(this.OpenHarvestFinancialList);
            // 
            // MenuItem49
            // 
            this.MenuItem49.Name = "MenuItem49";
            this.MenuItem49.Text = "سرمایه‌گذاری‌ها";
            this.MenuItem49.Click += new System.EventHandler(this.OpenFundFinancialList);
            // 
            // MenuItem52
            // 
            this.MenuItem52.Name = "MenuItem52";
            this.MenuItem52.Text = "بدهکاران";
            this.MenuItem52.Click += new System.EventHandler(this.OpenDebtorList);
            // 
            // MenuItem53
            // 
            this.MenuItem53.Name = "MenuItem53";
            this.MenuItem53.Text = "بستانکاران";
            this.MenuItem53.Click += new System.EventHandler(this.OpenCreditorList);
            // 
            // MenuItem54
            // 
            this.MenuItem54.Name = "MenuItem54";
            this.MenuItem54.Text = "چک‌های پرداختی";
            this.MenuItem54.Click += new System.EventHandler(this.OpenBuyCheckList);
            // 
            // MenuItem55
            // 
            this.MenuItem55.Name = "MenuItem55";
            this.MenuItem55.Text = "چک‌های دریافتی";
            this.MenuItem55.Click += new System.EventHandler(this.OpenSellCheckList);
            // 
            // MenuItem56
            // 
            this.MenuItem56.Name = "MenuItem56";
            this.MenuItem56.Text = "چاپ چک";
            this.MenuItem56.Tag = Strings.StringDecoder.Decode(1543867839 ^ 1544016583);
            this.MenuItem56.Click += new System.EventHandler(this.PrintBuyCheck);
            // 
            // MenuItem57
            // 
            this.MenuItem57.Name = "MenuItem57";
            this.MenuItem57.Text = "چک‌های سررسید";
            this.MenuItem57.Tag = Strings.StringDecoder.Decode(-1951064867 ^ -1950909911);
            this.MenuItem57.Click += new System.EventHandler(this.ShowChecking);
            // 
            // MenuItem58
            // 
            this.MenuItem58.Name = "MenuItem58";
            this.MenuItem58.Text = "دارایی‌ها";
            this.MenuItem58.Tag = Strings.StringDecoder.Decode(unchecked(1238078683 + -222499551) ^ 1015733020);
            this.MenuItem58.Click += new System.EventHandler(this.OpenAssetList);
            // 
            // MenuItem59
            // 
            this.MenuItem59.Name = "MenuItem59";
            this.MenuItem59.Text = "معاملات";
            this.MenuItem59.Tag = Strings.StringDecoder.Decode(118676632 ^ 118522830);
            this.MenuItem59.Click += new System.EventHandler(this.OpenDealingList);
            // 
            // MenuItem06
            // 
            this.MenuItem06.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem60,
            this.MenuItem61,
            this.MenuItem62,
            this.MenuItem63,
            this.MenuItem64,
            this.MenuItem65,
            this.MenuItem66,
            this.MenuItem67,
            this.MenuItem68,
            this.MenuItem69,
            this.MenuItem70,
            this.MenuItem71,
            this.MenuItem72,
            this.MenuItem73,
            this.MenuItem74});
            this.MenuItem06.Name = "MenuItem06";
            this.MenuItem06.Text = "گزارشات کالا و انبار";
            // 
            // MenuItem60
            // 
            this.MenuItem60.Name = "MenuItem60";
            this.MenuItem60.Text = "گزارش موجودی کالا";
            this.MenuItem60.Click += new System.EventHandler(this.ShowProductInventoryReport);
            // 
            // MenuItem61
            // 
            this.MenuItem61.Name = "MenuItem61";
            this.MenuItem61.Text = "کاردکس کالاها";
            this.MenuItem61.Click += new System.EventHandler(this.ShowKardexReport);
            // 
            // MenuItem62
            // 
            this.MenuItem62.Name = "MenuItem62";
            this.MenuItem62.Text = "کارت کالا";
            this.MenuItem62.Click += new System.EventHandler(this.ShowFullExReport);
            // 
            // MenuItem63
            // 
            this.MenuItem63.Name = "MenuItem63";
            this.MenuItem63.Text = "گزارش قیمت کالاها";
            this.MenuItem63.Click += new System.EventHandler(this.ShowProductPriceReport);
            // 
            // MenuItem64
            // 
            this.MenuItem64.Name = "MenuItem64";
            this.MenuItem64.Text = "گزارش کالا در انبارها";
            this.MenuItem64.Click += new System.EventHandler(this.ShowProductStoreReport);
            // 
            // MenuItem65
            // 
            this.MenuItem65.Name = "MenuItem65";
            this.MenuItem65.Text = "گزارش رسیدهای ورود";
            this.MenuItem65.Click += new System.EventHandler(this.ShowEnterWarehouseReport);
            // 
            // MenuItem66
            // 
            this.MenuItem66.Name = "MenuItem66";
            this.MenuItem66.Text = "گزارش حواله‌های خروج";
            this.MenuItem66.Click += new System.EventHandler(this.ShowExitWarehouseReport);
            // 
            // MenuItem67
            // 
            this.MenuItem67.Name = "MenuItem67";
            this.MenuItem67.Text = "گزارش برگشت به انبار";
            this.MenuItem67.Click += new System.EventHandler(this.ShowInBackWarehouseReport);
            // 
            // MenuItem68
            // 
            this.MenuItem68.Name = "MenuItem68";
            this.MenuItem68.Text = "گزارش برگشت از انبار";
            this.MenuItem68.Click += new System.EventHandler(this.ShowOutBackWarehouseReport);
            // 
            // MenuItem69
            // 
            this.MenuItem69.Name = "MenuItem69";
            this.MenuItem69.Text = "گزارش انتقال‌ها";
            this.MenuItem69.Click += new System.EventHandler(this.ShowTransferReport);
            // 
            // MenuItem70
            // 
            this.MenuItem70.Name = "MenuItem70";
            this.MenuItem70.Text = "گزارش درخواست‌ها";
            this.MenuItem70.Click += new System.EventHandler(this.ShowRequestReport);
            // 
            // MenuItem71
            // 
            this.MenuItem71.Name = "MenuItem71";
            this.MenuItem71.Text = "گزارش تولید";
            this.MenuItem71.Click += new System.EventHandler(this.ShowManufactureReport);
            // 
            // MenuItem72
            // 
            this.MenuItem72.Name = "MenuItem72";
            this.MenuItem72.Text = "سود کالاهای تولیدی";
            this.MenuItem72.Click += new System.EventHandler(this.ShowProfitManuProductReport);
            // 
            // MenuItem73
            // 
            this.MenuItem73.Name = "MenuItem73";
            this.MenuItem73.Text = "گزارش خدمات";
            this.MenuItem73.Click += new System.EventHandler(this.ShowServiceReport);
            // 
            // MenuItem74
            // 
            this.MenuItem74.Name = "MenuItem74";
            this.MenuItem74.Text = "گزارش حمل و نقل";
            this.MenuItem74.Click += new System.EventHandler(this.ShowTransitReport);
            // 
            // MenuItem07
            // 
            this.MenuItem07.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem75,
            this.MenuItem77,
            this.MenuItem78,
            this.MenuItem79,
            this.MenuItem80,
            this.MenuItem81,
            this.MenuItem82,
            this.MenuItem83});
            this.MenuItem07.Name = "MenuItem07";
            this.MenuItem07.Text = "گزارشات فاکتور";
            // 
            // MenuItem75
            // 
            this.MenuItem75.Name = "MenuItem75";
            this.MenuItem75.Text = "همه فاکتورها";
            this.MenuItem75.Click += new System.EventHandler(this.ShowFactorReport);
            // 
            // MenuItem77
            // 
            this.MenuItem77.Name = "MenuItem77";
            this.MenuItem77.Text = "گزارش فاکتورهای خرید";
            this.MenuItem77.Click += new System.EventHandler(this.ShowBuyFactorReport);
            // 
            // MenuItem78
            // 
            this.MenuItem78.Name = "MenuItem78";
            this.MenuItem78.Text = "گزارش فاکتورهای فروش";
            this.MenuItem78.Click += new System.EventHandler(this.ShowSellFactorReport);
            // 
            // MenuItem79
            // 
            this.MenuItem79.Name = "MenuItem79";
            this.MenuItem79.Text = "گزارش پیش فاکتورها";
            this.MenuItem79.Click += new System.EventHandler(this.ShowPreSellFactorReport);
            // 
            // MenuItem80
            // 
            this.MenuItem80.Name = "MenuItem80";
            this.MenuItem80.Text = "گزارش برگشت از فروش";
            this.MenuItem80.Click += new System.EventHandler(this.ShowReturnFactorReport);
            // 
            // MenuItem81
            // 
            this.MenuItem81.Name = "MenuItem81";
            this.MenuItem81.Text = "گزارش برگشت از خرید";
            this.MenuItem81.Click += new System.EventHandler(this.ShowBackFactorReport);
            // 
            // MenuItem82
            // 
            this.MenuItem82.Name = "MenuItem82";
            this.MenuItem82.Text = "سود فاکتورها";
            this.MenuItem82.Click += new System.EventHandler(this.ShowProfitFactorReport);
            // 
            // MenuItem83
            // 
            this.MenuItem83.Name = "MenuItem83";
            this.MenuItem83.Text = "نمودار فاکتورها";
            this.MenuItem83.Click += new System.EventHandler(this.ShowFactorChart);
            // 
            // MenuItem08
            // 
            this.MenuItem08.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem87,
            this.MenuItem88,
            this.MenuItem89,
            this.MenuItem90,
            this.MenuItem91,
            this.MenuItem92,
            this.MenuItem93,
            this.MenuItem94,
            this.MenuItem95,
            this.MenuItem96,
            this.MenuItem98,
            this.MenuItem99,
            this.MenuItem100,
            this.MenuItem101,
            this.MenuItem102,
            this.MenuItem103,
            this.MenuItem104});
            this.MenuItem08.Name = "MenuItem08";
            this.MenuItem08.Text = "گزارشات مالی";
            // 
            // MenuItem87
            // 
            this.MenuItem87.Name = "MenuItem87";
            this.MenuItem87.Text = "گزارش اشخاص";
            this.MenuItem87.Click += new System.EventHandler(this.ShowPersonReport);
            // 
            // MenuItem88
            // 
            this.MenuItem88.Name = "MenuItem88";
            this.MenuItem88.Text = "بدهکاران و بستانکاران";
            this.MenuItem88.Click += new System.EventHandler(this.ShowCreditorDebtorReport);
            // 
            // MenuItem89
            // 
            this.MenuItem89.Name = "MenuItem89";
            this.MenuItem89.Text = "گزارش دریافت‌ها";
            this.MenuItem89.Click += new System.EventHandler(this.ShowReceivedFinanceReport);
            // 
            // MenuItem90
            // 
            this.MenuItem90.Name = "MenuItem90";
            this.MenuItem90.Text = "گزارش پرداخت‌ها";
            this.MenuItem90.Click += new System.EventHandler(this.ShowPayFinanceReport);
            // 
            // MenuItem91
            // 
            this.MenuItem91.Name = "MenuItem91";
            this.MenuItem91.Text = "گزارش برداشت‌ها";
            this.MenuItem91.Click += new System.EventHandler(this.ShowHarvestFinanceReport);
            // 
            // MenuItem92
            // 
            this.MenuItem92.Name = "MenuItem92";
            this.MenuItem92.Text = "گزارش سرمایه‌گذاری‌ها";
            this.MenuItem92.Click += new System.EventHandler(this.ShowFundFinanceReport);
            // 
            // MenuItem93
            // 
            this.MenuItem93.Name = "MenuItem93";
            this.MenuItem93.Text = "گزارش هزینه‌ها";
            this.MenuItem93.Click += new System.EventHandler(this.ShowCostReport);
            // 
            // MenuItem94
            // 
            this.MenuItem94.Name = "MenuItem94";
            this.MenuItem94.Text = "گزارش درآمدها";
            this.MenuItem94.Click += new System.EventHandler(this.ShowIncomeReport);
            // 
            // MenuItem95
            // 
            this.MenuItem95.Name = "MenuItem95";
            this.MenuItem95.Text = "گزارش مالی";
            this.MenuItem95.Click += new System.EventHandler(this.ShowFinancialReport);
            // 
            // MenuItem96
            // 
            this.MenuItem96.Name = "MenuItem96";
            this.MenuItem96.Text = "گزارش بانک‌ها";
            this.MenuItem96.Click += new System.EventHandler(this.ShowBankReport);
            // 
            // MenuItem98
            // 
            this.MenuItem98.Name = "MenuItem98";
            this.MenuItem98.Text = "گزارش چک‌های پرداختی";
            this.MenuItem98.Click += new System.EventHandler(this.ShowBuyCheckReport);
            // 
            // MenuItem99
            // 
            this.MenuItem99.Name = "MenuItem99";
            this.MenuItem99.Text = "گزارش چک‌های دریافتی";
            this.MenuItem99.Click += new System.EventHandler(this.ShowSellCheckReport);
            // 
            // MenuItem100
            // 
            this.MenuItem100.Name = "MenuItem100";
            this.MenuItem100.Text = "گزارش دارایی‌ها";
            this.MenuItem100.Click += new System.EventHandler(this.ShowAssetReport);
            // 
            // MenuItem101
            // 
            this.MenuItem101.Name = "MenuItem101";
            this.MenuItem101.Text = "گزارش معاملات";
            this.MenuItem101.Click += new System.EventHandler(this.ShowDealingReport);
            // 
            // MenuItem102
            // 
            this.MenuItem102.Name = "MenuItem102";
            this.MenuItem102.Text = "سود و زیان";
            this.MenuItem102.Click += new System.EventHandler(this.ShowProfitReport);
            // 
            // MenuItem103
            // 
            this.MenuItem103.Name = "MenuItem103";
            this.MenuItem103.Text = "گزارش جامع";
            this.MenuItem103.Click += new System.EventHandler(this.ShowFullReport);
            // 
            // MenuItem104
            // 
            this.MenuItem104.Name = "MenuItem104";
            this.MenuItem104.Text = "نمودار مالی";
            this.MenuItem104.Click += new System.EventHandler(this.ShowFinanceChart);
            // 
            // MenuItem09
            // 
            this.MenuItem09.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem105,
            this.MenuItem106,
            this.MenuItem107,
            this.MenuItem108,
            this.MenuItem109,
            this.MenuItem110,
            this.MenuItem111});
            this.MenuItem09.Name = "MenuItem09";
            this.MenuItem09.Text = "دفاتر";
            // 
            // MenuItem105
            // 
            this.MenuItem105.Name = "MenuItem105";
            this.MenuItem105.Text = "دفتر روزنامه";
            this.MenuItem105.Click += new System.EventHandler(this.ShowDaftarRooznamehReport);
            // 
            // MenuItem106
            // 
            this.MenuItem106.Name = "MenuItem106";
            this.MenuItem106.Text = "دفتر کل";
            this.MenuItem106.Click += new System.EventHandler(this.ShowDaftarKolReport);
            // 
            // MenuItem107
            // 
            this.MenuItem107.Name = "MenuItem107";
            this.MenuItem107.Text = "دفتر معین";
            this.MenuItem107.Click += new System.EventHandler(this.ShowDaftarMoeenReport);
            // 
            // MenuItem108
            // 
            this.MenuItem108.Name = "MenuItem108";
            this.MenuItem108.Text = "دفتر معین حساب‌ها";
            this.MenuItem108.Click += new System.EventHandler(this.ShowDaftarMhReport);
            // 
            // MenuItem109
            // 
            this.MenuItem109.Name = "MenuItem109";
            this.MenuItem109.Text = "دفتر تجاری";
            this.MenuItem109.Click += new System.EventHandler(this.ShowDaftarTejariReport);
            // 
            // MenuItem110
            // 
            this.MenuItem110.Name = "MenuItem110";
            this.MenuItem110.Text = "تراز آزمایشی";
            this.MenuItem110.Click += new System.EventHandler(this.ShowTarazAzmayeshiReport);
            // 
            // MenuItem111
            // 
            this.MenuItem111.Name = "MenuItem111";
            this.MenuItem111.Text = "ترازنامه";
            this.MenuItem111.Click += new System.EventHandler(this.ShowTaraznamehReport);
            // 
            // MenuItem11
            // 
            this.MenuItem11.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem112,
            this.MenuItem145,
            this.MenuItem10,
            this.MenuItem124,
            this.MenuItem127,
            this.MenuItem76,
            this.MenuItem03,
            this.MenuItem126,
            this.MenuItem128});
            this.MenuItem11.Name = "MenuItem11";
            this.MenuItem11.Text = "پشتیبان‌گیری";
            // 
            // MenuItem112
            // 
            this.MenuItem112.Name = "MenuItem112";
            this.MenuItem112.Text = "تهیه پشتیبان";
            this.MenuItem112.Tag = Strings.StringDecoder.Decode(unchecked(-(632280625)) ^ -632140171);
            this.MenuItem112.Click += new System.EventHandler(this.ShowBackup);
            // 
            // MenuItem145
            // 
            this.MenuItem145.Name = "MenuItem145";
            this.MenuItem145.Text = "بازیابی پشتیبان";
            this.MenuItem145.Tag = Strings.StringDecoder.Decode(-1400121827 ^ -1400262193);
            this.MenuItem145.Click += new System.EventHandler(this.ShowRestore);
            // 
            // MenuItem10
            // 
            this.MenuItem10.Name = "MenuItem10";
            this.MenuItem10.Text = "پشتیبان‌گیری خودکار";
            this.MenuItem10.Click += new System.EventHandler(this.ShowAutoBackup);
            // 
            // MenuItem124
            // 
            this.MenuItem124.Name = "MenuItem124";
            this.MenuItem124.Text = "پشتیبان‌گیری اینترنتی";
            this.MenuItem124.Click += new System.EventHandler(this.OpenWebBackup);
            // 
            // MenuItem127
            // 
            this.MenuItem127.Name = "MenuItem127";
            this.MenuItem127.Text = "گزارش پشتیبان‌ها";
            this.MenuItem127.Click += new System.EventHandler(this.ShowBackupReport);
            // 
            // MenuItem76
            // 
            this.MenuItem76.Name = "MenuItem76";
            this.MenuItem76.Text = "بهینه‌سازی بانک اطلاعاتی";
            this.MenuItem76.Click += new System.EventHandler(this.OptimiseDatabase);
            // 
            // MenuItem03
            // 
            this.MenuItem03.Name = "MenuItem03";
            this.MenuItem03.Text = "پاک کردن اطلاعات";
            this.MenuItem03.Click += new System.EventHandler(this.ResetDatabase);
            // 
            // MenuItem126
            // 
            this.MenuItem126.Name = "MenuItem126";
            this.MenuItem126.Text = "شروع سال مالی جدید";
            this.MenuItem126.Click += new System.EventHandler(this.RunNewYearForm);
            // 
            // MenuItem128
            // 
            this.MenuItem128.Name = "MenuItem128";
            this.MenuItem128.Text = "گزارش فعالیت کاربران";
            this.MenuItem128.Click += new System.EventHandler(this.ShowUserLogReport);
            // 
            // MenuItem12
            // 
            this.MenuItem12.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem113,
            this.MenuItem114,
            this.MenuItem125,
            this.MenuItem130,
            this.MenuItem131,
            this.MenuItem132,
            this.MenuItem133,
            this.MenuItem134});
            this.MenuItem12.Name = "MenuItem12";
            this.MenuItem12.Text = "تنظیمات";
            // 
            // MenuItem113
            // 
            this.MenuItem113.Name = "MenuItem113";
            this.MenuItem113.Text = "تنظیمات برنامه";
            this.MenuItem113.Tag = Strings.StringDecoder.Decode(-186331871 ^ -186381073);
            this.MenuItem113.Click += new System.EventHandler(this.OpenMainSettings);
            // 
            // MenuItem114
            // 
            this.MenuItem114.Name = "MenuItem114";
            this.MenuItem114.Text = "تنظیمات پیامک";
            this.MenuItem114.Tag = Strings.StringDecoder.Decode(-186331871 ^ -186381073);
            this.MenuItem114.Click += new System.EventHandler(this.OpenSettingsSeven);
            // 
            // MenuItem125
            // 
            this.MenuItem125.Name = "MenuItem125";
            this.MenuItem125.Text = "الگوهای شماره اسناد";
            this.MenuItem125.Tag = Strings.StringDecoder.Decode(-186331871 ^ -186381073);
            this.MenuItem125.Click += new System.EventHandler(this.OpenSettingsEight);
            // 
            // MenuItem130
            // 
            this.MenuItem130.Name = "MenuItem130";
            this.MenuItem130.Text = "تنظیمات چاپ";
            this.MenuItem130.Click += new System.EventHandler(this.ShowPrintSettings);
            // 
            // MenuItem131
            // 
            this.MenuItem131.Name = "MenuItem131";
            this.MenuItem131.Text = "مشخصات شرکت";
            this.MenuItem131.Click += new System.EventHandler(this.ShowProfile);
            // 
            // MenuItem132
            // 
            this.MenuItem132.Name = "MenuItem132";
            this.MenuItem132.Text = "تغییر رمز عبور";
            this.MenuItem132.Click += new System.EventHandler(this.ChangeUserPassword);
            // 
            // MenuItem133
            // 
            this.MenuItem133.Name = "MenuItem133";
            this.MenuItem133.Text = "یادآوری‌ها";
            this.MenuItem133.Tag = Strings.StringDecoder.Decode(1005874251 << 3 ^ -543095672);
            this.MenuItem133.Click += new System.EventHandler(this.OpenReminderList);
            // 
            // MenuItem134
            // 
            this.MenuItem134.Name = "MenuItem134";
            this.MenuItem134.Text = "یادداشت‌ها";
            this.MenuItem134.Click += new System.EventHandler(this.OpenCommentList);
            // 
            // MenuItem13
            // 
            this.MenuItem13.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem135,
            this.MenuItem136,
            this.MenuItem137});
            this.MenuItem13.Name = "MenuItem13";
            this.MenuItem13.Text = "پنجره‌ها";
            // 
            // MenuItem135
            // 
            this.MenuItem135.Name = "MenuItem135";
            this.MenuItem135.Text = "بستن همه پنجره‌ها";
            this.MenuItem135.Click += new System.EventHandler(this.CloseAllChildren);
            // 
            // MenuItem136
            // 
            this.MenuItem136.Name = "MenuItem136";
            this.MenuItem136.Text = "اجرای دوباره برنامه";
            this.MenuItem136.Click += new System.EventHandler(this.RestartApplication);
            // 
            // MenuItem137
            // 
            this.MenuItem137.Name = "MenuItem137";
            this.MenuItem137.Text = "خروج";
            this.MenuItem137.Click += new System.EventHandler(this.ExitApplication);
            // 
            // MenuItem14
            // 
            this.MenuItem14.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem143,
            this.MenuItem144,
            this.MenuItem146,
            this.UpdateMenuItem,
            this.MenuItem50,
            this.MenuItem147,
            this.MenuItem148,
            this.MenuItem149,
            this.MenuItem150,
            this.MenuItem151});
            this.MenuItem14.Name = "MenuItem14";
            this.MenuItem14.Text = "راهنما";
            // 
            // MenuItem143
            // 
            this.MenuItem143.Name = "MenuItem143";
            this.MenuItem143.Text = "راهنمای برنامه";
            this.MenuItem143.Click += new System.EventHandler(this.ShowPdfGuide);
            // 
            // MenuItem144
            // 
            this.MenuItem144.Name = "MenuItem144";
            this.MenuItem144.Text = "آموزش برنامه";
            this.MenuItem144.Click += new System.EventHandler(this.ShowPdfTutorial);
            // 
            // MenuItem146
            // 
            this.MenuItem146.Name = "MenuItem146";
            this.MenuItem146.Text = "تاریخچه نسخه‌ها";
            this.MenuItem146.Click += new System.EventHandler(this.ShowHistory);
            // 
            // UpdateMenuItem
            // 
            this.UpdateMenuItem.Name = "UpdateMenuItem";
            this.UpdateMenuItem.Text = "به‌روزرسانی";
            this.UpdateMenuItem.Click += new System.EventHandler(this.ShowUpdate);
            // 
            // MenuItem50
            // 
            this.MenuItem50.Name = "MenuItem50";
            this.MenuItem50.Text = "فعال‌سازی";
            this.MenuItem50.Click += new System.EventHandler(this.ShowActivation);
            // 
            // MenuItem147
            // 
            this.MenuItem147.Name = "MenuItem147";
            this.MenuItem147.Text = "انجمن پشتیبانی";
            this.MenuItem147.Click += new System.EventHandler(this.OpenSupportLink);
            // 
            // MenuItem148
            // 
            this.MenuItem148.Name = "MenuItem148";
            this.MenuItem148.Text = "انجمن کاربران";
            this.MenuItem148.Click += new System.EventHandler(this.LaunchExternalTarget);
            // 
            // MenuItem149
            // 
            this.MenuItem149.Name = "MenuItem149";
            this.MenuItem149.Text = "وب سایت";
            this.MenuItem149.Click += new System.EventHandler(this.OpenWebsiteLink);
            // 
            // MenuItem150
            // 
            this.MenuItem150.Name = "MenuItem150";
            this.MenuItem150.Text = "درباره ما";
            this.MenuItem150.Click += new System.EventHandler(this.ShowValdaLorInfo);
            // 
            // MenuItem151
            // 
            this.MenuItem151.Name = "MenuItem151";
            this.MenuItem151.Text = "درباره برنامه";
            this.MenuItem151.Click += new System.EventHandler(this.ShowAbout);
            // 
            // MenuItem138
            // 
            this.MenuItem138.Name = "MenuItem138";
            this.MenuItem138.Click += new System.EventHandler(this.ToggleToolbarVisibility);
            this.MenuItem138.Image = global::LorreRix.Properties.Resources.up_1_16;
            // 
            // MenuItem139
            // 
            this.MenuItem139.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem152,
            this.MenuItem153,
            this.MenuItem154});
            this.MenuItem139.Name = "MenuItem139";
            this.MenuItem139.Text = "ابزارها";
            // 
            // MenuItem152
            // 
            this.MenuItem152.Name = "MenuItem152";
            this.MenuItem152.Text = "ارسال پیامک گروهی";
            this.MenuItem152.Click += new System.EventHandler(this.SendSmsToGroup);
            // 
            // MenuItem153
            // 
            this.MenuItem153.Name = "MenuItem153";
            this.MenuItem153.Text = "مبلغ کارتخوان";
            this.MenuItem153.Click += new System.EventHandler(this.ShowPosPriceDialog);
            // 
            // MenuItem154
            // 
            this.MenuItem154.Name = "MenuItem154";
            this.MenuItem154.Text = "سرگرمی";
            this.MenuItem154.Click += new System.EventHandler(this.OpenGameTools);
            // 
            // MenuItem140
            // 
            this.MenuItem140.Name = "MenuItem140";
            this.MenuItem140.Text = "ابزارهای مدیر";
            this.MenuItem140.Click += new System.EventHandler(this.OpenMainTools);
            // 
            // MenuItem141
            // 
            this.MenuItem141.Name = "MenuItem141";
            this.MenuItem141.Text = "فروش";
            this.MenuItem141.Click += new System.EventHandler(this.OpenSellFactorList);
            // 
            // MainToolbar
            // 
            this.MainToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolButton01,
            this.ToolButton02,
            this.ToolButton03,
            this.ToolButton04,
            this.ToolButton08,
            this.ToolButton05,
            this.ToolButton06,
            this.ToolButton07,
            this.ToolButton09,
            this.ToolButton10,
            this.ToolButton12,
            this.ToolButton11});
            this.MainToolbar.Name = "MainToolbar";
            // 
            // ToolButton01
            // 
            this.ToolButton01.Name = "ToolButton01";
            this.ToolButton01.Text = "اشخاص";
            this.ToolButton01.Tag = Strings.StringDecoder.Decode(unchecked(-(-1834076297)) ^ 1834193277);
            this.ToolButton01.Click += new System.EventHandler(this.OpenPersonList);
            // 
            // ToolButton02
            // 
            this.ToolButton02.Name = "ToolButton02";
            this.ToolButton02.Text = "کالاها";
            this.ToolButton02.Tag = Strings.StringDecoder.Decode(-378817279 ^ -378933641);
            this.ToolButton02.Click += new System.EventHandler(this.OpenProductList);
            // 
            // ToolButton03
            // 
            this.ToolButton03.Name = "ToolButton03";
            this.ToolButton03.Text = "انبارها";
            this.ToolButton03.Tag = Strings.StringDecoder.Decode(-525825885 ^ -525675649);
            this.ToolButton03.Click += new System.EventHandler(this.OpenStoreProductList);
            // 
            // ToolButton04
            // 
            this.ToolButton04.Name = "ToolButton04";
            this.ToolButton04.Text = "خرید";
            this.ToolButton04.Tag = Strings.StringDecoder.Decode(unchecked(2060864798 + -2002766996) ^ 57990558);
            this.ToolButton04.Click += new System.EventHandler(this.OpenBuyFactorList);
            // 
            // ToolButton08
            // 
            this.ToolButton08.Name = "ToolButton08";
            this.ToolButton08.Text = "فروش سریع";
            this.ToolButton08.Tag = "";
            this.ToolButton08.Click += new System.EventHandler(this.OpenQuickSellForm);
            // 
            // ToolButton05
            // 
            this.ToolButton05.Name = "ToolButton05";
            this.ToolButton05.Text = "فروش";
            this.ToolButton05.Tag = "";
            this.ToolButton05.Click += new System.EventHandler(this.OpenSellFactorList);
            // 
            // ToolButton06
            // 
            this.ToolButton06.Name = "ToolButton06";
            this.ToolButton06.Text = "کارتخوان";
            this.ToolButton06.Tag = "";
            this.ToolButton06.Click += new System.EventHandler(this.ShowPosPriceDialog);
            // 
            // ToolButton07
            // 
            this.ToolButton07.Name = "ToolButton07";
            this.ToolButton07.Text = "گزارش خرید";
            this.ToolButton07.Tag = "";
            this.ToolButton07.Click += new System.EventHandler(this.ShowBuyFactorReport);
            // 
            // ToolButton09
            // 
            this.ToolButton09.Name = "ToolButton09";
            this.ToolButton09.Text = "گزارش فروش";
            this.ToolButton09.Tag = "";
            this.ToolButton09.Click += new System.EventHandler(this.ShowSellFactorReport);
            // 
            // ToolButton10
            // 
            this.ToolButton10.Name = "ToolButton10";
            this.ToolButton10.Text = "گزارش جامع";
            this.ToolButton10.Tag = "";
            this.ToolButton10.Click += new System.EventHandler(this.ShowFullReport);
            // 
            // ToolButton12
            // 
            this.ToolButton12.Name = "ToolButton12";
            this.ToolButton12.Text = "پشتیبان";
            this.ToolButton12.Tag = Strings.StringDecoder.Decode(unchecked(-(632280625)) ^ -632140171);
            this.ToolButton12.Click += new System.EventHandler(this.ShowBackup);
            // 
            // ToolButton11
            // 
            this.ToolButton11.Name = "ToolButton11";
            this.ToolButton11.Text = "فعال‌سازی";
            this.ToolButton11.Tag = "";
            this.ToolButton11.Click += new System.EventHandler(this.ShowActivation);
            // 
            // MainStatusStrip
            // 
            this.MainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DateStatusLabel,
            this.StatusLabel02,
            this.UserNameLabel,
            this.LicenseDaysLabel,
            this.LastLoginLabel,
            this.TrialLabel,
            this.NameLabel,
            this.NameTextLabel,
            this.StatusLabel06});
            this.MainStatusStrip.Name = "MainStatusStrip";
            // 
            // DateStatusLabel
            // 
            this.DateStatusLabel.Name = "DateStatusLabel";
            this.DateStatusLabel.Text = "تاریخ: ";
            // 
            // StatusLabel02
            // 
            this.StatusLabel02.Name = "StatusLabel02";
            this.StatusLabel02.Text = "|";
            // 
            // UserNameLabel
            // 
            this.UserNameLabel.Name = "UserNameLabel";
            // 
            // LicenseDaysLabel
            // 
            this.LicenseDaysLabel.Name = "LicenseDaysLabel";
            // 
            // LastLoginLabel
            // 
            this.LastLoginLabel.Name = "LastLoginLabel";
            // 
            // TrialLabel
            // 
            this.TrialLabel.Name = "TrialLabel";
            this.TrialLabel.Text = "نسخه بایگانی";
            this.TrialLabel.Visible = false;
            // 
            // NameLabel
            // 
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Text = "نام:";
            this.NameLabel.Visible = false;
            // 
            // NameTextLabel
            // 
            this.NameTextLabel.Name = "NameTextLabel";
            // 
            // StatusLabel06
            // 
            this.StatusLabel06.Name = "StatusLabel06";
            this.StatusLabel06.Image = global::LorreRix.Properties.Resources.down_1_16;
            this.StatusLabel06.Click += new System.EventHandler(this.ToggleClockVisibility);
            // 
            // ChildTabStrip
            // 
            this.ChildTabStrip.ContextMenuStrip = this.TabContextMenu;
            this.ChildTabStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.ChildTabStrip.Name = "ChildTabStrip";
            this.ChildTabStrip.Visible = false;
            this.ChildTabStrip.MdiTabAdded += new System.EventHandler<ValdaLor.MdiTabStrip.MdiTabStripTabEventArgs>(this.HandleTabOpened);
            this.ChildTabStrip.MdiTabRemoved += new System.EventHandler<ValdaLor.MdiTabStrip.MdiTabStripTabEventArgs>(this.HandleTabClosed);
            // 
            // ImageContextMenu
            // 
            this.ImageContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem115,
            this.MenuItem116,
            this.MenuItem117,
            this.MenuItem118,
            this.MenuItem119,
            this.MenuItem120,
            this.MenuItem121,
            this.MenuItem122,
            this.MenuItem123});
            this.ImageContextMenu.Name = "ImageContextMenu";
            // 
            // MenuItem115
            // 
            this.MenuItem115.Name = "MenuItem115";
            this.MenuItem115.Text = "اشخاص";
            this.MenuItem115.Tag = Strings.StringDecoder.Decode(unchecked(-(-1834076297)) ^ 1834193277);
            this.MenuItem115.Click += new System.EventHandler(this.OpenPersonList);
            // 
            // MenuItem116
            // 
            this.MenuItem116.Name = "MenuItem116";
            this.MenuItem116.Text = "کالاها";
            this.MenuItem116.Tag = Strings.StringDecoder.Decode(-378817279 ^ -378933641);
            this.MenuItem116.Click += new System.EventHandler(this.OpenProductList);
            // 
            // MenuItem117
            // 
            this.MenuItem117.Name = "MenuItem117";
            this.MenuItem117.Text = "انبارها";
            this.MenuItem117.Tag = Strings.StringDecoder.Decode(1396272837 ^ 1396389043);
            this.MenuItem117.Click += new System.EventHandler(this.OpenStoreList);
            // 
            // MenuItem118
            // 
            this.MenuItem118.Name = "MenuItem118";
            this.MenuItem118.Text = "فاکتورهای خرید";
            this.MenuItem118.Tag = Strings.StringDecoder.Decode(unchecked(2060864798 + -2002766996) ^ 57990558);
            this.MenuItem118.Click += new System.EventHandler(this.OpenBuyFactorList);
            // 
            // MenuItem119
            // 
            this.MenuItem119.Name = "MenuItem119";
            this.MenuItem119.Text = "فاکتورهای فروش";
            this.MenuItem119.Tag = "";
            this.MenuItem119.Click += new System.EventHandler(this.OpenSellFactorList);
            // 
            // MenuItem120
            // 
            this.MenuItem120.Name = "MenuItem120";
            this.MenuItem120.Text = "دریافت‌ها";
            this.MenuItem120.Tag = "";
            this.MenuItem120.Click += new System.EventHandler(this.OpenReceivedList);
            // 
            // MenuItem121
            // 
            this.MenuItem121.Name = "MenuItem121";
            this.MenuItem121.Text = "پرداخت‌ها";
            this.MenuItem121.Tag = "";
            this.MenuItem121.Click += new System.EventHandler(this.OpenPayList);
            // 
            // MenuItem122
            // 
            this.MenuItem122.Name = "MenuItem122";
            this.MenuItem122.Text = "گزارش جامع";
            this.MenuItem122.Tag = "";
            this.MenuItem122.Click += new System.EventHandler(this.ShowFullReport);
            // 
            // MenuItem123
            // 
            this.MenuItem123.Name = "MenuItem123";
            this.MenuItem123.Text = "تهیه پشتیبان";
            this.MenuItem123.Tag = Strings.StringDecoder.Decode(unchecked(-(632280625)) ^ -632140171);
            this.MenuItem123.Click += new System.EventHandler(this.ShowBackup);
            // 
            // TabContextMenu
            // 
            this.TabContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem142,
            this.MenuItem155,
            this.MenuItem156,
            this.MenuItem157,
            this.MenuItem158,
            this.MenuItem159});
            this.TabContextMenu.Name = "TabContextMenu";
            // 
            // MenuItem142
            // 
            this.MenuItem142.Name = "MenuItem142";
            this.MenuItem142.Text = "بستن همه پنجره‌ها";
            this.MenuItem142.Click += new System.EventHandler(this.CloseAllChildren);
            // 
            // MenuItem155
            // 
            this.MenuItem155.Name = "MenuItem155";
            this.MenuItem155.Text = "نمایش یا پنهان کردن نوار ابزار";
            this.MenuItem155.Click += new System.EventHandler(this.ToggleToolbarVisibility);
            // 
            // MenuItem156
            // 
            this.MenuItem156.Name = "MenuItem156";
            this.MenuItem156.Text = "اجرای دوباره برنامه";
            this.MenuItem156.Click += new System.EventHandler(this.RestartApplication);
            // 
            // MenuItem157
            // 
            this.MenuItem157.Name = "MenuItem157";
            this.MenuItem157.Text = "خروج";
            this.MenuItem157.Click += new System.EventHandler(this.ExitApplication);
            // 
            // MenuItem158
            // 
            this.MenuItem158.Name = "MenuItem158";
            this.MenuItem158.Text = "تنظیمات برنامه";
            this.MenuItem158.Click += new System.EventHandler(this.OpenMainSettings);
            // 
            // MenuItem159
            // 
            this.MenuItem159.Name = "MenuItem159";
            this.MenuItem159.Text = "درباره برنامه";
            this.MenuItem159.Click += new System.EventHandler(this.ShowAbout);
            // 
            // TrayIcon
            // 
            this.TrayIcon.Icon = global::LorreRix.Properties.Resources.Income_64;
            this.TrayIcon.Text = "LorreRix";
            // 
            // ClockWidget
            // 
            this.ClockWidget.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ClockWidget.Location = new System.Drawing.Point(12, 560);
            this.ClockWidget.Name = "ClockWidget";
            this.ClockWidget.Size = new System.Drawing.Size(120, 120);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.Controls.Add(this.ClockWidget);
            this.Controls.Add(this.ChildTabStrip);
            this.Controls.Add(this.MainToolbar);
            this.Controls.Add(this.MainStatusStrip);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "LorreRix";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfirmFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleCloseShortcut);
            this.Resize += new System.EventHandler(this.RelayoutMenuItems);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.MainToolbar.ResumeLayout(false);
            this.MainToolbar.PerformLayout();
            this.MainStatusStrip.ResumeLayout(false);
            this.MainStatusStrip.PerformLayout();
            this.ImageContextMenu.ResumeLayout(false);
            this.TabContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

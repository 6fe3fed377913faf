/*
 * Loads the application's settings from a Settings table into public fields and writes the display
 * flags back. The fields cover company identity, fonts, backup and web-backup options, bill
 * numbering, currency, table colors and a long list of integer display flags. Read walks the
 * Settings rows in table order, one Reader.Read() per row, and splits each row's second column
 * (sometimes also its third) into fields on '#', a space or the Utils separators. The display
 * flags instead come from usrSettings row 6, stored as one '#'-joined string. Save rebuilds that
 * string from the fields in the same positions Read uses, while SaveValues writes the raw
 * ShowValues array back and then calls Read again.
 */
using Common;
using ValdaLor.Classes;
using ValdaLor.Controls;
using LorreRix.Properties;
using Formatters;
using PrintLayout;
using System;
using System.Data.OleDb;
using System.Drawing;

namespace ValdaLor.Code
{
    /// <summary>
    /// Holds one snapshot of settings; instance fields keep their initializer defaults until Read
    /// overwrites them, and Read is the only method here that fills them from storage.
    /// </summary>
    public class DisplayInfo
    {
        /// <summary>
        /// Pieces of the usrSettings row 6 string after splitting on '#'; Read fills it and
        /// SaveValues writes it back unchanged, so callers can edit entries by position and persist
        /// them, while Save ignores this array.
        /// </summary>
        public string[] ShowValues;
        public int SearchCount;
        public int SoftwareFontIndex;

        public int BackgroundIndex;
        public Color BackgroundColor;
        public int BackgroundLayoutIndex;

        public bool BackupAuto;
        public bool BackupWebAuto;
        public int BackupWebType;
        public bool BackupWebSsl;
        public DateTime LastBackupWeb;
        public bool SendVersionStatus;
        public int BillPattern;
        public int BillType;
        public bool BillPayEnable;
        public int BillPay;
        public int BillNo;
        public int BillInvalidDate;
        public int BillUpdateDate;

        public DateTime LastCheckUpdate;

        public DateTime LastBackup;

        public string TaxText = "";
        public string ManualBackupPath = "";
        /// <summary>
        /// Default until Read replaces it with Utils.GetSoftwareFont for the stored
        /// SoftwareFontIndex.
        /// </summary>
        public Font SoftwareFont = new Font("Tahoma", 9, FontStyle.Regular);
        public string NameText = "";
        public string TelText = "";
        public string AddressText = "";
        public string PostalCodeText = "";
        public string NationalCodeText = "";
        public string ShShText = "";
        public string EconomicalCodeText = "";
        public string SellerText = "";
        public string CompanyType = "";
        public string YektaTax = "";
        public string PrivateKey = "";

        /// <summary>
        /// Fixed at five slots; Read writes one entry per SepRows part of the stored sign text, so
        /// more than five parts would overrun the array and slots past the last part stay null.
        /// </summary>
        public SignDesc[] SignDescList = new SignDesc[5];

        /// <summary>
        /// Overwritten by Read from ShowValues[67] and written by Save in that same position.
        /// </summary>
        public int PaperSize = 2;
        public string FontText = "";
        /// <summary>
        /// Filled by Read from the first 15 '#' parts of FontText; ExtraFonts below gets its 3 from
        /// ExtraFontText the same way.
        /// </summary>
        public Font[] Fonts = new Font[15];
        /// <summary>
        /// Slash-separated text defaults; Read replaces these four with FontText parts 15 to 18.
        /// </summary>
        public string LogoSizeA4 = "15/250/20";
        public string LogoSizeA5 = "15/130/20";
        public string LogoSizeFish = "15/130/20";
        public string FishWidth = "165/240";
        public string ExtraFontText = "";
        public Font[] ExtraFonts = new Font[3];

        public string RoundText = "";
        /// <summary>
        /// Replaced by Read from the first and second '#' parts of RoundText.
        /// </summary>
        public int FormatMoney = 1000;
        public int FormatValue = 1000;
        public string Currency = "";
        /// <summary>
        /// Built by Read from the first three space-separated parts of its row joined with '/', so
        /// "1 2 3" becomes "1/2/3".
        /// </summary>
        public string Line = "";

        /// <summary>
        /// Color names used as defaults; Read replaces all four only when its row has at least
        /// seven space-separated parts.
        /// </summary>
        public string BackColorTitle = "CyanBlue";
        public string BackColorHeader = "MediumSeaGreen";
        public string BackColorOdd = "Bisque";
        public string BackColorEven = "W 90 10";

        /// <summary>
        /// Static, so the 14 bitmaps, in dark/light pairs, are loaded once and shared by every
        /// instance.
        /// </summary>
        public static Bitmap[] Backgrounds = {
            Resources.Back_BlueDark, Resources.Back_BlueLight,
            Resources.Back_RedDark, Resources.Back_RedLight,
            Resources.Back_GreenDark, Resources.Back_GreenLight,
            Resources.Back_GrayDark, Resources.Back_GrayLight,
            Resources.Back_PurpleDark, Resources.Back_PurpleLight,
            Resources.Back_PinkDark, Resources.Back_PinkLight,
            Resources.Back_BrownDark, Resources.Back_BrownLight
        };

        public int BackupDays = 1;
        public string BackupPath = "";
        public int BackupWebDays = 1;
        public string BackupWebFtpServer = "";
        public string BackupWebFtpUser = "";
        public string BackupWebFtpPass = "";
        public string BackupWebMailServer = "";
        /// <summary>
        /// Default port until Read takes it from the eighth field of the web-backup row.
        /// </summary>
        public int BackupWebPort = 587;
        public string BackupWebMailUser = "";
        public string BackupWebMailPass = "";
        public string BackupWebMailSender = "";
        public string BackupWebMailReceiver = "";

        public string SendVersionName = "";

        public string ContractText = "";


        /// <summary>
        /// Display flags, all defaulting to 2; each one is read from a fixed index of ShowValues
        /// and written by Save at the same index, so a new flag must take the same position in both
        /// methods.
        /// </summary>
        public int Logo = 2;
        public int Name = 2;
        public int Tel = 2;
        public int Address = 2;
        public int PrintDate = 2;
        public int AutoUpdate = 2;
        public int ShowNameInDown = 2;
        public int FactorNumber = 2;
        public int FactorDate = 2;
        public int FactorTel = 2;
        public int FactorMobile = 2;
        public int FactorAddress = 2;
        public int FactorRow = 2;
        public int FactorProductCode = 2;
        public int FactorUnit = 2;
        public int FactorCount = 2;
        public int FactorAmountFi = 2;
        public int FactorGroup = 2;
        public int FactorSubGroup = 2;
        public int FactorSerial = 2;
        public int FactorAmountLetter = 2;
        public int FactorDebtor = 2;
        public int FactorDebtorLetter = 2;
        public int FactorDesc = 2;
        public int FactorDeliveryLoc = 2;
        public int FactorEarnest = 2;
        public int FactorEarnestLetter = 2;
        public int FactorUserFullName = 2;
        public int FactorTableName = 2;
        public int FactorTableNo = 2;
        public int FactorStartTime = 2;
        public int FactorEndTime = 2;
        public int FactorDuration = 2;
        public int FactorSelectGroup = 2;
        public int FactorSelectSub = 2;

        public int DocCode = 2;
        public int DocDate = 2;
        public int DocTel = 2;
        public int DocAddress = 2;

        public int DocAccountName = 2;
        public int DocDesc = 2;
        public int DocAmountLetter = 2;
        public int DocSign = 2;

        public int FactorServiceName = 2;
        public int FactorServiceCount = 2;
        public int FactorServiceFi = 2;

        public int PersonCode = 2;
        public int PersonFatherName = 2;
        public int PersonMelliCode = 2;
        public int PersonShSh = 2;
        public int PersonJob = 2;
        public int PersonPic = 2;

        public int PersonAccount = 2;
        public int PersonCard = 2;
        public int PersonBank = 2;
        public int WorkInc = 2;
        public int WorkDec = 2;
        public int WorkHoliday = 2;
        public int WorkAbsence = 2;
        public int WorkMission = 2;
        public int WorkVacation = 2;
        public int WorkVacationYear = 2;
        public int WorkVacationRemained = 2;
        public int LoanRemained = 2;
        public int NumberLanguage = 2;
        public int DateLanguage = 2;
        public int EnterDateLanguage = 2;
        public int ShowMobile = 2;
        public int AutoStore = 2;
        public int ShowYourProfit = 2;
        public int DiscountUnit = 2;
        public int ShopPrice = 2;

        public int FactorA4 = 2;
        public int FactorA5 = 2;
        public int FactorRoll = 2;
        public int FactorRasmi = 2;
        public int FactorFinance = 2;
        public int FactorFinanceDebtor = 2;
        public int ProductAmountError = 2;
        public int ShowPercent = 2;
        public int PersonSeparation = 2;
        public int SimilarProduct = 2;
        public int PersonCount = 2;
        public int PreDebtor = 2;
        public int TpUID = 2;
        public int ToolbarImageSize = 2;
        public int MainToolbarImageSize = 2;
        public int PrintDateColor = 2;
        public int AutoSizeList = 2;
        public int FactorPrint = 2;
        /// <summary>
        /// Consumes the Settings rows strictly in table order and ignores Reader.Read()'s return
        /// value, so a missing, extra or reordered row shifts every later field or makes the next
        /// column access throw.
        /// </summary>
        public void Read()
        {
            // '#' splits the backup, background, font, round and display strings; the single space
            // splits only the line and color row.
            char[] SepRow = { '#' };
            char[] SepCol = { ' ' };

            // Opens the shared DatabaseHelper connection; it stays open for the usrSettings query
            // after the reader closes and is closed before any of the buffered strings are parsed.
            Utils.OpenConnection();
            OleDbDataReader Reader = new OleDbCommand("SELECT * FROM Settings", DatabaseHelper.Connection).ExecuteReader();

            Reader.Read();
            NameText = Reader[1].ToString();
            Reader.Read();
            TelText = Reader[1].ToString();
            Reader.Read();
            AddressText = Reader[1].ToString();
            Reader.Read();
            FontText = Reader[1].ToString();
            Reader.Read();
            // Backup row as "auto#days#path", e.g. "True#3#x" gives BackupAuto true, BackupDays 3
            // and BackupPath "x"; fewer than three parts throws.
            string[] Backups = Reader[1].ToString().Split(SepRow);
            BackupAuto = bool.Parse(Backups[0]);
            BackupDays = int.Parse(Backups[1]);
            BackupPath = Backups[2];
            try
            {
                // The same row's third column holds the last backup time; a null or empty value,
                // or any conversion failure in DateFormatter, falls back to the same fixed date.
                LastBackup = Reader[2] == DBNull.Value || String.IsNullOrEmpty(Reader[2].ToString()) ? new DateTime(2017, 1, 1) : DateFormatter.ToMiladiDate(Reader[2].ToString());
            }
            catch
            {
                LastBackup = new DateTime(2017, 1, 1);
            }
            Reader.Read();
            RoundText = Reader[1].ToString();
            Reader.Read();
            Currency = Reader[1].ToString();
            // Also copied into the static CurrencyLabel.Currency, which is shared outside this
            // instance.
            CurrencyLabel.Currency = Currency;
            Reader.Read();
            // Needs at least three space-separated parts; with seven or more, parts 3 to 6 become
            // the title, header, odd and even color names in that order.
            string[] Lines = Reader[1].ToString().Split(SepCol);
            Line = Lines[0] + "/" + Lines[1] + "/" + Lines[2];
            if (Lines.Length >= 7)
            {
                BackColorTitle = Lines[3];
                BackColorHeader = Lines[4];
                BackColorOdd = Lines[5];
                BackColorEven = Lines[6];
            }
            Reader.Read();
            string ShowText = Reader[1].ToString();
            Reader.Read();
            // Split with Utils.SepRows; the first four entries are required, while the seller,
            // company type and Yekta entries are optional, and a missing company type gets a fixed
            // literal instead of the empty default.
            string[] RowsTaxInfo = Reader[1].ToString().Split(Utils.SepRows, StringSplitOptions.None);
            PostalCodeText = RowsTaxInfo[0];
            NationalCodeText = RowsTaxInfo[1];
            ShShText = RowsTaxInfo[2];
            EconomicalCodeText = RowsTaxInfo[3];
            if (RowsTaxInfo.Length > 4)
            {
                SellerText = RowsTaxInfo[4];
            }
            if (RowsTaxInfo.Length > 5)
            {
                CompanyType = RowsTaxInfo[5];
            }
            else
            {
                CompanyType = "';'";
            }
            if (RowsTaxInfo.Length > 6)
            {
                YektaTax = RowsTaxInfo[6];
            }
            // The Read() call sits inside the try, so the reader advances past this row even when
            // parsing fails; the expected form is "index#red#green#blue#layout", with alpha fixed
            // at 255.
            try
            {
                Reader.Read();
                string[] BackgroundTexts = Reader[1].ToString().Split(SepRow);
                BackgroundIndex = int.Parse(BackgroundTexts[0]);
                BackgroundColor = Color.FromArgb(255, int.Parse(BackgroundTexts[1]), int.Parse(BackgroundTexts[2]), int.Parse(BackgroundTexts[3]));
                BackgroundLayoutIndex = int.Parse(BackgroundTexts[4]);
            }
            catch
            {
                // On any failure the built-in default applies: index 0, color RGB (174, 19, 19)
                // and layout 0.
                string[] BackgroundTexts = "0#174#19#19#0".Split(SepRow);
                BackgroundIndex = int.Parse(BackgroundTexts[0]);
                BackgroundColor = Color.FromArgb(255, int.Parse(BackgroundTexts[1]), int.Parse(BackgroundTexts[2]), int.Parse(BackgroundTexts[3]));
                BackgroundLayoutIndex = int.Parse(BackgroundTexts[4]);
                // Inserts a single row only when the Settings table holds no rows at all.
                if ((int)DatabaseHelper.GetValue("SELECT COUNT(*) FROM Settings") == 0)
                {
                    DatabaseHelper.ExecuteNonQuery("INSERT INTO [Settings] VALUES (17, 'p')");
                }
            }
            Reader.Read();
            // Unlike the two backup dates, this conversion has no fallback, so an unparsable value
            // aborts Read.
            LastCheckUpdate = DateFormatter.ToMiladiDate(Reader[1].ToString());
            Reader.Read();
            SoftwareFontIndex = int.Parse(Reader[1].ToString());
            SoftwareFont = Utils.GetSoftwareFont(SoftwareFontIndex);
            Reader.Read();
            SearchCount = int.Parse(Reader[1].ToString());
            Reader.Read();
            TaxText = Reader[1].ToString();
            // Blank or whitespace-only tax text falls back to "9%".
            if (TaxText.Trim() == "")
            {
                TaxText = "9%";
            }
            Reader.Read();
            ExtraFontText = Reader[1].ToString();
            Reader.Read();
            ManualBackupPath = Reader[1].ToString();
            Reader.Read();
            PrivateKey = Reader[1].ToString();
            Reader.Read();
            // This row and the barcode row below are kept as raw strings and parsed only after the
            // connection is closed.
            string SignDescs = Reader[1].ToString();
            Reader.Read();
            string ShowBarcodes = Reader[1].ToString();

            Reader.Read();
            // Thirteen fields in fixed order: auto flag, days, type, FTP server, user and
            // password, mail server, port, SSL flag, mail user and password, sender and receiver;
            // fewer than thirteen entries throws.
            string[] BackupWeb = Reader[1].ToString().Split(Utils.SepRows, StringSplitOptions.None);
            BackupWebAuto = bool.Parse(BackupWeb[0]);
            BackupWebDays = int.Parse(BackupWeb[1]);
            BackupWebType = int.Parse(BackupWeb[2]);
            BackupWebFtpServer = BackupWeb[3];
            BackupWebFtpUser = BackupWeb[4];
            BackupWebFtpPass = BackupWeb[5];
            BackupWebMailServer = BackupWeb[6];
            BackupWebPort = int.Parse(BackupWeb[7]);
            BackupWebSsl = bool.Parse(BackupWeb[8]);
            BackupWebMailUser = BackupWeb[9];
            BackupWebMailPass = BackupWeb[10];
            BackupWebMailSender = BackupWeb[11];
            BackupWebMailReceiver = BackupWeb[12];
            try
            {
                // Same null, empty and failure fallback as LastBackup, taken from this row's third
                // column.
                LastBackupWeb = Reader[2] == DBNull.Value || String.IsNullOrEmpty(Reader[2].ToString()) ? new DateTime(2017, 1, 1) : DateFormatter.ToMiladiDate(Reader[2].ToString());
            }
            catch
            {
                LastBackupWeb = new DateTime(2017, 1, 1);
            }
            Reader.Read();
            // The first five entries are required; once there are more than five, both the sixth
            // and seventh must exist, otherwise the two date fields keep their previous values (0
            // on a new instance).
            string[] BillInfos = Reader[1].ToString().Split(Utils.SepRows, StringSplitOptions.None);
            BillPattern = int.Parse(BillInfos[0]);
            BillType = int.Parse(BillInfos[1]);
            BillPayEnable = bool.Parse(BillInfos[2]);
            BillPay = int.Parse(BillInfos[3]);
            BillNo = int.Parse(BillInfos[4]);
            if (BillInfos.Length > 5)
            {
                BillInvalidDate = int.Parse(BillInfos[5]);
                BillUpdateDate = int.Parse(BillInfos[6]);
            }
            Reader.Read();
            SendVersionName = Reader[1].ToString();
            // The third column must parse as a boolean ("True" or "False", case-insensitive).
            SendVersionStatus = bool.Parse(Reader[2].ToString());

            Reader.Read();
            ContractText = Reader[1].ToString();

            // The reader must be closed before GetValue runs another command on the same
            // connection.
            Reader.Close();
            // The display values are read back from where Save and SaveValues write them.
            ShowText = DatabaseHelper.GetValue("SELECT [value] FROM usrSettings WHERE [id] = 6").ToString();
            // From here on Read only works on strings already in memory.
            DatabaseHelper.Connection.Close();

            string[] SignDescArray = SignDescs.Split(Utils.SepRows, StringSplitOptions.None);
            for (int i = 0; i < SignDescArray.Length; i++)
            {
                // Each sign entry is split with Utils.SepCols and needs nine fields: enable flag,
                // count, four sign texts, digital-sign flag, description flag and description.
                string[] SignDescValues = SignDescArray[i].Split(Utils.SepCols, StringSplitOptions.None);
                SignDescList[i] = new SignDesc()
                {
                    SignEnable = bool.Parse(SignDescValues[0]),
                    SignCount = int.Parse(SignDescValues[1]),
                    Sign1 = SignDescValues[2],
                    Sign2 = SignDescValues[3],
                    Sign3 = SignDescValues[4],
                    Sign4 = SignDescValues[5],
                    SignDigitalEnable = bool.Parse(SignDescValues[6]),
                    DescEnable = bool.Parse(SignDescValues[7]),
                    Desc = SignDescValues[8]
                };
            }
            // A slot whose text fails to parse, or is missing from FontParts, falls back to B
            // Yekan 10; the logo and width reads below have no such guard, so FontText needs at
            // least 19 '#' parts.
            string[] FontParts = FontText.Split(SepRow);
            for (int i = 0; i < 15; i++)
            {
                try
                {
                    Fonts[i] = ReceiptFormatter.ParseFont(FontParts[i]);
                }
                catch
                {
                    Fonts[i] = new Font("B Yekan", 10);
                }
            }
            LogoSizeA4 = FontParts[15];
            LogoSizeA5 = FontParts[16];
            LogoSizeFish = FontParts[17];
            FishWidth = FontParts[18];
            // Same per-slot fallback as the main fonts, using Tahoma 10; missing parts are also
            // absorbed by the catch.
            string[] ExtraFontParts = ExtraFontText.Split(SepRow);
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    ExtraFonts[i] = ReceiptFormatter.ParseFont(ExtraFontParts[i]);
                }
                catch
                {
                    ExtraFonts[i] = new Font("Tahoma", 10);
                }
            }
            // RoundText as "money#value"; both parts are required integers.
            string[] RoundTexts = RoundText.Split(SepRow);
            FormatMoney = int.Parse(RoundTexts[0]);
            FormatValue = int.Parse(RoundTexts[1]);

            // Pushes six barcode settings into static PriceBarcodes members; the third field is
            // parsed as a double, the others as int or bool.
            string[] BarcodeValues = ShowBarcodes.Split(Utils.SepRows, StringSplitOptions.None);
            PriceBarcodes.PriceBarcodeEnable = bool.Parse(BarcodeValues[0]);
            PriceBarcodes.ProductID = int.Parse(BarcodeValues[1]);
            PriceBarcodes.ProductAmount = double.Parse(BarcodeValues[2]);
            PriceBarcodes.BarcodePreCount = int.Parse(BarcodeValues[3]);
            PriceBarcodes.BarcodeCount = int.Parse(BarcodeValues[4]);
            PriceBarcodes.BarcodePostCount = int.Parse(BarcodeValues[5]);

            // Needs at least 94 entries; positions 7, 42 and 43 are left empty by Save's doubled
            // separators and are skipped here, so indices match Save one to one.
            ShowValues = ShowText.Split(SepRow);
            Logo = int.Parse(ShowValues[0]);
            Name = int.Parse(ShowValues[1]);
            Tel = int.Parse(ShowValues[2]);
            Address = int.Parse(ShowValues[3]);
            FactorGroup = int.Parse(ShowValues[4]);
            FactorSubGroup = int.Parse(ShowValues[5]);
            FactorSerial = int.Parse(ShowValues[6]);

            // Index 7 is skipped; it lines up with the empty slot Save writes after FactorSerial.
            PrintDate = int.Parse(ShowValues[8]);
            FactorProductCode = int.Parse(ShowValues[9]);
            AutoUpdate = int.Parse(ShowValues[10]);

            FactorNumber = int.Parse(ShowValues[11]);
            FactorDate = int.Parse(ShowValues[12]);
            FactorTel = int.Parse(ShowValues[13]);
            FactorAddress = int.Parse(ShowValues[14]);
            FactorRow = int.Parse(ShowValues[15]);
            FactorUnit = int.Parse(ShowValues[16]);
            FactorCount = int.Parse(ShowValues[17]);
            FactorAmountFi = int.Parse(ShowValues[18]);
            FactorAmountLetter = int.Parse(ShowValues[19]);
            FactorDebtor = int.Parse(ShowValues[20]);
            FactorDebtorLetter = int.Parse(ShowValues[21]);
            FactorDesc = int.Parse(ShowValues[22]);
            FactorDeliveryLoc = int.Parse(ShowValues[23]);
            FactorEarnest = int.Parse(ShowValues[24]);
            FactorEarnestLetter = int.Parse(ShowValues[25]);
            FactorUserFullName = int.Parse(ShowValues[26]);
            FactorTableName = int.Parse(ShowValues[27]);
            FactorTableNo = int.Parse(ShowValues[28]);
            FactorStartTime = int.Parse(ShowValues[29]);
            FactorEndTime = int.Parse(ShowValues[30]);
            FactorDuration = int.Parse(ShowValues[31]);
            FactorSelectGroup = int.Parse(ShowValues[32]);
            FactorSelectSub = int.Parse(ShowValues[33]);

            DocCode = int.Parse(ShowValues[34]);
            DocDate = int.Parse(ShowValues[35]);
            DocTel = int.Parse(ShowValues[36]);
            DocAddress = int.Parse(ShowValues[37]);
            DocAccountName = int.Parse(ShowValues[38]);
            DocDesc = int.Parse(ShowValues[39]);
            DocAmountLetter = int.Parse(ShowValues[40]);
            DocSign = int.Parse(ShowValues[41]);
            // Indices 42 and 43 are skipped; they line up with the empty slots Save writes after
            // DocSign.
            FactorServiceName = int.Parse(ShowValues[44]);
            FactorServiceCount = int.Parse(ShowValues[45]);
            FactorServiceFi = int.Parse(ShowValues[46]);
            PersonCode = int.Parse(ShowValues[47]);
            PersonFatherName = int.Parse(ShowValues[48]);
            PersonMelliCode = int.Parse(ShowValues[49]);
            PersonShSh = int.Parse(ShowValues[50]);
            PersonJob = int.Parse(ShowValues[51]);
            PersonPic = int.Parse(ShowValues[52]);
            PersonAccount = int.Parse(ShowValues[53]);
            PersonCard = int.Parse(ShowValues[54]);
            PersonBank = int.Parse(ShowValues[55]);
            WorkInc = int.Parse(ShowValues[56]);
            WorkDec = int.Parse(ShowValues[57]);
            WorkHoliday = int.Parse(ShowValues[58]);
            WorkAbsence = int.Parse(ShowValues[59]);
            WorkMission = int.Parse(ShowValues[60]);
            WorkVacation = int.Parse(ShowValues[61]);
            WorkVacationYear = int.Parse(ShowValues[62]);
            WorkVacationRemained = int.Parse(ShowValues[63]);
            LoanRemained = int.Parse(ShowValues[64]);
            NumberLanguage = int.Parse(ShowValues[65]);
            DateLanguage = int.Parse(ShowValues[66]);
            PaperSize = int.Parse(ShowValues[67]);
            ShowMobile = int.Parse(ShowValues[68]);
            AutoStore = int.Parse(ShowValues[69]);
            ShowYourProfit = int.Parse(ShowValues[70]);
            DiscountUnit = int.Parse(ShowValues[71]);
            ShopPrice = int.Parse(ShowValues[72]);
            FactorA4 = int.Parse(ShowValues[73]);
            FactorA5 = int.Parse(ShowValues[74]);
            FactorRoll = int.Parse(ShowValues[75]);
            FactorRasmi = int.Parse(ShowValues[76]);
            ToolbarImageSize = int.Parse(ShowValues[77]);
            MainToolbarImageSize = int.Parse(ShowValues[78]);
            EnterDateLanguage = int.Parse(ShowValues[79]);
            FactorMobile = int.Parse(ShowValues[80]);
            FactorFinance = int.Parse(ShowValues[81]);
            FactorFinanceDebtor = int.Parse(ShowValues[82]);
            ProductAmountError = int.Parse(ShowValues[83]);
            PrintDateColor = int.Parse(ShowValues[84]);
            ShowPercent = int.Parse(ShowValues[85]);
            PersonSeparation = int.Parse(ShowValues[86]);
            SimilarProduct = int.Parse(ShowValues[87]);
            PersonCount = int.Parse(ShowValues[88]);
            PreDebtor = int.Parse(ShowValues[89]);
            AutoSizeList = int.Parse(ShowValues[90]);
            FactorPrint = int.Parse(ShowValues[91]);
            TpUID = int.Parse(ShowValues[92]);
            // Last parsed index; the trailing empty entries Save appends are never read.
            ShowNameInDown = int.Parse(ShowValues[93]);
        }
        /// <summary>
        /// Needs ShowValues already filled by Read, since the loop cannot run over a null array.
        /// </summary>
        public void SaveValues()
        {
            Utils.OpenConnection();

            string ShowText = "";
            // Appends '#' after every entry, trailing one included, so ["1","2"] becomes "1#2#".
            foreach (string ss in ShowValues)
            {
                ShowText += ss + "#";
            }

            // Single quotes are doubled so the text fits inside the SQL string literal.
            DatabaseHelper.ExecuteNonQuery("UPDATE usrSettings SET [value] = '" + ShowText.Replace("'", "''") + "' WHERE [id] = 6");
            DatabaseHelper.Connection.Close();
            // Reopens the connection through Read and reparses, so every display field reflects
            // the array just stored.
            Read();
        }
        /// <summary>
        /// Writes only the display flags, from the fields rather than ShowValues, and does not call
        /// Read, so ShowValues keeps its old contents until the next Read.
        /// </summary>
        public void Save()
        {
            Utils.OpenConnection();

            // The "##" after FactorSerial and "###" after DocSign leave empty positions 7, 42 and
            // 43, keeping every flag at the index Read parses it from.
            string ShowText = Logo + "#" + Name + "#" + Tel + "#" + Address + "#" + FactorGroup + "#" + FactorSubGroup + "#" + FactorSerial + "##" + PrintDate + "#" + FactorProductCode + "#" + AutoUpdate + "#" + FactorNumber
                + "#" + FactorDate + "#" + FactorTel + "#" + FactorAddress + "#" + FactorRow + "#" + FactorUnit + "#" + FactorCount + "#" + FactorAmountFi + "#" + FactorAmountLetter + "#" + FactorDebtor
                + "#" + FactorDebtorLetter + "#" + FactorDesc + "#" + FactorDeliveryLoc + "#" + FactorEarnest + "#" + FactorEarnestLetter + "#" + FactorUserFullName + "#" + FactorTableName + "#" + FactorTableNo
                + "#" + FactorStartTime + "#" + FactorEndTime + "#" + FactorDuration + "#" + FactorSelectGroup + "#" + FactorSelectSub + "#" + DocCode + "#" + DocDate + "#" + DocTel + "#" + DocAddress
                + "#" + DocAccountName + "#" + DocDesc + "#" + DocAmountLetter + "#" + DocSign + "###" + FactorServiceName + "#" + FactorServiceCount + "#" + FactorServiceFi + "#" + PersonCode + "#" + PersonFatherName
                + "#" + PersonMelliCode + "#" + PersonShSh + "#" + PersonJob + "#" + PersonPic + "#" + PersonAccount + "#" + PersonCard + "#" + PersonBank + "#" + WorkInc + "#" + WorkDec + "#" + WorkHoliday + "#" + WorkAbsence
                + "#" + WorkMission + "#" + WorkVacation + "#" + WorkVacationYear + "#" + WorkVacationRemained + "#" + LoanRemained + "#" + NumberLanguage + "#" + DateLanguage + "#" + PaperSize + "#" + ShowMobile + "#"
                + AutoStore + "#" + ShowYourProfit + "#" + DiscountUnit + "#" + ShopPrice + "#" + FactorA4 + "#" + FactorA5 + "#" + FactorRoll + "#" + FactorRasmi + "#" + ToolbarImageSize + "#" + MainToolbarImageSize + "#"
                + EnterDateLanguage + "#" + FactorMobile + "#" + FactorFinance + "#" + FactorFinanceDebtor + "#" + ProductAmountError + "#" + PrintDateColor + "#" + ShowPercent + "#" + PersonSeparation + "#" + SimilarProduct +
                 "#" + PersonCount + "#" + PreDebtor + "#" + AutoSizeList + "#" + FactorPrint + "#" + TpUID + "#" + ShowNameInDown;

            // Pads the string with 50 further empty positions after ShowNameInDown at index 93.
            for (int i = 0; i < 50; i++)
            {
                ShowText += "#";
            }
            // Overwrites the whole usrSettings row 6 value, so any entries Read does not map are
            // replaced by the empty padding.
            DatabaseHelper.ExecuteNonQuery("UPDATE usrSettings SET [value] = '" + ShowText + "' WHERE [id] = 6");
            DatabaseHelper.Connection.Close();
        }
    }
}

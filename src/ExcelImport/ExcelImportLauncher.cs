/*
 * Builds a product import from a spreadsheet, picking one of four column layouts by the configured
 * software edition, and holds the routines that write the imported rows to the database.
 * ShowImportWizard picks a builder. Each builder fills an ExcelData with a two-row string grid, a
 * row-processing method and a list of ExcelField definitions, then shows ExcelImportWizardForm
 * modally. Each row processor works on DataAccess.MainConnection: it seeds local ID counters, then
 * for each valid row it resolves vendor, group and category IDs, finding or inserting each one. It
 * then finds the product, runs duplicate checks, and inserts, updates or ignores the row,
 * recording the outcome on the row itself.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Forms;
using ValdaLor.Code;
using ValdaLor.Classes;
using Strings;
using AppSettings = Config.AppSetup;
using DataAccess = Common.DatabaseHelper;

namespace ExcelImport
{
    /// <summary>
    /// Static-only holder of the launch entry point, its private layout builders and their row
    /// processors. No state is kept between calls: every counter and resolved ID lives in locals of
    /// the method that uses it, so each import starts fresh from whatever the database returns at
    /// that moment.
    /// </summary>
    internal class ExcelImportLauncher
    {
        /// <summary>
        /// Dispatches on AppSettings.SelectedSoftware through nested if/else, so exactly one
        /// builder runs per call. AccountingPlus and AS share one layout, Inventory and Order each
        /// have their own, and any other value falls through to import_AccountingLite.
        /// </summary>
        public static void ShowImportWizard()
        {
            // AccountingPlus and AS are tested together, so both get the 18-column layout whose
            // rows go through DataValidation_AccountingPlus.
            if (AppSettings.SelectedSoftware == Constants.Softwares.AccountingPlus ||
                AppSettings.SelectedSoftware == Constants.Softwares.AS)
            {
                import_AccountingPlus();
            }
            else
            {
                // Reached only when the edition is neither AccountingPlus nor AS.
                if (AppSettings.SelectedSoftware == Constants.Softwares.Inventory)
                {
                    import_Inventory();
                }
                else
                {
                    if (AppSettings.SelectedSoftware == Constants.Softwares.Order)
                    {
                        import_Order();
                    }
                    else
                    {
                        // Fallback for every edition not matched above; it uses the 15-column
                        // layout processed by DataValidation.
                        import_AccountingLite();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the 15-column layout: a 2×15 string grid, DataValidation as the row processor,
        /// and 15 ExcelField entries. It then shows the wizard modally. ShowDialog blocks until the
        /// form closes, so this method, and ShowImportWizard with it, returns only after the user
        /// has finished with the form.
        /// </summary>
        private static void import_AccountingLite()
        {
            // Both grid rows hold 15 strings, one per field added below. The second row leaves
            // positions 9, 10 and 13 empty. DataValidation is passed as a method group, so its
            // signature, taking List<ExcelRow> and bool and returning bool, is the shape
            // ExcelData's constructor accepts here.
            ExcelData d = new ExcelData(new string[,] {
            { StringTable.Get(1093262890 ^ 1093334966), StringTable.Get(1957663993 ^ 1957471145), StringTable.Get(~1340077146 ^ -1340074589), StringTable.Get(1256533638 << 2 ^ 731352088), StringTable.Get(1675770371 ^ 1675693069), StringTable.Get(1848800045 ^ 1848798591), StringTable.Get(~-1915869693 ^ 1915884924), StringTable.Get(-51415025 ^ -51596135), StringTable.Get(1025855077 ^ 1025934025), StringTable.Get(-(-888977112) ^ 889160502), StringTable.Get(1537477402 ^ 1537686790), StringTable.Get(-893440476 << 3 ^ 1442495976), StringTable.Get(1675770371 ^ 1675753187), StringTable.Get(~-1222142977 ^ 1222335102), StringTable.Get(-186071231 ^ -185863715) },
            { StringTable.Get(1093262890 ^ 1093276370), StringTable.Get(-231070365 ^ -231085669), StringTable.Get(962337243 ^ 962581715), StringTable.Get(-(1309305585) ^ -1309255641), StringTable.Get(663580577 ^ 663659159), StringTable.Get(1764867146 ^ 759277788 ^ 1148194768), StringTable.Get(962337243 ^ 962581647), StringTable.Get(333203802 >> 5 ^ 10301226), StringTable.Get(-2143095275 ^ -2143092901), "", "", StringTable.Get(333203802 >> 5 ^ 10414852), StringTable.Get(-1158783177 << 6 ^ -1147681650), "", StringTable.Get(1927665339 - 22254098 ^ 1905412109) }
            }, DataValidation);
            // Field order matters. The types given here line up index for index with the casts in
            // DataValidation. For example, the field at index 6 is ExcelDataType.Double and
            // DataValidation reads it with (double)Values[6], while index 5 is String and is read
            // as the vendor text. Inserting or moving a field shifts every later index on both
            // sides.
            d.Fields.Add(new ExcelField(StringTable.Get(~-1915869693 ^ 1915940960), true, StringTable.Get(333203802 >> 5 ^ 10301222), null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(724664400 ^ 724743936), true, StringTable.Get(unchecked(248348231 + 509336336) ^ 757765251), null, ExcelDataType.String, ""));
            // The field at index 2 is the only one in this list given false as its second
            // argument. DataValidation pairs that position's value with the resolved category ID
            // to look up an existing product.
            d.Fields.Add(new ExcelField(StringTable.Get(100788803 ^ -1787276452 ^ -1820743911), false, StringTable.Get(-288351857 << 6 ^ -1274736646), null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(100788803 ^ -1787276452 ^ -1820684513), true, StringTable.Get(1703340281 ^ 1703225019), null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(-466286024 ^ -466207690), true, StringTable.Get(-658794487 ^ -659007925), null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(~202208672 ^ -202206195), true, StringTable.Get(1712415670 >> 6 ^ 26970880), null, ExcelDataType.String, ""));
            // Text fields carry ExcelDataType.String with an empty-string default, and numeric
            // fields carry ExcelDataType.Double with 0d. DataValidation compares text cells with
            // "" and unboxes numeric cells with (double), so a String field must hold a string and
            // a Double field a boxed double by the time rows reach it.
            d.Fields.Add(new ExcelField(StringTable.Get(1777860012 << 1 ^ -739493928), true, StringTable.Get(663580577 ^ 663658839), null, ExcelDataType.Double, 0d));
            d.Fields.Add(new ExcelField(StringTable.Get(1236679210 ^ 1236661948), true, StringTable.Get(100788803 ^ -1787276452 ^ -1820690455), null, ExcelDataType.Double, 0d));
            d.Fields.Add(new ExcelField(StringTable.Get(-1758917382 ^ -1758805930), true, StringTable.Get(-1458137893 ^ -1458218451), null, ExcelDataType.Double, 0d));
            // The fields at indices 9 and 13 get an empty third argument, matching the empty cells
            // at those positions in the grid's second row.
            d.Fields.Add(new ExcelField(StringTable.Get(1004801204 ^ 1005009242), true, "", null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(-186071231 ^ -185863843), true, StringTable.Get(-1251204788 ^ -1250955506), null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(-1964603051 ^ -1964685923), true, StringTable.Get(-1952913944 ^ -1952765154), null, ExcelDataType.Double, 0d));
            d.Fields.Add(new ExcelField(StringTable.Get(-1887085160 ^ -1887006344), true, StringTable.Get(unchecked(1927665339 - 22254098) ^ 1905363551), null, ExcelDataType.Double, 0d));
            d.Fields.Add(new ExcelField(StringTable.Get(~-1915869693 ^ 1915940738), true, "", null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(1703340281 ^ 1703272037), true, StringTable.Get(588529274 ^ 588771468), null, ExcelDataType.Double, 0d));
            // The form receives the fully built ExcelData. All fields have to be added before this
            // line, because nothing touches d afterwards.
            ExcelImportWizardForm f = new ExcelImportWizardForm(d);
            f.ShowDialog();
        }

        /// <summary>
        /// Same shape as import_AccountingLite, but with 18 columns and
        /// DataValidation_AccountingPlus. That processor reads indices 13 to 15 into its
        /// alternate-price values and writes indices 16 and 17 with the product, so all 18 fields
        /// below must stay in this order.
        /// </summary>
        private static void import_AccountingPlus()
        {
            // Both grid rows hold 18 strings, matching the 18 fields added below. The second row
            // is empty at positions 9, 10, 13 and 16.
            ExcelData d = new ExcelData(new string[,] {
            { StringTable.Get(-(-1635552437) ^ 1635755305), StringTable.Get(-1176601981 >> 6 ^ -18592070), StringTable.Get(110153870 ^ 110153352), StringTable.Get(1004801204 ^ 1005009588), StringTable.Get(-1192647731 ^ -1192585789), StringTable.Get(1494948418 ^ 1494942736), StringTable.Get(874969797 ^ -1962001316 ^ -1087698407), StringTable.Get(1189384679 >> 3 ^ 148856490), StringTable.Get(-1788628439 ^ -636686294 ^ 1332514479), StringTable.Get(-1957215023 ^ -1957400257), StringTable.Get(-502128664 >> 1 ^ -250988056), StringTable.Get(814464483 ^ 814248235), StringTable.Get(1093262890 ^ 1093276362), StringTable.Get(1641003556 ^ 1640795400), StringTable.Get(198135155 ^ 1092396155 ^ 1255202814), StringTable.Get(-(-851086289) ^ 851033281), StringTable.Get(-348241591 ^ -348293321), StringTable.Get(2080587428 ^ -751231077 ^ -1355212893) },
            { StringTable.Get(~655735449 ^ -655783522), StringTable.Get(-1932753710 ^ -1932572630), StringTable.Get(1793996931 ^ 1793979787), StringTable.Get(-(1785389239) ^ -1785277855), StringTable.Get(-1610804551 ^ 1434105742 ^ -897292287), StringTable.Get(1131761512 ^ 1131762734), StringTable.Get(-1610804551 ^ 1434105742 ^ -897292189), StringTable.Get(443809137 >> 6 ^ 6947477), StringTable.Get(-1176601981 >> 6 ^ -18386780), "", "", StringTable.Get(1764867146 ^ 759277788 ^ 1148198360), StringTable.Get(874969797 ^ -1962001316 ^ -1087844393), "", StringTable.Get(-1610804551 ^ 1434105742 ^ -897078151), StringTable.Get(871012463 - 131696576 ^ 739433979), "", StringTable.Get(-(-840695440) ^ 840692276) }
            }, DataValidation_AccountingPlus);
            d.Fields.Add(new ExcelField(StringTable.Get(~2107590070 ^ -2107403307), true, StringTable.Get(-(-851086289) ^ 851003069), null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(-151966092 - -2071678781 ^ 1919896289), true, StringTable.Get(-1947671160 ^ -1947522980), null, ExcelDataType.String, ""));
            // As in the other layouts, index 2 is the only field with false as its second
            // argument. Its value feeds the product lookup together with the category ID.
            d.Fields.Add(new ExcelField(StringTable.Get(-186071231 ^ -186066617), false, StringTable.Get(~116389494 ^ -116169293), null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(871012463 - 131696576 ^ 739387055), true, StringTable.Get(-(-851086289) ^ 851002771), null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(663580577 ^ 663640495), true, StringTable.Get(1165550400 + 812674354 ^ 1978310192), null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(-1887085160 ^ -1887091766), true, StringTable.Get(-288351857 << 6 ^ -1274696370), null, ExcelDataType.String, ""));
            // Indices 6, 7 and 8 are Double. DataValidation_AccountingPlus unboxes 6 and 7 for the
            // product row and 8 for the alternate price, so changing any of these to String would
            // make those casts throw and fail every row.
            d.Fields.Add(new ExcelField(StringTable.Get(1537477402 ^ 1537722266), true, StringTable.Get(~655735449 ^ -655783024), null, ExcelDataType.Double, 0d));
            d.Fields.Add(new ExcelField(StringTable.Get(1165550400 + 812674354 ^ 1978309860), true, StringTable.Get(1537477402 ^ 1537721836), null, ExcelDataType.Double, 0d));
            d.Fields.Add(new ExcelField(StringTable.Get(-1748436239 ^ -1748289955), true, StringTable.Get(1712415670 >> 6 ^ 26970786), null, ExcelDataType.Double, 0d));
            // Index 9 has an empty third argument, matching the empty grid cell at that position.
            // The processor binds it as text to the product row.
            d.Fields.Add(new ExcelField(StringTable.Get(-1348653129 ^ -1348593063), true, "", null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(-288351857 << 6 ^ -1274718756), true, StringTable.Get(1910413650 ^ 1910331152), null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(1703340281 ^ 1703224369), true, StringTable.Get(1040992130 ^ 1041205620), null, ExcelDataType.Double, 0d));
            d.Fields.Add(new ExcelField(StringTable.Get(-1748436239 ^ -1748290031), true, StringTable.Get(-151966092 - -2071678781 ^ 1919923015), null, ExcelDataType.Double, 0d));
            // Index 13 is String; the processor reads it into AlternatePriceName.
            d.Fields.Add(new ExcelField(StringTable.Get(-(-769108251) ^ 768908855), true, StringTable.Get(463283158 << 3 ^ -588590836), null, ExcelDataType.String, ""));
            // Indices 14 and 15 are Double and become AlternatePercentage and AlternateLimit in
            // the processor.
            d.Fields.Add(new ExcelField(StringTable.Get(1494948418 ^ 1494756532), true, StringTable.Get(-1251204788 ^ -1250954914), null, ExcelDataType.Double, 0d));
            d.Fields.Add(new ExcelField(StringTable.Get(-(-888977112) ^ 889160136), true, StringTable.Get(1189384679 >> 3 ^ 148849308), null, ExcelDataType.Double, 0d));
            // Index 16 has an empty third argument, like index 9. The processor binds it as text
            // near the end of the product insert and update.
            d.Fields.Add(new ExcelField(StringTable.Get(-1176601981 >> 6 ^ -18591852), true, "", null, ExcelDataType.String, ""));
            // Index 17 is Double and is the last product value bound before the user ID-related
            // tail of the product parameters.
            d.Fields.Add(new ExcelField(StringTable.Get(-1421201838 >> 3 ^ -177573034), true, StringTable.Get(-1957215023 ^ -1957393881), null, ExcelDataType.Double, 0d));
            ExcelImportWizardForm f = new ExcelImportWizardForm(d);
            f.ShowDialog();
        }

        /// <summary>
        /// Builds the 12-column layout processed by DataValidation_Inventory. This layout has fewer
        /// numeric fields: only indices 6, 10 and 11 are Double. That processor binds cell 7 as
        /// text and uses cells 6, 9, 10 and 11 for alternate prices.
        /// </summary>
        private static void import_Inventory()
        {
            // Both grid rows hold 12 strings, matching the 12 fields below. The second row is
            // empty at positions 7, 8 and 9.
            ExcelData d = new ExcelData(new string[,] {
            { StringTable.Get(unchecked(-929573728 + -1736974301) ^ 1628216671), StringTable.Get(1025855077 ^ 1025931573), StringTable.Get(~-1915869693 ^ 1915865082), StringTable.Get(333203802 >> 5 ^ 10343498), StringTable.Get(248348231 + 509336336 ^ 757755737), StringTable.Get(198135155 ^ 1092396155 ^ 1255405402), StringTable.Get(-671840744 ^ -671659340), StringTable.Get(-1964603051 ^ -1964655429), StringTable.Get(-1251204788 ^ -1251010736), StringTable.Get(1262736210 ^ 861258670 ^ 2014652368), StringTable.Get(-745679933 - 193606731 ^ -939480690), StringTable.Get(-301929085 ^ 1973948794 ^ -1683239959) },
            { StringTable.Get(100788803 ^ -1787276452 ^ -1820690969), StringTable.Get(-(-1866332773) ^ 1866348189), StringTable.Get(-745679933 - 193606731 ^ -939502992), StringTable.Get(unchecked(-929573728 + -1736974301) ^ 1628207595), StringTable.Get(1848800045 ^ 1848753691), StringTable.Get(-448127346 << 5 ^ -1455175034), StringTable.Get(676689325 ^ 676691171), "", "", "", StringTable.Get(-231070365 ^ -231068627), StringTable.Get(-231070365 ^ -231086025) }
            }, DataValidation_Inventory);
            d.Fields.Add(new ExcelField(StringTable.Get(-203822010 ^ -203766310), true, StringTable.Get(1703340281 ^ 1703224725), null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(1180703003 >> 1 ^ 590560221), true, StringTable.Get(-2035245402 ^ -2035068046), null, ExcelDataType.String, ""));
            // Index 2 is again the only field with false as its second argument; it feeds the
            // product lookup.
            d.Fields.Add(new ExcelField(StringTable.Get(-1610804551 ^ 1434105742 ^ -897074383), false, StringTable.Get(-2073611716 ^ -2073797114), null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(-466286024 ^ -466207688), true, StringTable.Get(1165550400 + 812674354 ^ 1978310192), null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(1494948418 ^ 1494756428), true, StringTable.Get(1641003556 ^ 1640789094), null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(-1293241586 ^ -1293243044), true, StringTable.Get(198135155 ^ 1092396155 ^ 1255155590), null, ExcelDataType.String, ""));
            // Index 6 is the only Double in the first half of the row, and
            // DataValidation_Inventory reads it as AlternatePrice.
            d.Fields.Add(new ExcelField(StringTable.Get(1180703003 >> 1 ^ 590594081), true, StringTable.Get(-371122480 ^ -371011076), null, ExcelDataType.Double, 0d));
            // Index 7 has an empty third argument and, unlike the other layouts, is a String at
            // this position. The processor binds it as text to the product.
            d.Fields.Add(new ExcelField(StringTable.Get(1093262890 ^ 1093331908), true, "", null, ExcelDataType.String, ""));
            // Indices 8 and 9 are text. Cell 8 is the second value checked for duplicates
            // alongside cell 4, and cell 9 becomes AlternatePriceName.
            d.Fields.Add(new ExcelField(StringTable.Get(-1251204788 ^ -1251010736), true, StringTable.Get(607975430 - 1724662235 ^ -1116506007), null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(-466286024 ^ -466207468), true, StringTable.Get(1093262890 ^ 1093276054), null, ExcelDataType.String, ""));
            // Indices 10 and 11 are Double and become AlternatePercentage and AlternateLimit in
            // DataValidation_Inventory.
            d.Fields.Add(new ExcelField(StringTable.Get(-2035245402 ^ -2035046320), true, StringTable.Get(306729255 - -555962112 ^ 862482485), null, ExcelDataType.Double, 0d));
            d.Fields.Add(new ExcelField(StringTable.Get(1231044912 ^ 1231255072), true, StringTable.Get(1773922114 + 165327435 ^ 1939163437), null, ExcelDataType.Double, 0d));
            ExcelImportWizardForm f = new ExcelImportWizardForm(d);
            f.ShowDialog();
        }

        /// <summary>
        /// Builds the 11-column layout processed by DataValidation_Order. Here the vendor text sits
        /// at index 3 rather than 5, and there are no alternate-price columns.
        /// </summary>
        private static void import_Order()
        {
            // Both grid rows hold 11 strings, matching the 11 fields below. The second row is
            // empty at positions 8 and 9.
            ExcelData d = new ExcelData(new string[,] {
            { StringTable.Get(-186071231 ^ -185864483), StringTable.Get(-1458137893 ^ -1458199669), StringTable.Get(-707823934 + 1933766621 ^ 1225947289), StringTable.Get(2093280589 ^ 405502284 ^ 1693420115), StringTable.Get(-1585231327 + -529075365 ^ -2114327474), StringTable.Get(-332198330 ^ -332341384), StringTable.Get(908176431 ^ 908237359), StringTable.Get(-1458137893 ^ -1458199851), StringTable.Get(-1964603051 ^ -1964655429), StringTable.Get(-1585231327 + -529075365 ^ -2114385056), StringTable.Get(-745679933 - 193606731 ^ -939502696) },
            { StringTable.Get(-699100342 - 1151013702 ^ -1850061572), StringTable.Get(1323376104 ^ 1323487504), StringTable.Get(198749564 - 1972439371 ^ -1773901511), StringTable.Get(-(1785389239) ^ -1785396209), StringTable.Get(-1293241586 ^ -1293320614), StringTable.Get(unchecked(-929573728 + -1736974301) ^ 1628207511), StringTable.Get(~536912278 ^ -537095359), StringTable.Get(1488554418 >> 4 ^ 92820909), "", "", StringTable.Get(-(-667959203) ^ 667956973) }
            }, DataValidation_Order);
            d.Fields.Add(new ExcelField(StringTable.Get(-1788628439 ^ -636686294 ^ 1332505503), true, StringTable.Get(-1348653129 ^ -1348541733), null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(-(-1635552437) ^ 1635761125), true, StringTable.Get(1675770371 ^ 1675753431), null, ExcelDataType.String, ""));
            // Index 2 is the only field with false as its second argument; its value is used in
            // the product lookup.
            d.Fields.Add(new ExcelField(StringTable.Get(-348241591 ^ -348233905), false, StringTable.Get(-2072903827 ^ -2072865961), null, ExcelDataType.String, ""));
            // Index 3 is String and is the vendor text in DataValidation_Order, which maps an
            // empty value to vendor ID 1.
            d.Fields.Add(new ExcelField(StringTable.Get(1848800045 ^ 1848798591), true, StringTable.Get(-15291380 >> 1 ^ -7825272), null, ExcelDataType.String, ""));
            // Indices 4 and 5 are Double. DataValidation_Order binds them to the product in the
            // order 5 then 4.
            d.Fields.Add(new ExcelField(StringTable.Get(~-354748511 ^ 354867564), true, StringTable.Get(-893440476 << 3 ^ 1442496470), null, ExcelDataType.Double, 0d));
            d.Fields.Add(new ExcelField(StringTable.Get(-1788628439 ^ -636686294 ^ 1332515645), true, StringTable.Get(-1758917382 ^ -1758805492), null, ExcelDataType.Double, 0d));
            d.Fields.Add(new ExcelField(StringTable.Get(-288351857 << 6 ^ -1274718784), true, StringTable.Get(-539557946 ^ -539676284), null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(-864898523 ^ -864975829), true, StringTable.Get(-151966092 - -2071678781 ^ 1919923187), null, ExcelDataType.String, ""));
            // Index 8 has an empty third argument; the processor binds it as text to the product.
            d.Fields.Add(new ExcelField(StringTable.Get(-562319804 - -1953733002 ^ 1391227424), true, "", null, ExcelDataType.String, ""));
            d.Fields.Add(new ExcelField(StringTable.Get(-(-888977112) ^ 889159876), true, StringTable.Get(-1887085160 ^ -1887005734), null, ExcelDataType.String, ""));
            // Index 10 is the only other Double and is bound just before the user ID in the
            // product insert and update.
            d.Fields.Add(new ExcelField(StringTable.Get(1323376104 ^ 1323487496), true, StringTable.Get(1957663993 ^ 1957452303), null, ExcelDataType.Double, 0d));
            ExcelImportWizardForm f = new ExcelImportWizardForm(d);
            f.ShowDialog();
        }

        /// <summary>
        /// Writes the 15-column rows to the database and records each row's outcome in AddResult,
        /// plus Desc on failure. CanUpdate decides whether an existing product is overwritten or
        /// left as Ignored. The method returns true whenever it reaches the end; a failure inside
        /// one row is caught and reported on that row instead of stopping the loop.
        /// </summary>
        private static bool DataValidation(List<ExcelRow> Data, bool CanUpdate)
        {
            // These four IDs are reassigned on every path through a row that completes, so a value
            // from one row never carries into the next.
            int VendorID = 0;
            int ProductGroupID = 0;
            int SuperMarketCategoryID = 0;
            int ProductID = 0;
            // Called before the first command on DataAccess.MainConnection. This method closes
            // that connection itself after the loop.
            Utils.OpenConnection();
            OleDbDataReader r;
            OleDbCommand c;
            // Each counter is seeded once from a scalar command and then incremented in memory
            // before every insert that uses it, so new rows get consecutive values. If the scalar
            // returns 42, the first group inserted during this run gets 43 and the next one 44.
            int ProductGroup = 0;
            c = new OleDbCommand(StringTable.Get(~-135907266 ^ 135927449), DataAccess.MainConnection);
            // The empty catch leaves the counter at 0 when the read fails. ExecuteScalar gives
            // null when there is no result row and DBNull.Value for a NULL, and casting either to
            // int throws, as does any non-Int32 result. With 0, the first insert uses 1.
            try { ProductGroup = (int)c.ExecuteScalar(); }
            catch { }

            int SuperMarketCategory = 0;
            // Same seeding pattern for the category counter, with the same fallback to 0.
            c = new OleDbCommand(StringTable.Get(1189384679 >> 3 ^ 148849536), DataAccess.MainConnection);
            try { SuperMarketCategory = (int)c.ExecuteScalar(); }
            catch { }

            int Product = 0;
            // Same seeding for the product counter, which numbers products inserted in the loop.
            c = new OleDbCommand(StringTable.Get(-(1785389239) ^ -1785279151), DataAccess.MainConnection);
            try { Product = (int)c.ExecuteScalar(); }
            catch { }

            int Vendor = 0;
            // Same seeding for the vendor counter.
            c = new OleDbCommand(StringTable.Get(-51415025 ^ -51598745), DataAccess.MainConnection);
            try { Vendor = (int)c.ExecuteScalar(); }
            catch { }

            // Rows are handled strictly in list order, and the counters keep advancing across
            // rows, so two rows that each insert a vendor get successive values.
            for (int i = 0; i < Data.Count; i++)
            {
                // Rows whose IsValid is false are skipped entirely and keep whatever AddResult and
                // Desc they already carried.
                if (Data[i].IsValid)
                {
                    // All work for one row sits inside this try, so any exception marks only that
                    // row as Fail. That includes an InvalidCastException from unboxing a cell of
                    // the wrong type, or a null cell. Nothing here rolls back inserts that already
                    // ran for the row before the exception.
                    try
                    {
                        // An empty vendor cell maps to ID 1 without touching the database. A
                        // non-empty one is looked up by its text and, when not found, inserted
                        // under the next counter value.
                        if ((string)Data[i].Values[5] == "")
                        {
                            VendorID = 1;
                        }
                        else
                        {
                            c = new OleDbCommand(StringTable.Get(1231044912 ^ 1231262620), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(2093280589 ^ 405502284 ^ 1693206301), (string)Data[i].Values[5]);
                            // Only the first returned row is read, so if several rows match, the
                            // first one the command returns wins. The (int) unboxing requires the
                            // value to be an Int32; otherwise the row fails.
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                VendorID = (int)r[StringTable.Get(1004801204 ^ 1005051782)];
                            }
                            else
                            {
                                VendorID = 0;
                            }
                            // The reader must be closed before the next command runs, because an
                            // open OleDbDataReader keeps its connection busy and a second command
                            // on it would throw.
                            r.Close();
                            // 0 stands for "not found", so a lookup that returned an ID of 0 would
                            // also lead to an insert.
                            if (VendorID == 0)
                            {
                                // The counter is advanced before the insert, and the same value
                                // becomes VendorID, so the product written later for this row
                                // carries the vendor just created.
                                Vendor++;
                                c = new OleDbCommand(StringTable.Get(509201280 ^ 509221058), DataAccess.MainConnection);
                                // OLE DB binds command parameters by position rather than by name,
                                // so these AddWithValue calls must stay in the same order as the
                                // placeholders in the command text.
                                c.Parameters.AddWithValue(StringTable.Get(-(1822990577) ^ -1823175485), Vendor);
                                c.Parameters.AddWithValue(StringTable.Get(-1139956668 ^ 576000594 ^ -1638177526), (string)Data[i].Values[5]);
                                c.ExecuteNonQuery();
                                VendorID = Vendor;
                            }
                        }

                        // Same find-or-insert steps for the text in cell 0: empty maps to ID 1, a
                        // match supplies its ID, and otherwise the next ProductGroup value is
                        // inserted and used.
                        if ((string)Data[i].Values[0] == "")
                        {
                            ProductGroupID = 1;
                        }
                        else
                        {
                            c = new OleDbCommand(StringTable.Get(-539557946 ^ -539677672), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(-2072903827 ^ -2072892445), (string)Data[i].Values[0]);
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                ProductGroupID = (int)r[StringTable.Get(-203822010 ^ -203802382)];
                            }
                            else
                            {
                                ProductGroupID = 0;
                            }
                            r.Close();
                            // A missing group is inserted with the incremented counter and the
                            // cell text, in that parameter order.
                            if (ProductGroupID == 0)
                            {
                                ProductGroup++;
                                c = new OleDbCommand(StringTable.Get(~1340077146 ^ -1339826319), DataAccess.MainConnection);
                                c.Parameters.AddWithValue(StringTable.Get(-1643293234 >> 1 ^ -821723319), ProductGroup);
                                c.Parameters.AddWithValue(StringTable.Get(-1293241586 ^ -1293326464), (string)Data[i].Values[0]);
                                c.ExecuteNonQuery();
                                ProductGroupID = ProductGroup;
                            }
                        }

                        // The category lookup and insert both take ProductGroupID, so this step
                        // has to come after group resolution. Its result depends on the group
                        // chosen just above. An empty category cell still maps to 1 whatever the
                        // group is.
                        if ((string)Data[i].Values[1] == "")
                        {
                            SuperMarketCategoryID = 1;
                        }
                        else
                        {
                            c = new OleDbCommand(StringTable.Get(~-1915869693 ^ 1915882540), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(-1348653129 ^ -1348536051), (string)Data[i].Values[1]);
                            // ProductGroupID is bound second, after the category text, matching
                            // the positional order the command text expects.
                            c.Parameters.AddWithValue(StringTable.Get(-1192647731 ^ -1192593821), ProductGroupID);
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                SuperMarketCategoryID = (int)r[StringTable.Get(1236679210 ^ 1236659446)];
                            }
                            else
                            {
                                SuperMarketCategoryID = 0;
                            }
                            r.Close();
                            // A missing category is inserted with three positional values: the
                            // next counter value, the text and the resolved group ID.
                            if (SuperMarketCategoryID == 0)
                            {
                                SuperMarketCategory++;
                                c = new OleDbCommand(StringTable.Get(-1348653129 ^ -1348535985), DataAccess.MainConnection);
                                c.Parameters.AddWithValue(StringTable.Get(-(-888977112) ^ 889155288), SuperMarketCategory);
                                c.Parameters.AddWithValue(StringTable.Get(-2072903827 ^ -2072892969), (string)Data[i].Values[1]);
                                c.Parameters.AddWithValue(StringTable.Get(-156432180 << 4 ^ 1792235886), ProductGroupID);
                                c.ExecuteNonQuery();
                                SuperMarketCategoryID = SuperMarketCategory;
                            }
                        }

                        // The product lookup is given the name in cell 2 and the resolved category
                        // ID, so the category must be settled first. A miss leaves ProductID at 0,
                        // which later selects the insert branch.
                        c = new OleDbCommand(StringTable.Get(~-1999563658 ^ 1999451031), DataAccess.MainConnection);
                        c.Parameters.AddWithValue(StringTable.Get(-1400239273 << 6 ^ 578882856), (string)Data[i].Values[2]);
                        c.Parameters.AddWithValue(StringTable.Get(607975430 - 1724662235 ^ -1116508629), SuperMarketCategoryID);
                        r = c.ExecuteReader();
                        if (r.HasRows)
                        {
                            r.Read();
                            ProductID = (int)r[StringTable.Get(817078074 ^ 817078506)];
                        }
                        else
                        {
                            ProductID = 0;
                        }
                        r.Close();

                        // Every occurrence of the string returned by StringTools.AddHiddenChar()
                        // is removed from cells 4 and 10 and written back into Values. The
                        // duplicate checks below and the stored values therefore both use the
                        // stripped text. A non-string cell here throws and fails the row.
                        Data[i].Values[4] = ((string)Data[i].Values[4]).Replace(StringTools.AddHiddenChar(), "");
                        Data[i].Values[10] = ((string)Data[i].Values[10]).Replace(StringTools.AddHiddenChar(), "");

                        // The checks run in order, and the first that matches marks the row
                        // Ignored and skips all writes for it. An empty cell skips its own check
                        // through the && short-circuit. Cell 3 goes to RecordExistsWithFlag, and
                        // cells 4 and 10 go to RecordExistsFlagged, each with the current
                        // ProductID and true.
                        if ((string)Data[i].Values[3] != "" && DataAccess.RecordExistsWithFlag(StringTable.Get(-466286024 ^ -466169028), StringTable.Get(663580577 ^ 663664319), (string)Data[i].Values[3], StringTable.Get(333203802 >> 5 ^ 10411418), ProductID, true))
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                        else if ((string)Data[i].Values[4] != "" && DataAccess.RecordExistsFlagged(StringTable.Get(-301929085 ^ 1973948794 ^ -1683282435), StringTable.Get(110153870 ^ 110299570), (string)Data[i].Values[4], StringTable.Get(1236679210 ^ 1236656992), (string)Data[i].Values[4], StringTable.Get(-539557946 ^ -539574250), ProductID, true))
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                        else if ((string)Data[i].Values[10] != "" && DataAccess.RecordExistsFlagged(StringTable.Get(-(-851086289) ^ 851006165), StringTable.Get(-2035245402 ^ -2035071078), (string)Data[i].Values[10], StringTable.Get(1910413650 ^ 1910325272), (string)Data[i].Values[10], StringTable.Get(-186071231 ^ -186058607), ProductID, true))
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                        else if ((string)Data[i].Values[10] != "" && (string)Data[i].Values[10] == (string)Data[i].Values[4])
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                        else if (ProductID == 0)
                        {
                            Product++;
                            c = new OleDbCommand(StringTable.Get(-1964603051 ^ -1964683207), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(817078074 ^ 816980568), Product);
                            c.Parameters.AddWithValue(StringTable.Get(1703340281 ^ 1703227409), (string)Data[i].Values[2]);
                            c.Parameters.AddWithValue(StringTable.Get(-2025613316 ^ -2025829860), (string)Data[i].Values[3]);
                            // After the ID, name and cell 3, the doubles are bound in the order 8,
                            // 6, 7. Any change to the command text or to this order shifts values
                            // into the wrong positions without an error as long as the types still
                            // fit.
                            c.Parameters.AddWithValue(StringTable.Get(1256533638 << 2 ^ 731187034), (double)Data[i].Values[8]);
                            c.Parameters.AddWithValue(StringTable.Get(-2072903827 ^ -2072895123), (double)Data[i].Values[6]);
                            c.Parameters.AddWithValue(StringTable.Get(-(-667959203) ^ 668197255), (double)Data[i].Values[7]);
                            c.Parameters.AddWithValue(StringTable.Get(468778046 >> 6 ^ 7085490), (string)Data[i].Values[9]);
                            c.Parameters.AddWithValue(StringTable.Get(2144471989 ^ 2144457653), SuperMarketCategoryID);
                            c.Parameters.AddWithValue(StringTable.Get(-1947671160 ^ -1947519420), VendorID);
                            c.Parameters.AddWithValue(StringTable.Get(-1216117963 ^ -1216324245), (string)Data[i].Values[4]);
                            c.Parameters.AddWithValue(StringTable.Get(-332198330 ^ -332345304), (string)Data[i].Values[10]);
                            c.Parameters.AddWithValue(StringTable.Get(198135155 ^ 1092396155 ^ 1255159706), (double)Data[i].Values[11]);
                            c.Parameters.AddWithValue(StringTable.Get(248348231 + 509336336 ^ 757762027), (double)Data[i].Values[12]);
                            // User.CurrentUser.ID is bound between the two doubles from cells 11
                            // and 12 and the text from cell 13. Cell 14 is the last value.
                            c.Parameters.AddWithValue(StringTable.Get(2144471989 ^ 2144434293), User.CurrentUser.ID);
                            c.Parameters.AddWithValue(StringTable.Get(~-1761615932 ^ 1761869523), (string)Data[i].Values[13]);
                            c.Parameters.AddWithValue(StringTable.Get(-466286024 ^ -466168526), (double)Data[i].Values[14]);
                            c.ExecuteNonQuery();
                            Data[i].AddResult = AddDBResult.Insert;
                        }
                        else if (CanUpdate)
                        {
                            c = new OleDbCommand(StringTable.Get(-1887085160 ^ -1887010134), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(-(-1866332773) ^ 1866343053), (string)Data[i].Values[2]);
                            c.Parameters.AddWithValue(StringTable.Get(-658794487 ^ -659012119), (string)Data[i].Values[3]);
                            c.Parameters.AddWithValue(StringTable.Get(-268768704 ^ -268740862), (double)Data[i].Values[8]);
                            c.Parameters.AddWithValue(StringTable.Get(-231070365 ^ -231081117), (double)Data[i].Values[6]);
                            c.Parameters.AddWithValue(StringTable.Get(-1748436239 ^ -1748294443), (double)Data[i].Values[7]);
                            c.Parameters.AddWithValue(StringTable.Get(unchecked(535856779 - -1834403426) ^ -1924885841), (string)Data[i].Values[9]);
                            c.Parameters.AddWithValue(StringTable.Get(-370848419 ^ -370764451), SuperMarketCategoryID);
                            c.Parameters.AddWithValue(StringTable.Get(-1458137893 ^ -1458223337), VendorID);
                            c.Parameters.AddWithValue(StringTable.Get(-(1309305585) ^ -1309258927), (string)Data[i].Values[4]);
                            c.Parameters.AddWithValue(StringTable.Get(unchecked(-929573728 + -1736974301) ^ 1628203693), (string)Data[i].Values[10]);
                            c.Parameters.AddWithValue(StringTable.Get(1848800045 ^ 1848749503), (double)Data[i].Values[11]);
                            c.Parameters.AddWithValue(StringTable.Get(1641003556 ^ 1640785048), (double)Data[i].Values[12]);
                            c.Parameters.AddWithValue(StringTable.Get(509201280 ^ 509261888), User.CurrentUser.ID);
                            c.Parameters.AddWithValue(StringTable.Get(-376265535 ^ -376341975), (string)Data[i].Values[13]);
                            c.Parameters.AddWithValue(StringTable.Get(~655735449 ^ -655779220), (double)Data[i].Values[14]);
                            // ProductID goes last, so the command text must place its placeholder
                            // for it after all the value placeholders.
                            c.Parameters.AddWithValue(StringTable.Get(-1192647731 ^ -1192747345), ProductID);
                            c.ExecuteNonQuery();
                            Data[i].AddResult = AddDBResult.Update;
                        }
                        else
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                    }
                    catch
                    {
                        Data[i].AddResult = AddDBResult.Fail;
                        Data[i].Desc = StringTable.Get(~-1340340012 ^ 1340113531);
                    }
                }
            }

            // Closed once after every row has been handled, so all commands in the loop share one
            // open connection.
            DataAccess.MainConnection.Close();

            // Returned on every run that reaches this line. Per-row success is reported only
            // through each row's AddResult and Desc.
            return true;
        }

        /// <summary>
        /// Processes the 18-column rows in the same way as DataValidation, and also maintains
        /// alternate-price rows tied to a price list. For a new product it may insert one such row.
        /// For an updated product it updates the existing row for the same price list and product,
        /// or inserts one when none exists.
        /// </summary>
        private static bool DataValidation_AccountingPlus(List<ExcelRow> Data, bool CanUpdate)
        {
            int VendorID = 0;
            int ProductGroupID = 0;
            int SuperMarketCategoryID = 0;
            int ProductID = 0;
            // Called before any command runs on DataAccess.MainConnection; the method closes that
            // connection after the loop.
            Utils.OpenConnection();
            OleDbDataReader r;
            OleDbCommand c;
            int ProductGroup = 0;
            // Counters are seeded exactly as in DataValidation: a failed or null scalar read
            // leaves 0, so the first insert uses 1.
            c = new OleDbCommand(StringTable.Get(-539557946 ^ -539677026), DataAccess.MainConnection);
            try { ProductGroup = (int)c.ExecuteScalar(); }
            catch { }

            int SuperMarketCategory = 0;
            c = new OleDbCommand(StringTable.Get(333203802 >> 5 ^ 10302454), DataAccess.MainConnection);
            try { SuperMarketCategory = (int)c.ExecuteScalar(); }
            catch { }

            int Product = 0;
            c = new OleDbCommand(StringTable.Get(-1964603051 ^ -1964680371), DataAccess.MainConnection);
            try { Product = (int)c.ExecuteScalar(); }
            catch { }

            int Vendor = 0;
            c = new OleDbCommand(StringTable.Get(1848800045 ^ 1848746309), DataAccess.MainConnection);
            try { Vendor = (int)c.ExecuteScalar(); }
            catch { }

            // A fifth counter, seeded the same way, numbers the alternate-price rows inserted
            // during this run.
            int ProductAlternatePrice = 0;
            c = new OleDbCommand(StringTable.Get(-2080843234 ^ -2080654194), DataAccess.MainConnection);
            try { ProductAlternatePrice = (int)c.ExecuteScalar(); }
            catch { }

            // PriceListID starts at 1 and is replaced by the value from the first row the command
            // returns. This read is not inside any try, so if the command or int.Parse throws, the
            // method exits before any row is processed.
            int PriceListID = 1;
            c = new OleDbCommand(StringTable.Get(-1610804551 ^ 1434105742 ^ -897300901), DataAccess.MainConnection);
            r = c.ExecuteReader();
            if (r.HasRows)
            {
                r.Read();
                // The column value goes through ToString() and int.Parse rather than an (int)
                // unbox, so any integer-typed column is accepted. A value whose text is not an
                // integer throws.
                PriceListID = int.Parse(r[StringTable.Get(1165550400 + 812674354 ^ 1978277632)].ToString());
            }
            // Closed before the loop's commands run on the same connection.
            r.Close();

            // Rows are processed in list order and invalid rows are skipped, as in DataValidation.
            for (int i = 0; i < Data.Count; i++)
            {
                if (Data[i].IsValid)
                {
                    // Each row is isolated by this try: an exception marks only that row as Fail,
                    // and earlier writes for the row stay in place.
                    try
                    {
                        // Vendor, group, category and product resolution follow the same steps and
                        // rules as in DataValidation: empty text maps to ID 1, a match supplies
                        // its ID, and otherwise the next counter value is inserted.
                        if ((string)Data[i].Values[5] == "")
                        {
                            VendorID = 1;
                        }
                        else
                        {
                            c = new OleDbCommand(StringTable.Get(-893440476 << 3 ^ 1442489228), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(1093262890 ^ 1093274934), (string)Data[i].Values[5]);
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                VendorID = (int)r[StringTable.Get(~-354748511 ^ 354868076)];
                            }
                            else
                            {
                                VendorID = 0;
                            }
                            r.Close();
                            if (VendorID == 0)
                            {
                                Vendor++;
                                c = new OleDbCommand(StringTable.Get(1675770371 ^ 1675749697), DataAccess.MainConnection);
                                c.Parameters.AddWithValue(StringTable.Get(-1158783177 << 6 ^ -1147920884), Vendor);
                                c.Parameters.AddWithValue(StringTable.Get(-348241591 ^ -348286379), (string)Data[i].Values[5]);
                                c.ExecuteNonQuery();
                                VendorID = Vendor;
                            }
                        }

                        if ((string)Data[i].Values[0] == "")
                        {
                            ProductGroupID = 1;
                        }
                        else
                        {
                            c = new OleDbCommand(StringTable.Get(~-1340340012 ^ 1340089589), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(1093262890 ^ 1093274276), (string)Data[i].Values[0]);
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                ProductGroupID = (int)r[StringTable.Get(-1569766085 ^ -1569943153)];
                            }
                            else
                            {
                                ProductGroupID = 0;
                            }
                            r.Close();
                            if (ProductGroupID == 0)
                            {
                                ProductGroup++;
                                c = new OleDbCommand(StringTable.Get(-1887085160 ^ -1887008436), DataAccess.MainConnection);
                                c.Parameters.AddWithValue(StringTable.Get(-1139956668 ^ 576000594 ^ -1638177864), ProductGroup);
                                c.Parameters.AddWithValue(StringTable.Get(1236679210 ^ 1236659876), (string)Data[i].Values[0]);
                                c.ExecuteNonQuery();
                                ProductGroupID = ProductGroup;
                            }
                        }

                        if ((string)Data[i].Values[1] == "")
                        {
                            SuperMarketCategoryID = 1;
                        }
                        else
                        {
                            c = new OleDbCommand(StringTable.Get(~116389494 ^ -116138919), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(1165550400 + 812674354 ^ 1978304200), (string)Data[i].Values[1]);
                            // The category lookup is given the group ID resolved just above, so
                            // the order of these steps has to be kept.
                            c.Parameters.AddWithValue(StringTable.Get(-1748436239 ^ -1748291745), ProductGroupID);
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                SuperMarketCategoryID = (int)r[StringTable.Get(110153870 ^ 110298706)];
                            }
                            else
                            {
                                SuperMarketCategoryID = 0;
                            }
                            r.Close();
                            if (SuperMarketCategoryID == 0)
                            {
                                SuperMarketCategory++;
                                c = new OleDbCommand(StringTable.Get(-1569766085 ^ -1569942589), DataAccess.MainConnection);
                                c.Parameters.AddWithValue(StringTable.Get(-1964603051 ^ -1964682923), SuperMarketCategory);
                                c.Parameters.AddWithValue(StringTable.Get(unchecked(-2011954042 - 1565105200) ^ 717864684), (string)Data[i].Values[1]);
                                c.Parameters.AddWithValue(StringTable.Get(-203822010 ^ -203802136), ProductGroupID);
                                c.ExecuteNonQuery();
                                SuperMarketCategoryID = SuperMarketCategory;
                            }
                        }

                        // ProductID stays 0 when no product matches the name and category; that 0
                        // selects the insert branch below.
                        c = new OleDbCommand(StringTable.Get(-1176601981 >> 6 ^ -18570764), DataAccess.MainConnection);
                        c.Parameters.AddWithValue(StringTable.Get(-1643293234 >> 1 ^ -821726705), (string)Data[i].Values[2]);
                        c.Parameters.AddWithValue(StringTable.Get(1165550400 + 812674354 ^ 1978304626), SuperMarketCategoryID);
                        r = c.ExecuteReader();
                        if (r.HasRows)
                        {
                            r.Read();
                            ProductID = (int)r[StringTable.Get(unchecked(-929573728 + -1736974301) ^ 1628408595)];
                        }
                        else
                        {
                            ProductID = 0;
                        }
                        r.Close();

                        // The alternate-price values start at 0, "", 0 and 1000. That is exactly
                        // the combination the later tests treat as "no alternate price", so a row
                        // whose cells leave all four at these values writes no alternate-price
                        // row.
                        double AlternatePrice = 0d;
                        if (Data[i].Values[6].ToString() != "")
                        {
                            AlternatePrice = (double)Data[i].Values[8];
                        }
                        // The name comes from cell 13 only when its text is non-empty; otherwise
                        // it stays "".
                        string AlternatePriceName = "";
                        if (Data[i].Values[13].ToString() != "")
                        {
                            AlternatePriceName = (string)Data[i].Values[13];
                        }
                        // For a cell holding a double, ToString() never returns "", so the
                        // percentage and limit are always taken from cells 14 and 15 when those
                        // cells hold doubles. A null cell throws here and fails the row.
                        double AlternatePercentage = 0d;
                        if (Data[i].Values[14].ToString() != "")
                        {
                            AlternatePercentage = (double)Data[i].Values[14];
                        }
                        // 1000 is both the default and the "unchanged" marker. A limit of exactly
                        // 1000 counts as no change, while 500 counts as a change and triggers an
                        // alternate-price write.
                        double AlternateLimit = 1000d;
                        if (Data[i].Values[15].ToString() != "")
                        {
                            AlternateLimit = (double)Data[i].Values[15];
                        }

                        // Cells 4 and 10 are stripped of the AddHiddenChar() string before the
                        // checks, so the comparisons and the stored values both use the stripped
                        // text.
                        Data[i].Values[4] = ((string)Data[i].Values[4]).Replace(StringTools.AddHiddenChar(), "");
                        Data[i].Values[10] = ((string)Data[i].Values[10]).Replace(StringTools.AddHiddenChar(), "");

                        // Duplicate checks run in order, and the first match marks the row
                        // Ignored. Empty cells skip their own check. The last test ignores a row
                        // whose non-empty cells 4 and 10 are equal.
                        if ((string)Data[i].Values[3] != "" && DataAccess.RecordExistsWithFlag(StringTable.Get(~655735449 ^ -655778718), StringTable.Get(1165550400 + 812674354 ^ 1978304876), (string)Data[i].Values[3], StringTable.Get(~116389494 ^ -116378023), ProductID, true))
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                        else if ((string)Data[i].Values[4] != "" && DataAccess.RecordExistsFlagged(StringTable.Get(663580577 ^ 663664293), StringTable.Get(-1569766085 ^ -1569940473), (string)Data[i].Values[4], StringTable.Get(-1957215023 ^ -1957388901), (string)Data[i].Values[4], StringTable.Get(-1458137893 ^ -1458132213), ProductID, true))
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                        else if ((string)Data[i].Values[10] != "" && DataAccess.RecordExistsFlagged(StringTable.Get(509201280 ^ 509219460), StringTable.Get(unchecked(-929573728 + -1736974301) ^ 1628204543), (string)Data[i].Values[10], StringTable.Get(908176431 ^ 908227941), (string)Data[i].Values[10], StringTable.Get(1291358218 ^ 1291366362), ProductID, true))
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                        else if ((string)Data[i].Values[10] != "" && (string)Data[i].Values[10] == (string)Data[i].Values[4])
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                        else if (ProductID == 0)
                        {
                            Product++;
                            c = new OleDbCommand(StringTable.Get(443809137 >> 6 ^ 6958109), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(463283158 << 3 ^ -588733486), Product);
                            c.Parameters.AddWithValue(StringTable.Get(306729255 - -555962112 ^ 862484687), (string)Data[i].Values[2]);
                            c.Parameters.AddWithValue(StringTable.Get(1703340281 ^ 1703228697), (string)Data[i].Values[3]);
                            c.Parameters.AddWithValue(StringTable.Get(-51415025 ^ -51599857), (double)Data[i].Values[6]);
                            c.Parameters.AddWithValue(StringTable.Get(1703340281 ^ 1703229149), (double)Data[i].Values[7]);
                            c.Parameters.AddWithValue(StringTable.Get(-371122480 ^ -371015534), (string)Data[i].Values[9]);
                            c.Parameters.AddWithValue(StringTable.Get(588529274 ^ 588768890), SuperMarketCategoryID);
                            c.Parameters.AddWithValue(StringTable.Get(-671840744 ^ -671656492), VendorID);
                            c.Parameters.AddWithValue(StringTable.Get(-(1785389239) ^ -1785282281), (string)Data[i].Values[4]);
                            c.Parameters.AddWithValue(StringTable.Get(-1139956668 ^ 576000594 ^ -1638176648), (string)Data[i].Values[10]);
                            c.Parameters.AddWithValue(StringTable.Get(-1957215023 ^ -1957389757), (double)Data[i].Values[11]);
                            c.Parameters.AddWithValue(StringTable.Get(-1348653129 ^ -1348538101), (double)Data[i].Values[12]);
                            // User.CurrentUser.ID sits between cell 12 and cell 16 in the
                            // positional order, so the command text must expect it there.
                            c.Parameters.AddWithValue(StringTable.Get(255356318 << 2 ^ 1021494712), User.CurrentUser.ID);
                            c.Parameters.AddWithValue(StringTable.Get(-1758917382 ^ -1758801390), (string)Data[i].Values[16]);
                            c.Parameters.AddWithValue(StringTable.Get(1231044912 ^ 1231265338), (double)Data[i].Values[17]);
                            c.ExecuteNonQuery();

                            // An alternate-price row is written only when at least one of the four
                            // values differs from its default. For example, price 0, name "",
                            // percentage 0 and limit 1000 writes nothing, while changing only the
                            // limit to 500 writes a row.
                            if (AlternatePrice != 0d || AlternatePriceName != "" || AlternatePercentage != 0d || AlternateLimit != 1000d)
                            {
                                // The new row takes the next ProductAlternatePrice value and is
                                // tied to PriceListID and to Product. Product is the counter value
                                // just given to the inserted product, since ProductID is 0 on this
                                // branch.
                                ProductAlternatePrice++;
                                c = new OleDbCommand(StringTable.Get(-(-667959203) ^ 668194749), DataAccess.MainConnection);
                                c.Parameters.AddWithValue(StringTable.Get(-1400239273 << 6 ^ 578928384), ProductAlternatePrice);
                                c.Parameters.AddWithValue(StringTable.Get(-(1309305585) ^ -1309215901), PriceListID);
                                c.Parameters.AddWithValue(StringTable.Get(-(-1866332773) ^ 1866221319), Product);
                                c.Parameters.AddWithValue(StringTable.Get(588529274 ^ 588732000), AlternatePrice);
                                c.Parameters.AddWithValue(StringTable.Get(1004801204 ^ 1005053586), AlternatePercentage);
                                c.Parameters.AddWithValue(StringTable.Get(1957663993 ^ 1957461683), AlternateLimit);
                                c.Parameters.AddWithValue(StringTable.Get(-1644748777 ^ -1644901767), AlternatePriceName);
                                c.ExecuteNonQuery();
                            }
                            // Set only after the product insert, and the optional alternate-price
                            // insert, both succeed. A failure in either goes to the catch and
                            // reports Fail instead.
                            Data[i].AddResult = AddDBResult.Insert;
                        }
                        else if (CanUpdate)
                        {
                            c = new OleDbCommand(StringTable.Get(-2035245402 ^ -2035059660), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(-376265535 ^ -376341463), (string)Data[i].Values[2]);
                            c.Parameters.AddWithValue(StringTable.Get(588529274 ^ 588768154), (string)Data[i].Values[3]);
                            c.Parameters.AddWithValue(StringTable.Get(248348231 + 509336336 ^ 757761879), (double)Data[i].Values[6]);
                            c.Parameters.AddWithValue(StringTable.Get(-1293241586 ^ -1293325014), (double)Data[i].Values[7]);
                            c.Parameters.AddWithValue(StringTable.Get(1848800045 ^ 1848749423), (string)Data[i].Values[9]);
                            c.Parameters.AddWithValue(StringTable.Get(110153870 ^ 110299278), SuperMarketCategoryID);
                            c.Parameters.AddWithValue(StringTable.Get(-268768704 ^ -268879476), VendorID);
                            c.Parameters.AddWithValue(StringTable.Get(~-1999563658 ^ 1999451607), (string)Data[i].Values[4]);
                            c.Parameters.AddWithValue(StringTable.Get(2080587428 ^ -751231077 ^ -1355153583), (string)Data[i].Values[10]);
                            c.Parameters.AddWithValue(StringTable.Get(1793996931 ^ 1793975825), (double)Data[i].Values[11]);
                            c.Parameters.AddWithValue(StringTable.Get(~-135907266 ^ 135928189), (double)Data[i].Values[12]);
                            c.Parameters.AddWithValue(StringTable.Get(1256533638 << 2 ^ 731367896), User.CurrentUser.ID);
                            c.Parameters.AddWithValue(StringTable.Get(1703340281 ^ 1703228945), (string)Data[i].Values[16]);
                            c.Parameters.AddWithValue(StringTable.Get(-1952913944 ^ -1952761118), (double)Data[i].Values[17]);
                            c.Parameters.AddWithValue(StringTable.Get(-1458137893 ^ -1458099783), ProductID);
                            c.ExecuteNonQuery();

                            // Same default test as in the insert branch. When it passes, the
                            // alternate price is upserted: the row for this price list and product
                            // is updated if found, otherwise inserted.
                            if (AlternatePrice != 0d || AlternatePriceName != "" || AlternatePercentage != 0d || AlternateLimit != 1000d)
                            {
                                // 0 means no existing row was found; it stays 0 when the reader
                                // returns no rows.
                                int ProductAlternatePriceID = 0;
                                // This command's text is built by concatenation, with PriceListID
                                // and ProductID formatted by ToString() between StringTable parts,
                                // instead of being bound as parameters.
                                c = new OleDbCommand(StringTable.Get(-370848419 ^ -370760751) + PriceListID.ToString() + StringTable.Get(1494948418 ^ 1494807882) + ProductID.ToString(), DataAccess.MainConnection);
                                r = c.ExecuteReader();
                                if (r.HasRows)
                                {
                                    r.Read();
                                    // Only the first match is used, and its ID is parsed from text
                                    // as with PriceListID.
                                    ProductAlternatePriceID = int.Parse(r[StringTable.Get(-(-769108251) ^ 768886325)].ToString());
                                }
                                r.Close();
                                // No existing row: insert one under the next counter value, tied
                                // to ProductID, the existing product being updated.
                                if (ProductAlternatePriceID == 0)
                                {
                                    ProductAlternatePrice++;
                                    c = new OleDbCommand(StringTable.Get(-203822010 ^ -203815848), DataAccess.MainConnection);
                                    c.Parameters.AddWithValue(StringTable.Get(~536912278 ^ -537119575), ProductAlternatePrice);
                                    c.Parameters.AddWithValue(StringTable.Get(-1947671160 ^ -1947499548), PriceListID);
                                    c.Parameters.AddWithValue(StringTable.Get(2095627728 ^ 2095644850), ProductID);
                                    c.Parameters.AddWithValue(StringTable.Get(607975430 - 1724662235 ^ -1116479951), AlternatePrice);
                                    c.Parameters.AddWithValue(StringTable.Get(1927665339 - 22254098 ^ 1905372815), AlternatePercentage);
                                    c.Parameters.AddWithValue(StringTable.Get(-151966092 - -2071678781 ^ 1919916027), AlternateLimit);
                                    c.Parameters.AddWithValue(StringTable.Get(-1643293234 >> 1 ^ -821739383), AlternatePriceName);
                                    c.ExecuteNonQuery();
                                }
                                else
                                {
                                    // Existing row: the four values are bound first and the found
                                    // row's ID last, in the positional order the command text
                                    // expects.
                                    c = new OleDbCommand(StringTable.Get(-2072903827 ^ -2072899549), DataAccess.MainConnection);
                                    c.Parameters.AddWithValue(StringTable.Get(-1643293234 >> 1 ^ -821705987), AlternatePrice);
                                    c.Parameters.AddWithValue(StringTable.Get(-671840744 ^ -671650754), AlternatePercentage);
                                    c.Parameters.AddWithValue(StringTable.Get(~-1761615932 ^ 1761856113), AlternateLimit);
                                    c.Parameters.AddWithValue(StringTable.Get(1848800045 ^ 1848744259), AlternatePriceName);
                                    c.Parameters.AddWithValue(StringTable.Get(-(-840695440) ^ 840471632), ProductAlternatePriceID);
                                    c.ExecuteNonQuery();
                                }
                            }
                            // Reported as Update whether or not an alternate-price row was
                            // touched.
                            Data[i].AddResult = AddDBResult.Update;
                        }
                        else
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                    }
                    catch
                    {
                        // Any exception in the row sets Fail and a fixed description, and the loop
                        // continues with the next row.
                        Data[i].AddResult = AddDBResult.Fail;
                        Data[i].Desc = StringTable.Get(1180703003 >> 1 ^ 590576093);
                    }
                }
            }

            // Closed once after every row has been handled.
            DataAccess.MainConnection.Close();

            // Returned on every run that reaches this line; per-row outcomes are read from
            // AddResult and Desc.
            return true;
        }

        /// <summary>
        /// Processes the 12-column rows with the same resolution and duplicate steps as the other
        /// processors, plus the alternate-price handling of DataValidation_AccountingPlus. The
        /// product row here carries fewer values: name, cell 3, cell 7, the resolved IDs, the two
        /// code cells 4 and 8, and the user ID.
        /// </summary>
        private static bool DataValidation_Inventory(List<ExcelRow> Data, bool CanUpdate)
        {
            int VendorID = 0;
            int ProductGroupID = 0;
            int SuperMarketCategoryID = 0;
            int ProductID = 0;
            // Called before any command runs on DataAccess.MainConnection; the method closes that
            // connection after the loop.
            Utils.OpenConnection();
            OleDbDataReader r;
            OleDbCommand c;
            int ProductGroup = 0;
            // Counters are seeded as in DataValidation; a failed or null read leaves 0.
            c = new OleDbCommand(StringTable.Get(-2035245402 ^ -2035068930), DataAccess.MainConnection);
            try { ProductGroup = (int)c.ExecuteScalar(); }
            catch { }

            int SuperMarketCategory = 0;
            c = new OleDbCommand(StringTable.Get(1773922114 + 165327435 ^ 1939163185), DataAccess.MainConnection);
            try { SuperMarketCategory = (int)c.ExecuteScalar(); }
            catch { }

            int Product = 0;
            c = new OleDbCommand(StringTable.Get(-2143095275 ^ -2143214579), DataAccess.MainConnection);
            try { Product = (int)c.ExecuteScalar(); }
            catch { }

            int Vendor = 0;
            c = new OleDbCommand(StringTable.Get(-1293241586 ^ -1293328026), DataAccess.MainConnection);
            try { Vendor = (int)c.ExecuteScalar(); }
            catch { }

            // Counter for alternate-price rows inserted during this run, seeded the same way.
            int ProductAlternatePrice = 0;
            c = new OleDbCommand(StringTable.Get(1537477402 ^ 1537699210), DataAccess.MainConnection);
            try { ProductAlternatePrice = (int)c.ExecuteScalar(); }
            catch { }

            // PriceListID starts at 1 and is replaced from the first returned row. This read is
            // outside any try, so a failing command or a non-integer value ends the method before
            // the loop.
            int PriceListID = 1;
            c = new OleDbCommand(StringTable.Get(-699100342 - 1151013702 ^ -1850055832), DataAccess.MainConnection);
            r = c.ExecuteReader();
            if (r.HasRows)
            {
                r.Read();
                PriceListID = int.Parse(r[StringTable.Get(1703340281 ^ 1703257995)].ToString());
            }
            r.Close();

            // Rows are processed in order, and invalid rows are skipped.
            for (int i = 0; i < Data.Count; i++)
            {
                if (Data[i].IsValid)
                {
                    try
                    {
                        // Vendor text is in cell 5 here, as in the 15- and 18-column layouts.
                        // Empty text maps to ID 1, and otherwise the vendor is found or inserted
                        // under the next counter value.
                        if ((string)Data[i].Values[5] == "")
                        {
                            VendorID = 1;
                        }
                        else
                        {
                            c = new OleDbCommand(StringTable.Get(-1569766085 ^ -1569941609), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(-51415025 ^ -51598573), (string)Data[i].Values[5]);
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                VendorID = (int)r[StringTable.Get(-1788628439 ^ -636686294 ^ 1332515121)];
                            }
                            else
                            {
                                VendorID = 0;
                            }
                            r.Close();
                            if (VendorID == 0)
                            {
                                Vendor++;
                                c = new OleDbCommand(StringTable.Get(333203802 >> 5 ^ 10301704), DataAccess.MainConnection);
                                c.Parameters.AddWithValue(StringTable.Get(-1748436239 ^ -1748293315), Vendor);
                                c.Parameters.AddWithValue(StringTable.Get(-1964603051 ^ -1964680631), (string)Data[i].Values[5]);
                                c.ExecuteNonQuery();
                                VendorID = Vendor;
                            }
                        }

                        // Group resolution from cell 0, with the same find-or-insert rule.
                        if ((string)Data[i].Values[0] == "")
                        {
                            ProductGroupID = 1;
                        }
                        else
                        {
                            c = new OleDbCommand(StringTable.Get(1675770371 ^ 1675749853), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(1927665339 - 22254098 ^ 1905365031), (string)Data[i].Values[0]);
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                ProductGroupID = (int)r[StringTable.Get(1004801204 ^ 1005049856)];
                            }
                            else
                            {
                                ProductGroupID = 0;
                            }
                            r.Close();
                            if (ProductGroupID == 0)
                            {
                                ProductGroup++;
                                c = new OleDbCommand(StringTable.Get(-1832062952 >> 4 ^ -114353195), DataAccess.MainConnection);
                                c.Parameters.AddWithValue(StringTable.Get(-370848419 ^ -370763533), ProductGroup);
                                c.Parameters.AddWithValue(StringTable.Get(100788803 ^ -1787276452 ^ -1820693103), (string)Data[i].Values[0]);
                                c.ExecuteNonQuery();
                                ProductGroupID = ProductGroup;
                            }
                        }

                        // The category lookup and insert take the group ID resolved above, so the
                        // order of these steps is fixed.
                        if ((string)Data[i].Values[1] == "")
                        {
                            SuperMarketCategoryID = 1;
                        }
                        else
                        {
                            c = new OleDbCommand(StringTable.Get(-15291380 >> 1 ^ -7830570), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(110153870 ^ 110298676), (string)Data[i].Values[1]);
                            c.Parameters.AddWithValue(StringTable.Get(-2073611716 ^ -2073761902), ProductGroupID);
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                SuperMarketCategoryID = (int)r[StringTable.Get(248348231 + 509336336 ^ 757763979)];
                            }
                            else
                            {
                                SuperMarketCategoryID = 0;
                            }
                            r.Close();
                            if (SuperMarketCategoryID == 0)
                            {
                                SuperMarketCategory++;
                                c = new OleDbCommand(StringTable.Get(-1758917382 ^ -1758799358), DataAccess.MainConnection);
                                c.Parameters.AddWithValue(StringTable.Get(-1192647731 ^ -1192592435), SuperMarketCategory);
                                c.Parameters.AddWithValue(StringTable.Get(-1158783177 << 6 ^ -1147921542), (string)Data[i].Values[1]);
                                c.Parameters.AddWithValue(StringTable.Get(-2025613316 ^ -2025831854), ProductGroupID);
                                c.ExecuteNonQuery();
                                SuperMarketCategoryID = SuperMarketCategory;
                            }
                        }

                        // Product lookup by cell 2 and the category ID. A miss leaves ProductID at
                        // 0 and leads to insert.
                        c = new OleDbCommand(StringTable.Get(-51415025 ^ -51601391), DataAccess.MainConnection);
                        c.Parameters.AddWithValue(StringTable.Get(-2143095275 ^ -2143211779), (string)Data[i].Values[2]);
                        c.Parameters.AddWithValue(StringTable.Get(663580577 ^ 663664545), SuperMarketCategoryID);
                        r = c.ExecuteReader();
                        if (r.HasRows)
                        {
                            r.Read();
                            ProductID = (int)r[StringTable.Get(-707823934 + 1933766621 ^ 1225939279)];
                        }
                        else
                        {
                            ProductID = 0;
                        }
                        r.Close();

                        // In this layout the alternate-price values come from cells 6, 9, 10 and
                        // 11, each starting from the defaults 0, "", 0 and 1000 that mean "no
                        // alternate price".
                        double AlternatePrice = 0d;
                        if (Data[i].Values[6].ToString() != "")
                        {
                            AlternatePrice = (double)Data[i].Values[6];
                        }
                        string AlternatePriceName = "";
                        if (Data[i].Values[9].ToString() != "")
                        {
                            AlternatePriceName = (string)Data[i].Values[9];
                        }
                        // A double cell's ToString() is never "", so percentage and limit are
                        // taken whenever those cells hold doubles. A null cell throws here and
                        // fails the row.
                        double AlternatePercentage = 0d;
                        if (Data[i].Values[10].ToString() != "")
                        {
                            AlternatePercentage = (double)Data[i].Values[10];
                        }
                        double AlternateLimit = 1000d;
                        if (Data[i].Values[11].ToString() != "")
                        {
                            AlternateLimit = (double)Data[i].Values[11];
                        }

                        // Cells 4 and 8 are the two code values in this layout and are stripped of
                        // the AddHiddenChar() string before the checks and the writes.
                        Data[i].Values[4] = ((string)Data[i].Values[4]).Replace(StringTools.AddHiddenChar(), "");
                        Data[i].Values[8] = ((string)Data[i].Values[8]).Replace(StringTools.AddHiddenChar(), "");

                        // Duplicate checks run in order, and the first match marks the row
                        // Ignored. Cell 3 goes to RecordExistsWithFlag, and cells 4 and 8 go to
                        // RecordExistsFlagged. Empty cells skip their checks through the &&
                        // short-circuit.
                        if ((string)Data[i].Values[3] != "" && DataAccess.RecordExistsWithFlag(StringTable.Get(1957663993 ^ 1957449213), StringTable.Get(-1748436239 ^ -1748294673), (string)Data[i].Values[3], StringTable.Get(248348231 + 509336336 ^ 757687943), ProductID, true))
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                        else if ((string)Data[i].Values[4] != "" && DataAccess.RecordExistsFlagged(StringTable.Get(-1748436239 ^ -1748294667), StringTable.Get(198135155 ^ 1092396155 ^ 1255157812), (string)Data[i].Values[4], StringTable.Get(~1340077146 ^ -1339829521), (string)Data[i].Values[4], StringTable.Get(-539557946 ^ -539574250), ProductID, true))
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                        else if ((string)Data[i].Values[8] != "" && DataAccess.RecordExistsFlagged(StringTable.Get(-51415025 ^ -51601141), StringTable.Get(-1644748777 ^ -1644889813), (string)Data[i].Values[8], StringTable.Get(-1458137893 ^ -1458221679), (string)Data[i].Values[8], StringTable.Get(-1585231327 + -529075365 ^ -2114321748), ProductID, true))
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                        else if ((string)Data[i].Values[8] != "" && (string)Data[i].Values[8] == (string)Data[i].Values[4])
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                        else if (ProductID == 0)
                        {
                            Product++;
                            c = new OleDbCommand(StringTable.Get(~2107590070 ^ -2107421879), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(874969797 ^ -1962001316 ^ -1087800325), Product);
                            c.Parameters.AddWithValue(StringTable.Get(-203822010 ^ -203803474), (string)Data[i].Values[2]);
                            c.Parameters.AddWithValue(StringTable.Get(1675770371 ^ 1675749347), (string)Data[i].Values[3]);
                            c.Parameters.AddWithValue(StringTable.Get(-1832062952 >> 4 ^ -114355901), (string)Data[i].Values[7]);
                            c.Parameters.AddWithValue(StringTable.Get(1537477402 ^ 1537725210), SuperMarketCategoryID);
                            c.Parameters.AddWithValue(StringTable.Get(~-1761615932 ^ 1761866743), VendorID);
                            c.Parameters.AddWithValue(StringTable.Get(-371122480 ^ -371015538), (string)Data[i].Values[4]);
                            c.Parameters.AddWithValue(StringTable.Get(-51415025 ^ -51599775), (string)Data[i].Values[8]);
                            c.Parameters.AddWithValue(StringTable.Get(255356318 << 2 ^ 1021494712), User.CurrentUser.ID);
                            c.ExecuteNonQuery();

                            // An alternate-price row is inserted only when some value differs from
                            // its default. It is tied to PriceListID and to Product, the counter
                            // value just used for the new product.
                            if (AlternatePrice != 0d || AlternatePriceName != "" || AlternatePercentage != 0d || AlternateLimit != 1000d)
                            {
                                ProductAlternatePrice++;
                                c = new OleDbCommand(StringTable.Get(1131761512 ^ 1131849590), DataAccess.MainConnection);
                                c.Parameters.AddWithValue(StringTable.Get(-1569766085 ^ -1569968133), ProductAlternatePrice);
                                c.Parameters.AddWithValue(StringTable.Get(-1458137893 ^ -1458179401), PriceListID);
                                c.Parameters.AddWithValue(StringTable.Get(-1947671160 ^ -1947641622), Product);
                                c.Parameters.AddWithValue(StringTable.Get(-(-667959203) ^ 668161977), AlternatePrice);
                                c.Parameters.AddWithValue(StringTable.Get(724664400 ^ 724724342), AlternatePercentage);
                                c.Parameters.AddWithValue(StringTable.Get(-1610804551 ^ 1434105742 ^ -897298563), AlternateLimit);
                                c.Parameters.AddWithValue(StringTable.Get(~-1761615932 ^ 1761856085), AlternatePriceName);
                                c.ExecuteNonQuery();
                            }
                            Data[i].AddResult = AddDBResult.Insert;
                        }
                        else if (CanUpdate)
                        {
                            c = new OleDbCommand(StringTable.Get(-28182130 ^ -28177680), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(-1788628439 ^ -636686294 ^ 1332517611), (string)Data[i].Values[2]);
                            c.Parameters.AddWithValue(StringTable.Get(-699100342 - 1151013702 ^ -1850057244), (string)Data[i].Values[3]);
                            c.Parameters.AddWithValue(StringTable.Get(-332198330 ^ -332345340), (string)Data[i].Values[7]);
                            c.Parameters.AddWithValue(StringTable.Get(1675770371 ^ 1675747843), SuperMarketCategoryID);
                            c.Parameters.AddWithValue(StringTable.Get(-(-667959203) ^ 668200047), VendorID);
                            c.Parameters.AddWithValue(StringTable.Get(874969797 ^ -1962001316 ^ -1087694649), (string)Data[i].Values[4]);
                            c.Parameters.AddWithValue(StringTable.Get(-1610804551 ^ 1434105742 ^ -897287335), (string)Data[i].Values[8]);
                            c.Parameters.AddWithValue(StringTable.Get(198135155 ^ 1092396155 ^ 1255185096), User.CurrentUser.ID);
                            c.Parameters.AddWithValue(StringTable.Get(-893440476 << 3 ^ 1442368578), ProductID);
                            c.ExecuteNonQuery();

                            // The alternate price is upserted: the row for this price list and
                            // product is looked up by a command built from their int values, then
                            // updated by its ID if found or inserted under the next counter
                            // otherwise.
                            if (AlternatePrice != 0d || AlternatePriceName != "" || AlternatePercentage != 0d || AlternateLimit != 1000d)
                            {
                                int ProductAlternatePriceID = 0;
                                c = new OleDbCommand(StringTable.Get(-2072903827 ^ -2072899103) + PriceListID.ToString() + StringTable.Get(1712415670 >> 6 ^ 26978950) + ProductID.ToString(), DataAccess.MainConnection);
                                r = c.ExecuteReader();
                                if (r.HasRows)
                                {
                                    r.Read();
                                    ProductAlternatePriceID = int.Parse(r[StringTable.Get(-671840744 ^ -671651530)].ToString());
                                }
                                r.Close();
                                // 0 means no row matched, including when the reader returned no
                                // rows.
                                if (ProductAlternatePriceID == 0)
                                {
                                    ProductAlternatePrice++;
                                    c = new OleDbCommand(StringTable.Get(-348241591 ^ -348280489), DataAccess.MainConnection);
                                    c.Parameters.AddWithValue(StringTable.Get(1927665339 - 22254098 ^ 1905340009), ProductAlternatePrice);
                                    c.Parameters.AddWithValue(StringTable.Get(~116389494 ^ -116166683), PriceListID);
                                    c.Parameters.AddWithValue(StringTable.Get(676689325 ^ 676645071), ProductID);
                                    c.Parameters.AddWithValue(StringTable.Get(2095627728 ^ 2095830474), AlternatePrice);
                                    c.Parameters.AddWithValue(StringTable.Get(-151966092 - -2071678781 ^ 1919915927), AlternatePercentage);
                                    c.Parameters.AddWithValue(StringTable.Get(-1216117963 ^ -1216321153), AlternateLimit);
                                    c.Parameters.AddWithValue(StringTable.Get(-1585231327 + -529075365 ^ -2114332910), AlternatePriceName);
                                    c.ExecuteNonQuery();
                                }
                                else
                                {
                                    // The four values are bound first and the found ID last,
                                    // matching the positional order of the command.
                                    c = new OleDbCommand(StringTable.Get(-268768704 ^ -268892914), DataAccess.MainConnection);
                                    c.Parameters.AddWithValue(StringTable.Get(~-1222142977 ^ 1222312986), AlternatePrice);
                                    c.Parameters.AddWithValue(StringTable.Get(-1758917382 ^ -1758796068), AlternatePercentage);
                                    c.Parameters.AddWithValue(StringTable.Get(1848800045 ^ 1848744295), AlternateLimit);
                                    c.Parameters.AddWithValue(StringTable.Get(962337243 ^ 962589621), AlternatePriceName);
                                    c.Parameters.AddWithValue(StringTable.Get(-(-1635552437) ^ 1635772021), ProductAlternatePriceID);
                                    c.ExecuteNonQuery();
                                }
                            }
                            // Reported as Update whether or not an alternate-price row was
                            // written.
                            Data[i].AddResult = AddDBResult.Update;
                        }
                        else
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                    }
                    catch
                    {
                        // Any exception in the row reports Fail with a fixed description, and the
                        // loop continues.
                        Data[i].AddResult = AddDBResult.Fail;
                        Data[i].Desc = StringTable.Get(2093280589 ^ 405502284 ^ 1693245777);
                    }
                }
            }

            // Closed once after every row has been handled.
            DataAccess.MainConnection.Close();

            return true;
        }

        /// <summary>
        /// Processes the 11-column rows with the same vendor, group, category and product steps,
        /// but with no alternate prices. The cell positions shift: vendor text is in cell 3, the
        /// value checked by RecordExistsWithFlag is in cell 6, and the two code cells are 7 and 9.
        /// </summary>
        private static bool DataValidation_Order(List<ExcelRow> Data, bool CanUpdate)
        {
            int VendorID = 0;
            int ProductGroupID = 0;
            int SuperMarketCategoryID = 0;
            int ProductID = 0;
            // Called before any command runs on DataAccess.MainConnection; the method closes that
            // connection after the loop.
            Utils.OpenConnection();
            OleDbDataReader r;
            OleDbCommand c;
            int ProductGroup = 0;
            // Counters are seeded as in DataValidation; a failed or null read leaves 0, so the
            // first insert of each kind uses 1.
            c = new OleDbCommand(StringTable.Get(~2107590070 ^ -2107420675), DataAccess.MainConnection);
            try { ProductGroup = (int)c.ExecuteScalar(); }
            catch { }

            int SuperMarketCategory = 0;
            c = new OleDbCommand(StringTable.Get(~-1999563658 ^ 1999452881), DataAccess.MainConnection);
            try { SuperMarketCategory = (int)c.ExecuteScalar(); }
            catch { }

            int Product = 0;
            c = new OleDbCommand(StringTable.Get(1025855077 ^ 1025940605), DataAccess.MainConnection);
            try { Product = (int)c.ExecuteScalar(); }
            catch { }

            int Vendor = 0;
            c = new OleDbCommand(StringTable.Get(-(-1635552437) ^ 1635737309), DataAccess.MainConnection);
            try { Vendor = (int)c.ExecuteScalar(); }
            catch { }

            // Rows are processed in order; invalid rows are skipped and keep their AddResult.
            for (int i = 0; i < Data.Count; i++)
            {
                if (Data[i].IsValid)
                {
                    try
                    {
                        // Vendor text is read from cell 3 in this layout. Empty text maps to ID 1,
                        // and otherwise it is found or inserted under the next Vendor value.
                        if ((string)Data[i].Values[3] == "")
                        {
                            VendorID = 1;
                        }
                        else
                        {
                            c = new OleDbCommand(StringTable.Get(1025855077 ^ 1025940681), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(~-1222142977 ^ 1222360860), (string)Data[i].Values[3]);
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                VendorID = (int)r[StringTable.Get(-1251204788 ^ -1250954626)];
                            }
                            else
                            {
                                VendorID = 0;
                            }
                            r.Close();
                            if (VendorID == 0)
                            {
                                Vendor++;
                                c = new OleDbCommand(StringTable.Get(-2059116851 ^ -2058908273), DataAccess.MainConnection);
                                c.Parameters.AddWithValue(StringTable.Get(1040992130 ^ 1041208398), Vendor);
                                c.Parameters.AddWithValue(StringTable.Get(1703340281 ^ 1703230437), (string)Data[i].Values[3]);
                                c.ExecuteNonQuery();
                                VendorID = Vendor;
                            }
                        }

                        // Group resolution from cell 0 must come before the category step, which
                        // binds ProductGroupID.
                        if ((string)Data[i].Values[0] == "")
                        {
                            ProductGroupID = 1;
                        }
                        else
                        {
                            c = new OleDbCommand(StringTable.Get(-864898523 ^ -864991271), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(-1952913944 ^ -1952771172), (string)Data[i].Values[0]);
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                ProductGroupID = (int)r[StringTable.Get(1675770371 ^ 1675742351)];
                            }
                            else
                            {
                                ProductGroupID = 0;
                            }
                            r.Close();
                            if (ProductGroupID == 0)
                            {
                                ProductGroup++;
                                c = new OleDbCommand(StringTable.Get(1641003556 ^ 1640778938), DataAccess.MainConnection);
                                c.Parameters.AddWithValue(StringTable.Get(2095627728 ^ 2095794914), ProductGroup);
                                c.Parameters.AddWithValue(StringTable.Get(-203822010 ^ -203810254), (string)Data[i].Values[0]);
                                c.ExecuteNonQuery();
                                ProductGroupID = ProductGroup;
                            }
                        }

                        // Category resolution from cell 1 under the resolved group. Empty text
                        // maps to 1.
                        if ((string)Data[i].Values[1] == "")
                        {
                            SuperMarketCategoryID = 1;
                        }
                        else
                        {
                            c = new OleDbCommand(StringTable.Get(588529274 ^ 588761404), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(-(-851086289) ^ 851009375), (string)Data[i].Values[1]);
                            c.Parameters.AddWithValue(StringTable.Get(463283158 << 3 ^ -588584574), ProductGroupID);
                            r = c.ExecuteReader();
                            if (r.HasRows)
                            {
                                r.Read();
                                SuperMarketCategoryID = (int)r[StringTable.Get(-301929085 ^ 1973948794 ^ -1683281843)];
                            }
                            else
                            {
                                SuperMarketCategoryID = 0;
                            }
                            r.Close();
                            if (SuperMarketCategoryID == 0)
                            {
                                SuperMarketCategory++;
                                c = new OleDbCommand(StringTable.Get(198749564 - 1972439371 ^ -1773904875), DataAccess.MainConnection);
                                c.Parameters.AddWithValue(StringTable.Get(-371122480 ^ -371012738), SuperMarketCategory);
                                c.Parameters.AddWithValue(StringTable.Get(110153870 ^ 110298112), (string)Data[i].Values[1]);
                                c.Parameters.AddWithValue(StringTable.Get(-699100342 - 1151013702 ^ -1850050762), ProductGroupID);
                                c.ExecuteNonQuery();
                                SuperMarketCategoryID = SuperMarketCategory;
                            }
                        }

                        // Product lookup by cell 2 and the category ID. ProductID 0 means no match
                        // and selects the insert.
                        c = new OleDbCommand(StringTable.Get(468778046 >> 6 ^ 7092948), DataAccess.MainConnection);
                        c.Parameters.AddWithValue(StringTable.Get(1848800045 ^ 1848748997), (string)Data[i].Values[2]);
                        c.Parameters.AddWithValue(StringTable.Get(1910413650 ^ 1910328572), SuperMarketCategoryID);
                        r = c.ExecuteReader();
                        if (r.HasRows)
                        {
                            r.Read();
                            ProductID = (int)r[StringTable.Get(-(-851086289) ^ 851096577)];
                        }
                        else
                        {
                            ProductID = 0;
                        }
                        r.Close();

                        // Cells 7 and 9 are the code values in this layout. They are stripped of
                        // the AddHiddenChar() string before the checks and the writes.
                        Data[i].Values[7] = ((string)Data[i].Values[7]).Replace(StringTools.AddHiddenChar(), "");
                        Data[i].Values[9] = ((string)Data[i].Values[9]).Replace(StringTools.AddHiddenChar(), "");

                        // The first matching check marks the row Ignored. The order is cell 6 with
                        // RecordExistsWithFlag, then cells 7 and 9 with RecordExistsFlagged, then
                        // equal non-empty cells 9 and 7.
                        if ((string)Data[i].Values[6] != "" && DataAccess.RecordExistsWithFlag(StringTable.Get(1093262890 ^ 1093273390), StringTable.Get(1236679210 ^ 1236656948), (string)Data[i].Values[6], StringTable.Get(~536912278 ^ -536911431), ProductID, true))
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                        else if ((string)Data[i].Values[7] != "" && DataAccess.RecordExistsFlagged(StringTable.Get(-1220963013 ^ -1220916161), StringTable.Get(724664400 ^ 724728230), (string)Data[i].Values[7], StringTable.Get(-268768704 ^ -268881142), (string)Data[i].Values[7], StringTable.Get(-1400239273 << 6 ^ 579004944), ProductID, true))
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                        else if ((string)Data[i].Values[9] != "" && DataAccess.RecordExistsFlagged(StringTable.Get(unchecked(-929573728 + -1736974301) ^ 1628204487), StringTable.Get(1848800045 ^ 1848740571), (string)Data[i].Values[9], StringTable.Get(443809137 >> 6 ^ 6952639), (string)Data[i].Values[9], StringTable.Get(1231044912 ^ 1231060704), ProductID, true))
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                        else if ((string)Data[i].Values[9] != "" && (string)Data[i].Values[9] == (string)Data[i].Values[7])
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                        else if (ProductID == 0)
                        {
                            Product++;
                            c = new OleDbCommand(StringTable.Get(~1340077146 ^ -1339821645), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(-2035245402 ^ -2035211324), Product);
                            c.Parameters.AddWithValue(StringTable.Get(1025855077 ^ 1025939085), (string)Data[i].Values[2]);
                            c.Parameters.AddWithValue(StringTable.Get(255356318 << 2 ^ 1021471640), (string)Data[i].Values[6]);
                            c.Parameters.AddWithValue(StringTable.Get(1712415670 >> 6 ^ 26982400), (double)Data[i].Values[5]);
                            c.Parameters.AddWithValue(StringTable.Get(463283158 << 3 ^ -588595052), (double)Data[i].Values[4]);
                            c.Parameters.AddWithValue(StringTable.Get(-1348653129 ^ -1348537867), (string)Data[i].Values[8]);
                            c.Parameters.AddWithValue(StringTable.Get(2144471989 ^ 2144460315), SuperMarketCategoryID);
                            c.Parameters.AddWithValue(StringTable.Get(~-1222142977 ^ 1222361036), VendorID);
                            c.Parameters.AddWithValue(StringTable.Get(333203802 >> 5 ^ 10297338), (string)Data[i].Values[7]);
                            c.Parameters.AddWithValue(StringTable.Get(-2072903827 ^ -2072895229), (string)Data[i].Values[9]);
                            c.Parameters.AddWithValue(StringTable.Get(1957663993 ^ 1957448261), (double)Data[i].Values[10]);
                            c.Parameters.AddWithValue(StringTable.Get(-1947671160 ^ -1947494840), User.CurrentUser.ID);
                            c.ExecuteNonQuery();
                            Data[i].AddResult = AddDBResult.Insert;
                        }
                        else if (CanUpdate)
                        {
                            c = new OleDbCommand(StringTable.Get(-370848419 ^ -370757489), DataAccess.MainConnection);
                            c.Parameters.AddWithValue(StringTable.Get(-2072903827 ^ -2072893563), (string)Data[i].Values[2]);
                            c.Parameters.AddWithValue(StringTable.Get(676689325 ^ 676767821), (string)Data[i].Values[6]);
                            c.Parameters.AddWithValue(StringTable.Get(443809137 >> 6 ^ 6959739), (double)Data[i].Values[5]);
                            c.Parameters.AddWithValue(StringTable.Get(464616528 ^ 464691828), (double)Data[i].Values[4]);
                            c.Parameters.AddWithValue(StringTable.Get(-(1822990577) ^ -1823178419), (string)Data[i].Values[8]);
                            c.Parameters.AddWithValue(StringTable.Get(1236679210 ^ 1236660100), SuperMarketCategoryID);
                            c.Parameters.AddWithValue(StringTable.Get(-301929085 ^ 1973948794 ^ -1683280075), VendorID);
                            c.Parameters.AddWithValue(StringTable.Get(-1524616860 + 1783212401 ^ 258615141), (string)Data[i].Values[7]);
                            c.Parameters.AddWithValue(StringTable.Get(~-1915869693 ^ 1915881362), (string)Data[i].Values[9]);
                            c.Parameters.AddWithValue(StringTable.Get(588529274 ^ 588767430), (double)Data[i].Values[10]);
                            c.Parameters.AddWithValue(StringTable.Get(-1832062952 >> 4 ^ -114311999), User.CurrentUser.ID);
                            c.Parameters.AddWithValue(StringTable.Get(-371122480 ^ -371153998), ProductID);
                            c.ExecuteNonQuery();
                            Data[i].AddResult = AddDBResult.Update;
                        }
                        else
                        {
                            Data[i].AddResult = AddDBResult.Ignored;
                        }
                    }
                    catch (Exception)
                    {
                        Data[i].AddResult = AddDBResult.Fail;
                        Data[i].Desc = StringTable.Get(1231044912 ^ 1231238240);
                    }
                }
            }

            // Closed once after every row has been handled.
            DataAccess.MainConnection.Close();

            // Returned on every run that reaches this line; per-row outcomes live in AddResult and
            // Desc.
            return true;
        }
    }
}

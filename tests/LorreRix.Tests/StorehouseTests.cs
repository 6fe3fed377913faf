using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Common;
using LorreRix.Manufacturing;
using LorreRix.Storehouse;
using ValdaLor.Classes;
using ValdaLor.Code;
using Xunit;

namespace LorreRix.Tests
{
    /// <summary>
    /// Storehouse documents, transfers, formulas, manufacture runs and requests, each entered
    /// through its list and dialog as a user would, and the stock that StoreProductListForm shows.
    /// </summary>
    public class StorehouseTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so TestDatabase.Init runs before every test.
        /// </summary>
        public StorehouseTests()
        {
            TestDatabase.Init();
        }

        // ---- rows of the other parts, written as their windows write them ----

        private static int Insert(string table, string columns, string values)
        {
            // values is SQL text pasted after the generated key. It must begin with a comma and
            // quote its own strings, and columns must name the key column first.
            bool open = DatabaseHelper.EnsureConnectionOpen();
            // The first listed column takes the value GetMaxFieldValue gives, and that value is
            // returned as the row's id.
            int id = DatabaseHelper.GetMaxFieldValue(table, columns.Split(',')[0].Trim());
            DatabaseHelper.ExecuteCommand("INSERT INTO " + table + " (" + columns + ") VALUES (" + id + values + ")");
            DatabaseHelper.CloseIfOpened(open);
            return id;
        }

        private static int NewProduct(string name)
        {
            // Each product is also linked to unit 1, as the product windows write it. PartNumber
            // is the name with a P in front.
            int id = Insert("Product", "ID, PartNumber, Name", ", 'P" + name + "', '" + name + "'");
            Insert("ProductProductUnit", "ID, ProductID, ProductUnitID", ", " + id + ", 1");
            return id;
        }

        private static int NewStore(string name)
        {
            return Insert("Warehouse", "ID, Name, WorkID", ", '" + name + "', 0");
        }

        private static int Scalar(string sql)
        {
            bool open = DatabaseHelper.EnsureConnectionOpen();
            object value = DatabaseHelper.ExecuteScalar(sql);
            DatabaseHelper.CloseIfOpened(open);
            // MAX or SUM over no rows comes back as DBNull, which is read here as 0.
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        // ---- driving the windows ----

        /// <summary>
        /// Runs action; each modal window that opens meanwhile is handed, in order, to the next
        /// step (posted to the message loop, so a step may open a modal window in its turn).
        /// </summary>
        private static void WithDialogs(Action action, params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            Form last = null;
            Exception error = null;
            // A Windows Forms timer ticks on the UI thread while ShowDialog runs its modal loop,
            // so the steps run with no second thread.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // The last visible modal form in OpenForms is taken as the top window, for example
                // a message box over the dialog that raised it.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                // A window still up from the previous tick must not take a second step. A dialog
                // that comes back on top after its message box closes differs from last, so it
                // takes the next step.
                if (form == null || form == last)
                    return;
                last = form;
                Action<Form> step = queue.Count > 0 ? queue.Dequeue() : null;
                form.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        // A window with no step left is closed below, so ShowDialog returns and
                        // the test fails instead of hanging.
                        if (step == null)
                            throw new InvalidOperationException("unexpected window: " + form.Text);
                        step(form);
                    }
                    catch (Exception e)
                    {
                        // Only the first failure is kept. Closing the window ends its modal loop,
                        // so action can return.
                        error = error ?? e;
                        form.Close();
                    }
                });
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (error != null)
                throw new Exception("step failed", error);
            // A step left over means the window it expected never opened.
            Assert.Empty(queue);
        }

        private static T Find<T>(Control root, string name) where T : Control
        {
            // Single throws when the name is missing, or when it appears more than once anywhere
            // under root.
            return (T)root.Controls.Find(name, true).Single();
        }

        private static void Click(Form list, string button)
        {
            Find<ToolStrip>(list, "mainToolStrip").Items[button].PerformClick();
        }

        private static ListView Rows(Form list)
        {
            return Find<ListView>(list, "listView");
        }

        private static void Choose(Form form, string combo, int id)
        {
            ComboBox box = Find<ComboBox>(form, combo);
            // The combo holds StoreListItem entries, and Single fails if the id is absent or
            // listed twice.
            box.SelectedItem = box.Items.Cast<StoreListItem>().Single(i => i.ID == id);
        }

        private static void AddRow(Form form, int productId, double qty)
        {
            Choose(form, "cmbProduct", productId);
            // The quantity is written in the current culture, the same one Stock parses with.
            Find<TextBox>(form, "txtQty").Text = qty.ToString(CultureInfo.CurrentCulture);
            Find<Button>(form, "btnAddRow").PerformClick();
        }

        private static void Save(Form form)
        {
            Find<Button>(form, "btnSave").PerformClick();
        }

        /// <summary>
        /// A step that expects a refusal or question box with the caption given and answers it.
        /// </summary>
        private static Action<Form> Answer(string caption, DialogResult result)
        {
            return box =>
            {
                Assert.Equal(caption, box.Text);
                box.DialogResult = result;
            };
        }

        private static Action<Form> StoreDocument(int storeId, int productId, double qty)
        {
            return form =>
            {
                Choose(form, "cmbStore", storeId);
                AddRow(form, productId, qty);
                Save(form);
            };
        }

        private static void Select(ListView rows, int id)
        {
            // Rows carry their record id in Tag. Every other row is deselected, so only that
            // record is acted on.
            foreach (ListViewItem item in rows.Items)
                item.Selected = (int)item.Tag == id;
        }

        /// <summary>
        /// The stock that StoreProductListForm shows for a product in a store (0 when not listed).
        /// </summary>
        private static double Stock(string store, string product)
        {
            // A new list is opened on each call, so the stock is read after the last change. Store
            // and product are matched by name, so each test uses names of its own.
            using (StoreProductListForm form = new StoreProductListForm())
            {
                form.Show();
                foreach (ListViewItem item in Rows(form).Items)
                    if (item.Text == store && item.SubItems[2].Text == product)
                        return double.Parse(item.SubItems[3].Text, CultureInfo.CurrentCulture);
                return 0;
            }
        }

        private static void Enter(int storeId, int productId, double qty)
        {
            // ShowDialog must end with OK, which only happens once the step's save has gone
            // through.
            using (EnterAddForm form = new EnterAddForm(0, 0, ""))
                WithDialogs(() => Assert.Equal(DialogResult.OK, form.ShowDialog()), StoreDocument(storeId, productId, qty));
        }

        // ---- the jobs ----

        [Fact]
        public void EachKindOfStoreDocumentAddedFromItsListMovesTheStock()
        {
            int store = NewStore("انبار مرکزی");
            int product = NewProduct("پیچ");
            // Stock runs 10, then 10-3=7, 7+2=9 and 9-1=8. Enter and InBack add; Exit and OutBack
            // take away.
            double[] expected = { 10, 7, 9, 8 };
            double[] qty = { 10, 3, 2, 1 };
            DocTypes[] kinds = { DocTypes.Enter, DocTypes.Exit, DocTypes.InBack, DocTypes.OutBack };
            for (int i = 0; i < kinds.Length; i++)
            {
                using (WarehouseListForm list = new WarehouseListForm(kinds[i]))
                {
                    list.Show();
                    int before = Rows(list).Items.Count;
                    WithDialogs(() => Click(list, "AddButton"), StoreDocument(store, product, qty[i]));
                    // Each save adds exactly one row to the list that opened the dialog.
                    Assert.Equal(before + 1, Rows(list).Items.Count);
                }
                Assert.Equal(expected[i], Stock("انبار مرکزی", "پیچ"));
            }
        }

        [Fact]
        public void AStoreDocumentIsEditedAndDeletedFromItsList()
        {
            int store = NewStore("انبار شرقی");
            int product = NewProduct("مهره");
            using (WarehouseListForm list = new WarehouseListForm(DocTypes.Enter))
            {
                list.Show();
                WithDialogs(() => Click(list, "AddButton"), StoreDocument(store, product, 5));
                WithDialogs(() => Click(list, "AddButton"), StoreDocument(store, product, 4));
                Assert.Equal(9, Stock("انبار شرقی", "مهره"));
                // Enter documents are stored with OutgTypeID 1, so this is the later one, holding
                // 4.
                int id = Scalar("SELECT MAX(Id) FROM Doc WHERE OutgTypeID = 1");

                Select(Rows(list), id);
                WithDialogs(() => Click(list, "EditButton"), form =>
                {
                    ListView rows = Find<ListView>(form, "lvRows");
                    // The document keeps its one row. Replacing 4 with 12 gives 5+12=17.
                    Assert.Single(rows.Items);
                    rows.Items[0].Selected = true;
                    Find<Button>(form, "btnRemoveRow").PerformClick();
                    AddRow(form, product, 12);
                    Find<TextBox>(form, "txtDescription").Text = "اصلاح شده";
                    Save(form);
                });
                Assert.Equal(17, Stock("انبار شرقی", "مهره"));
                // Column 3 of the list shows the description.
                Assert.Contains(Rows(list).Items.Cast<ListViewItem>(), i => (int)i.Tag == id && i.SubItems[3].Text == "اصلاح شده");

                int count = Rows(list).Items.Count;
                Select(Rows(list), id);
                // Deleting asks for confirmation under the caption given, and Yes goes ahead.
                WithDialogs(() => Click(list, "DeleteButton"), Answer("حذف", DialogResult.Yes));
                Assert.Equal(count - 1, Rows(list).Items.Count);
                // Only the first document's 5 remains, and the deleted one leaves no ProductDoc
                // rows.
                Assert.Equal(5, Stock("انبار شرقی", "مهره"));
                Assert.Equal(0, Scalar("SELECT COUNT(*) FROM ProductDoc WHERE DocID = " + id));
            }
        }

        [Fact]
        public void ADocumentMadeFromAnInvoiceTakesItsStoreAndRows()
        {
            int store = NewStore("انبار فروشگاه");
            int pen = NewProduct("خودکار");
            int book = NewProduct("دفتر");
            int buy = (int)DocTypes.BuyFactor;
            // Here DocNo is the first column, so it takes the generated value and serves as the
            // invoice id.
            int factorId = Insert("Factors", "DocNo, DocDate, DocState, Price, TotalPrice, PayCash, FactorType, StoreID", ", #03/01/2024#, False, 0, 0, 0, " + buy + ", " + store);
            Insert("FactorRow", "ID, FactorID, FactorType, ProductID, Qty, Price, Discount", ", " + factorId + ", " + buy + ", " + pen + ", 6, 1000, 0");
            Insert("FactorRow", "ID, FactorID, FactorType, ProductID, Qty, Price, Discount", ", " + factorId + ", " + buy + ", " + book + ", 2, 5000, 0");

            // With -1 and an invoice id, the dialog opens filled from that invoice: its store and
            // both rows.
            using (EnterAddForm form = new EnterAddForm(-1, factorId, ""))
            {
                WithDialogs(() => Assert.Equal(DialogResult.OK, form.ShowDialog()), f =>
                {
                    Assert.Equal(store, ((StoreListItem)Find<ComboBox>(f, "cmbStore").SelectedItem).ID);
                    Assert.Equal(2, Find<ListView>(f, "lvRows").Items.Count);
                    Save(f);
                });
            }
            // The saved enter document points back at the invoice through RefCode.
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM Doc WHERE OutgTypeID = 1 AND RefCode = " + factorId));
            Assert.Equal(6, Stock("انبار فروشگاه", "خودکار"));
            Assert.Equal(2, Stock("انبار فروشگاه", "دفتر"));
        }

        [Fact]
        public void ATransferMovesStockBetweenTwoStores()
        {
            int from = NewStore("انبار یک");
            int to = NewStore("انبار دو");
            int product = NewProduct("کابل");
            Enter(from, product, 10);
            using (TransferListForm list = new TransferListForm())
            {
                list.Show();
                WithDialogs(() => Click(list, "AddButton"), form =>
                {
                    Choose(form, "cmbFromStore", from);
                    Choose(form, "cmbToStore", to);
                    AddRow(form, product, 4);
                    Save(form);
                });
                // 10-4=6 stays in the source store, and 4 arrives in the target.
                Assert.Equal(6, Stock("انبار یک", "کابل"));
                Assert.Equal(4, Stock("انبار دو", "کابل"));

                int id = Scalar("SELECT MAX(ID) FROM Transfer");
                Select(Rows(list), id);
                WithDialogs(() => Click(list, "DeleteButton"), Answer("حذف", DialogResult.Yes));
                // Deleting the transfer returns both stores to 10 and 0.
                Assert.Equal(10, Stock("انبار یک", "کابل"));
                Assert.Equal(0, Stock("انبار دو", "کابل"));
            }
        }

        [Fact]
        public void AManufactureRunTakesTheFormulasPartsAndPutsTheProductIn()
        {
            int store = NewStore("کارگاه");
            int wood = NewProduct("تخته");
            int nail = NewProduct("میخ");
            int chair = NewProduct("صندلی");
            Enter(store, wood, 10);
            Enter(store, nail, 20);
            using (FormulaListForm list = new FormulaListForm())
            {
                list.Show();
                WithDialogs(() => Click(list, "AddButton"), form =>
                {
                    Choose(form, "cmbMainProduct", chair);
                    Find<TextBox>(form, "txtDescription").Text = "صندلی چوبی";
                    // One unit of chair takes 2 wood and 5 nail.
                    AddRow(form, wood, 2);
                    AddRow(form, nail, 5);
                    Save(form);
                });
                // In the formula list, column 1 is the main product and column 2 the description.
                Assert.Contains(Rows(list).Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "صندلی" && i.SubItems[2].Text == "صندلی چوبی");
            }
            int formula = Scalar("SELECT MAX(ID) FROM Formula");
            using (ManufactureListForm list = new ManufactureListForm())
            {
                list.Show();
                WithDialogs(() => Click(list, "AddButton"), form =>
                {
                    Choose(form, "cmbFormula", formula);
                    Choose(form, "cmbStore", store);
                    Find<TextBox>(form, "txtQty").Text = "3";
                    Save(form);
                });
                Assert.Single(Rows(list).Items.Cast<ListViewItem>(), i => i.SubItems[2].Text == "صندلی");
            }
            // Three runs use 3*2=6 wood (10-6=4) and 3*5=15 nail (20-15=5), and put 3 chair in.
            Assert.Equal(4, Stock("کارگاه", "تخته"));
            Assert.Equal(5, Stock("کارگاه", "میخ"));
            Assert.Equal(3, Stock("کارگاه", "صندلی"));
        }

        [Fact]
        public void ARequestIsListedWithItsPersonAndRows()
        {
            // cusID comes first because Insert fills the first column with the generated key.
            int person = Insert("cusPerslist", "cusID, cusName, cusFamily, cusIsActiv", ", 'مریم', 'احمدی', 1");
            int product = NewProduct("لامپ");
            using (RequestListForm list = new RequestListForm())
            {
                list.Show();
                WithDialogs(() => Click(list, "AddButton"), form =>
                {
                    Choose(form, "cmbPerson", person);
                    Find<TextBox>(form, "txtDescription").Text = "سفارش تلفنی";
                    AddRow(form, product, 8);
                    Save(form);
                });
                // Columns 2, 3 and 4 hold cusName, cusFamily and the description.
                Assert.Contains(Rows(list).Items.Cast<ListViewItem>(), i => i.SubItems[2].Text == "مریم" && i.SubItems[3].Text == "احمدی" && i.SubItems[4].Text == "سفارش تلفنی");
            }
            int id = Scalar("SELECT MAX(ID) FROM Request");
            Assert.Equal(8, Scalar("SELECT SUM(Qty) FROM RequestRow WHERE RequestID = " + id));
        }

        [Fact]
        public void ADocumentWithNoStoreOrNoRowsIsRefused()
        {
            int store = NewStore("انبار غربی");
            int docs = Scalar("SELECT COUNT(*) FROM Doc");
            using (WarehouseListForm list = new WarehouseListForm(DocTypes.Exit))
            {
                list.Show();
                // The dialog is saved first with neither store nor rows, then with a store but no
                // rows. Each save is refused by a message box, and the dialog takes the next step
                // once the box closes.
                WithDialogs(() => Click(list, "AddButton"),
                    form => Save(form),
                    Answer("توجه", DialogResult.OK),
                    form => { Choose(form, "cmbStore", store); Save(form); },
                    Answer("توجه", DialogResult.OK),
                    form => form.Close());
            }
            // No refused save may leave a Doc row behind.
            Assert.Equal(docs, Scalar("SELECT COUNT(*) FROM Doc"));
        }

        [Fact]
        public void AUserWithoutTheAddRightCannotAddATransfer()
        {
            using (TransferListForm list = new TransferListForm())
            {
                UserAccess taken = new UserAccess { FormTag = list.Name };
                taken.TypesEnable[1] = true;
                // CurrentUser is shared by every test, so the entry is removed in finally even
                // when the test fails.
                User.CurrentUser.AccessList.Add(taken);
                try
                {
                    list.Show();
                    int count = Scalar("SELECT COUNT(*) FROM Transfer");
                    // The rights are read when the list opens; a new list takes the entry.
                    using (TransferListForm limited = new TransferListForm())
                    {
                        limited.Show();
                        // No further step is given, so an add dialog opening after the refusal
                        // fails the test.
                        WithDialogs(() => Click(limited, "AddButton"), Answer("دسترسی", DialogResult.OK));
                    }
                    Assert.Equal(count, Scalar("SELECT COUNT(*) FROM Transfer"));
                }
                finally
                {
                    User.CurrentUser.AccessList.Remove(taken);
                }
            }
        }
    }
}

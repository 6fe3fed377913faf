/*
 * Loads one item's price figures from the items table when the form opens and shows them as six
 * rows of a three-column list, with sell values in one column and buy values net of discount in
 * the other. The constructor keeps the item ID, and the Load handler runs five reads on the shared
 * connection and passes the results to FillListView. Figures left at -1 have no stored record and
 * show as placeholder text. Escape closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor;
using ValdaLor.Forms;
using ValdaLor.Code;
using ValdaLor.Classes;
using Common;
using Formatters;

namespace LorreRix.Factor
{
	/// <summary>
	/// Shows the price summary of an item.
	/// </summary>
	public class ShowPriceForm : LocalForm
	{
		/// <summary>
		/// Item ID used in every WHERE clause of the Load queries; set only by the constructor.
		/// </summary>
		int ID_ = 0;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ListView listView1;
		private System.ComponentModel.IContainer components;

        public ShowPriceForm(int id)
		{
			// Runs first because listView1 only exists after it, and the next two calls act on the
			// form and that list.
			InitializeComponent();
			ControlTools.SetFormFont(this);
			Utils.EditListViewCurrency(ref listView1);
			// Stored here and read later, when the Load event fires as the form is shown.
			ID_ = id;
		}

		private void ViewItems_Load(object sender, System.EventArgs e)
		{
			// Current and maximum figures start at 0, so with no matching item row they show as 0.
			// The rest start at -1, which FillListView turns into placeholder text.
			double CrentPriceSell = 0;
			double CrentPriceBuy = 0;
			double MaximumPriceSell = 0;
			double MaximumPriceBuy = 0;
			double MinimumPriceSell = -1;
			double MinimumPriceBuy = -1;
			double LastPriceSell = -1;
			double LastPriceBuy = -1;
			double LastOfferSell = -1;
			double LastOfferBuy = -1;
			double LastOfferCurrentPriceSell = -1;
			double LastOfferCurrentPriceBuy = -1;
			DateTime maximumpricebuydate = DateTime.Today;
			DateTime maximumpriceselldate = DateTime.Today;

			Utils.OpenConnection();
			OleDbDataReader myReader = new OleDbCommand("SELECT CrentPriceSell,CrentPriceBuy,CrentCostDiscount,MaximumPriceSell,MaximumPriceBuy,MaximumCostDiscount" + " FROM items " +
														"WHERE ID=" + ID_.ToString(), DatabaseHelper.MyConn).ExecuteReader();
			if (myReader.Read())
			{
				CrentPriceSell = double.Parse(myReader["CrentPriceSell"].ToString());
				// Buy values are cost minus discount: a buy of 1000 with a discount of 150 shows
				// as 850.
				CrentPriceBuy = double.Parse(myReader["CrentPriceBuy"].ToString()) - double.Parse(myReader["CrentCostDiscount"].ToString());
				MaximumPriceSell = double.Parse(myReader["MaximumPriceSell"].ToString());
				MaximumPriceBuy = double.Parse(myReader["MaximumPriceBuy"].ToString()) - double.Parse(myReader["MaximumCostDiscount"].ToString());
			}
			myReader.Close();

			// With the ActiveMinimumQuantity<>0 condition, a zero quantity returns no row, so both
			// figures stay -1 and the date is not shown.
			myReader = new OleDbCommand("SELECT ActiveMinimumQuantity,ActiveMinimumCost,ActiveMinimumCostDiscount,ActiveMinimumQuantityDate" +
										" FROM items " + "WHERE ID=" + ID_.ToString() + " AND ActiveMinimumQuantity<>0", DatabaseHelper.MyConn).ExecuteReader();
			if (myReader.Read())
			{
				MinimumPriceSell = double.Parse(myReader["ActiveMinimumQuantity"].ToString());
				MinimumPriceBuy = double.Parse(myReader["ActiveMinimumCost"].ToString()) - double.Parse(myReader["ActiveMinimumCostDiscount"].ToString());
				maximumpricebuydate = (DateTime)myReader["ActiveMinimumQuantityDate"];
			}
			myReader.Close();

			myReader = new OleDbCommand("SELECT ActiveMaximumQuantity,ActiveMaximumCost,ActiveMaximumCostDiscount,ActiveMaximumQuantityDate" +
										" FROM items " + "WHERE ID=" + ID_.ToString() + " AND ActiveMaximumQuantity<>0", DatabaseHelper.MyConn).ExecuteReader();
			if (myReader.Read())
			{
				LastPriceSell = double.Parse(myReader["ActiveMaximumQuantity"].ToString());
				LastPriceBuy = double.Parse(myReader["ActiveMaximumCost"].ToString()) - double.Parse(myReader["ActiveMaximumCostDiscount"].ToString());
				maximumpriceselldate = (DateTime)myReader["ActiveMaximumQuantityDate"];
			}
			myReader.Close();

			myReader = new OleDbCommand("SELECT LastOfferQuantity,LastOfferCost,LastOfferCureQuantity,LastOfferCostDiscount" + " FROM items " +
										"WHERE ID=" + ID_.ToString(), DatabaseHelper.MyConn).ExecuteReader();
			// A null column reads as an empty string through ToString, so an item with no last
			// offer keeps -1 instead of failing in double.Parse.
			if (myReader.Read() && myReader["LastOfferCureQuantity"].ToString() != "")
			{
				LastOfferCurrentPriceSell = double.Parse(myReader["LastOfferCureQuantity"].ToString());
				LastOfferCurrentPriceBuy = double.Parse(myReader["LastOfferCost"].ToString()) - double.Parse(myReader["LastOfferCostDiscount"].ToString());
			}
			myReader.Close();

			myReader = new OleDbCommand("SELECT LastOfferQuantity,LastOfferCost,LastOfferCureQuantity,LastOfferCostDiscount" + " FROM items " +
										"WHERE ID=" + ID_.ToString(), DatabaseHelper.MyConn).ExecuteReader();
			if (myReader.Read() && myReader["LastOfferCureQuantity"].ToString() != "")
			{
				LastOfferSell = double.Parse(myReader["LastOfferCureQuantity"].ToString());
				LastOfferBuy = double.Parse(myReader["LastOfferCost"].ToString()) - double.Parse(myReader["LastOfferCostDiscount"].ToString());
			}
			myReader.Close();
			// Each reader is closed before the next command runs, and the connection is closed
			// after all five reads.
			DatabaseHelper.MyConn.Close();

			string strmaximumpricebuydate = "حداقل قیمت";
			// The date is appended only when the minimum query found a row, detected through the
			// -1 marker.
			if (MinimumPriceSell != -1)
			{
				strmaximumpricebuydate = strmaximumpricebuydate + " : " + DateFormatter.ToPersianDate(maximumpricebuydate);
			}
			string strmaximumpriceselldate = "حداکثر قیمت";
			if (LastPriceSell != -1)
			{
				strmaximumpriceselldate = strmaximumpriceselldate + " : " + DateFormatter.ToPersianDate(maximumpriceselldate);
			}
			// Rows appear in call order: these three in the first style, then three in the second.
			FillListView("قیمت رسمی فعلی", CrentPriceSell, CrentPriceBuy, 1);
			FillListView(strmaximumpricebuydate, MinimumPriceSell, MinimumPriceBuy, 1);
			FillListView("آخرین پیشنهاد فروش", LastOfferCurrentPriceSell, LastOfferCurrentPriceBuy, 1);

			FillListView("قیمت قیمت بیشینه", MaximumPriceSell, MaximumPriceBuy, 2);
			FillListView(strmaximumpriceselldate, LastPriceSell, LastPriceBuy, 2);
			FillListView("آخرین پیشنهاد خرید", LastOfferSell, LastOfferBuy, 2);
		}

		/// <summary>
		/// Adds one row of title, sell and buy text; Row 2 selects pink and its own placeholder,
		/// and any other value gives light green.
		/// </summary>
		private void FillListView(string title, double Sell, double Buy, int Row)
		{
			Color mycolor = Color.LightGreen;
			string Text = "قیمت ثبت نشده";
			if (Row == 2)
			{
				mycolor = Color.Pink;
				Text = "خالی";
			}
			string[] str = new string[3];
			str[0] = title;
			// Only Sell is tested, so when it is -1 both columns show the placeholder whatever Buy
			// holds.
			if (Sell == -1)
			{
				str[1] = "-  " + Text;
				str[2] = "-  " + Text;
			}
			else
			{
				str[1] = Utils.ToNumberStringList(Sell, true);
				str[2] = Utils.ToNumberStringList(Buy, true);
			}
			ListViewItem listviewitem = new ListViewItem(str);
			listviewitem.BackColor = mycolor;
			listView1.Items.Add(listviewitem);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit dispose, not on the finalizer
			// path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowPriceForm));
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.RightToLeftLayout = true;
			this.listView1.Size = new System.Drawing.Size(484, 211);
			this.listView1.TabIndex = 31;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "شرح";
			this.columnHeader1.Width = 210;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "از فروش";
			this.columnHeader2.Width = 120;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "از خرید";
			this.columnHeader3.Width = 120;
			// 
			// ShowPriceForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(484, 211);
			this.Controls.Add(this.listView1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 250);
			this.Name = "ShowPriceForm";
			this.Text = ".";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(HotKey_Pressed);
			this.Load += new System.EventHandler(this.ViewItems_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// KeyPreview, set in InitializeComponent, lets the form receive Escape while the list has
		/// focus.
		/// </summary>
		private void HotKey_Pressed(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape) this.Close();
		}
	}
}

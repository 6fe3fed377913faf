/*
 * Builds an HTML table report of factor records and shows it in the form's report browser, with
 * print, preview and page-setup buttons that act on that browser. BuildItemReport puts the
 * optional level filters and the date range into the query and the title, then reads each row into
 * a fixed-order value array. From that array it keeps only the entries whose column is checked in
 * columnList. While reading it keeps running sums, and it places them in a totals row by counting
 * column positions back from the end of the list. DescribeBalance turns a row's settlement fields
 * into a status text, and BuildAccountRangeText writes a heading from the two account boxes.
 */
using System;
using System.Data.OleDb;
using System.Collections.Generic;

using System.Windows.Forms;

using ValdaLor;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace LorreRix.Report
{
	public partial class AllFactorReportForm : ValdaLor.Forms.LocalForm
	{
		#region "ReportCode"
		/// <summary>
		/// Returns "" when neither account box resolves to a title. Otherwise it returns a
		/// string-table prefix, then each title that was found, joined by a separator only when
		/// both are present. A title gets an extra suffix when its Asc1Detail or Asc2Detail flag is
		/// false.
		/// </summary>
		private string BuildAccountRangeText()
		{
			string firstAccountText = firstAccountBox.Text;
			string secondAccountText = secondAccountBox.Text;
			int separatorIndex = firstAccountText.IndexOf(Strings.StringTable.aoCfdEPgSSX(401230631 >> 2 ^ 100281739));
			// The box is cut only when the separator is found past position 0; if it is missing
			// (-1) or at 0, the whole text is used. The cut also drops the character just before
			// the separator: with the separator at index 5, only characters 0 to 3 are kept.
			if(separatorIndex > 0)
			{
				firstAccountText = firstAccountText.Substring(0, separatorIndex - 1);
			}
			separatorIndex = secondAccountText.IndexOf(Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -418776054));
			if(separatorIndex > 0)
			{
				secondAccountText = secondAccountText.Substring(0, separatorIndex - 1);
			}
			string firstTitle = AccountTitle(firstAccountText);
			string secondTitle = AccountTitle(secondAccountText);
			if(firstTitle == "" && secondTitle == "")
			{
				return "";
			}
			string rangeText = Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -939199920);
			if(firstTitle != "")
			{
				rangeText = string.Concat(rangeText, firstTitle);
				if(!Asc1Detail) rangeText += Strings.StringTable.aoCfdEPgSSX(-1917668705 ^ -1917766361);
			}
			if(firstTitle != "" && secondTitle != "")
			{
				rangeText = string.Concat(rangeText, Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621329091));
			}
			if(secondTitle != "")
			{
				rangeText += secondTitle;
				if(!Asc2Detail) rangeText += Strings.StringTable.aoCfdEPgSSX(-173935699 ^ -173902827);
			}
			return rangeText;
		}
		private void OnPrintClick(object sender, EventArgs e)
		{
			reportBrowser.ShowPrintDialog();
		}
		
		private void OnPrintPreviewClick(object sender, EventArgs e)
		{
			reportBrowser.ShowPrintPreviewDialog();
		}
		
		private void OnPageSetupClick(object sender, EventArgs e)
		{
			reportBrowser.ShowPageSetupDialog();
		}
		/// <summary>
		/// Selection index 0 builds the per-item report; every other index goes to
		/// BuildOtherReport.
		/// </summary>
		private void OnReportTypeChanged(object sender, EventArgs e)
		{
			if(reportTypeCombo.SelectedIndex == 0) BuildItemReport();
			else BuildOtherReport();
		}
		
		private void BuildItemReport()
		{
			// With no columns checked there is nothing to show, so the user gets a message and no
			// query is run.
			if(columnList.CheckedItems.Count == 0)
			{
				MessageBoxFa.Show(Strings.StringTable.aoCfdEPgSSX(-555002266 ^ -555614464),
					Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -255924627), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return;
			}
			// The picker values are nullable. A null date leaves that end of the range out of the
			// title, and it is also what GetDateCmd receives.
			DateTime? startDate = startDatePicker.Value;
			DateTime? endDate = endDatePicker.Value;
			// Both fields are replaced on every run, so earlier results never carry over into a
			// new report.
			checkedItemNames = new List<string>();
			reportRows = new List<string[]>();
			string firstFilter = "";
			string firstFilterTitle = "";
			// Index 0 of each filter combo means no filter. If the selected item is not an
			// AccountOption, the cast throws before anything is assigned, the empty catch swallows
			// it, and that filter and its title stay empty.
			if(firstFilterCombo.SelectedIndex > 0)
			{
				try
				{
					AccountOption firstOption = (AccountOption)firstFilterCombo.SelectedItem;
					// The filter text embeds the option's Level between two string-table fragments
					// and is pasted straight into the query text.
					firstFilter = Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260954673) + firstOption.Level.ToString()
						+ Strings.StringTable.aoCfdEPgSSX(unchecked(-1907073921 + -2048508688) ^ 339416297);
					firstFilterTitle = Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260954731) + firstOption.Title;
				} catch{}
			}
			string secondFilter = "";
			string secondFilterTitle = "";
			if(secondFilterCombo.SelectedIndex > 0)
			{
				try
				{
					AccountOption secondOption = (AccountOption)secondFilterCombo.SelectedItem;
					secondFilter = Strings.StringTable.aoCfdEPgSSX(1624127018 << 4 ^ 216647856)
						+ secondOption.Level.ToString()
						+ Strings.StringTable.aoCfdEPgSSX(-2133133741 ^ -2133099563);
					secondFilterTitle = Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43516816) + secondOption.Title;
				}
				catch{}
			}
			string thirdFilter = "";
			string thirdFilterTitle = "";
			if(thirdFilterCombo.SelectedIndex > 0)
			{
				try
				{
					AccountOption thirdOption = (AccountOption)thirdFilterCombo.SelectedItem;
					thirdFilter = Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1452214421) + thirdOption.Level.ToString()
						+ Strings.StringTable.aoCfdEPgSSX(-1386716213 << 6 ^ 1444511558);
					thirdFilterTitle = Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621797231) + thirdOption.Title;
				}
				catch{}
			}
			// The title is built from the report-type title, then each filter title that is set,
			// then each date that is given in Persian calendar form with local digits.
			string reportTitle = TypeReportTitle() + firstFilterTitle + secondFilterTitle + thirdFilterTitle;
			if(startDate != null)
			{
				reportTitle += Strings.StringTable.aoCfdEPgSSX(unchecked(-613732298 - 1630197757) ^ 2051732141)
					+ Formatters.DateFormatter.ToLocalDigits(
					Formatters.DateFormatter.ToPersianDate(startDate.Value));
			}
			if(endDate != null)
			{
				reportTitle += Strings.StringTable.aoCfdEPgSSX(259291438 ^ 259969950)
					+ Formatters.DateFormatter.ToLocalDigits(
					Formatters.DateFormatter.ToPersianDate(endDate.Value));
			}
			// Index 1 of the view-mode combo gives the non-default layout, which is passed on to
			// the report formatter.
			bool defaultView = true;
			if(viewModeComboBox.SelectedIndex == 1) defaultView = false;
			foreach(object checkedItem in columnList.CheckedItems)
			{
				checkedItemNames.Add(checkedItem.ToString());
			}
			// The reader is closed before the connection, after the loop has read every row.
			ValdaLor.Code.Utils.OpenConnection();
			string query = Strings.StringTable.aoCfdEPgSSX(-(892098386) ^ -891747740) + FactorsTable()
				+ Strings.StringTable.aoCfdEPgSSX(1707867869 ^ 1707168819)
				+ firstFilter + secondFilter + thirdFilter + Strings.StringTable.aoCfdEPgSSX(-1636716596 + -36905036 ^ -1674304380) + TypeFilter();
			// For the Factor, Asset and Taxpayer software modes the query reads TaxFactorsTable
			// instead of FactorsTable. The filters and TypeFilter are kept in the same order.
			if(Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Factor
				|| Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Asset
				|| Config.AppSetup.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Taxpayer)
			{
				query = Strings.StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 2315617) + TaxFactorsTable() + Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -391372042) + firstFilter + secondFilter + thirdFilter + Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929333638) + TypeFilter();
			}
			OleDbDataReader reader = ValdaLor.Code.Utils.GetDateCmd(query,
				Strings.StringTable.aoCfdEPgSSX(1005874251 << 3 ^ -542521002), startDate, endDate).ExecuteReader();
			// These running sums are updated from every row read, whether or not their column is
			// checked. Only the checked ones appear in the totals row.
			double totalColumn7 = 0.0, totalColumn4 = 0.0, totalColumn6 = 0.0, balanceTotal = 0.0, totalColumn5 = 0.0, totalColumn1 = 0.0, totalColumn2 = 0.0, totalColumn3 = 0.0;
			int rowNumber = 0;
			while(reader.Read())
			{
				// Row numbers start at 1 and fill the first slot of each row.
				rowNumber++;
				int columnIndex = 0;
				// The array is sized to the full column list, and each slot index matches the item
				// at that index in columnList. The 19 values below are always written, plus 2 more
				// in balance mode. So the list needs at least 19 items, or 21 in balance mode, or
				// an index error is thrown.
				string[] rowValues = new string[columnList.Items.Count];
				rowValues[columnIndex++] = rowNumber.ToString();
				rowValues[columnIndex++] = reader[Strings.StringTable.aoCfdEPgSSX(118676632 ^ 119043538)].ToString();
				rowValues[columnIndex++] = Formatters.DateFormatter.ToGregorianDate(
					DateTime.Parse(reader[Strings.StringTable.aoCfdEPgSSX(-1369901769 ^ -1370333653)].ToString()));
				rowValues[columnIndex++] = reader[Strings.StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420284945)].ToString();
				rowValues[columnIndex++] = reader[Strings.StringTable.aoCfdEPgSSX(-2060808429 ^ -2061491109)].ToString();
				rowValues[columnIndex++] = reader[Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621796931)].ToString();
				rowValues[columnIndex++] = reader[Strings.StringTable.aoCfdEPgSSX(unchecked(-1636716596 + -36905036) ^ -1673640526)].ToString();
				rowValues[columnIndex++] = reader[Strings.StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684212680)].ToString();
				rowValues[columnIndex++] = reader[Strings.StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661934473)].ToString();
				rowValues[columnIndex++] = Formatters.DateFormatter.ToPersianDate(DateTime.Parse(
					reader[Strings.StringTable.aoCfdEPgSSX(unchecked(-613732298 - 1630197757) ^ 2051732279)].ToString()));
				rowValues[columnIndex++] = Formatters.DateFormatter.ToTime(DateTime.Parse(
					reader[Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260955387)].ToString()));
				rowValues[columnIndex++] = reader[Strings.StringTable.aoCfdEPgSSX(423652133 ^ 424329377)].ToString();
				rowValues[columnIndex++] = ValdaLor.Code.Utils.ToNumberString(double.Parse(reader[Strings.StringTable.aoCfdEPgSSX
					(unchecked(-1740300855 - 379479391) ^ -2119429128)].ToString()), true);
				rowValues[columnIndex++] = ValdaLor.Code.Utils.ToNumberString(double.Parse(reader[Strings.StringTable.aoCfdEPgSSX(1352376039 >> 5 ^ 42891075)].ToString()), true);
				rowValues[columnIndex++] = ValdaLor.Code.Utils.ToNumberString(double.Parse(reader[Strings.StringTable.aoCfdEPgSSX(-1369901769 ^ -1370333461)].ToString()), true);
				rowValues[columnIndex++] = ValdaLor.Code.Utils.ToNumberString(double.Parse(reader[Strings.StringTable.aoCfdEPgSSX(unchecked(-126813308 - -1854852023) ^ 1727360193)].ToString()), true);
				rowValues[columnIndex++] = ValdaLor.Code.Utils.ToNumberString(double.Parse(reader[Strings.StringTable.aoCfdEPgSSX(unchecked(992755728 - 2124515157) ^ -1132456783)].ToString()), true);
				rowValues[columnIndex++] = ValdaLor.Code.Utils.ToNumberString(double.Parse(reader[Strings.StringTable.aoCfdEPgSSX(unchecked(1942411925 + -280641164) ^ 1661349929)].ToString()), true);
				rowValues[columnIndex++] = ValdaLor.Code.Utils.ToNumberString(double.Parse(reader[Strings.StringTable.aoCfdEPgSSX(-863996065 << 4 ^ -938616356)].ToString()), true);
				// This balance mode applies when the software is not Factor, Taxpayer or Asset and
				// the document type is not PreSellFactor. It adds a status column and a balance
				// column, and the same condition later picks the wider totals layout.
				if(Config.AppSetup.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Factor
					&& Config.AppSetup.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Taxpayer
					&& Config.AppSetup.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Asset
					&& docType != ValdaLor.Code.DocTypes.PreSellFactor)
				{
					string factorState = reader[Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -814949124)].ToString();
					int settlementState = int.Parse(reader[Strings.StringTable.aoCfdEPgSSX(~-1684291707 ^ 1684991046)].ToString());
					double balance = double.Parse(reader[Strings.StringTable.aoCfdEPgSSX
						(-1139466716 >> 1 ^ -570416310)].ToString());
					double amount = double.Parse(reader[Strings.StringTable.aoCfdEPgSSX
						(1707867869 ^ 1707168497)].ToString());
					int dueDays = int.Parse(reader[Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -256588989)].ToString());
					string dueText = reader[Strings.StringTable.aoCfdEPgSSX(-653010601 ^ -652642851)].ToString();
					// Rows with a positive settlement state, or whose checked field equals the
					// given string-table text, get a status from DescribeBalance. All other rows
					// get a status from StateText.
					if(settlementState > 0 || reader[Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1260953911)].ToString() == Strings.StringTable.aoCfdEPgSSX(~-1621099282 ^ 1621106585))
					{
						rowValues[columnIndex++] = DescribeBalance(settlementState, balance, amount, dueDays, dueText, factorState);
					}
					else
					{
						rowValues[columnIndex++] = StateText(reader[Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -814949522)].ToString(), factorState);
					}
					rowValues[columnIndex++] = ValdaLor.Code.Utils.ToNumberString(balance, true);
				}
				// Keeps only the values of checked columns, in list order, so each stored row
				// lines up with checkedItemNames.
				int checkedIndex = 0;
				string[] checkedValues = new string[checkedItemNames.Count];
				for(int itemIndex = 0; itemIndex < columnList.Items.Count; itemIndex++)
				{
					if(columnList.GetItemChecked(itemIndex))
					{
						checkedValues[checkedIndex] = rowValues[itemIndex];
						checkedIndex++;
					}
				}
				reportRows.Add(checkedValues);
				totalColumn7 += double.Parse(reader[Strings.StringTable.aoCfdEPgSSX
					(-1139466716 >> 1 ^ -570416322)].ToString());
				totalColumn4 += double.Parse(reader[Strings.StringTable.aoCfdEPgSSX
					(1396680984 ^ 1395983074)].ToString());
				totalColumn5 += double.Parse(reader[Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -631601723)].ToString());
				totalColumn6 += double.Parse(reader[Strings.StringTable.aoCfdEPgSSX
					(-1148241575 ^ -1148873351)].ToString());
				totalColumn1 += double.Parse(reader[Strings.StringTable.aoCfdEPgSSX
					(-186331871 ^ -185702733)].ToString());
				totalColumn2 += double.Parse(reader[Strings.StringTable.aoCfdEPgSSX(unchecked(-1182281814 + -1661086953) ^ 1452214645)].ToString());
				totalColumn3 += double.Parse(reader[Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2101031803)].ToString());
				if(Config.AppSetup.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Factor
					&& Config.AppSetup.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Taxpayer
					&& Config.AppSetup.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Asset
					&& docType != ValdaLor.Code.DocTypes.PreSellFactor)
				{
					// The balance sum grows only in balance mode. That is the only layout that has
					// a balance column to total.
					balanceTotal += double.Parse(reader[Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -419172592)].ToString());
				}
			}
			reader.Close();
			Common.DatabaseHelper.Connection.Close();
			if(Config.AppSetup.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Factor
				&& Config.AppSetup.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Taxpayer
				&& Config.AppSetup.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Asset
				&& docType != ValdaLor.Code.DocTypes.PreSellFactor)
			{
				// The totals row has a label in slot 0 and nine more slots. These are matched to
				// the last nine column-list items by counting back from Items.Count. With 21
				// items, Count-9 is index 12, the first amount column, and Count-1 is index 20,
				// the balance column.
				string[] totals = new string[]
				{
					Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506277506),
					"", "", "", "", "", "", "", "", ""
				};
				bool noAmountTotals = true;
				if(columnList.GetItemChecked(columnList.Items.Count - 9))
				{
					totals[1] = ValdaLor.Code.Utils.ToNumberString(totalColumn1, true);
					noAmountTotals = false;
				}
				if(columnList.GetItemChecked(columnList.Items.Count - 8))
				{
					totals[2] = ValdaLor.Code.Utils.ToNumberString(totalColumn2, true);
					noAmountTotals = false;
				}
				if(columnList.GetItemChecked(columnList.Items.Count - 7))
				{
					totals[3] = ValdaLor.Code.Utils.ToNumberString(totalColumn3, true);
					noAmountTotals = false;
				}
				if(columnList.GetItemChecked(columnList.Items.Count - 6))
				{
					totals[4] = ValdaLor.Code.Utils.ToNumberString(totalColumn4, true);
					noAmountTotals = false;
				}
				if(columnList.GetItemChecked(columnList.Items.Count - 5))
				{
					totals[5] = ValdaLor.Code.Utils.ToNumberString(totalColumn5, true);
					noAmountTotals = false;
				}
				if(columnList.GetItemChecked(columnList.Items.Count - 4))
				{
					totals[6] = ValdaLor.Code.Utils.ToNumberString(totalColumn6, true);
					noAmountTotals = false;
				}
				if(columnList.GetItemChecked(columnList.Items.Count - 3))
				{
					totals[7] = ValdaLor.Code.Utils.ToNumberString(totalColumn7, true);
					noAmountTotals = false;
				}
				// Whatever the amount columns show, slot 9 gets the balance total when the last
				// column is checked. A checked status column gets a string-table text in slot 8
				// only when at least one amount total was filled; otherwise slot 8 stays empty.
				if(noAmountTotals)
				{
					if(columnList.GetItemChecked(columnList.Items.Count - 2)) totals[8] = "";
					if(columnList.GetItemChecked(columnList.Items.Count - 1))
					{
						totals[9] = ValdaLor.Code.Utils.ToNumberString(balanceTotal, true);
					}
				}
				else
				{
					if(columnList.GetItemChecked(columnList.Items.Count - 2)) totals[8] = Strings.StringTable.aoCfdEPgSSX(-1966815236 ^ -1966805088);
					if(columnList.GetItemChecked(columnList.Items.Count - 1))
					{
						totals[9] = ValdaLor.Code.Utils.ToNumberString(balanceTotal, true);
					}
				}
				// When every slot after the label is empty, totals becomes null, and the formatter
				// gets no totals row.
				if(totals[1] == "" && totals[2] == "" && totals[3] == "" && totals[4] == "" && totals[5] == ""
					&& totals[6] == "" && totals[7] == "" && totals[8] == "" && totals[9] == "")
				{
					totals = null;
				}
				reportBrowser.Refresh();
				
				reportBrowser.DocumentText = PrintLayout.ReceiptFormatter.BuildTableReportWithHeaders(reportTitle, checkedItemNames,
					reportRows, totals, defaultView, null);
			}
			else
			{
				// The short layout has a label and seven slots, tied to the last seven items. With
				// 19 items, Count-7 is index 12, the first amount column, and Count-1 is index 18,
				// the last one.
				string[] simpleTotals = new string[]
				{
					Strings.StringTable.aoCfdEPgSSX(929966722 ^ 929334850),
					"", "", "", "", "", "", ""
				};
				if(columnList.GetItemChecked(columnList.Items.Count - 7))
				{
					simpleTotals[1] = ValdaLor.Code.Utils.ToNumberString(totalColumn1, true);
				}
				if(columnList.GetItemChecked(columnList.Items.Count - 6))
				{
					simpleTotals[2] = ValdaLor.Code.Utils.ToNumberString(totalColumn2, true);
				}
				if(columnList.GetItemChecked(columnList.Items.Count - 5))
				{
					simpleTotals[3] = ValdaLor.Code.Utils.ToNumberString(totalColumn3, true);
				}
				if(columnList.GetItemChecked(columnList.Items.Count - 4))
				{
					simpleTotals[4] = ValdaLor.Code.Utils.ToNumberString(totalColumn4, true);
				}
				if(columnList.GetItemChecked(columnList.Items.Count - 3))
				{
					simpleTotals[5] = ValdaLor.Code.Utils.ToNumberString(totalColumn5, true);
				}
				if(columnList.GetItemChecked(columnList.Items.Count - 2))
				{
					simpleTotals[6] = ValdaLor.Code.Utils.ToNumberString(totalColumn6, true);
				}
				if(columnList.GetItemChecked(columnList.Items.Count - 1))
				{
					simpleTotals[7] = ValdaLor.Code.Utils.ToNumberString(totalColumn7, true);
				}
				// As in the wide layout, a totals array with all slots empty is replaced by null,
				// so no totals row is drawn.
				if(simpleTotals[1] == "" && simpleTotals[2] == "" && simpleTotals[3] == "" && simpleTotals[4] == ""
					&& simpleTotals[5] == "" && simpleTotals[6] == "" && simpleTotals[7] == "")
				{
					simpleTotals = null;
				}
				reportBrowser.Refresh();
				
				reportBrowser.DocumentText = PrintLayout.ReceiptFormatter.BuildTableReportWithHeaders(reportTitle, checkedItemNames,
					reportRows, simpleTotals, defaultView, null);
			}
		}
		/// <summary>
		/// Chooses a status text from the settlement state. State 0 checks the factor state against
		/// two texts. State 1 compares balance with amount and, when they are equal, the due days.
		/// Any state above 1 gives one fixed text. A negative state matches no branch and gives "".
		/// </summary>
		private string DescribeBalance(int settlementState, double balance, double amount, int dueDays,
			string dueText, string factorState)
		{
			if(settlementState == 0)
			{
				if(factorState == Strings.StringTable.aoCfdEPgSSX
					(unchecked(2052491022 - -537596832) ^ -1704499742)
					|| factorState == Strings.StringTable.aoCfdEPgSSX
					(-705586786 ^ 657692786 ^ -221578232))
				{
					return Strings.StringTable.aoCfdEPgSSX(-705586786 ^ 657692786 ^ -221729488);
				}
				else
				{
					return Strings.StringTable.aoCfdEPgSSX(unchecked(-1740300855 - 379479391) ^ -2119428966);
				}
			}
			else if(settlementState == 1)
			{
				// An exact double compare: when balance and amount differ at all, the other text
				// is returned. When they are equal, the due days pick the text: -1, 0 and values
				// above 0 each get their own, and values below -1 fall to the last case.
				if(balance == amount)
				{
					if(dueDays == -1)
					{
						return Strings.StringTable.aoCfdEPgSSX(66220083 ^ 66177931);
					}
					else if(dueDays == 0)
					{
						return Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43517134);
					}
					else if(dueDays > 0)
					{
						// With positive due days the returned text wraps dueText between two
						// string-table fragments; dueDays itself is not printed.
						return Strings.StringTable.aoCfdEPgSSX(unchecked(-(-488126055)) ^ 487758715) + dueText + Strings.StringTable.aoCfdEPgSSX(-1139466716 >> 1 ^ -569722740);
					}
					else
					{
						return Strings.StringTable.aoCfdEPgSSX(1558912090 ^ 1559007892);
					}
				}
				else
				{
					return Strings.StringTable.aoCfdEPgSSX(-418823352 ^ -419172764);
				}
			}
			else if(settlementState > 1)
			{
				return Strings.StringTable.aoCfdEPgSSX(-887516904 ^ 710915241 ^ -515077987);
			}
			return "";
		}
		#endregion
	}
}

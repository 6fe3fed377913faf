/*
 * Builds one receipt as a single HTML table string from the display settings in Utils.DisplayData
 * and from the caller's title, column headers, item rows, label/value lists and footer.
 * BuildInvoice first takes the header markup, fonts and separator string from BuildFishHeader. It
 * then writes the title, optional number and date lines, the item table, an optional totals row,
 * amount lines, the footer, debtor, note, member and signature rows, and finally the contact,
 * print-time and closing rows. Most parts are written only when their display flag equals 2, and
 * the same visibility tests are repeated in the colspan counts, the header loop, the row loop and
 * the totals row, so any change to one test must be copied to all of them. labels and values are
 * read by fixed index, so they must reach every index that the enabled flags touch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Formatters;
using System.Drawing;
using ValdaLor.Code;
using System.Data.SqlClient;
using PrintLayout;
using Config;

namespace InvoicePrinting
{
	/// <summary>
	/// Receipt layout built on ReceiptFormatter; BuildFishHeader, BuildFontSpecWithIndex and
	/// FormatFontSpan are called unqualified, so they resolve to this class or its base.
	/// </summary>
	class FactorReport : ReceiptFormatter
	{
		/// <summary>
		/// 表格模式
		/// </summary>
		public static string BuildInvoice(string title, List<string> columns, List<string[]> rows, List<string> labels, List<string> values, string footer)
		{
			// The local display is used for most flags, while FactorRoll and the column-name texts
			// are read through Utils.DisplayData directly.
			DisplayInfo display = Utils.DisplayData;
			// int.Parse throws if FishWidth is not a plain integer. Six is subtracted to get the
			// table width; for example, "280" gives 274, which also sizes the signature image
			// below.
			int columnwidth = int.Parse(display.FishWidth);
			columnwidth -= 6;
			string fenge = "";
			Font[] fonts = new Font[5];
			StringBuilder sb = new StringBuilder();
			// BuildFishHeader fills fonts and fenge through out parameters, so the array created
			// above is replaced. fonts[3] is used for labels and headers, fonts[4] for item cells
			// and the outer font spec, and fonts[1] and fonts[2] for phone and address. fenge is
			// reused as the separator line near the end.
			sb.Append(BuildFishHeader(out fonts, out fenge));
			// The outer table has the computed width, and its single cell holds a 90%-wide inner
			// table that receives every row up to the closing tag after the signature block.
			sb.Append(@"<TABLE width=""" + columnwidth + @""" border=""0"" cellspacing=""0"" cellpadding=""0"">" + BuildFontSpecWithIndex(fonts[4], columnwidth) + @"<TR><TD align=""center""><TABLE width=""90%"" border=""0"" cellspacing=""0"" cellpadding=""0"">");
			sb.Append(@"<TR>");
			sb.Append(@"<TD align=""center"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(title)) + @"</TD>");//店铺名称
			sb.Append(@"</TR>");
			sb.Append(@"<TR>");
			// Each optional header line puts the label in a font span and appends its value as
			// plain text after it.
			if (display.FactorNumber == 2)
			{
				sb.Append(@"<TR>");
				sb.Append(@"<TD>" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(labels[0])) + Formatters.DateFormatter.FixText(values[0]) + "</TD>");//流水号
				sb.Append(@"</TR>");
			}
			if (display.FactorDate == 2)
			{
				sb.Append(@"<TR>");
				sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(labels[1])) + Formatters.DateFormatter.FixText(values[1]) + "</TD>");//销售时间
				sb.Append(@"</TR>");
			}
			sb.Append(@"</TR>");
			sb.Append(@"<TR>");
			sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(labels[2])) + Formatters.DateFormatter.FixText(values[2]) + "</TD>");
			sb.Append(@"</TR>");
			// columncount2 is the colspan of the shuliang/fuwufangshi/guige cell. It starts at 1
			// and grows for each column that is hidden, so that cell takes up the hidden columns'
			// space. Example: product code and unit hidden, FactorServiceFi 2 with values[14]
			// empty, shangpin and the FactorRoll 5 columns shown: 1+1+1+1 = 4.
			int columncount2 = 1;
			if (display.FactorRow != 2)
			{
				columncount2++;
			}
			if (display.FactorProductCode != 2)
			{
				columncount2++;
			}
			if (display.FactorCount != 2)
			{
				columncount2++;
			}
			if (display.FactorUnit != 2)
			{
				columncount2++;
			}
			if (display.FactorAmountFi != 2)
			{
				columncount2++;
			}
			// This is the exact negation of the shangpin visibility test used in the header and
			// row loops: shown only when FactorStartTime is 2 and values[11] or values[14] is
			// non-empty.
			if (display.FactorStartTime != 2 || (Formatters.DateFormatter.IsZeroOrEmpty(values[11]) && Formatters.DateFormatter.IsZeroOrEmpty(values[14])))
			{
				columncount2++;
			}
			if (display.FactorServiceFi != 2 || Formatters.DateFormatter.IsZeroOrEmpty(values[14]))
			{
				columncount2++;
			}
			// FactorRoll selects which of the fuwufei, zhekou or dianjia columns is active. That
			// column is shown or hidden together with the Zengsong column, which is why 2 is
			// added. Any other FactorRoll value adds nothing here.
			if (Utils.DisplayData.FactorRoll == 5)
			{
				if (display.FactorEndTime != 2 || Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
				{
					columncount2 += 2;
				}
			}
			else if (Utils.DisplayData.FactorRoll == 6)
			{
				if (display.DiscountUnit != 2 || Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
				{
					columncount2 += 2;
				}
			}
			else if (Utils.DisplayData.FactorRoll == 7)
			{
				if (display.ShopPrice != 2 || Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
				{
					columncount2 += 2;
				}
			}
			// Header row: each column name is matched against the DisplayData text properties. A
			// name that matches none of them, or whose test fails, emits no cell. The shuliang
			// group and shijian headers are always written.
			sb.Append("<TR>");
			foreach (string column in columns)
			{
				if (column == Utils.DisplayData.wupinText)
				{
					if (display.FactorRow == 2)
					{
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(column)) + @"</TD>");
					}
				}
				else if (column == Utils.DisplayData.lihuoText)
				{
					if (display.FactorProductCode == 2)
					{
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(column)) + @"</TD>");
					}
				}
				else if (column == Utils.DisplayData.shuliangText || column == Utils.DisplayData.fuwufangshiText || column == Utils.DisplayData.guigeText)
				{
					sb.Append(@"<TD colspan=""" + columncount2 + @""" align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(column)) + @"</TD>");
				}
				else if (column == Utils.DisplayData.shuliang2Text)
				{
					if (display.FactorCount == 2)
					{
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(column)) + @"</TD>");
					}
				}
				else if (column == Utils.DisplayData.jiliangText)
				{
					if (display.FactorUnit == 2)
					{
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(column)) + @"</TD>");
					}
				}
				else if (column == Utils.DisplayData.jineText)
				{
					if (display.FactorAmountFi == 2)
					{
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(column)) + @"</TD>");
					}
				}
				else if (column == Utils.DisplayData.shangpinText)
				{
					if (display.FactorStartTime == 2 && (!Formatters.DateFormatter.IsZeroOrEmpty(values[11]) || !Formatters.DateFormatter.IsZeroOrEmpty(values[14])))
					{
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(column)) + @"</TD>");
					}
				}
				else if (column == Utils.DisplayData.fuwufeiText && Utils.DisplayData.FactorRoll == 5)
				{
					if (display.FactorEndTime == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
					{
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(column)) + @"</TD>");
					}
				}
				else if (column == Utils.DisplayData.zhekouText && Utils.DisplayData.FactorRoll == 6)
				{
					if (display.DiscountUnit == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
					{
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(column)) + @"</TD>");
					}
				}
				else if (column == Utils.DisplayData.dianjiaText && Utils.DisplayData.FactorRoll == 7)
				{
					if (display.ShopPrice == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
					{
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(column)) + @"</TD>");
					}
				}
				else if (column == Utils.DisplayData.ZengsongText)
				{
					if (Utils.DisplayData.FactorRoll == 5)
					{
						if (display.FactorEndTime == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
						{
							sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(column)) + @"</TD>");
						}
					}
					else if (Utils.DisplayData.FactorRoll == 6)
					{
						if (display.DiscountUnit == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
						{
							sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(column)) + @"</TD>");
						}
					}
					else if (Utils.DisplayData.FactorRoll == 7)
					{
						if (display.ShopPrice == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
						{
							sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(column)) + @"</TD>");
						}
					}
				}
				else if (column == Utils.DisplayData.TaxText)
				{
					// The Tax column depends on FactorServiceFi and a non-empty values[14], the
					// same test as the matching colspan increment.
					if (display.FactorServiceFi == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[14]))
					{
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(column)) + @"</TD>");
					}
				}
				else if (column == Utils.DisplayData.shijianText)
				{
					sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(column)) + @"</TD>");
				}
			}
			sb.Append("</TR>");
			// Cells are taken by position: rows[i][j] is paired with columns[j] for j below
			// rows[0].Length. Every row and columns must therefore have at least that many
			// entries. When rows is empty, the loop body never runs and rows[0] is not read.
			for (int i = 0; i < rows.Count; i++)
			{
				sb.Append("<TR>");
				for (int j = 0; j < rows[0].Length; j++)
				{
					if (columns[j] == Utils.DisplayData.wupinText)
					{
						if (display.FactorRow == 2)
						{
							// Body cells use fonts[4], while header cells use fonts[3]; otherwise
							// each branch mirrors its header branch above.
							sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(rows[i][j])) + @"</TD>");
						}
					}
					else if (columns[j] == Utils.DisplayData.lihuoText)
					{
						if (display.FactorProductCode == 2)
						{
							sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(rows[i][j])) + @"</TD>");
						}
					}
					else if (columns[j] == Utils.DisplayData.shuliangText || columns[j] == Utils.DisplayData.fuwufangshiText || columns[j] == Utils.DisplayData.guigeText)
					{
						sb.Append(@"<TD colspan=""" + columncount2 + @""" align=""left"">" + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(rows[i][j])) + @"</TD>");
					}
					else if (columns[j] == Utils.DisplayData.shuliang2Text)
					{
						if (display.FactorCount == 2)
						{
							sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(rows[i][j])) + @"</TD>");
						}
					}
					else if (columns[j] == Utils.DisplayData.jiliangText)
					{
						if (display.FactorUnit == 2)
						{
							sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(rows[i][j])) + @"</TD>");
						}
					}
					else if (columns[j] == Utils.DisplayData.jineText)
					{
						if (display.FactorAmountFi == 2)
						{
							sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(rows[i][j])) + @"</TD>");
						}
					}
					else if (columns[j] == Utils.DisplayData.shangpinText)
					{
						if (display.FactorStartTime == 2 && (!Formatters.DateFormatter.IsZeroOrEmpty(values[11]) || !Formatters.DateFormatter.IsZeroOrEmpty(values[14])))
						{
							sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(rows[i][j])) + @"</TD>");
						}
					}
					else if (columns[j] == Utils.DisplayData.fuwufeiText && Utils.DisplayData.FactorRoll == 5)
					{
						if (display.FactorEndTime == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
						{
							sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(rows[i][j])) + @"</TD>");
						}
					}
					else if (columns[j] == Utils.DisplayData.zhekouText && Utils.DisplayData.FactorRoll == 6)
					{
						if (display.DiscountUnit == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
						{
							sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(rows[i][j])) + @"</TD>");
						}
					}
					else if (columns[j] == Utils.DisplayData.dianjiaText && Utils.DisplayData.FactorRoll == 7)
					{
						if (display.ShopPrice == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
						{
							sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(rows[i][j])) + @"</TD>");
						}
					}
					else if (columns[j] == Utils.DisplayData.ZengsongText)
					{
						if (Utils.DisplayData.FactorRoll == 5)
						{
							if (display.FactorEndTime == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
							{
								sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(rows[i][j])) + @"</TD>");
							}
						}
						else if (Utils.DisplayData.FactorRoll == 6)
						{
							if (display.DiscountUnit == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
							{
								sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(rows[i][j])) + @"</TD>");
							}
						}
						else if (Utils.DisplayData.FactorRoll == 7)
						{
							if (display.ShopPrice == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
							{
								sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(rows[i][j])) + @"</TD>");
							}
						}
					}
					else if (columns[j] == Utils.DisplayData.TaxText)
					{
						if (display.FactorServiceFi == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[14]))
						{
							sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(rows[i][j])) + @"</TD>");
						}
					}
					else if (columns[j] == Utils.DisplayData.shijianText)
					{
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[4], Formatters.DateFormatter.FixText(rows[i][j])) + @"</TD>");
					}
				}
				sb.Append("</TR>");
			}
			// flag decides whether the totals row is written. It is set when values[4] or
			// values[5] is non-empty, when values[9] is shown under FactorCount and
			// FactorDuration, when values[14] is shown under FactorServiceFi, or when values[11]
			// is shown under the active roll's flag.
			bool flag = false;
			if (!Formatters.DateFormatter.IsZeroOrEmpty(values[4]))
			{
				flag = true;
			}
			if (!Formatters.DateFormatter.IsZeroOrEmpty(values[5]))
			{
				flag = true;
			}
			if (display.FactorCount == 2 && display.FactorDuration == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[9]))
			{
				flag = true;
			}
			if (display.FactorServiceFi == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[14]))
			{
				flag = true;
			}
			if (Utils.DisplayData.FactorRoll == 5)
			{
				if (display.FactorEndTime == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
				{
					flag = true;
				}
			}
			else if (Utils.DisplayData.FactorRoll == 6)
			{
				if (display.DiscountUnit == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
				{
					flag = true;
				}
			}
			else if (Utils.DisplayData.FactorRoll == 7)
			{
				if (display.ShopPrice == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
				{
					flag = true;
				}
			}
			if (flag)
			{
				// columncount is the colspan of the labels[3] cell. Without the values[9] cell it
				// is 3 plus 3 for roll 5 or 4 for rolls 6 and 7. With that cell it is 3 plus one
				// for each hidden unit, amount and roll 6/7 column. Both paths then add the hidden
				// shangpin, tax and roll columns. Example: roll 6, values[9] shown, unit hidden,
				// service hidden, others shown: 3+1+1 = 5.
				int columncount = 3;
				if (display.FactorCount != 2 || display.FactorDuration != 2 || Formatters.DateFormatter.IsZeroOrEmpty(values[9]))
				{
					if (Utils.DisplayData.FactorRoll == 5)
					{
						columncount += 3;
					}
					else if (Utils.DisplayData.FactorRoll == 6)
					{
						columncount += 4;
					}
					else if (Utils.DisplayData.FactorRoll == 7)
					{
						columncount += 4;
					}
				}
				else
				{
					if (display.FactorUnit != 2)
					{
						columncount++;
					}
					if (display.FactorAmountFi != 2)
					{
						columncount++;
					}
					if (Utils.DisplayData.FactorRoll == 6)
					{
						if (display.DiscountUnit != 2 || Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
						{
							columncount++;
						}
					}
					else if (Utils.DisplayData.FactorRoll == 7)
					{
						if (display.ShopPrice != 2 || Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
						{
							columncount++;
						}
					}
				}
				if (display.FactorStartTime != 2 || (Formatters.DateFormatter.IsZeroOrEmpty(values[11]) && Formatters.DateFormatter.IsZeroOrEmpty(values[14])))
				{
					columncount++;
				}
				if (display.FactorServiceFi != 2 || Formatters.DateFormatter.IsZeroOrEmpty(values[14]))
				{
					columncount++;
				}
				if (Utils.DisplayData.FactorRoll == 5)
				{
					if (display.FactorEndTime != 2 || Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
					{
						columncount += 2;
					}
				}
				else if (Utils.DisplayData.FactorRoll == 6)
				{
					if (display.DiscountUnit != 2 || Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
					{
						columncount++;
					}
				}
				else if (Utils.DisplayData.FactorRoll == 7)
				{
					if (display.ShopPrice != 2 || Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
					{
						columncount++;
					}
				}
				sb.Append(@"<TR>");
				// labels[3] is passed to FormatFontSpan directly, without FixText.
				sb.Append(@"<TD colspan=""" + columncount + @""" align=""left"">" + FormatFontSpan(fonts[3], labels[3]) + @"</TD>");
				// values[9] is written under the same three-part test as flag above. For roll 5,
				// one opening TD is then added when the unit or amount flag is 2. For rolls 6 and
				// 7, one is added when the unit, amount, or discount or shop-price flag is 2.
				if (display.FactorCount == 2 && display.FactorDuration == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[9]))
				{
					sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FormatAmount(values[9])) + @"</TD>");
					if (Utils.DisplayData.FactorRoll == 5)
					{
						if (display.FactorUnit == 2 && display.FactorAmountFi == 2)
						{
							sb.Append(@"<TD>");
						}
						else if (display.FactorUnit == 2 || display.FactorAmountFi == 2)
						{
							sb.Append(@"<TD>");
						}
					}
					else if (Utils.DisplayData.FactorRoll == 6)
					{
						if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && display.DiscountUnit == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
						{
							sb.Append(@"<TD>");
						}
						else if (display.FactorUnit == 2 && display.FactorAmountFi == 2 || display.FactorUnit == 2 && display.DiscountUnit == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]) || display.FactorAmountFi == 2 && display.DiscountUnit == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
						{
							sb.Append(@"<TD>");
						}
						else if (display.FactorUnit == 2 || display.FactorAmountFi == 2 || display.DiscountUnit == 2)
						{
							sb.Append(@"<TD>");
						}
					}
					else if (Utils.DisplayData.FactorRoll == 7)
					{
						if (display.FactorUnit == 2 && display.FactorAmountFi == 2 && display.ShopPrice == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
						{
							sb.Append(@"<TD>");
						}
						else if (display.FactorUnit == 2 && display.FactorAmountFi == 2 || display.FactorUnit == 2 && display.ShopPrice == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]) || display.FactorAmountFi == 2 && display.ShopPrice == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
						{
							sb.Append(@"<TD>");
						}
						else if (display.FactorUnit == 2 || display.FactorAmountFi == 2 || display.ShopPrice == 2)
						{
							sb.Append(@"<TD>");
						}
					}
				}
				// values[10] sits under the shangpin column and uses the same test as that header.
				if (display.FactorStartTime == 2)
				{
					if (!Formatters.DateFormatter.IsZeroOrEmpty(values[11]) || !Formatters.DateFormatter.IsZeroOrEmpty(values[14]))
					{
						sb.Append(@"<TD>" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FormatAmount(values[10])) + @"</TD>");
					}
				}
				// Roll 5 writes values[11] and values[13] as two cells, matching its two columns.
				// Rolls 6 and 7 write only values[13].
				if (Utils.DisplayData.FactorRoll == 5)
				{
					if (display.FactorEndTime == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
					{
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FormatAmount(values[11])) + @"</TD>");
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FormatAmount(values[13])) + @"</TD>");
					}
				}
				else if (Utils.DisplayData.FactorRoll == 6)
				{
					if (display.DiscountUnit == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
					{
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FormatAmount(values[13])) + @"</TD>");
					}
				}
				else if (Utils.DisplayData.FactorRoll == 7)
				{
					if (display.ShopPrice == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[11]))
					{
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FormatAmount(values[13])) + @"</TD>");
					}
				}
				if (display.FactorServiceFi == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[14]))
				{
					sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FormatAmount(values[14])) + @"</TD>");
				}
				// values[3] always closes the totals row, right-aligned, whenever the row is
				// written.
				sb.Append(@"<TD align=""right"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FormatAmount(values[3])) + @"</TD>");
				sb.Append(@"</TR>");
			}
			// values[4] and values[5] each get their own two-cell row, only when non-empty.
			if (!Formatters.DateFormatter.IsZeroOrEmpty(values[4]))
			{
				sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FormatAmount(labels[4])) + @"</TD><TD align=""left"">" + Formatters.DateFormatter.FormatAmount(values[4]) + @"</TD></TR>");
			}
			if (!Formatters.DateFormatter.IsZeroOrEmpty(values[5]))
			{
				sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FormatAmount(labels[5])) + @"</TD><TD align=""left"">" + Formatters.DateFormatter.FormatAmount(values[5]) + @"</TD></TR>");
			}
			// labels[6]/values[6] is the only amount row written with no flag or emptiness test.
			sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(labels[6])) + @"</TD><TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(values[6])) + @"</TD></TR>");
			//添加货币金额大写
			if (display.FactorAmountLetter == 2)
			{
				// Written only when FactorAmountLetter is 2; the value is plain text, not wrapped
				// in a font span.
				sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(labels[7])) + "</TD><TD>" + Formatters.DateFormatter.FixText(values[7]) + "</TD></TR>");
			}
			//添加本单优惠金额
			if (display.ShowYourProfit == 2 && !Formatters.DateFormatter.IsZeroOrEmpty(values[12]))
			{
				// Needs ShowYourProfit 2 and a non-empty values[12]; the label goes through
				// FormatAmount while the value goes through FixText.
				sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FormatAmount(labels[12])) + @"</TD><TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(values[12])) + "</TD></TR>");
			}
			// footer is inserted as-is between rows of the inner table, with no FixText or
			// formatting.
			sb.Append(footer);//单据页脚
			// Only labels.Count is checked, so values must also hold index 16, and index 17 when
			// both debtor flags are 2. With FactorDebtor 2 alone, only row 16 is written. With
			// both flags at 2, rows 16 and 17 are written. With only FactorDebtorLetter at 2, row
			// 16 is written with a plain, unaligned value.
			if (labels.Count > 16)
			{
				if (display.FactorDebtor == 2)
				{
					sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(labels[16])) + @"</TD><TD align=""right"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(values[16])) + "</TD></TR>");
				}
				if (display.FactorDebtor == 2 && display.FactorDebtorLetter == 2)
				{
					sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(labels[17])) + "</TD><TD>" + Formatters.DateFormatter.FixText(values[17]) + "</TD></TR>");
				}
				else if (display.FactorDebtorLetter == 2)
				{
					sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(labels[16])) + "</TD><TD>" + Formatters.DateFormatter.FixText(values[16]) + "</TD></TR>");
				}
			}
			//本单备注
			if (display.FactorDesc == 2 && values[8] != "")
			{
				// Only CRLF pairs are removed from the note before FixText, so a note with Windows
				// line breaks prints on one line.
				sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(labels[8])) + "</TD><TD>" + Formatters.DateFormatter.FixText(values[8].Replace("\r\n", "")) + "</TD></TR>");
			}
			//添加附加信息
			if (display.SignDescList[1].DescEnable && display.SignDescList[1].Desc != "")
			{
				sb.Append(@"<TR><TD>" + Formatters.DateFormatter.FixText(display.SignDescList[1].Desc.Replace("\r\n", "")) + "</TD></TR>");
			}
			//添加会员信息
			if (display.TpUID == 2 && values[15] != "")
			{
				// Member info is written when TpUID is 2 and values[15] is non-empty.
				sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], Formatters.DateFormatter.FixText(labels[15])) + "</TD><TD>" + Formatters.DateFormatter.FixText(values[15]) + "</TD></TR>");
			}
			//添加二维码、签字
			if (display.SignDescList[1].SignEnable)
			{
				// signImage stays empty unless SignDigitalEnable is set, so the signature cells
				// can be written either with or without an image.
				string signImage = "";
				if (display.SignDescList[1].SignDigitalEnable)
				{
					// The width uses the invariant culture so the decimal point is always '.'; for
					// example, 274 * 0.4 gives "109.6".
					signImage = @"<IMG width=""" + (columnwidth * 0.4).ToString(System.Globalization.CultureInfo.InvariantCulture) + @""" src=""" + Config.AppSetup.InstallDirectory + @""" />";
				}
				// When the title contains this marker literal, the image cell follows Sign1.
				// Otherwise it follows Sign2 for counts of 2 to 4. SignCount values outside 1 to 4
				// write no signature row.
				if (title.Contains("【签字：】"))
				{
					if (display.SignDescList[1].SignCount == 1)
					{
						sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + @"</TD><TD align=""left"">" + signImage + @"</TD></TR>");
					}
					else if (display.SignDescList[1].SignCount == 2)
					{
						sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + @"</TD><TD align=""left"">" + signImage + @"</TD><TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + @"</TD></TR>");
					}
					else if (display.SignDescList[1].SignCount == 3)
					{
						sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + @"</TD><TD align=""left"">" + signImage + @"</TD><TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + @"</TD>");
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign3) + @"</TD></TR>");
					}
					else if (display.SignDescList[1].SignCount == 4)
					{
						sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + @"</TD><TD align=""left"">" + signImage + @"</TD><TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + @"</TD>");
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign3) + @"</TD><TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign4) + @"</TD></TR>");
					}
				}
				else
				{
					if (display.SignDescList[1].SignCount == 1)
					{
						sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + @"</TD><TD align=""left"">" + signImage + @"</TD></TR>");
					}
					else if (display.SignDescList[1].SignCount == 2)
					{
						sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + @"</TD><TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + @"</TD><TD align=""left"">" + signImage + @"</TD></TR>");
					}
					else if (display.SignDescList[1].SignCount == 3)
					{
						sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + @"</TD><TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + @"</TD><TD align=""left"">" + signImage + @"</TD>");
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign3) + @"</TD></TR>");
					}
					else if (display.SignDescList[1].SignCount == 4)
					{
						sb.Append(@"<TR><TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign1) + @"</TD><TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign2) + @"</TD><TD align=""left"">" + signImage + @"</TD>");
						sb.Append(@"<TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign3) + @"</TD><TD align=""left"">" + FormatFontSpan(fonts[3], display.SignDescList[1].Sign4) + @"</TD></TR>");
					}
				}
			}
			// This closes the inner table and the outer cell and row that hold it; the rows after
			// this go directly into the outer table.
			sb.Append(@"</TABLE></TD></TR>");
			//添加联系方式和地址
			if (display.Tel == 3 || display.Address == 3)
			{
				// Phone and address are tested against 3, not 2. Both go into one cell, each
				// followed by a non-breaking space. The phone text passes through FixText, but the
				// address is written as given.
				string tms = "";
				if (display.Tel == 3)
				{
					tms = tms + FormatFontSpan(fonts[1], Formatters.DateFormatter.FixText(display.TelText)) + "&nbsp;";
				}
				if (display.Address == 3)
				{
					tms = tms + FormatFontSpan(fonts[2], display.AddressText) + "&nbsp;";
				}
				sb.Append(@"<TR>");
				sb.Append(@"<TD>" + tms + @"</TD>");
				sb.Append(@"</TR>");
			}
			//添加打印时间
			if (display.PrintDate == 2)
			{
				// timecolor is "#999" only when PrintDateColor is 1. Otherwise the style carries
				// an empty color value and the separator uses the default color.
				string timecolor = "";
				if (display.PrintDateColor == 1)
				{
					timecolor = "#999";
				}
				sb.Append(@"<TR><TD align=""center""><span style=""color:" + timecolor + @""">" + fenge + @"</span>");
				sb.Append(@"</TD></TR>");
				// The print time comes from DateTime.Now as HH:mm:ss, followed by today's date
				// formatted by ToPersianDate.
				sb.Append(@"<TR><TD align=""center"">" + Formatters.DateFormatter.FixText(DateTime.Now.ToString("HH:mm:ss")) + "&nbsp;" + Formatters.DateFormatter.FixText(Formatters.DateFormatter.ToPersianDate(DateTime.Today)));
				sb.Append(@"</TD></TR>");
			}
			// The grey separator and the AppSetup.DecodedValue04 line are written on every
			// receipt, whatever the flags.
			sb.Append(@"<TR><TD align=""center""><span style=""color:#999;"">" + fenge + @"</span></TD></TR>");
			sb.Append(@"<TR>");
			sb.Append(@"<TD align=""center""><span style=""color:#999;"">" + Config.AppSetup.DecodedValue04 + @"</span></TD>");
			sb.Append(@"</TR>");
			// Four rows, each holding one full-width space character, so the cells are not empty
			// and add blank space below the last line.
			sb.Append(@"<TR><TD>　</TD></TR><TR><TD>　</TD></TR><TR><TD>　</TD></TR><TR><TD>　</TD></TR>");
			sb.Append(@"</TABLE>");
			return sb.ToString();
		}

	}
}

/*
 * Builds an HTML table summarising the line items of one numbered record, for a caller that embeds
 * the returned string. The method first reads item rows from one of four tables chosen by Type and
 * derives per-line amounts and percentages. It sums those amounts, then reads the cash, card and
 * free totals from fin_total using a column prefix tied to the same Type. The totals are formatted
 * into list3 before any markup is written, because the header, item rows and footer all test those
 * totals to decide which columns to emit. Column visibility and colspans come from the shared
 * Utils.DisplayData settings, and the data comes from the shared DatabaseHelper.Connection.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Common;
using ValdaLor.Code;
using ValdaLor.Controls;
using PrintLayout;

namespace InvoicePrinting {
    internal partial class FactorReport : ReceiptFormatter {
        /// <summary>
        /// Num is concatenated into every query as the record number. Type selects the item table
        /// and the fin_total column prefix: 1, 2, 3 and 19 are the handled values.
        /// </summary>
        public static string BuildFactorReport(int Num, int Type) {
            // list1 holds the column labels, list2 holds one formatted string array per item row,
            // and list3 holds formatted totals that later code reads by fixed index.
            List<string> list1 = new List<string>();
            List<string[]> list2 = new List<string[]>();
            List<string> list3 = new List<string>();
            // The order of these labels fixes the column positions. Cells are filled by index, and
            // the rendering loops look up list1[j] to decide whether column j is shown. Inserting
            // or reordering a label therefore shifts every cell against its header.
            list1.Add("次数");
            list1.Add("医生");
            list1.Add("服务项目");
            list1.Add("单位");
            list1.Add("技师");
            list1.Add("数量");
            list1.Add("提成额");
            list1.Add("累加此时");
            list1.Add("原价");
            list1.Add("打折额");
            list1.Add("提成工资率(按原价字额)");
            // These two labels are built at run time, so the rendering loops match them with the
            // same expressions rather than with literals.
            list1.Add(Utils.DisplayData.TaxText);
            list1.Add("实收额(元)" + CurrencyLabel.Currency);
            // Text1 is a prefix put before every fin_total column name in the second query. A Type
            // outside the switch leaves both strings empty.
            string strSql1 = "";
            string Text1 = "";
            switch (Type) {
                case 1:
                    strSql1 = "select * from fin03 where num=" + Num.ToString();
                    Text1 = "";
                    break;
                case 2:
                    strSql1 = "select * from fin04 where num=" + Num.ToString();
                    Text1 = "t0";
                    break;
                case 3:
                    strSql1 = "select *  from fin09 where num=" + Num.ToString();
                    Text1 = "t1";
                    break;
                case 19:
                    strSql1 = "select * from fin20 where num=" + Num.ToString();
                    Text1 = "s8";
                    break;
            }

            // Rows are collected first so that formatting and summing can run as a separate pass
            // after the reader is closed.
            var list4 = new List<RecordRow>();
            // The reader runs on the shared connection. It is closed after the loop, before the
            // same variable is reused for the totals query.
            var Reader1 =
                new OleDbCommand(strSql1, DatabaseHelper.Connection).ExecuteReader();
            while (Reader1.Read()) {
                var temp = new RecordRow();
                // A NULL column becomes an empty string through ToString. int.Parse and
                // double.Parse then throw FormatException, which ends the whole build.
                temp.Id = int.Parse(Reader1["it_id"].ToString());
                // Type 19 rows take their category from bt_type, and every other Type takes it
                // from as_type. The category is passed to GetCode as its first argument.
                if (Type == 19) {
                    temp.Region = Reader1["bt_type"].ToString();
                }
                else {
                    temp.Region = Reader1["as_type"].ToString();
                }

                temp.Title = Reader1["as_code"].ToString();
                temp.Caption = Reader1["as_name"].ToString();
                // Only user_name and it_name are trimmed before they are stored and passed to
                // GetCode. The as_* fields go in as read.
                temp.Status = Reader1["user_name"].ToString().Trim();
                temp.Owner = Reader1["it_name"].ToString().Trim();
                // Reference is the text shown in the third cell of the row.
                temp.Reference = SalesCalculator.NameFormatter.GetCode(temp.Region, temp.Caption, temp.Title,
                    temp.Status, temp.Owner);
                temp.Remark = Reader1["unit"].ToString();
                temp.Quantity = double.Parse(Reader1["amount"].ToString());
                temp.Price = double.Parse(Reader1["shop_price"].ToString());
                temp.Cost = double.Parse(Reader1["amount_fi"].ToString());
                temp.Depth = double.Parse(Reader1["service_fi"].ToString());
                // Take Quantity 2, Price 50, Cost 10 and Depth 4.5. Ratio is 100, NetAmount is 90
                // and Factor is 94.5. Cost is subtracted from the gross and Depth is added back.
                temp.Ratio = temp.Quantity * temp.Price;
                temp.NetAmount = temp.Ratio - temp.Cost;
                temp.Factor = temp.Ratio - temp.Cost + temp.Depth;
                // Weight is Cost as a percent of the gross Ratio, and Volume is Depth as a percent
                // of NetAmount; with the figures above these are 10 and 5. These are double
                // divisions, so a zero divisor yields infinity or NaN instead of throwing.
                temp.Weight = temp.Cost * 100d / temp.Ratio;
                temp.Volume = temp.Depth * 100d / temp.NetAmount;
                temp.UnitDiscount = 0d;
                temp.Width = 0d;
                // Per-unit figures are computed only for a positive Quantity. In the example,
                // UnitDiscount is 10 / 2 = 5 and Width is 50 − 5 = 45. A zero or negative quantity
                // leaves both at 0.
                if (temp.Quantity > 0) {
                    temp.UnitDiscount = temp.Cost / temp.Quantity;
                    temp.Width = temp.Price - temp.UnitDiscount;
                }

                // Both suffixes stay empty unless ShowPercent is 2. Note is appended to the
                // UnitDiscount and Cost cells, and Label to the Depth cell.
                temp.Note = "";
                temp.Label = "";
                if (Utils.DisplayData.ShowPercent == 2) {
                    if (temp.Cost > 0) {
                        temp.Note = " (" + Utils.ToNumberString(temp.Weight, false) + "%)";
                    }

                    if (temp.Depth > 0) {
                        temp.Label = " (" + Utils.ToNumberString(temp.Volume, false) + "%)";
                    }
                }

                list4.Add(temp);
            }

            Reader1.Close();
            // num1 to num6 are running sums of Quantity, Ratio, Cost, NetAmount, Depth and Factor
            // across all rows.
            double num1 = 0.0d;
            double num2 = 0.0d;
            double num3 = 0.0d;
            double num4 = 0.0d;
            double num5 = 0.0d;
            double num6 = 0.0d;
            // flag2 marks the first row, whose unit is remembered in str1. flag1 stays true only
            // while every later row has the same unit as that first row.
            bool flag1 = true;
            bool flag2 = true;
            string str1 = "";
            for (var i = 0; i < list4.Count; i++) {
                // The cell layout is row number, Id, Reference, Quantity, unit, Price,
                // UnitDiscount, Width, Ratio, Cost, NetAmount, Depth and Factor. The array is
                // sized from list1, so each cell sits under the label with the same index.
                string[] strArray1 = new string[list1.Count];
                strArray1[0] = (i + 1).ToString();
                strArray1[1] = list4[i].Id.ToString();
                strArray1[2] = list4[i].Reference;
                strArray1[3] = Utils.ToNumberString(list4[i].Quantity, false);
                strArray1[4] = list4[i].Remark;
                strArray1[5] = Utils.ToNumberString(list4[i].Price, true);
                strArray1[6] =
                    Utils.ToNumberString(list4[i].UnitDiscount, true) + list4[i].Note;
                strArray1[7] = Utils.ToNumberString(list4[i].Width, true);
                strArray1[8] = Utils.ToNumberString(list4[i].Ratio, true);
                strArray1[9] =
                    Utils.ToNumberString(list4[i].Cost, true) + list4[i].Note;
                strArray1[10] = Utils.ToNumberString(list4[i].NetAmount, true);
                strArray1[11] =
                    Utils.ToNumberString(list4[i].Depth, true) + list4[i].Label;
                strArray1[12] = Utils.ToNumberString(list4[i].Factor, true);
                // The sums add the raw doubles, not the formatted strings, so rounding in
                // ToNumberString does not build up in the totals.
                num1 += list4[i].Quantity;
                num2 += list4[i].Ratio;
                num3 += list4[i].Cost;
                num4 += list4[i].NetAmount;
                num5 += list4[i].Depth;
                num6 += list4[i].Factor;
                if (flag2) {
                    str1 = list4[i].Remark;
                    flag2 = false;
                }

                if (str1 != list4[i].Remark) {
                    flag1 = false;
                }

                // strArray2 receives a straight element-by-element copy of all list1.Count cells,
                // and that copy is what goes into list2.
                var index1 = 0;
                string[] strArray2 = new string[list1.Count];
                for (var j = 0; j < list1.Count; j++) {
                    strArray2[index1] = strArray1[j];
                    index1++;
                }

                list2.Add(strArray2);
            }

            // When units differ, the quantity total is reset to 0. list3[9] then formats as zero,
            // and every IsZero test on it hides the quantity total cell in the footer.
            if (!flag1) {
                num1 = 0.0d;
            }

            // For Type 2 this produces "select t0cash_fi, t0card_fi, t0free_fi from fin_total
            // where t0num=" followed by Num. For Type 1 the column names carry no prefix.
            strSql1 = "select " + Text1 + "cash_fi, " + Text1 + "card_fi, " + Text1 + "free_fi from fin_total where " +
                      Text1 + "num=" + Num.ToString();
            Reader1 = new OleDbCommand(strSql1, DatabaseHelper.Connection).ExecuteReader();
            // Only the first returned row is read.
            Reader1.Read();
            double num7 = double.Parse(Reader1[Text1 + "cash_fi"].ToString());
            double num8 = double.Parse(Reader1[Text1 + "card_fi"].ToString());
            double num9 = double.Parse(Reader1[Text1 + "free_fi"].ToString());
            // num10 is free plus cash minus card. For example, cash 30, card 20 and free 100 give
            // 110.
            var num10 = num9 + num7 - num8;
            Reader1.Close();
            var Text2 = "";
            var Text3 = "";
            // With the figures above, the cash suffix is 30 × 100 / 110 ≈ 27.27%. The card suffix
            // divides by num10 − num7, which equals free minus card (90), giving ≈ 22.22%. Each
            // suffix is added only when its own amount is non-zero.
            if (Utils.DisplayData.ShowPercent == 2) {
                double num11 = 0;
                if (num7 != 0.0d) {
                    num11 = num7 * 100d / num10;
                    Text2 = " (" + Utils.ToNumberString(num11, false) + "%)";
                }

                double num12 = 0;
                if (num8 != 0.0d) {
                    num12 = num8 * 100d / (num10 - num7);
                    Text3 = " (" + Utils.ToNumberString(num12, false) + "%)";
                }
            }

            // The layout of list3 is fixed and read by index below. Index 3 is the Factor total, 4
            // cash, 5 card, 6 free, 9 quantity, 10 gross, 11 cost, 12 cost plus cash, 13 net and
            // 14 Depth. Indices 0–2 and 7–8 are empty strings.
            list3.Add("");
            list3.Add("");
            list3.Add("");
            list3.Add(Utils.ToNumberString(num6, true));
            list3.Add(Utils.ToNumberString(num7, true) + Text2);
            list3.Add(Utils.ToNumberString(num8, true) + Text3);
            list3.Add(Utils.ToNumberString(num9, true));
            list3.Add("");
            list3.Add("");
            list3.Add(Utils.ToNumberString(num1, false));
            list3.Add(Utils.ToNumberString(num2, true));
            list3.Add(Utils.ToNumberString(num3, true));
            list3.Add(Utils.ToNumberString(num3 + num7, true));
            list3.Add(Utils.ToNumberString(num4, true));
            list3.Add(Utils.ToNumberString(num5, true));
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("<table style='width:100%;border-collapse: collapse;'>");
            DisplayInfo displayData = Utils.DisplayData;
            // num13 is the colspan given to the four name-like columns. It starts at 1 and grows
            // by one for each optional column that is hidden, so the hidden columns' width is
            // absorbed by those cells. For the active FactorA4 group, it grows by two.
            int num13 = 1;
            // In these settings a value of 2 is the case that emits the column. Any other value
            // counts here as hidden.
            if (displayData.FactorRow != 2) {
                num13++;
            }

            if (displayData.FactorProductCode != 2) {
                num13++;
            }

            if (displayData.FactorCount != 2) {
                num13++;
            }

            if (displayData.FactorUnit != 2) {
                num13++;
            }

            if (displayData.FactorAmountFi != 2) {
                num13++;
            }

            // Because && binds tighter than ||, this adds a column when the setting is not 2, or
            // when both the cost total and the Depth total are zero. That is exactly the case
            // where the header test below leaves that column out.
            if (displayData.FactorStartTime != 2 || Formatters.DateFormatter.IsZero(list3[11]) &&
                Formatters.DateFormatter.IsZero(list3[14])) {
                num13++;
            }

            if (displayData.FactorServiceFi != 2 || Formatters.DateFormatter.IsZero(list3[14])) {
                num13++;
            }

            // FactorA4 values fall into three groups: 2/5 gated by FactorEndTime, 3/6 by
            // DiscountUnit, and 4/7 by ShopPrice. Each group also needs a non-zero cost total
            // (list3[11]).
            if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5) {
                if (displayData.FactorEndTime != 2 || Formatters.DateFormatter.IsZero(list3[11])) {
                    num13++;
                    num13++;
                }
            }
            else if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6) {
                if (displayData.DiscountUnit != 2 || Formatters.DateFormatter.IsZero(list3[11])) {
                    num13++;
                    num13++;
                }
            }
            else if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7) {
                if (displayData.ShopPrice != 2 || Formatters.DateFormatter.IsZero(list3[11])) {
                    num13++;
                    num13++;
                }
            }

            // Header row: each label is tested against the settings, and a cell is written only
            // when its column is to be shown.
            stringBuilder.Append("<tr bgcolor='#DDF0E7'>");
            foreach (var str2 in list1) {
                if (str2 == "次数") {
                    if (displayData.FactorRow == 2) {
                        stringBuilder.Append("<td>" + Formatters.DateFormatter.Encode(str2) + "</td>");
                    }
                }
                else if (str2 == "项目编码") {
                    if (displayData.FactorProductCode == 2) {
                        stringBuilder.Append("<td>" + Formatters.DateFormatter.Encode(str2) + "</td>");
                    }
                }
                else if (str2 == "服务项目" || str2 == "技师" || str2 == "医生" || str2 == "单位") {
                    stringBuilder.Append(
                        "<td colspan=" + num13 + " align='left'>" + Formatters.DateFormatter.Encode(str2) +
                        "</td>");
                }
                else if (str2 == "数量" || str2 == "技师提成额") {
                    if (displayData.FactorCount == 2) {
                        stringBuilder.Append("<td>" + Formatters.DateFormatter.Encode(str2) + "</td>");
                    }
                }
                else if (str2 == "累加此时") {
                    if (displayData.FactorUnit == 2) {
                        stringBuilder.Append("<td>" + Formatters.DateFormatter.Encode(str2) + "</td>");
                    }
                }
                else if (str2 == "实收额(元)") {
                    if (displayData.FactorAmountFi == 2) {
                        stringBuilder.Append("<td>" + Formatters.DateFormatter.Encode(str2) + "</td>");
                    }
                }
                else if (str2 == "开始服务时间") {
                    if (displayData.FactorStartTime == 2 && (!Formatters.DateFormatter.IsZero(list3[11]) ||
                                                              !Formatters.DateFormatter.IsZero(list3[14]))) {
                        stringBuilder.Append("<td>" + Formatters.DateFormatter.Encode(str2) + "</td>");
                    }
                }
                else {
                    // Inside this else, continue moves straight to the next label once a
                    // group-specific decision has been made. This stops the later 原价, TaxText and
                    // currency tests from also running for that label.
                    if (str2 == "结束服务时间" || str2 == "应收金额") {
                        if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5) {
                            if (displayData.FactorEndTime != 2 || Formatters.DateFormatter.IsZero(list3[11])) {
                                continue;
                            }

                            stringBuilder.Append("<td>" + Formatters.DateFormatter.Encode(str2) + "</td>");
                            continue;
                        }
                    }

                    // 打折额 gets a cell only under FactorA4 group 3/6, with DiscountUnit 2 and a
                    // non-zero cost total.
                    if (str2 == "打折额") {
                        if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6) {
                            if (displayData.DiscountUnit != 2 || Formatters.DateFormatter.IsZero(list3[11])) {
                                continue;
                            }

                            stringBuilder.Append("<td>" + Formatters.DateFormatter.Encode(str2) + "</td>");
                            continue;
                        }
                    }

                    // 提成工资率(按原价字额) gets a cell only under FactorA4 group 4/7, with ShopPrice 2 and
                    // a non-zero cost total.
                    if (str2 == "提成工资率(按原价字额)") {
                        if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7) {
                            if (displayData.ShopPrice != 2 || Formatters.DateFormatter.IsZero(list3[11])) {
                                continue;
                            }

                            stringBuilder.Append("<td>" + Formatters.DateFormatter.Encode(str2) + "</td>");
                            continue;
                        }
                    }

                    // 原价 is written under whichever FactorA4 group is active, using that group's
                    // own setting together with a non-zero cost total.
                    if (str2 == "原价") {
                        if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5) {
                            if (displayData.FactorEndTime != 2 || Formatters.DateFormatter.IsZero(list3[11])) {
                                continue;
                            }

                            stringBuilder.Append("<td>" + Formatters.DateFormatter.Encode(str2) + "</td>");
                        }
                        else if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6) {
                            if (displayData.DiscountUnit == 2 && !Formatters.DateFormatter.IsZero(list3[11])) {
                                stringBuilder.Append("<td>" + Formatters.DateFormatter.Encode(str2) + "</td>");
                            }
                        }
                        else if ((Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7) &&
                                 (displayData.ShopPrice == 2 && !Formatters.DateFormatter.IsZero(list3[11]))) {
                            stringBuilder.Append("<td>" + Formatters.DateFormatter.Encode(str2) + "</td>");
                        }
                    }
                    else if (str2 == Utils.DisplayData.TaxText) {
                        // The TaxText column appears only when FactorServiceFi is 2 and the Depth
                        // total is non-zero.
                        if (displayData.FactorServiceFi == 2 && !Formatters.DateFormatter.IsZero(list3[14])) {
                            stringBuilder.Append("<td>" + Formatters.DateFormatter.Encode(str2) + "</td>");
                        }
                    }
                    else if (str2 == "实收额(元)" + CurrencyLabel.Currency) {
                        // The currency-suffixed amount column is written unconditionally.
                        stringBuilder.Append("<td>" + Formatters.DateFormatter.Encode(str2) + "</td>");
                    }
                }
            }

            stringBuilder.Append("</tr>");
            // Item rows repeat the header's per-label decisions column by column, so each cell
            // lines up with its header cell. A change to one loop's condition must be mirrored in
            // the other and in the num13 count.
            for (var i = 0; i < list2.Count; i++) {
                stringBuilder.Append("<tr bgcolor='#FFFFFF'>");
                // list2[0].Length equals list1.Count because every row array was sized from it.
                // The loop is reached only when list2 has at least one row.
                for (var j = 0; j < list2[0].Length; j++) {
                    if (list1[j] == "次数") {
                        if (displayData.FactorRow == 2) {
                            stringBuilder.Append("<td>" +
                                                 Formatters.DateFormatter.Encode(list2[i][j]) + "</td>");
                        }
                    }
                    else if (list1[j] == "项目编码") {
                        if (displayData.FactorProductCode == 2) {
                            stringBuilder.Append("<td>" +
                                                 Formatters.DateFormatter.Encode(list2[i][j]) + "</td>");
                        }
                    }
                    else if (list1[j] == "服务项目" || list1[j] == "技师" || list1[j] == "医生" || list1[j] == "单位") {
                        stringBuilder.Append("<td colspan=" + num13 + " align='left'>" +
                                             Formatters.DateFormatter.Encode(list2[i][j]) + "</td>");
                    }
                    else if (list1[j] == "数量" || list1[j] == "技师提成额") {
                        if (displayData.FactorCount == 2) {
                            stringBuilder.Append("<td>" +
                                                 Formatters.DateFormatter.Encode(list2[i][j]) + "</td>");
                        }
                    }
                    else if (list1[j] == "累加此时") {
                        if (displayData.FactorUnit == 2) {
                            stringBuilder.Append("<td>" +
                                                 Formatters.DateFormatter.Encode(list2[i][j]) + "</td>");
                        }
                    }
                    else if (list1[j] == "实收额(元)") {
                        if (displayData.FactorAmountFi == 2) {
                            stringBuilder.Append("<td>" +
                                                 Formatters.DateFormatter.Encode(list2[i][j]) + "</td>");
                        }
                    }
                    else if (list1[j] == "开始服务时间") {
                        if (displayData.FactorStartTime == 2 && (!Formatters.DateFormatter.IsZero(list3[11]) ||
                                                                  !Formatters.DateFormatter.IsZero(list3[14]))) {
                            stringBuilder.Append("<td>" +
                                                 Formatters.DateFormatter.Encode(list2[i][j]) + "</td>");
                        }
                    }
                    else {
                        if (list1[j] == "结束服务时间" || list1[j] == "应收金额") {
                            if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5) {
                                if (displayData.FactorEndTime != 2 || Formatters.DateFormatter.IsZero(list3[11])) {
                                    continue;
                                }

                                stringBuilder.Append("<td>" +
                                                     Formatters.DateFormatter.Encode(list2[i][j]) + "</td>");
                                continue;
                            }
                        }

                        if (list1[j] == "打折额") {
                            if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6) {
                                if (displayData.DiscountUnit != 2 || Formatters.DateFormatter.IsZero(list3[11])) {
                                    continue;
                                }

                                stringBuilder.Append("<td>" +
                                                     Formatters.DateFormatter.Encode(list2[i][j]) + "</td>");
                                continue;
                            }
                        }

                        if (list1[j] == "提成工资率(按原价字额)") {
                            if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7) {
                                if (displayData.ShopPrice != 2 || Formatters.DateFormatter.IsZero(list3[11])) {
                                    continue;
                                }

                                stringBuilder.Append("<td>" +
                                                     Formatters.DateFormatter.Encode(list2[i][j]) + "</td>");
                                continue;
                            }
                        }

                        if (list1[j] == "原价") {
                            if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5) {
                                if (displayData.FactorEndTime == 2 && !Formatters.DateFormatter.IsZero(list3[11])) {
                                    stringBuilder.Append("<td>" +
                                                         Formatters.DateFormatter.Encode(list2[i][j]) + "</td>");
                                }
                            }
                            else if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6) {
                                if (displayData.DiscountUnit == 2 && !Formatters.DateFormatter.IsZero(list3[11])) {
                                    stringBuilder.Append("<td>" +
                                                         Formatters.DateFormatter.Encode(list2[i][j]) + "</td>");
                                }
                            }
                            else if ((Utils.DisplayData.FactorA4 == 4 ||
                                      Utils.DisplayData.FactorA4 == 7) &&
                                     displayData.ShopPrice == 2 && !Formatters.DateFormatter.IsZero(list3[11])) {
                                stringBuilder.Append("<td>" +
                                                     Formatters.DateFormatter.Encode(list2[i][j]) + "</td>");
                            }
                        }
                        else if (list1[j] == Utils.DisplayData.TaxText) {
                            if (displayData.FactorServiceFi == 2 && !Formatters.DateFormatter.IsZero(list3[14])) {
                                stringBuilder.Append("<td>" +
                                                     Formatters.DateFormatter.Encode(list2[i][j]) + "</td>");
                            }
                        }
                        else if (list1[j] == "实收额(元)" + CurrencyLabel.Currency) {
                            stringBuilder.Append("<td>" +
                                                 Formatters.DateFormatter.Encode(list2[i][j]) + "</td>");
                        }
                    }
                }

                stringBuilder.Append("</tr>");
            }

            // flag3 decides whether the 合计 footer row is written. It is true when cash or card is
            // non-zero, when the quantity total is shown and non-zero, when the Depth total is
            // shown, or when the active FactorA4 group's column is shown.
            var flag3 = false;
            if (!Formatters.DateFormatter.IsZero(list3[4])) {
                flag3 = true;
            }

            if (!Formatters.DateFormatter.IsZero(list3[5])) {
                flag3 = true;
            }

            if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 &&
                !Formatters.DateFormatter.IsZero(list3[9])) {
                flag3 = true;
            }

            if (displayData.FactorServiceFi == 2 && !Formatters.DateFormatter.IsZero(list3[14])) {
                flag3 = true;
            }

            if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5) {
                if (displayData.FactorEndTime == 2 && !Formatters.DateFormatter.IsZero(list3[11])) {
                    flag3 = true;
                }
            }
            else if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6) {
                if (displayData.DiscountUnit == 2 && !Formatters.DateFormatter.IsZero(list3[11])) {
                    flag3 = true;
                }
            }
            else if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7) {
                if (displayData.ShopPrice == 2 && !Formatters.DateFormatter.IsZero(list3[11])) {
                    flag3 = true;
                }
            }

            if (flag3) {
                // num14 is the colspan of the 合计 label cell. It starts at 3 and widens to cover
                // every column that has no total cell of its own.
                var num14 = 3;
                // When the quantity total is not shown, a fixed width is added per group: 3 for
                // 2/5, and 4 for 3/6 and 4/7. Otherwise, one is added for each hidden unit, amount
                // or group column.
                if (displayData.FactorCount != 2 || displayData.FactorDuration != 2 ||
                    Formatters.DateFormatter.IsZero(list3[9])) {
                    if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5) {
                        num14 += 3;
                    }
                    else if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6) {
                        num14 += 4;
                    }
                    else if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7) {
                        num14 += 4;
                    }
                }
                else {
                    if (displayData.FactorUnit != 2) {
                        num14++;
                    }

                    if (displayData.FactorAmountFi != 2) {
                        num14++;
                    }

                    if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6) {
                        if (displayData.DiscountUnit != 2 || Formatters.DateFormatter.IsZero(list3[11])) {
                            num14++;
                        }
                    }
                    else if ((Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7) &&
                             (displayData.ShopPrice != 2 || Formatters.DateFormatter.IsZero(list3[11]))) {
                        num14++;
                    }
                }

                // This uses the same precedence as the earlier start-time test: it adds one when
                // the setting is not 2, or when both cost and Depth totals are zero.
                if (displayData.FactorStartTime != 2 || Formatters.DateFormatter.IsZero(list3[11]) &&
                    Formatters.DateFormatter.IsZero(list3[14])) {
                    num14++;
                }

                if (displayData.FactorServiceFi != 2 || Formatters.DateFormatter.IsZero(list3[14])) {
                    num14++;
                }

                // Group 2/5 adds two when hidden because, when visible, it writes two total cells
                // (cost and net). The other groups add one.
                if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5) {
                    if (displayData.FactorEndTime != 2 || Formatters.DateFormatter.IsZero(list3[11])) {
                        num14 += 2;
                    }
                }
                else if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6) {
                    if (displayData.DiscountUnit != 2 || Formatters.DateFormatter.IsZero(list3[11])) {
                        num14++;
                    }
                }
                else if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7) {
                    if (displayData.ShopPrice != 2 || Formatters.DateFormatter.IsZero(list3[11])) {
                        num14++;
                    }
                }

                stringBuilder.Append("<tr bgcolor='#DDF0E7'>");
                stringBuilder.Append("<td align='right' colspan=" + num14 + ">合计</td>");
                // The quantity total comes first. Blank cells follow so that later totals stay
                // under their columns.
                if (displayData.FactorCount == 2 && displayData.FactorDuration == 2 &&
                    !Formatters.DateFormatter.IsZero(list3[9])) {
                    stringBuilder.Append("<td>" +
                                         Formatters.DateFormatter.FormatAmount(list3[9]) + "</td>");
                    // In group 2/5, both branches append the same single blank cell. So one blank
                    // is written when either FactorUnit or FactorAmountFi is 2.
                    if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5) {
                        if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2) {
                            stringBuilder.Append("<td></td>");
                        }
                        else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2) {
                            stringBuilder.Append("<td></td>");
                        }
                    }
                    else if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6) {
                        // In group 3/6, three blanks are written when unit, amount and the
                        // discount column are all shown. Two blanks are written when any two are
                        // shown, and one when any one is. For example, FactorUnit 2,
                        // FactorAmountFi 3 and DiscountUnit 2 with a non-zero cost total give two
                        // blanks.
                        if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 &&
                            displayData.DiscountUnit == 2 && !Formatters.DateFormatter.IsZero(list3[11])) {
                            stringBuilder.Append("<td></td><td></td><td></td>");
                        }
                        else if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 ||
                                 displayData.FactorUnit == 2 && displayData.DiscountUnit == 2 &&
                                 !Formatters.DateFormatter.IsZero(list3[11]) || displayData.FactorAmountFi == 2 &&
                                 displayData.DiscountUnit == 2 && !Formatters.DateFormatter.IsZero(list3[11])) {
                            stringBuilder.Append("<td></td><td></td>");
                        }
                        else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 ||
                                 displayData.DiscountUnit == 2) {
                            stringBuilder.Append("<td></td>");
                        }
                    }
                    else if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7) {
                        // Group 4/7 counts blanks the same way, with ShopPrice taking the place of
                        // DiscountUnit.
                        if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 &&
                            displayData.ShopPrice == 2 && !Formatters.DateFormatter.IsZero(list3[11])) {
                            stringBuilder.Append("<td></td><td></td><td></td>");
                        }
                        else if (displayData.FactorUnit == 2 && displayData.FactorAmountFi == 2 ||
                                 displayData.FactorUnit == 2 && displayData.ShopPrice == 2 &&
                                 !Formatters.DateFormatter.IsZero(list3[11]) || displayData.FactorAmountFi == 2 &&
                                 displayData.ShopPrice == 2 && !Formatters.DateFormatter.IsZero(list3[11])) {
                            stringBuilder.Append("<td></td><td></td>");
                        }
                        else if (displayData.FactorUnit == 2 || displayData.FactorAmountFi == 2 ||
                                 displayData.ShopPrice == 2) {
                            stringBuilder.Append("<td></td>");
                        }
                    }
                }

                // The gross total (list3[10]) is written under the same condition that shows the
                // start-time column in the header.
                if (displayData.FactorStartTime == 2 && (!Formatters.DateFormatter.IsZero(list3[11]) ||
                                                          !Formatters.DateFormatter.IsZero(list3[14]))) {
                    stringBuilder.Append("<td>" +
                                         Formatters.DateFormatter.FormatAmount(list3[10]) + "</td>");
                }

                // Group 2/5 writes the cost total and then the net total. Groups 3/6 and 4/7 write
                // only the net total.
                if (Utils.DisplayData.FactorA4 == 2 || Utils.DisplayData.FactorA4 == 5) {
                    if (displayData.FactorEndTime == 2 && !Formatters.DateFormatter.IsZero(list3[11])) {
                        stringBuilder.Append("<td>" +
                                             Formatters.DateFormatter.FormatAmount(list3[11]) + "</td>");
                        stringBuilder.Append("<td>" +
                                             Formatters.DateFormatter.FormatAmount(list3[13]) + "</td>");
                    }
                }
                else if (Utils.DisplayData.FactorA4 == 3 || Utils.DisplayData.FactorA4 == 6) {
                    if (displayData.DiscountUnit == 2 && !Formatters.DateFormatter.IsZero(list3[11])) {
                        stringBuilder.Append("<td>" +
                                             Formatters.DateFormatter.FormatAmount(list3[13]) + "</td>");
                    }
                }
                else if (Utils.DisplayData.FactorA4 == 4 || Utils.DisplayData.FactorA4 == 7) {
                    if (displayData.ShopPrice == 2 && !Formatters.DateFormatter.IsZero(list3[11])) {
                        stringBuilder.Append("<td>" +
                                             Formatters.DateFormatter.FormatAmount(list3[13]) + "</td>");
                    }
                }

                // The Depth total appears only when its column is shown, matching the TaxText
                // header test.
                if (displayData.FactorServiceFi == 2 && !Formatters.DateFormatter.IsZero(list3[14])) {
                    stringBuilder.Append("<td>" +
                                         Formatters.DateFormatter.FormatAmount(list3[14]) + "</td>");
                }

                // The Factor total (list3[3]) is always the last cell of the footer row.
                stringBuilder.Append("<td>" +
                                     Formatters.DateFormatter.FormatAmount(list3[3]) + "</td>");
                stringBuilder.Append("</tr>");
            }

            // The cash line appears only when cash is non-zero. It carries any percent suffix
            // added earlier.
            if (!Formatters.DateFormatter.IsZero(list3[4])) {
                stringBuilder.Append("<tr bgcolor='#DDF0E7'><td colspan=2 align='right'>" +
                                     CurrencyLabel.Currency + "现金合计(元)</td><td>" +
                                     Formatters.DateFormatter.FormatAmount(list3[4]) + "</td></tr>");
            }

            // The card line likewise appears only when card is non-zero.
            if (!Formatters.DateFormatter.IsZero(list3[5])) {
                stringBuilder.Append("<tr bgcolor='#DDF0E7'><td colspan=2 align='right'>" +
                                     CurrencyLabel.Currency + "刷卡合计(元)</td><td>" +
                                     Formatters.DateFormatter.FormatAmount(list3[5]) + "</td></tr>");
            }

            // The free_fi total line is always written. It passes through Encode rather than
            // FormatAmount.
            stringBuilder.Append("<tr bgcolor='#DDF0E7'><td colspan=2 align='right'>" +
                                 CurrencyLabel.Currency + "合计(元)</td><td>" +
                                 Formatters.DateFormatter.Encode(list3[6]) + "</td></tr>");
            stringBuilder.Append("</table>");
            // The returned string is a complete table element, with nothing written outside it.
            return stringBuilder.ToString();
        }
    }
}

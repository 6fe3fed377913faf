/*
 * Assembles the text of a printed receipt from labelled value lists: printer and font setup text,
 * a title block, a two-column detail section, fixed summary lines and an optional footer.
 * BuildPrintDocument from the base formatter supplies the setup text, the font array and the
 * manufacturer name that later steps reuse, and every content entry is wrapped by FormatFontSpan
 * in fonts[3] or fonts[4]. The lists are read by fixed index, so callers must supply at least the
 * counts noted on the method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValdaLor.Code;

namespace Reporting.Receipts
{
    class ReceiptWriter : PrintLayout.ReceiptFormatter
    {
        /// <summary>
        /// Returns the whole receipt as one string with Environment.NewLine between entries and
        /// prints nothing itself; FirstFieldName and FirstFieldThing need at least six entries
        /// each, TableInfo1 at least as many as TableInfo2, and SecondFieldName at least as many as
        /// SecondFieldData.
        /// </summary>
        public static string BuildReceipt(string tableName, List<string> FirstFieldName, List<string> FirstFieldThing, List<string> TableInfo1, List<string> TableInfo2, List<string> SecondFieldName, List<string> SecondFieldData, bool tableFlag)
        {
            DataTable data = ValdaLor.Code.Utils.DisplayData;
            string ManufacturerName = "";
            Font[] fonts = new Font[5];
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            // Must run first: it fills fonts and ManufacturerName, replacing the values set above,
            // and the array it returns must hold at least five fonts because index 4 is used
            // throughout.
            str.Append(PrintLayout.ReceiptFormatter.BuildPrintDocument(tableFlag, out fonts, out ManufacturerName));//本段包含了打印机设置和字体设置

            #region 首段字符，标题
            // The title opens with the descriptor of fonts[4], then the table name passed through
            // DateFormatter, with the currency label set between dashed separator lines.
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FontDescriptor(fonts[4]) + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Formatters.DateFormatter.Format(tableName)) + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], "----------------------") + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], "" + ValdaLor.Controls.CurrencyLabel.Currency + "") + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], "----------------------") + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], "" + ValdaLor.Controls.CurrencyLabel.Currency + "") + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], "") + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], "(可退数量)") + "");
            #endregion


            #region 第一段
            // The row count is the longer of the two value lists; for example 3 TableInfo2 entries
            // and 5 SecondFieldData entries give 5 rows, and on rows 4 and 5 the padding string
            // stands in for the left label and value.
            int H = TableInfo2.Count;
            if (TableInfo2.Count < SecondFieldData.Count)
                H = SecondFieldData.Count;
            for (int i = 0; i < H; i++)
            {
                if (i < TableInfo2.Count)
                {
                    str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], TableInfo1[i]) + "：");
                    str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], TableInfo2[i]) + "");
                }
                else
                    str.Append("　　　　");

                // The right-hand pair follows the same rule, bounded by SecondFieldData.Count
                // rather than by the name list.
                if (i < SecondFieldData.Count)
                {
                    str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], SecondFieldName[i]) + "：");
                    str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], SecondFieldData[i]) + "");
                }
                else
                    str.Append("　　　　");
            }
            #endregion

            // The summary reads FirstFieldName and FirstFieldThing by fixed index 0 to 5, each
            // name followed by a full-width colon and its value in the next entry.
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], FirstFieldName[0]) + "：");

            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], FirstFieldThing[0]) + "");

            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], FirstFieldName[1]) + "：");

            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], FirstFieldThing[1]) + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], "") + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], "") + "");

            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], FirstFieldName[2]) + "：");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], FirstFieldThing[2]) + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], "") + "");
            // A zero formatted by Utils.ToNumberString, not a computed total, is written here and
            // again in the fonts[3] block below.
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], Utils.ToNumberString(0, true)) + "");

            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], "") + "");
            // FirstFieldThing[2] is written a second time in the fonts[3] block, as
            // FirstFieldThing[3] is further down.
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], FirstFieldThing[2]) + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], "") + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], Utils.ToNumberString(0, true)) + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], "") + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], "") + "");
            str.Append(Environment.NewLine);
            str.Append(Environment.NewLine);

            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], FirstFieldName[3]) + "：");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[4], FirstFieldThing[3]) + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], "") + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], "") + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], "") + "");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], FirstFieldThing[3]) + "");

            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], FirstFieldName[4]) + "：");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], FirstFieldThing[4]) + "");

            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], FirstFieldName[5]) + "：");
            str.Append(Environment.NewLine + PrintLayout.ReceiptFormatter.FormatFontSpan(fonts[3], FirstFieldThing[5]) + "");
            str.Append(Environment.NewLine);

            // The footer with ManufacturerName, the notice lines and the two values from
            // Config.AppSetup is written only when UseDotMatrix is off; in both cases the string
            // ends with a final line break.
            if (!AppConfig.ConfigFlags.DisplaySettings2.UseDotMatrix)
            {
                str.Append(Environment.NewLine + ManufacturerName + "");
                str.Append(Environment.NewLine + "(您是我们最可贵的顾客，所有商品必须本人凭此联或发票退换！谢谢！)");
                str.Append(Environment.NewLine + "咨询电话：" + Config.AppSetup.InstallDirectory + "");
                str.Append(Environment.NewLine + "保修服务热线：" + Config.AppSetup.DecodedValue02 + "");
                str.Append(Environment.NewLine + "感谢惠顾，欢迎再次光临！！");
                str.Append(Environment.NewLine);
                str.Append(Environment.NewLine);
                str.Append(Environment.NewLine);
                str.Append(Environment.NewLine);
            }
            str.Append(Environment.NewLine);
            return str.ToString();
        }
    }
}

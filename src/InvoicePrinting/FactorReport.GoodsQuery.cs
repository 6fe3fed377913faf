/*
 * Reads the goods rows of one bill through the shared OleDb connection and packs them into one
 * "@"-delimited string, one segment per row made of name, formatted unit price and count. The bill
 * type picks the table or join that is queried.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace InvoicePrinting
{
    class FactorReport : PrintLayout.ReceiptFormatter
    {
        /// <summary>
        /// Builds the query, drains the reader into an accumulating string, then reshapes it so the
        /// caller gets "@" followed by the row segments joined by "@"; billType must be 1, 2, 3 or
        /// 19 for a query to be chosen.
        /// </summary>
        public static string QueryRecords(int billId, int billType)
        {
            string b = ""; string sql = "";
            // Types 1 to 3 read the same five columns from goods1, goods2 or goods3 filtered on
            // zhidanid; type 19 joins goods1 to zhidan1 on the bill id and selects more columns,
            // though the loop reads only name, unit price and count.
            if (billType == 1) { sql = "select m_goodsname,m_count,m_unitprice,m_color,m_remark from goods1 where zhidanid=" + billId.ToString(); }//销售
            else if (billType == 2) { sql = "select m_goodsname,m_count,m_unitprice,m_color,m_remark from goods2 where zhidanid=" + billId.ToString(); }//采购
            else if (billType == 3) { sql = "select m_goodsname,m_count,m_unitprice,m_color,m_remark from goods3 where zhidanid=" + billId.ToString(); }//销售退货
            else if (billType == 19) { sql = "select z.m_customename ,z.m_contractcode ,m.m_goodsname,m_danwei,m.m_count,m_unitprice,m_total,m.m_color,m_remark from goods1 m left join zhidan1 z on(m.zhidanid=z.id) where z.id=" + billId.ToString(); }//代收账款
            OleDbDataReader reader = new OleDbCommand(sql, Common.DatabaseHelper.Connection).ExecuteReader();
            // Two rows leave "row1@row2@" here, which the step after Close turns into
            // "@row1@row2"; m_unitprice is parsed as a double and rendered by Utils.ToNumberString
            // before it is appended.
            while (reader.Read())
            {
                // Every bill type, 19 (代收账款) too, ends each row with "@".
                b = b + reader["m_goodsname"].ToString() + "" +
                    Utils.ToNumberString(Double.Parse(reader["m_unitprice"].ToString()), false) + "" +
                    reader["m_count"].ToString() + "@";
            }
            reader.Close();
            // The trailing "@" of the accumulated text is cut, then "@" is put in front;
            // with no rows the result is only "@".
            b = "@" + (b.Length >= 1 ? b.Substring(0, b.Length - 1) : b);
            return b;
        }

        private class RecordRow
        {
            public int Id;
            public string Title;
            public string Category;
            public string Region;
            public string Status;
            public string Owner;
            public string Reference;
            public string Remark;
            public double Quantity;
            public double Price;
            public double Cost;
            public double Weight;
            public double Length;
            public double Width;
            public double Depth;
            public double Volume;
            public double Ratio;
            public double Rate;
            public double Factor;
            public string Note;
            public string Label;
        }
    }
}

/*
 * Actions on the invoices selected in factorListView: creating a linked store document, printing,
 * copying, sending SMS, approving, and writing an automatic store exit. Most handlers take the
 * invoice id from the Tag of the first selected item. They open the shared connection with
 * Utils.OpenConnection, run commands on Common.DatabaseHelper.Connection, close it, and call
 * ReloadList when a dialog returns OK. The form state accessTag and docType chooses the table
 * strings that go into the queries and which add form opens. CreateAutoStoreExit runs inside the
 * connection that ApproveFactor_Click has opened, and it never closes that connection itself.
 */
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

namespace LorreRix.Factor;

public partial class FactorListForm : LocalForm
{
    /// <summary>
    /// Compares accessTag against four table strings to pick a store table and a display name. If
    /// accessTag matches none of them, both stay empty strings and the lookup query is still built
    /// with them.
    /// </summary>
    private void CreateStoreDocument_Click(object sender, EventArgs e)
    {
        // Needs at least one selected item whose Tag holds a boxed int; otherwise indexing or the
        // cast throws.
        int factorId = (int)factorListView.SelectedItems[0].Tag;
        string storeDocName = "";
        string storeTable = "";
        if (accessTag == Strings.StringTable.Get(-1369901769 ^ -1369855089))
        {
            storeTable = Strings.StringTable.Get(139606148 << 5 ^ 172389830);
            storeDocName = Strings.StringTable.Get(-1980055168 ^ -1979868824);
        }
        else if (accessTag == Strings.StringTable.Get(-898737382 ^ 1976526601 ^ -1080007875))
        {
            storeTable = Strings.StringTable.Get(-43166158 ^ -43240562);
            storeDocName = Strings.StringTable.Get(-887516904 ^ 710915241 ^ -515801777);
        }
        else if (accessTag == Strings.StringTable.Get(-222813465 ^ -222739865))
        {
            storeTable = Strings.StringTable.Get(364158991 << 2 ^ 1456727564);
            storeDocName = Strings.StringTable.Get(2075488206 ^ 2076178136);
        }
        else if (accessTag == Strings.StringTable.Get(1396680984 ^ 1396623382))
        {
            storeTable = Strings.StringTable.Get(1919819027 ^ -1045401791 ^ -1277225752);
            storeDocName = Strings.StringTable.Get(-43166158 ^ -43528436);
        }
        ValdaLor.Code.Utils.OpenConnection();
        int storeDocId = 0;
        // The query contains storeTable twice, followed by the invoice id.
        string query = Strings.StringTable.Get(1726716696 ^ 1726503406) + storeTable + Strings.StringTable.Get(-1974471774 ^ -1973696488) + storeTable + Strings.StringTable.Get(unchecked(60869803 + -2034337399) ^ -1974764038) + factorId;
        // Any failure here is swallowed and storeDocId stays 0, including a null scalar, because
        // unboxing null to int throws. A lookup that returns no row therefore falls through to
        // creating a new document.
        try
        {
            storeDocId = (int)Common.DatabaseHelper.ExecuteScalar(query);
        }
        catch
        {
        }
        // The connection is closed before any dialog opens, so it is not held while a modal form
        // is showing.
        Common.DatabaseHelper.Connection.Close();
        // A nonzero id from the lookup stops the action with an information message that includes
        // storeDocName.
        if (storeDocId != 0)
        {
            MessageBoxFa.Show(Strings.StringTable.Get(-281025494 ^ -282337324) + storeDocName + Strings.StringTable.Get(1570277292 ^ 1569504004), Strings.StringTable.Get(1558912090 ^ 1558942980), MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            return;
        }
        Form form;
        // Every add form gets -1 as its first argument and the invoice id as its second. Any
        // docType other than BuyFactor, SellFactor or ReturnFactor opens OutBackAddForm.
        switch (docType)
        {
            case DocTypes.BuyFactor:
                form = new LorreRix.Storehouse.EnterAddForm(-1, factorId, Strings.StringTable.Get(-1139466716 >> 1 ^ -568414436));
                break;
            case DocTypes.SellFactor:
                form = new LorreRix.Storehouse.ExitAddForm(-1, factorId, Strings.StringTable.Get(unchecked(-(1188199209)) ^ -1187404583));
                break;
            case DocTypes.ReturnFactor:
                form = new LorreRix.Storehouse.InBackAddForm(-1, factorId, Strings.StringTable.Get(1091804875 ^ 1091026629));
                break;
            default:
                form = new LorreRix.Storehouse.OutBackAddForm(-1, factorId, Strings.StringTable.Get(1037615636 ^ 1036837402));
                break;
        }
        // The update, which uses accessTag twice and the invoice id, runs only when the store form
        // returns OK. The list is then reloaded.
        if (form.ShowDialog() == DialogResult.OK)
        {
            ValdaLor.Code.Utils.OpenConnection();
            Common.DatabaseHelper.ExecuteNonQuery(Strings.StringTable.Get(-1058509678 ^ -1566037297 ^ 1648831829) + accessTag + Strings.StringTable.Get(unchecked(-1907073921 + -2048508688) ^ 338601387) + accessTag + Strings.StringTable.Get(-1313072966 ^ -1313133736) + factorId);
            Common.DatabaseHelper.Connection.Close();
            ReloadList();
        }
    }

    private void PrintFactor_Click(object sender, EventArgs e)
    {
        // Opens the print form for the first selected invoice with the fixed value 3 and the
        // current docType.
        new FactorPrintForm((int)factorListView.SelectedItems[0].Tag, 3, docType).ShowDialog();
    }

    private void CopyFactor_Click(object sender, EventArgs e)
    {
        // Returns silently when the Add rule check fails.
        if (!userAccess.HasAccess(AccessRules.Add, true))
        {
            return;
        }
        int factorId = (int)factorListView.SelectedItems[0].Tag;
        Form form;
        // The selected invoice id is passed as the first argument of the add form. Any docType not
        // listed, including ReturnFactor's siblings outside these four cases, opens BackAddForm.
        switch (docType)
        {
            case DocTypes.BuyFactor:
                form = new BuyAddForm(factorId, Strings.StringTable.Get(-1386716213 << 6 ^ 1443969954));
                break;
            case DocTypes.SellFactor:
                form = new SellAddForm(factorId, Strings.StringTable.Get(unchecked(-126813308 - -1854852023) ^ 1727401561));
                break;
            case DocTypes.ReturnFactor:
                form = new ReturnAddForm(factorId, Strings.StringTable.Get(-887516904 ^ 710915241 ^ -514855725));
                break;
            case DocTypes.PreSellFactor:
                form = new PreSellAddForm(factorId, Strings.StringTable.Get(-1951064867 ^ -1950558785));
                break;
            default:
                form = new BackAddForm(factorId, Strings.StringTable.Get(378383533 ^ 377775567));
                break;
        }
        // The list is reloaded only when the copy dialog returns OK.
        if (form.ShowDialog() == DialogResult.OK)
        {
            ReloadList();
        }
    }

    /// <summary>
    /// Builds one SMSMessage for every invoice the query returns from the selection, then hands the
    /// whole list to SMSSendingForm.
    /// </summary>
    private void SendSms_Click(object sender, EventArgs e)
    {
        // section is null when no SMS section matches; every row then gets an empty text.
        SMSSection section = Array.Find(Config.AppSetup.SmsSections, MatchesDocumentType);
        // smsMessages is a form field, so it is cleared here to keep messages from an earlier send
        // out of this one.
        smsMessages.Clear();
        string condition = Strings.StringTable.Get(428958990 ^ 428952914);
        // Builds one condition covering every selected row. Each pass appends a three-character
        // joiner, and the Substring below cuts the trailing one, so the selection must not be empty.
        for (int i = 0; i < factorListView.SelectedItems.Count; i++)
        {
            condition = condition + accessTag + Strings.StringTable.Get(unchecked(-120133218 - -2085888751) ^ 1965834095) + factorListView.SelectedItems[i].Tag?.ToString() + Strings.StringTable.Get(-1966815236 ^ -1966777864);
        }
        // For example, with two selected rows the loop adds two joiners; cutting three characters
        // removes the trailing one and keeps the joiner between the two ids.
        condition = condition.Substring(0, condition.Length - 3);
        ValdaLor.Code.Utils.OpenConnection();
        // A single reader query repeats accessTag in several places and ends with the combined
        // condition. It runs on the shared connection opened just above.
        OleDbDataReader oleDbDataReader = new OleDbCommand(Strings.StringTable.Get(1919819027 ^ -1045401791 ^ -1278587220) + accessTag + Strings.StringTable.Get(-1951064867 ^ -1950949569) + accessTag + Strings.StringTable.Get(-1837229794 ^ -1837259698) + accessTag + Strings.StringTable.Get(-158507743 ^ -158875621) + accessTag + Strings.StringTable.Get(-1713910655 ^ -1713548849) + accessTag + Strings.StringTable.Get(-1980055168 ^ -1980736732) + accessTag + Strings.StringTable.Get(1984844393 ^ 1984219277) + condition, Common.DatabaseHelper.Connection).ExecuteReader();
        while (oleDbDataReader.Read())
        {
            // Rows with an empty value in this column, or with no section, still produce an
            // SMSMessage, but with empty text, so the sending form lists every selected invoice.
            if (section == null || oleDbDataReader[Strings.StringTable.Get(1326547134 ^ 1326679448)].ToString() == "")
            {
                smsMessages.Add(new SMSMessage(oleDbDataReader[Strings.StringTable.Get(1707867869 ^ 1707637085)].ToString().Trim(), oleDbDataReader[Strings.StringTable.Get(-1260522911 ^ -1260390585)].ToString(), ""));
                continue;
            }
            // Each placeholder in the section template is replaced in turn. Replace returns a new
            // string and replaces every occurrence, so a placeholder used twice is filled twice.
            string message = section.Text;
            message = message.Replace(Strings.StringTable.Get(-1465365746 ^ -1465233844), oleDbDataReader[Strings.StringTable.Get(-2086315937 ^ -2086183669)].ToString());
            message = message.Replace(Strings.StringTable.Get(139606148 << 5 ^ 172299742), oleDbDataReader[Strings.StringTable.Get(-2133133741 ^ -2133265601)].ToString());
            message = message.Replace(Strings.StringTable.Get(unchecked(60869803 + -2034337399) ^ -1973599312), oleDbDataReader[Strings.StringTable.Get(-1369901769 ^ -1369771885)].ToString());
            // The date column is cast straight to DateTime, so a DBNull value there throws
            // InvalidCastException.
            message = message.Replace(Strings.StringTable.Get(-705586786 ^ 657692786 ^ -222297048), Formatters.DateFormatter.Format((DateTime)oleDbDataReader[accessTag + Strings.StringTable.Get(-1139466716 >> 1 ^ -569617940)]));
            // The amount is parsed from its string form with the current culture, so an empty
            // value throws FormatException.
            message = message.Replace(Strings.StringTable.Get(423652133 ^ 423784143), ValdaLor.Code.Utils.ToNumberString(double.Parse(oleDbDataReader[accessTag + Strings.StringTable.Get(-255955149 ^ -256287543)].ToString()), true));
            message = message.Replace(Strings.StringTable.Get(-1106657527 ^ -1106527975), oleDbDataReader[accessTag + Strings.StringTable.Get(-455690993 ^ -455332223)].ToString());
            message = message.Replace(Strings.StringTable.Get(-1681396397 << 4 ^ -1132670088), oleDbDataReader[accessTag + Strings.StringTable.Get(~-1684291707 ^ 1684986852)].ToString());
            // This placeholder is filled with today's date, not a value from the invoice.
            message = message.Replace(Strings.StringTable.Get(-1260522911 ^ -1260391405), Formatters.DateFormatter.Format(DateTime.Today));
            // A balance placeholder is filled only for sell invoices when the selected software is
            // Accounting or AccountingPlus.
            if (docType == DocTypes.SellFactor && (Config.AppSetup.SelectedSoftware == Constants.Softwares.Accounting || Config.AppSetup.SelectedSoftware == Constants.Softwares.AccountingPlus))
            {
                double num = SalesCalculator.NameFormatter.GetBalance(int.Parse(oleDbDataReader[Strings.StringTable.Get(-418823352 ^ -418691624)].ToString()));
                // A negative balance becomes its positive amount and any other balance becomes 0.
                // For example, -2500 gives 2500, and 1200 gives 0.
                num = ((!(num < 0.0)) ? 0.0 : (num * -1.0));
                message = message.Replace(Strings.StringTable.Get(-1523400581 ^ -1523530017), ValdaLor.Code.Utils.ToNumberString(num, true));
            }
            // The first column is trimmed before use; the second is used as read.
            smsMessages.Add(new SMSMessage(oleDbDataReader[Strings.StringTable.Get(929966722 ^ 929934594)].ToString().Trim(), oleDbDataReader[Strings.StringTable.Get(1121010094 >> 3 ^ 139996435)].ToString(), message));
        }
        // The reader is closed before the connection, and the sending form opens only after both
        // are closed.
        oleDbDataReader.Close();
        Common.DatabaseHelper.Connection.Close();
        new SMSSendingForm(smsMessages).ShowDialog();
    }

    private void PrintDocument_Click(object sender, EventArgs e)
    {
        new LorreRix.Report.DocPrintForm((int)factorListView.SelectedItems[0].Tag, docType, PrintTypes.A5).ShowDialog();
    }

    /// <summary>
    /// Proceeds only when the Edit rule check passes and the confirmation returns anything other
    /// than No.
    /// </summary>
    private void ApproveFactor_Click(object sender, EventArgs e)
    {
        if (userAccess.HasAccess(AccessRules.Edit, true) && MessageBoxFa.Show(Strings.StringTable.Get(unchecked(123939433 - -1607469971) ^ 1730612108), Strings.StringTable.Get(1726716696 ^ 1726681670), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Information) != MBFDialogResult.No)
        {
            int num = (int)factorListView.SelectedItems[0].Tag;
            ValdaLor.Code.Utils.OpenConnection();
            // Writes the current user's ID and the invoice id in one update.
            Common.DatabaseHelper.ExecuteNonQuery(Strings.StringTable.Get(-186331871 ^ -185535531) + ValdaLor.Classes.User.CurrentUser.ID.ToString() + Strings.StringTable.Get(unchecked(-(892098386)) ^ -892889306) + num);
            // Called while the connection from the line above is still open; the close that
            // follows also covers the commands CreateAutoStoreExit runs.
            CreateAutoStoreExit();
            Common.DatabaseHelper.Connection.Close();
            ReloadList();
        }
    }

    /// <summary>
    /// Writes a store exit header and one line per invoice item, using the connection already
    /// opened by the caller.
    /// </summary>
    private void CreateAutoStoreExit()
    {
        // Because && binds tighter than ||, this returns unless the software is AccountingPlus or
        // AS and AutoStore also equals 2.
        if (Config.AppSetup.SelectedSoftware != Constants.Softwares.AccountingPlus && Config.AppSetup.SelectedSoftware != Constants.Softwares.AS || ValdaLor.Code.Utils.DisplayData.AutoStore != 2)
        {
            return;
        }
        int factorId = (int)factorListView.SelectedItems[0].Tag;
        // These four lists are filled in parallel, so the same index refers to the same item row
        // in each.
        List<int> list = new List<int>();
        List<string> list2 = new List<string>();
        List<double> list3 = new List<double>();
        List<string> list4 = new List<string>();
        string query = Strings.StringTable.Get(1037615636 ^ 1036844472) + factorId + Strings.StringTable.Get(-1828590831 >> 2 ^ -455853206);
        OleDbDataReader oleDbDataReader = new OleDbCommand(query, Common.DatabaseHelper.Connection).ExecuteReader();
        while (oleDbDataReader.Read())
        {
            list.Add((int)oleDbDataReader[Strings.StringTable.Get(-1148241575 ^ -1148230245)]);
            list2.Add(oleDbDataReader[Strings.StringTable.Get(394593515 << 1 ^ 789206286)].ToString());
            // Parsed from text, so an empty quantity value throws FormatException.
            list3.Add(double.Parse(oleDbDataReader[Strings.StringTable.Get(~1685544826 ^ -1685089891)].ToString()));
            list4.Add(oleDbDataReader[Strings.StringTable.Get(760530101 ^ 760476747)].ToString());
        }
        oleDbDataReader.Close();
        // With no item rows the method returns before anything has been written.
        if (list.Count == 0)
        {
            return;
        }
        // These defaults (0, an empty string and today's date) are kept when the header query
        // returns no rows.
        int num = 0;
        string text = "";
        DateTime today = DateTime.Today;
        query = Strings.StringTable.Get(91772200 ^ 90969334) + factorId;
        oleDbDataReader = new OleDbCommand(query, Common.DatabaseHelper.Connection).ExecuteReader();
        if (oleDbDataReader.HasRows)
        {
            oleDbDataReader.Read();
            num = int.Parse(oleDbDataReader[Strings.StringTable.Get(1624127018 << 4 ^ 216097840)].ToString());
            text = oleDbDataReader[Strings.StringTable.Get(-555002266 ^ -555167258)].ToString();
            today = DateTime.Parse(oleDbDataReader[Strings.StringTable.Get(~-977369140 ^ 977501669)].ToString());
        }
        oleDbDataReader.Close();
        // Runs a statement keyed by the invoice id before any new records are written.
        query = Strings.StringTable.Get(~-1684291707 ^ 1685062608) + factorId;
        Common.DatabaseHelper.ExecuteNonQuery(query);
        query = Strings.StringTable.Get(176155370 >> 6 ^ 3801887);
        int num2 = (int)Common.DatabaseHelper.ExecuteScalar(query);
        query = Strings.StringTable.Get(760530101 ^ 759642603);
        string storeName = (string)Common.DatabaseHelper.ExecuteScalar(query);
        query = Strings.StringTable.Get(unchecked(-1907073921 + -2048508688) ^ 338918175);
        // num3 is one more than the scalar result, for example 41 gives 42. It stays 1 when the
        // query fails or returns null.
        int num3 = 1;
        try
        {
            num3 = (int)Common.DatabaseHelper.ExecuteScalar(query) + 1;
        }
        catch
        {
        }
        // The document number comes from GenerateNumber, called with four table strings and the
        // Exit pattern.
        string docNumber = Common.DatabaseHelper.GenerateNumber(Strings.StringTable.Get(401230631 >> 2 ^ 99840233), Strings.StringTable.Get(unchecked(-1636716596 + -36905036) ^ -1674089036), Strings.StringTable.Get(~-1621099282 ^ 1621746005), Strings.StringTable.Get(938169577 - 1329908945 ^ -391157184), Constants.FactorPatterns.Exit);
        query = Strings.StringTable.Get(-455690993 ^ -456986365);
        // OleDb binds parameters by position, not by name, so the order of these AddWithValue
        // calls must match the placeholder order in the query text.
        OleDbCommand oleDbCommand = new OleDbCommand(query, Common.DatabaseHelper.Connection);
        oleDbCommand.Parameters.AddWithValue(Strings.StringTable.Get(1091804875 ^ 1092254419), num3);
        oleDbCommand.Parameters.AddWithValue(Strings.StringTable.Get(11050499 ^ 10582569), docNumber);
        oleDbCommand.Parameters.AddWithValue(Strings.StringTable.Get(-1465365746 ^ -1465235180), num);
        oleDbCommand.Parameters.AddWithValue(Strings.StringTable.Get(-1523400581 ^ -1523482791), text);
        oleDbCommand.Parameters.AddWithValue(Strings.StringTable.Get(-255955149 ^ -256406665), today);
        oleDbCommand.Parameters.AddWithValue(Strings.StringTable.Get(735312517 ^ 735775043), factorId);
        oleDbCommand.Parameters.AddWithValue(Strings.StringTable.Get(~1747317020 ^ -1747340943), ValdaLor.Classes.User.CurrentUser.ID);
        oleDbCommand.ExecuteNonQuery();
        query = Strings.StringTable.Get(1326547134 ^ 1326998734);
        // num4 starts at the scalar result, or 0 if the query fails, and is incremented before
        // each insert. For example, 100 with three items gives the ids 101, 102 and 103.
        int num4 = 0;
        try
        {
            num4 = (int)Common.DatabaseHelper.ExecuteScalar(query);
        }
        catch
        {
        }
        for (int i = 0; i < list.Count; i++)
        {
            num4++;
            query = Strings.StringTable.Get(84233201 ^ 84717373);
            OleDbCommand oleDbCommand2 = new OleDbCommand(query, Common.DatabaseHelper.Connection);
            oleDbCommand2.Parameters.AddWithValue(Strings.StringTable.Get(-(-332884060) ^ 333352646), num4);
            oleDbCommand2.Parameters.AddWithValue(Strings.StringTable.Get(-1369901769 ^ -1370418897), num3);
            // Each line takes its values from the same index i of the four lists, and every line
            // shares the header id num3, num2 and storeName.
            oleDbCommand2.Parameters.AddWithValue(Strings.StringTable.Get(-898737382 ^ 1976526601 ^ -1079978035), list[i]);
            oleDbCommand2.Parameters.AddWithValue(Strings.StringTable.Get(1396272837 ^ 1396525485), list2[i]);
            oleDbCommand2.Parameters.AddWithValue(Strings.StringTable.Get(-286763436 ^ -1434599554 ^ 1151089548), list3[i]);
            oleDbCommand2.Parameters.AddWithValue(Strings.StringTable.Get(394593515 << 1 ^ 789167080), num2);
            oleDbCommand2.Parameters.AddWithValue(Strings.StringTable.Get(unchecked(992755728 - 2124515157) ^ -1132238209), storeName);
            oleDbCommand2.Parameters.AddWithValue(Strings.StringTable.Get(-1106657527 ^ -1107268139), list4[i]);
            oleDbCommand2.ExecuteNonQuery();
            // Pauses 10 ms after each insert, so n items add roughly n × 10 ms to the approval.
            System.Threading.Thread.Sleep(10);
        }
    }
}

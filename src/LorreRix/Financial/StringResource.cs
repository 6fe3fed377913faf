namespace LorreRix.Financial
{
    /// <summary>
    /// Texts of the financial list: window titles, column headers, pay methods, messages and the
    /// placeholders that an SMS template holds.
    /// </summary>
    internal static class StringResource
    {
        /// <summary>
        /// The titles of the receive and pay documents.
        /// </summary>
        internal static string financialContren => "دریافت";
        internal static string financialContrenPay => "پرداخت";
        internal static string earningCode => "کد دریافت";
        internal static string earnerPerson => "پرداخت کننده";
        internal static string purchaseFactor => "کد پرداخت";
        internal static string recipientPerson => "دریافت کننده";
        internal static string fundButton => "سرمایه";
        internal static string fundCapital => "کد سرمایه";
        internal static string shareholder => "سهامدار";
        internal static string harvestButton => "برداشت";
        internal static string harvestCode => "کد برداشت";
        internal static string leaser => "برداشت کننده";
        internal static string otherEarningReceiving => "درآمد";
        internal static string earningedCode => "کد درآمد";
        internal static string earningClause => "شماره";
        internal static string person => "شخص";
        internal static string otherCostPayment => "هزینه";
        internal static string costCode => "کد هزینه";
        internal static string costClause => "شماره";
        internal static string creditorPerson => "بستانکاران";
        internal static string debitorPerson => "بدهکاران";
        internal static string nameFamily => "کد";
        internal static string wagePayment => "دستمزد";
        internal static string wageCode => "کد دستمزد";
        internal static string wageReciver => "دریافت کننده دستمزد";
        /// <summary>
        /// The leading and trailing spaces are part of these texts, because they are joined around
        /// other words.
        /// </summary>
        internal static string finFactorAutoCreator => "اسناد ";
        internal static string finFactorAutoCreator1 => " شماره ";
        /// <summary>
        /// The spaces on both sides of the colon are part of the text.
        /// </summary>
        internal static string colonMark => " : ";
        internal static string totalPrices => "جمع مبالغ : ";
        internal static string whiteSpace => " ";
        internal static string financialIncome => "درآمد";
        internal static string financialCost => "هزینه";
        /// <summary>
        /// The four pay methods: cheque, card reader, cash and transfer.
        /// </summary>
        internal static string writeCheckStr => "چک";
        internal static string pOSMessage => "کارتخوان";
        internal static string cash => "نقد";
        internal static string transferMessage => "حواله";
        internal static string doYouWantToDeleteSelectedDoc => "آیا اسناد انتخاب شده حذف شوند؟";
        internal static string confirm => "تایید";
        /// <summary>
        /// From here on, each bracketed text is a placeholder held in an SMS template. It must
        /// match the template's text exactly, or that spot will not be filled.
        /// </summary>
        internal static string financeSection_FinancialDocType => "[نام]";
        internal static string financialSection_PersonName => "[نام خانوادگی]";
        internal static string financeSection_DocTypeText => "[شماره سند]";
        internal static string financialSection_DocDate => "[تاریخ سند]";
        internal static string adminSection_price => "[مبلغ]";
        internal static string financeSection_prom => "[شرح]";
        internal static string financeSection_docFun => "[شماره]";
        internal static string financialSection_DueDate => "[تاریخ]";
        internal static string financeSection_docRefNo => "[شماره پیگیری]";
    }
}

using System;
using ValdaLor.Code;

namespace LorreRix.Evidence
{
    /// <summary>
    /// What differs between the kinds of financial document: the title, which side the person
    /// (or the chosen cost/income type) takes in the voucher, and the account group and side
    /// that DocPrintForm reads the kind's voucher line from. The invoice kinds also name the
    /// Finance factorType their payments are kept under.
    /// </summary>
    public class FinanceKind
    {
        public DocTypes DocType { get; private set; }
        public string Title { get; private set; }
        public bool PersonDebit { get; private set; }
        public bool PrintDebit { get; private set; }
        public string TypeTable { get; private set; }
        public string FactorType { get; private set; }
        private readonly int group;

        private FinanceKind(DocTypes docType, string title, bool personDebit, int group, bool printDebit, string typeTable = null)
        {
            DocType = docType;
            Title = title;
            PersonDebit = personDebit;
            this.group = group;
            PrintDebit = printDebit;
            TypeTable = typeTable;
        }

        /// <summary>Creditor and debtor lines sit in the group of the company type.</summary>
        public int AccountGroup
        {
            get
            {
                int companyType;
                if (group >= 0)
                    return group;
                return int.TryParse(Utils.DisplayData.CompanyType, out companyType) ? companyType : 0;
            }
        }

        public static readonly FinanceKind Received = new FinanceKind(DocTypes.Received, "دریافت", false, 2, true);
        public static readonly FinanceKind Pay = new FinanceKind(DocTypes.Pay, "پرداخت", true, 3, false);
        public static readonly FinanceKind Fund = new FinanceKind(DocTypes.Fund, "سرمایه", false, 2, false);
        public static readonly FinanceKind Harvest = new FinanceKind(DocTypes.Harvest, "برداشت", true, 12, false);
        public static readonly FinanceKind Income = new FinanceKind(DocTypes.Income, "درآمد", false, 15, false, "IncomeType");
        public static readonly FinanceKind Cost = new FinanceKind(DocTypes.Cost, "هزینه", true, 4, true, "CostType");
        public static readonly FinanceKind Creditor = new FinanceKind(DocTypes.Creditor, "بستانکار", false, -1, false);
        public static readonly FinanceKind Debtor = new FinanceKind(DocTypes.Debtor, "بدهکار", true, -1, true);
        public static readonly FinanceKind SellFactor = new FinanceKind(DocTypes.SellFactor, "فروش", true, 12, true) { FactorType = "Sale" };
        public static readonly FinanceKind BuyFactor = new FinanceKind(DocTypes.BuyFactor, "خرید", false, 13, false) { FactorType = "Buy" };
        public static readonly FinanceKind ReturnFactor = new FinanceKind(DocTypes.ReturnFactor, "برگشت از فروش", false, 12, false) { FactorType = "BOSale" };
        public static readonly FinanceKind BackFactor = new FinanceKind(DocTypes.BackFactor, "برگشت از خرید", true, 13, true) { FactorType = "BOBuy" };

        /// <summary>The kind of an invoice type; null for a pre-sale, which has no payments.</summary>
        public static FinanceKind Of(DocTypes type)
        {
            return Array.Find(new[] { SellFactor, BuyFactor, ReturnFactor, BackFactor }, k => k.DocType == type);
        }
    }
}

/*
 * Holds one account of the general ledger chart, arranged as a tree: an account may point to a
 * parent through ParentId, and its children come back through AccountsChartNavigation. The scalar
 * code fields name related rows (follow list, cost center status, optional cost center, optional
 * level, optional category), mostly beside a navigation property of that related type. The long
 * run of collections lists the other records whose keys refer to this account. Several types
 * appear more than once because they hold the account in different fields, such as the D and C
 * sides of a cash transaction or the payable and receivable sides of a bank account.
 */
using SharedKernel.Global.Entities;
using SST.ExtensionMethods;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL
{
    public class AccountsChart
    {
        /// <summary>
        /// Key of the account; the account code fields on other entities hold this value.
        /// </summary>
        public int AccountsChartCode { get; set; }
        public string SerialNo { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// Null for a root account; otherwise the parent's key, reached through ParentNavigation.
        /// </summary>
        public int? ParentId { get; set; }
        public int FollowListCode { get; set; }

        public int CostCenterStatusCode { get; set; }

        /// <summary>
        /// Optional, unlike CostCenterStatusCode and FollowListCode, which every account must
        /// carry.
        /// </summary>
        public int? CostCenterChartCode { get; set; }

        public bool IsVisible { get; set; }
        public bool IsMain { get; set; }
        public int? AccountsChartLevelCode { get; set; }
        public bool IsRelatedToTaxes { get; set; }
        public int? CategoryCode { get; set; }
        public virtual CreateModify Audit { get; set; }

        public virtual AccountsChart ParentNavigation { get; set; }
        public virtual FollowList FollowListNavigation { get; set; }
        public virtual CostCenterStatus CostCenterStatusNavigation { get; set; }

        public virtual CostCenterChart CostCenterChartNavigation { get; set; }
        public virtual AccountsChartLevel AccountsChartLevelNavigation { get; set; }
        /// <summary>
        /// Child accounts: the reverse side of ParentId and ParentNavigation.
        /// </summary>
        public virtual ICollection<AccountsChart> AccountsChartNavigation { get; set; }

        public virtual ICollection<AccountChartTaxesType> AccountChartTaxesTypeNavigation { get; set; }
        public virtual ICollection<Safe> Saves { get; set; }
        public virtual ICollection<TaxesType> TaxesTypes { get; set; }
        public virtual ICollection<Expense> Expenses { get; set; }
        /// <summary>
        /// The three BanksAccount collections match the three account fields on BanksAccount: the
        /// main account, the payable one and the receivable one.
        /// </summary>
        public virtual ICollection<BanksAccount> AccountsChartCodes { get; set; }
        public virtual ICollection<BanksAccount> AccountsChartCodePayables { get; set; }
        public virtual ICollection<BanksAccount> AccountsChartCodeReceivables { get; set; }
        public virtual ICollection<JournalFooter> JournalFooters { get; set; }
        /// <summary>
        /// D and C split cash transactions by whether this account sits in AccountsChartCodeD or in
        /// AccountsChartCodeC.
        /// </summary>
        public virtual ICollection<CashTransaction> CashTransactionsD { get; set; }
        public virtual ICollection<CashTransaction> CashTransactionsC { get; set; }
        public virtual ICollection<CashTransactionFooter> CashTransactionFooters { get; set; }
        public virtual ICollection<Person> Person { get; set; }
        public virtual ICollection<Person> PersonAdvancePayments { get; set; }
        public virtual ICollection<PersonGroup> PersonGroup { get; set; }

        /// <summary>
        /// Four CashTransactionPerson collections, one for each account field on that type:
        /// AccountsChartCode, TaxAccountsChartCode, AdvPayAccountsChartCode and
        /// AdvPayTaxAccountsChartCode.
        /// </summary>
        public virtual ICollection<CashTransactionPerson> CashTransactionPersons { get; set; }
        public virtual ICollection<CashTransactionPerson> TaxkCashTransactionPersons { get; set; }
        public virtual ICollection<CashTransactionPerson> AdvPayCashTransactionPersons { get; set; }
        public virtual ICollection<CashTransactionPerson> AdvPayTaxCashTransactionPersons { get; set; }
        /// <summary>
        /// Expense lines refer to an account for the expense itself and, separately, for its tax;
        /// the same holds for ExpenseDueDetails below.
        /// </summary>
        public virtual ICollection<CashTransactionExpense> CashTransactionExpenses { get; set; }
        public virtual ICollection<CashTransactionExpense> TaxCashTransactionExpenses { get; set; }
        public virtual ICollection<ExpenseDue> ExpenseDues { get; set; }
        public virtual ICollection<ExpenseDueDetail> ExpenseDueDetails { get; set; }
        public virtual ICollection<ExpenseDueDetail> TaxExpenseDueDetails { get; set; }
        public virtual ICollection<OpeningBalance> OpeningBalances { get; set; }
        public virtual ICollection<DAL.ERP.Entities.PUR.PurchasesCost> PurchasesCosts { get; set; }
        public virtual ICollection<DAL.ERP.Entities.INV.Store> Stores { get; set; }
        public virtual ICollection<DAL.ERP.Entities.INV.StoreTransactionMaster> StoreTransactionMasters { get; set; }
        public virtual ICollection<DAL.ERP.Entities.INV.SyncJournal> SyncJournals { get; set; }
        /// <summary>
        /// A single reference rather than a collection, so only one PurchasesSetting is reachable
        /// from an account here; the same holds for SalesSettingsInvoiceDiscounts.
        /// </summary>
        public virtual DAL.ERP.Entities.PUR.PurchasesSetting PurchasesSettingsInvoiceDiscounts { get; set; }
        /// <summary>
        /// Four ItemCard collections, one for each role: purchases, purchases return, sales and
        /// sales return.
        /// </summary>
        public virtual ICollection<DAL.ERP.Entities.INV.ItemCard> PurchasesItemCards { get; set; }
        public virtual ICollection<DAL.ERP.Entities.INV.ItemCard> PurchasesReturnItemCards { get; set; }
        public virtual ICollection<DAL.ERP.Entities.INV.ItemCard> SalesItemCards { get; set; }
        public virtual ICollection<DAL.ERP.Entities.INV.ItemCard> SalesReturnItemCards { get; set; }
        public virtual DAL.ERP.Entities.SAL.SalesSetting SalesSettingsInvoiceDiscounts { get; set; }


    }
}

/*
 * Holds one node of the cost center tree, built the same way as the accounts chart: ParentId names
 * the parent, CostCenterChartNavigation holds the children, and an optional level row gives its
 * depth. Accounts, journal lines, opening balance details, purchase and sales invoices and their
 * details, stores, store transactions and sync journals can all refer to a cost center, which
 * gives the reverse collections listed here.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL
{
    public class CostCenterChart
    {
        public int CostCenterChartCode { get; set; }

        public string SerialNo { get; set; }

        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// Null for a root node.
        /// </summary>
        public int? ParentId { get; set; }
        public bool IsVisible { get; set; }
        public bool IsMain { get; set; }
        public int? CostCenterChartLevelCode { get; set; }
        public virtual CreateModify Audit { get; set; }
        public virtual CostCenterChart ParentNavigation { get; set; }
        public virtual CostCenterChartLevel CostCenterChartLevelNavigation { get; set; }
        public virtual ICollection<AccountsChart> AccountsChartNavigation { get; set; }
        public virtual ICollection<CostCenterChart> CostCenterChartNavigation { get; set; }
        /// <summary>
        /// Three JournalFooter collections: a journal line can refer to cost centers in three
        /// separate fields, and each collection follows one of them.
        /// </summary>
        public virtual ICollection<JournalFooter> JournalFooters1 { get; set; }
        public virtual ICollection<JournalFooter> JournalFooters2 { get; set; }
        public virtual ICollection<JournalFooter> JournalFooters3 { get; set; }
        public virtual ICollection<OpeningBalancesDetail> OpeningBalancesDetails { get; set; }
        public virtual ICollection<DAL.ERP.Entities.PUR.PurchasesInvoice> PurchasesInvoices { get; set; }
        public virtual ICollection<DAL.ERP.Entities.PUR.PurchasesInvoiceDetail> PurchasesInvoiceDetails { get; set; }
        public virtual ICollection<DAL.ERP.Entities.PUR.PurchasesInvoiceReturnDetail> PurchasesInvoiceReturnDetails { get; set; }
        public virtual ICollection<DAL.ERP.Entities.SAL.SalesInvoice> SalesInvoices { get; set; }
        public virtual ICollection<DAL.ERP.Entities.SAL.SalesInvoiceDetail> SalesInvoiceDetails { get; set; }
        public virtual ICollection<DAL.ERP.Entities.INV.Store> Stores { get; set; }
        public virtual ICollection<DAL.ERP.Entities.INV.StoreTransactionMaster> StoreTransactionMasters { get; set; }
        public virtual ICollection<DAL.ERP.Entities.INV.SyncJournal> SyncJournals { get; set; }
        public virtual ICollection<DAL.ERP.Entities.SAL.SalesInvoiceReturnDetail> SalesInvoiceReturnDetails { get; set; }
    }
}

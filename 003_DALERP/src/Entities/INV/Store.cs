/*
 * Describes a store with English and Arabic names and addresses, a responsible person, and
 * optional parent, cost center, account and financial branch codes. Each optional code except
 * ParentId pairs with a navigation property. The collections gather the rows scoped to a store:
 * user privileges, transaction headers and lines, weighted average cost rows, stocktakings, and
 * purchase and sales invoice and return lines. The constructor creates Audit so a new store never
 * starts with it null.
 */
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.PUR;
using DAL.ERP.Entities.SAL;
using SharedKernel.Global.Entities;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.INV
{
    public class Store
    {
        #region Columns
        public int StoreCode { get; set; }
        public string StoreSerial { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string AddressEn { get; set; }
        public string AddressAr { get; set; }
        public string ResponsiblePerson { get; set; }
        /// <summary>
        /// ParentId has no navigation property, so parent and child stores are linked by code
        /// alone.
        /// </summary>
        public int? ParentId { get; set; }        
        public int? CostCenterChartCode { get; set; }        
        public int? AccountsChartCode { get; set; }        
        public int? FinancialBranchCode { get; set; }        
        #endregion

        public virtual CreateModify Audit { get; set; }

        public virtual FinancialBranch FinancialBranch { get; set; }
        public virtual AccountsChart AccountsChart { get; set; }
        public virtual CostCenterChart CostCenterChart { get; set; }

        /// <summary>
        /// Each privilege row ties one security user code to this store.
        /// </summary>
        public virtual ICollection<StoreUserPrivilege> StoreUserPrivileges { get; set; }
        public virtual ICollection<StoreTransactionDetail> StoreTransactionDetails { get; set; }
        public virtual ICollection<StoreTransactionMaster> StoreTransactionMasters { get; set; }
        public virtual ICollection<StoreItemWeightedAverageCost> StoreItemWeightedAverageCosts { get; set; }
        public virtual ICollection<StocktakingMaster> StocktakingMasters { get; set; }
        public virtual ICollection<PurchasesInvoiceDetail> PurchasesInvoiceDetails { get; set; }
        public virtual ICollection<PurchasesInvoiceReturnDetail> PurchasesInvoiceReturnDetails { get; set; }
        public virtual ICollection<SalesInvoiceDetail> SalesInvoiceDetails { get; set; }
        public virtual ICollection<SalesInvoiceReturnDetail> SalesInvoiceReturnDetails { get; set; }
        
        public Store()
        {
            Audit = new CreateModify();
        }
    }
}

/*
 * Heads a store transaction: serial, date, store, transaction type, English and Arabic
 * description, document number, status fields, and optional supplier, customer, account and cost
 * center. Optional codes link it to a request, a stocktaking, a purchase order or invoice, or a
 * sales order or invoice. Each of these links has a navigation property except MasterRequestCode.
 * Its lines and the sync journal rows that refer to it hang off it as collections. The constructor
 * creates Audit so it is never null at first.
 */
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.PUR;
using DAL.ERP.Entities.SAL;
using SharedKernel.Global.Entities;
using System;
using System.Collections.Generic;

namespace DAL.ERP.Entities.INV
{
    public class StoreTransactionMaster
    {
        #region Columns

        public int StoreTransactionMasterCode { get; set; }
        public int StoreTransactionMasterSerial { get; set; }
        public DateTime TransactionDate { get; set; }
        /// <summary>
        /// The store code is named TransactionStoreCode here and pairs with the TransactionStore
        /// navigation, while lines use StoreCode.
        /// </summary>
        public int TransactionStoreCode { get; set; }
        public int TransactionTypeCode { get; set; }
        public string DescriptionEn { get; set; }
        public string DescriptionAr { get; set; }
        public int? SupplierCode { get; set; }
        public int? CustomerCode { get; set; }
        public string DocumentNo { get; set; }
        public byte TransactionStatus { get; set; }
        public DateTime? TransactionStatusDate { get; set; }
        public int? TransactionStatusBy { get; set; }
        public string TransactionStatusComment { get; set; }
        public int? MasterRequestCode { get; set; }
        public int? StocktakingMasterCode { get; set; }
        public int? PurchasesOrderCode { get; set; }
        public int? PurchasesInvoiceCode { get; set; }
        public int? SalesOrderCode { get; set; }
        public int? SalesInvoiceCode { get; set; }
        public int? AccountsChartCode { get; set; }
        public int? CostCenterChartCode { get; set; }

        #endregion

        public virtual CreateModify Audit { get; set; }

        public virtual TransactionType TransactionType { get; set; }
        public virtual AccountsChart AccountsChart { get; set; }
        public virtual CostCenterChart CostCenterChart { get; set; }
        public virtual Store TransactionStore { get; set; }
        /// <summary>
        /// Supplier and Customer are both Person navigations, told apart only by which code column
        /// each one uses.
        /// </summary>
        public virtual Person Supplier { get; set; }
        public virtual Person Customer { get; set; }

        public virtual ICollection<StoreTransactionDetail> StoreTransactionDetails { get; set; }
        public virtual ICollection<SyncJournal> SyncJournals { get; set; }
        public virtual StocktakingMaster StocktakingMaster { get; set; }
        public virtual PurchasesOrder PurchasesOrder { get; set; }
        public virtual PurchasesInvoice PurchasesInvoice { get; set; }
        public virtual SalesOrder SalesOrder { get; set; }
        public virtual SalesInvoice SalesInvoice { get; set; }

        public StoreTransactionMaster()
        {
            Audit = new CreateModify(); 
        }
    }
}

/*
 * Links a cash transaction to one purchase or sales invoice, or a return of either, through four
 * nullable keys. It records the invoice total, the amounts paid and remaining, and the amount of
 * this link.
 */
using SharedKernel.Global.Entities;

namespace DAL.ERP.Entities.GL
{
    public class CashTransactionInvoiceReturn
    {
        public int CashTransactionInvoiceReturnCode { get; set; }
        public int CashTransactionCode { get; set; }
        public int? PurchasesInvoiceCode { get; set; }
        public int? PurchasesInvoiceReturnCode { get; set; }
        public int? SalesInvoiceCode { get; set; }
        public int? SalesInvoiceReturnCode { get; set; }
        /// <summary>
        /// These four amounts are decimal, while the other cash transaction entities use double.
        /// </summary>
        public decimal TotalAmount { get; set; }
        public decimal PaidAmount { get; set; }
        public decimal RemainingAmount { get; set; }
        public decimal Amount { get; set; }

        public virtual CreateModify Audit { get; set; }

        public virtual CashTransaction CashTransaction { get; set; }
        public virtual DAL.ERP.Entities.PUR.PurchasesInvoice PurchasesInvoice { get; set; }
        public virtual DAL.ERP.Entities.PUR.PurchasesInvoiceReturn PurchasesInvoiceReturn { get; set; }
        public virtual DAL.ERP.Entities.SAL.SalesInvoice SalesInvoice { get; set; }
        public virtual DAL.ERP.Entities.SAL.SalesInvoiceReturn SalesInvoiceReturn { get; set; }
    }
}

/*
 * A named payment term with English and Arabic names and descriptions and IsDefault and IsActive
 * flags. Purchases quotations and invoices and sales quotations, orders and invoices point to it
 * through PaymentTermCode.
 */
using SharedKernel.Global.Entities;

namespace DAL.ERP.Entities.PUR
{
    public class PaymentTerm : ITenantEntity
    {
        public int PaymentTermCode { get; set; }
        public string Name { get; set; }
        public string? Arabic_Name { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }
        public bool IsDefault { get; set; }
        public bool IsActive { get; set; }

        public virtual CreateModify Audit { get; set; }

        /// <summary>
        /// These are the inverse sides of each PaymentTermCode key; PurchasesQuotation holds it as
        /// nullable, while PurchasesInvoice, SalesQuotation and SalesOrder require one.
        /// </summary>
        public virtual ICollection<PurchasesQuotation> PurchasesQuotations { get; set; }
        public virtual ICollection<PurchasesInvoice> PurchasesInvoices { get; set; }
        public virtual ICollection<DAL.ERP.Entities.SAL.SalesQuotation> SalesQuotations { get; set; }
        public virtual ICollection<DAL.ERP.Entities.SAL.SalesOrder> SalesOrders { get; set; }
        public virtual ICollection<DAL.ERP.Entities.SAL.SalesInvoice> SalesInvoices { get; set; }
    }
}

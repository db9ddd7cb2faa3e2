/*
 * Named price list that can be switched active or inactive; its detail rows carry per-item,
 * per-unit prices, and sales quotations and invoices can refer to it.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.SAL
{
    public class PriceList
    {
        public int PriceListCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }

        public string DescriptionEn { get; set; }
        public string DescriptionAr { get; set; }

        public bool IsActive { get; set; }

        // Navigation properties 
        public virtual CreateModify Audit { get; set; }
        /// <summary>
        /// Prices live only in these detail rows; the list itself holds no amounts.
        /// </summary>
        public virtual ICollection<PriceListDetail> PriceListDetails { get; set; }
        public virtual ICollection<SalesQuotation> SalesQuotations { get; set; }
        public virtual ICollection<SalesInvoice> SalesInvoices { get; set; }


    }
}

/*
 * Defines a unit with English and Arabic names and links it back to each place that names a unit:
 * item card units and barcodes, bill-of-material lines, store transaction and stocktaking lines,
 * and purchase, price list and sales document lines. The collections mirror most of those on
 * ItemCard, because these lines name an item and a unit together. Unlike ItemCard, it has no
 * weighted average cost collection.
 */
using DAL.ERP.Entities.PUR;
using DAL.ERP.Entities.SAL;
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.INV
{
    public class ItemUnit
    {
        public int ItemUnitCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public virtual CreateModify Audit { get; set; }

        /// <summary>
        /// The constructor does not set these collections, so they stay null until they are
        /// assigned or loaded.
        /// </summary>
        public virtual ICollection<ItemCardUnit> ItemCardUnit { get; set; }
        public virtual ICollection<ItemCardUnitBarCode> ItemCardUnitBarCode { get; set; }
        public virtual ICollection<BillMaterial> BillMaterial { get; set; }
        public virtual ICollection<BillMaterialItemContent> BillMaterialItemContent { get; set; }
        public virtual ICollection<StoreTransactionDetail> StoreTransactionDetails { get; set; }
        public virtual ICollection<StocktakingDetail> StocktakingDetails { get; set; }
        public virtual ICollection<PurchasesQuotationDetail> PurchasesQuotationDetails { get; set; }
        public virtual ICollection<PurchasesOrderDetail> PurchasesOrderDetails { get; set; }
        public virtual ICollection<PurchasesInvoiceDetail> PurchasesInvoiceDetails { get; set; }
        public virtual ICollection<PurchasesInvoiceReturnDetail> PurchasesInvoiceReturnDetails { get; set; }
        public virtual ICollection<PriceListDetail> PriceListDetails { get; set; }
        public virtual ICollection<SalesQuotationDetail> SalesQuotationDetails { get; set; }
        public virtual ICollection<SalesOrderDetail> SalesOrderDetails { get; set; }
        public virtual ICollection<SalesInvoiceDetail> SalesInvoiceDetails { get; set; }
        public virtual ICollection<SalesInvoiceReturnDetail> SalesInvoiceReturnDetails { get; set; }

        /// <summary>
        /// Only Audit is created here, so a new unit always has an audit object to fill in.
        /// </summary>
        public ItemUnit()
        {
            Audit = new CreateModify(); 
        }
    }
}

/*
 * Describes a stock item: its names and descriptions, classification codes, stock-limit and expiry
 * settings, four optional ledger account codes, and collections of the document lines that refer
 * to it. Each code property pairs with a virtual navigation property of the matching type, such as
 * ItemCategoryCode with ItemCategory and SalesAccountsChartCode with SalesAccountsChart. Purchase,
 * sales, stock, stocktaking, price list and bill-of-material lines all hang off the item through
 * these collections. The constructor creates the audit object, so a new item never starts with a
 * null Audit.
 */
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.PUR;
using DAL.ERP.Entities.SAL;
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.INV
{
    public class ItemCard
    {
        public int ItemCardCode { get; set; }
        public string ItemCardSerial { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string DescriptionEn { get; set; }
        public string DescriptionAr { get; set; }
        public int NatureItemCode { get; set; }
        public int ItemCategoryCode { get; set; }
        public int ItemGroupCode { get; set; }
        public int ItemTypeCode { get; set; }
        public string ItemImage { get; set; }
        public bool IsActive { get; set; }
        public bool HaveExpireDate { get; set; }
        /// <summary>
        /// These settings are nullable doubles, so null means no value was set, which is not the
        /// same as zero.
        /// </summary>
        public double? ExpireAlarm { get; set; }
        public double? MinimumUnit { get; set; }
        public double? MaximumUnit { get; set; }
        public double? DemandLimit { get; set; }
        public double? SlackPeriod { get; set; }
        /// <summary>
        /// Overdraft is a flag and OverdraftQuantity a separate nullable amount; this class does
        /// not tie one to the other.
        /// </summary>
        public bool Overdraft { get; set; }
        public double? OverdraftQuantity { get; set; }
        public bool ShowInRequest { get; set; }
        public int SortNo { get; set; }
        
        /// <summary>
        /// The four ledger account codes are nullable, so an item may carry none of them; each
        /// matches one of the AccountsChart navigations further down.
        /// </summary>
        public int? PurchasesAccountsChartCode { get; set; }
        public int? PurchasesReturnAccountsChartCode { get; set; }
        public int? SalesAccountsChartCode { get; set; }
        public int? SalesReturnAccountsChartCode { get; set; }

        /// <summary>
        /// The constructor leaves these collections null, so code that adds lines must create the
        /// collection or load it first.
        /// </summary>
        public virtual ICollection<ItemCardUnit> ItemCardUnit { get; set; }
        public virtual ICollection<ItemCardUnitBarCode> ItemCardUnitBarCode { get; set; }
        public virtual ICollection<ItemCardAlternative> ItemCardAlternative { get; set; }
        public virtual ICollection<BillMaterial> BillMaterial { get; set; }
        public virtual ICollection<BillMaterialItemContent> BillMaterialItemContent { get; set; }
        public virtual ICollection<StoreTransactionDetail> StoreTransactionDetails { get; set; }
        public virtual ICollection<StoreItemWeightedAverageCost> StoreItemWeightedAverageCosts { get; set; }
        public virtual ICollection<StocktakingDetail> StocktakingDetails { get; set; }
        public virtual ICollection<PurchasesQuotationDetail> PurchasesQuotationDetails { get; set; }
        public virtual ICollection<PurchasesOrderDetail> PurchasesOrderDetails { get; set; }
        public virtual ICollection<PurchasesInvoiceDetail> PurchasesInvoiceDetails { get; set; }
        public virtual ICollection<PurchasesInvoiceReturnDetail> PurchasesInvoiceReturnDetails { get; set; }
        public virtual ICollection<PriceListDetail> PriceListDetails { get; set; }
        public virtual ICollection<SalesQuotationDetail> SalesQuotationDetails { get; set; }
        public virtual ICollection<SalesOrderDetail> SalesOrderDetails { get; set; }
        public virtual ICollection<SalesInvoiceDetail> SalesInvoiceDetails { get; set; }

        public virtual NatureItem NatureItem { get; set; }
        
        public virtual ItemCategory ItemCategory { get; set; }
        public virtual ItemGroup ItemGroup { get; set; }
        public virtual ItemType ItemType { get; set; }
        public virtual AccountsChart PurchasesAccountsChart { get; set; }
        public virtual AccountsChart PurchasesReturnAccountsChart { get; set; }
        public virtual AccountsChart SalesAccountsChart { get; set; }
        public virtual AccountsChart SalesReturnAccountsChart { get; set; }
        public virtual CreateModify Audit { get; set; }
        /// <summary>
        /// Sales return lines are listed here, apart from the other detail collections, but they
        /// are the same kind of collection.
        /// </summary>
        public virtual ICollection<SalesInvoiceReturnDetail> SalesInvoiceReturnDetails { get; set; }

        /// <summary>
        /// Only Audit is set here; every other reference property starts null.
        /// </summary>
        public ItemCard()
        {
            Audit = new CreateModify();
        }
    }
}

/*
 * One returned line: item, unit, store, cost center, quantity, count and unit price, with discount
 * values and five tax slots. It mirrors SalesInvoiceDetail but has no discount type reference or
 * DiscountRate, only the discount values. It points at the return header rather than at the
 * invoice.
 */
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
namespace DAL.ERP.Entities.SAL
{
    public class SalesInvoiceReturnDetail
    {
        public int SalesInvoiceReturnDetailCode { get; set; }
        /// <summary>
        /// The line refers only to its return header; the link to the original invoice runs through
        /// SalesInvoiceReturn.SalesInvoiceCode.
        /// </summary>
        public int SalesInvoiceReturnCode { get; set; }
        public int CostCenterChartCode { get; set; }
        public int StoreCode { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        public decimal Quantity { get; set; }
        public decimal Count { get; set; }
        public decimal UnitPrice { get; set; }

        public decimal UnitDiscountValue { get; set; }
        public decimal QuantityDiscountValue { get; set; }
        public decimal QuantityPrice { get; set; }

        /// <summary>
        /// Tax slot 1 has a required code and slots 2 to 5 have nullable codes; all rates and
        /// values default to 0.
        /// </summary>
        public int Tax1TypeCode { get; set; }
        public decimal Tax1TypeRate { get; set; }
        public decimal Tax1TypeValue { get; set; }

        public int? Tax2TypeCode { get; set; }
        public decimal Tax2TypeRate { get; set; }
        public decimal Tax2TypeValue { get; set; }

        public int? Tax3TypeCode { get; set; }
        public decimal Tax3TypeRate { get; set; }
        public decimal Tax3TypeValue { get; set; }

        public int? Tax4TypeCode { get; set; }
        public decimal Tax4TypeRate { get; set; }
        public decimal Tax4TypeValue { get; set; }

        public int? Tax5TypeCode { get; set; }
        public decimal Tax5TypeRate { get; set; }
        public decimal Tax5TypeValue { get; set; }

        /// <summary>
        /// TotalPrice is stored as given; no method here derives it from price, discount and taxes.
        /// </summary>
        public decimal TotalPrice { get; set; }
        public string? Notes { get; set; }

        // Navigation properties 
        public virtual SalesInvoiceReturn SalesInvoiceReturn { get; set; }
        public virtual CostCenterChart CostCenterChart { get; set; }
        public virtual Store Store { get; set; }
        public virtual ItemCard ItemCard { get; set; }
        public virtual ItemUnit ItemUnit { get; set; }
        public virtual TaxesType Tax1Type { get; set; }
        public virtual TaxesType Tax2Type { get; set; }
        public virtual TaxesType Tax3Type { get; set; }
        public virtual TaxesType Tax4Type { get; set; }
        public virtual TaxesType Tax5Type { get; set; }
    }
}

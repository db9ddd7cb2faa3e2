/*
 * One line of a sales invoice: an item in a unit, taken from a store and booked to a cost center.
 * The line holds a quantity, a count, a unit price, an optional discount type with per-line
 * discount figures, and five tax slots, each with a rate and a value. Every amount is stored as
 * given, and nothing here recomputes totals from the inputs.
 */
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
namespace DAL.ERP.Entities.SAL
{
    public class SalesInvoiceDetail
    {
        public int SalesInvoiceDetailCode { get; set; }
        public int SalesInvoiceCode { get; set; }
        public int CostCenterChartCode { get; set; }
        public int StoreCode { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        /// <summary>
        /// Quantity and Count are separate decimals; this class does not relate one to the other.
        /// </summary>
        public decimal Quantity { get; set; }
        public decimal Count { get; set; }
        public decimal UnitPrice { get; set; }

        /// <summary>
        /// The discount type is optional, but DiscountRate and the two discount values are
        /// non-nullable and default to 0.
        /// </summary>
        public int? DiscountTypeCode { get; set; }
        public decimal DiscountRate { get; set; }
        public decimal UnitDiscountValue { get; set; }
        public decimal QuantityDiscountValue { get; set; }
        public decimal QuantityPrice { get; set; }

        /// <summary>
        /// As on the invoice header, only tax slot 1 has a required code; every slot's rate and
        /// value defaults to 0.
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

        public decimal TotalPrice { get; set; }
        public string? Notes { get; set; }

        // Navigation properties 
        public virtual SalesInvoice SalesInvoice { get; set; }
        public virtual CostCenterChart CostCenterChart { get; set; }
        public virtual Store Store { get; set; }
        public virtual ItemCard ItemCard { get; set; }
        public virtual ItemUnit ItemUnit { get; set; }
        public virtual DiscountType DiscountType { get; set; }
        public virtual TaxesType Tax1Type { get; set; }
        public virtual TaxesType Tax2Type { get; set; }
        public virtual TaxesType Tax3Type { get; set; }
        public virtual TaxesType Tax4Type { get; set; }
        public virtual TaxesType Tax5Type { get; set; }
    }
}

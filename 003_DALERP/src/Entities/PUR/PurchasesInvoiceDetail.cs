/*
 * One line of a purchase invoice: the receiving store and cost center, item card and unit,
 * quantity and count, unit price, discounts, additional costs, up to five tax rate and value
 * pairs, and the line total. It belongs to a PurchasesInvoice through PurchasesInvoiceCode. It
 * repeats the header's five-slot tax layout at line level, with a rate beside each value.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.PUR
{
    public class PurchasesInvoiceDetail : ITenantEntity
    {

        public int PurchasesInvoiceDetailCode { get; set; }
        public int PurchasesInvoiceCode { get; set; }
        /// <summary>
        /// Each line names its own cost center and store, both required, so lines of one invoice
        /// can differ from the header's cost center.
        /// </summary>
        public int CostCenterChartCode { get; set; }
        public int StoreCode { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        /// <summary>
        /// Quantity and Count are separate decimals; this class does not relate them.
        /// </summary>
        public decimal Quantity { get; set; }
        public decimal Count { get; set; }
        public decimal UnitPrice { get; set; }

        public decimal DiscountRate { get; set; }
        public decimal UnitDiscountValue { get; set; }
        public decimal QuantityDiscountValue { get; set; }
        public decimal QuantityPrice { get; set; }
        public decimal AdditionalCosts { get; set; }

        /// <summary>
        /// Slot 1 is required and slots 2 to 5 are optional, as on the header. The rate and value
        /// decimals default to 0 when a slot is unused.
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
        /// A stored line total; nothing here derives it from the price, discount or tax fields.
        /// </summary>
        public decimal TotalPrice { get; set; }
        public string? Notes { get; set; }

        [ForeignKey("PurchasesInvoiceCode")]
        public virtual PurchasesInvoice PurchasesInvoice { get; set; }

        [ForeignKey("CostCenterChartCode")]
        public virtual DAL.ERP.Entities.GL.CostCenterChart CostCenterChart { get; set; }

        [ForeignKey("StoreCode")]
        public virtual DAL.ERP.Entities.INV.Store Store { get; set; }

        [ForeignKey("ItemCardCode")]
        public virtual DAL.ERP.Entities.INV.ItemCard ItemCard { get; set; }

        [ForeignKey("ItemUnitCode")]
        public virtual DAL.ERP.Entities.INV.ItemUnit ItemUnit { get; set; }

        /// <summary>
        /// One [ForeignKey] per tax slot keeps the five TaxesType relationships distinct.
        /// </summary>
        [ForeignKey("Tax1TypeCode")]
        public virtual DAL.ERP.Entities.GL.TaxesType Tax1Type { get; set; }

        [ForeignKey("Tax2TypeCode")]
        public virtual DAL.ERP.Entities.GL.TaxesType Tax2Type { get; set; }

        [ForeignKey("Tax3TypeCode")]
        public virtual DAL.ERP.Entities.GL.TaxesType Tax3Type { get; set; }

        [ForeignKey("Tax4TypeCode")]
        public virtual DAL.ERP.Entities.GL.TaxesType Tax4Type { get; set; }

        [ForeignKey("Tax5TypeCode")]
        public virtual DAL.ERP.Entities.GL.TaxesType Tax5Type { get; set; }
    }
}

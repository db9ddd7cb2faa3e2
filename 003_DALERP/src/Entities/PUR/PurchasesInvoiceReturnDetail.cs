/*
 * One line of a purchase invoice return: store, cost center, item card and unit, quantity and
 * count, unit price, discounts, five tax rate and value pairs, line total and notes. It attaches
 * to its PurchasesInvoiceReturn through PurchasesInvoiceReturnCode. It mirrors
 * PurchasesInvoiceDetail field for field, except that it has no AdditionalCosts.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.PUR
{
    public class PurchasesInvoiceReturnDetail : ITenantEntity
    {

        public int PurchasesInvoiceReturnDetailCode { get; set; }
        /// <summary>
        /// A required key to the return header; nothing links this line back to a specific invoice
        /// detail line.
        /// </summary>
        public int PurchasesInvoiceReturnCode { get; set; }
        /// <summary>
        /// Store and cost center are set per line, and both are required.
        /// </summary>
        public int CostCenterChartCode { get; set; }
        public int StoreCode { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        public decimal Quantity { get; set; }
        public decimal Count { get; set; }
        public decimal UnitPrice { get; set; }

        /// <summary>
        /// The discount fields are stored values; this class does not compute QuantityPrice or
        /// TotalPrice from them.
        /// </summary>
        public decimal DiscountRate { get; set; }
        public decimal UnitDiscountValue { get; set; }
        public decimal QuantityDiscountValue { get; set; }
        public decimal QuantityPrice { get; set; }

        /// <summary>
        /// Tax slot 1 is required and slots 2 to 5 are nullable; each rate and value decimal
        /// defaults to 0 when unset.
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
        public decimal TotalPrice { get; set;}
        /// <summary>
        /// Notes is the only nullable column that is not a key.
        /// </summary>
        public string? Notes { get; set; }

        [ForeignKey("PurchasesInvoiceReturnCode")]
        public virtual PurchasesInvoiceReturn PurchasesInvoiceReturn { get; set; }

        [ForeignKey("CostCenterChartCode")]
        public virtual DAL.ERP.Entities.GL.CostCenterChart CostCenterChart { get; set; }

        [ForeignKey("StoreCode")]
        public virtual DAL.ERP.Entities.INV.Store Store { get; set; }

        [ForeignKey("ItemCardCode")]
        public virtual DAL.ERP.Entities.INV.ItemCard ItemCard { get; set; }

        [ForeignKey("ItemUnitCode")]
        public virtual DAL.ERP.Entities.INV.ItemUnit ItemUnit { get; set; }


        /// <summary>
        /// One [ForeignKey] per slot keeps the five TaxesType relationships separate.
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

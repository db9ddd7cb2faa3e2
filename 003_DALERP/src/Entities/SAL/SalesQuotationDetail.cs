/*
 * One quoted line under a SalesQuotation: item card, unit, quantity, unit price and a stored
 * total. Each of its three keys is a required int.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.SAL
{
    public class SalesQuotationDetail : ITenantEntity
    {
        public int SalesQuotationDetailCode { get; set;}
        public int SalesQuotationCode { get; set;}
        public int ItemCardCode { get; set;}
        public int ItemUnitCode { get; set;}
        public decimal Quantity { get; set;}
        public decimal UnitPrice { get; set;}
        /// <summary>
        /// Stored as given; nothing here multiplies Quantity by UnitPrice.
        /// </summary>
        public decimal TotalPrice { get; set; }

        [ForeignKey("ItemCardCode")]
        public virtual DAL.ERP.Entities.INV.ItemCard ItemCard { get; set; }

        [ForeignKey("ItemUnitCode")]
        public virtual DAL.ERP.Entities.INV.ItemUnit ItemUnit { get; set; }

        [ForeignKey("SalesQuotationCode")]
        public virtual SalesQuotation SalesQuotation { get; set; }
    }
}

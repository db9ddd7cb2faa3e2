/*
 * One quoted line under a PurchasesQuotation: item card, unit, quantity, unit price and a stored
 * total.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.PUR
{
    public class PurchasesQuotationDetail : ITenantEntity
    {

        public int PurchasesQuotationDetailCode { get; set; }
        public int PurchasesQuotationCode { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set;}
        public decimal Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        

        /// <summary>
        /// TotalPrice is stored as given; nothing here multiplies Quantity by UnitPrice.
        /// </summary>
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// The blank line does not detach this attribute from the ItemCard navigation.
        /// </summary>
        [ForeignKey("ItemCardCode")]

        public virtual DAL.ERP.Entities.INV.ItemCard ItemCard { get; set; }

        [ForeignKey("ItemUnitCode")]
        public virtual DAL.ERP.Entities.INV.ItemUnit ItemUnit { get; set; }

        [ForeignKey("PurchasesQuotationCode")]
        public virtual PurchasesQuotation PurchasesQuotation { get; set; }
    }
}

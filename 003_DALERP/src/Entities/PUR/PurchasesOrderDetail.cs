/*
 * One line of a purchase order: item card and unit, quantity, unit price and a stored total. It
 * also has its own status with an optional date, StatusBy and comment.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.PUR
{
    public class PurchasesOrderDetail : ITenantEntity
    {
        public int PurchasesOrderDetailCode { get; set; }
        public int PurchasesOrderCode { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal TotalPrice { get; set; }
        /// <summary>
        /// Each line keeps its own status, separate from the order header's Status.
        /// </summary>
        public byte Status { get; set; }
        public DateTime? StatusDate { get; set; }
        public int? StatusBy { get; set; }
        public string? StatusComment { get; set; }

        /// <summary>
        /// The blank line after the attribute does not detach it from the ItemCard navigation.
        /// </summary>
        [ForeignKey("ItemCardCode")]

        public virtual DAL.ERP.Entities.INV.ItemCard ItemCard { get; set; }

        [ForeignKey("ItemUnitCode")]
        public virtual DAL.ERP.Entities.INV.ItemUnit ItemUnit { get; set; }

        [ForeignKey("PurchasesOrderCode")]
        public virtual PurchasesOrder PurchasesOrder { get; set; }
    }
}

/*
 * One line of a sales order: item card, unit, quantity, unit price and a stored total, tied to its
 * SalesOrder by a required key.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.SAL
{
    public class SalesOrderDetail : ITenantEntity
    {
        public int SalesOrderDetailCode { get; set; }
        public int SalesOrderCode { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal TotalPrice { get; set; }

        /// <summary>
        /// The blank line after the attribute does not detach it from the ItemCard navigation.
        /// </summary>
        [ForeignKey("ItemCardCode")]

        public virtual DAL.ERP.Entities.INV.ItemCard ItemCard { get; set; }

        [ForeignKey("ItemUnitCode")]
        public virtual DAL.ERP.Entities.INV.ItemUnit ItemUnit { get; set; }

        [ForeignKey("SalesOrderCode")]
        public virtual SalesOrder SalesOrder { get; set; }
    }
}

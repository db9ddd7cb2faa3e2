/*
 * One component row under a BillMaterial: an item card, a unit and a double quantity, attached to
 * its header through BillMaterialCode, which the BillMaterialItemContent collection on
 * BillMaterial reads back.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.INV
{
    public class BillMaterialItemContent : ITenantEntity
    {
        public int BillMaterialItemContentCode { get; set; }

        public int BillMaterialCode { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        public double Quantity { get; set; }

        [ForeignKey("ItemCardCode")]
        public virtual ItemCard ItemCard { get; set; }

        [ForeignKey("ItemUnitCode")]
        public virtual ItemUnit ItemUnit { get; set; }

        [ForeignKey("BillMaterialCode")]
        public virtual BillMaterial BillMaterial { get; set; }
    }
}

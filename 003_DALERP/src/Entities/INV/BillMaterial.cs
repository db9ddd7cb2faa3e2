/*
 * Holds a header record for one item card with a double quantity and a unit, linked to a recipe.
 * Its component rows live in BillMaterialItemContent, and each [ForeignKey] ties a navigation to
 * its int code column.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.INV
{
    public class BillMaterial : ITenantEntity
    {
        public int BillMaterialCode { get; set; }
        public int SerialNo { get; set; }
        public DateTime Date { get; set; }
        public int ItemCardCode { get; set; }
        public double Quantity { get; set; }
        public int ItemUnitCode { get; set; }
        public int RecipeCode { get; set; }
        public bool IsActive { get; set; }
        public virtual CreateModify Audit { get; set; }

        public virtual ICollection<BillMaterialItemContent> BillMaterialItemContent { get; set; }

        [ForeignKey("RecipeCode")]
        public virtual Recipe Recipe { get; set; }

        [ForeignKey("ItemCardCode")]
        public virtual ItemCard ItemCard { get; set; }

        [ForeignKey("ItemUnitCode")]
        public virtual ItemUnit ItemUnit { get; set; }

        /// <summary>
        /// Creates Audit up front, so a new instance never starts with a null Audit.
        /// </summary>
        public BillMaterial()
        {
            Audit = new CreateModify();
        }
    }
}

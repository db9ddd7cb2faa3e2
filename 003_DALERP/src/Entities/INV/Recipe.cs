/*
 * A named recipe whose code is a nullable int, listing the bills of material that refer to it.
 */
using System.Collections.Generic;

namespace DAL.ERP.Entities.INV
{
    public class Recipe
    {
        public int? RecipeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }

        public virtual ICollection<BillMaterial> BillMaterial { get; set; }
    }
}

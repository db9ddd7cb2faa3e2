/*
 * Defines a named item category, in English and Arabic, that many item cards refer to; the
 * constructor creates Audit so it is never null at first.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.INV
{
    public class ItemCategory
    {
        public int ItemCategoryCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public virtual CreateModify Audit { get; set; }

        public virtual ICollection<ItemCard> ItemCard { get; set; }

        public ItemCategory()
        {
            Audit = new CreateModify(); 
        }
    }
}

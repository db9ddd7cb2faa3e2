/*
 * Defines a named item group that item cards refer to, with a nullable ParentId that has no
 * navigation property; the constructor creates Audit so it starts non-null.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.INV
{
    public class ItemGroup
    {
        public int ItemGroupCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? ParentId { get; set; }
        public virtual CreateModify Audit { get; set; }
        public virtual ICollection<ItemCard> ItemCard { get; set; }
 
        public ItemGroup()
        {
            Audit = new CreateModify(); 
        }
    }
}

/*
 * A named item nature, in English and Arabic, that lists its item cards; unlike its sibling
 * entities it carries no Audit.
 */
using System.Collections.Generic;

namespace DAL.ERP.Entities.INV
{
    public class NatureItem
    {
        public int NatureItemCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }

        public virtual ICollection<ItemCard> ItemCard { get; set; }

    }
}

/*
 * Pairs an item card with an alternative item card by code; only the first of the two has a
 * navigation property.
 */
namespace DAL.ERP.Entities.INV
{
    public class ItemCardAlternative
    {
        public int ItemCardAlternativeCode { get; set; }
        public int ItemCardCode { get; set; }
        public int AlternativeItemCardCode { get; set; }

        public virtual ItemCard ItemCard { get; set; }
    }
}

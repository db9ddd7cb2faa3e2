/*
 * Links an item card to another item card that can serve as its alternative.
 */
namespace Models.ERP.INV
{
    public class ItemCardAlternativeDto
    {
        public int ItemCardAlternativeCode { get; set; }
        public int ItemCardCode { get; set; }
        public int AlternativeItemCardCode { get; set; }
    }
}

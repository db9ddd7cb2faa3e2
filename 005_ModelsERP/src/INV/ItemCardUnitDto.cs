/*
 * Joins an item card to one unit. It holds a default-unit flag, a factor, purchase and sell prices
 * and the unit's own details.
 */
namespace Models.ERP.INV
{
    public class ItemCardUnitDto
    {
        public int ItemCardUnitCode { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        public bool IsDefault { get; set; }
        public double Factor { get; set; }
        public double PurchasePrice { get; set; }
        public double SellPrice { get; set; }
        public ItemUnitDto ItemUnit { get; set; }
    }
}

/*
 * Assigns a unit to an item card with a factor, a default flag, and purchase and sell prices; the
 * class itself checks no range or uniqueness on these values.
 */
namespace DAL.ERP.Entities.INV
{
    public class ItemCardUnit
    {
        public int ItemCardUnitCode { get; set; }

        public int ItemCardCode { get; set; }

        public int ItemUnitCode { get; set; }

        public bool IsDefault { get; set; }

        public double Factor { get; set; }

        public double PurchasePrice { get; set; }

        public double SellPrice { get; set; } 

        public virtual ItemCard ItemCard { get; set; }

        public virtual ItemUnit ItemUnit { get; set; }
    }
}

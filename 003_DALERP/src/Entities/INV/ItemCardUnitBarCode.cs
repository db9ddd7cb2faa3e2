/*
 * Stores a barcode string for one item card and unit pair, keyed by its own id, with navigation
 * properties to both.
 */
namespace DAL.ERP.Entities.INV
{
    public class ItemCardUnitBarCode
    {
        public int  ItemCardUnitBarCodeId { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        public string BarCode { get; set; }

        public virtual ItemCard ItemCard { get; set; }
        public virtual ItemUnit ItemUnit { get; set; }
    }
}

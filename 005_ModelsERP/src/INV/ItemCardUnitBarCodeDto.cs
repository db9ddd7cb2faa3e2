/*
 * Attaches one barcode string to a given unit of a given item card.
 */
namespace Models.ERP.INV
{
    public class ItemCardUnitBarCodeDto
    {
        public int ItemCardUnitBarCodeId { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        public string BarCode { get; set; }
    }
}

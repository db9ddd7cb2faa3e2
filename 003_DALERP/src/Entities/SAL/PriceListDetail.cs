/*
 * One price for one item in one unit within one price list, keyed by the three codes. Unlike the
 * other audited entities in these files, its Audit is a Creation record rather than CreateModify.
 */
using DAL.ERP.Entities.INV;
using SharedKernel.Global.Entities;
namespace DAL.ERP.Entities.SAL
{
    public class PriceListDetail
    {
        public int PriceListDetailCode { get; set; }
        public int PriceListCode { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        public decimal Price { get; set; }


       
        // Navigation properties 
        public virtual PriceList PriceList { get; set; }
        public virtual DAL.ERP.Entities.INV.ItemCard ItemCard { get; set; }
        public virtual DAL.ERP.Entities.INV.ItemUnit ItemUnit { get; set; }
        public virtual Creation Audit { get; set; }

    }
}

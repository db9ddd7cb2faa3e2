/*
 * Holds one stocktaking line for an item and unit: the recorded book balance, the counted actual
 * balance, their difference, an optional expiry date and links back to the master and to list
 * views of the item and unit.
 */
using System;

namespace Models.ERP.INV
{
    public class StocktakingDetailDto
    {
        public int StocktakingDetailCode { get; set; }
        public int StocktakingMasterCode { get; set; }
        public int ItemCode { get; set; }
        public int UnitCode { get; set; }
        public double BookBalance { get; set; }
        public double ActualBalance { get; set; }
        /// <summary>
        /// Difference is stored as its own value, and nothing here derives it from BookBalance and
        /// ActualBalance.
        /// </summary>
        public double Difference { get; set; }
        public DateTime? ExpireDate { get; set; }
        public StocktakingMasterDto StocktakingMaster { get; set; }
        public ItemCardListDto? Item { get; set; }
        public ItemUnitListDto? Unit { get; set; }
    }
}

/*
 * One counted line of a stocktaking, holding the book balance and actual balance for an item and
 * unit, with an optional expiry date.
 */
using DAL.ERP.Entities.INV;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.INV
{
    /// <summary>
    /// Maps to StocktakingDetail in the Inv schema, and MasterTableAttribute names
    /// StocktakingMaster in Inv as its parent table.
    /// </summary>
    [Table("StocktakingDetail", Schema = "Inv")]
    [MasterTable("StocktakingMaster", "Inv")]
    public class StocktakingDetail
    {
        #region Columns
        public int StocktakingDetailCode { get; set; }
        public int StocktakingMasterCode { get; set; }
        public int ItemCode { get; set; }
        public int UnitCode { get; set; }
        public double BookBalance { get; set; }
        public double ActualBalance { get; set; }
        /// <summary>
        /// Difference is stored as its own column; this class does not compute it from the two
        /// balances.
        /// </summary>
        public double Difference { get; set; }
        public DateTime? ExpireDate { get; set; }

        #endregion

        public virtual StocktakingMaster StocktakingMaster { get; set; }
        public virtual ItemCard Item { get; set; }
        public virtual ItemUnit Unit { get; set; }
    }
}

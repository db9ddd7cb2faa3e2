/*
 * Heads a stocktaking for one store on one date, and holds its detail lines and the store
 * transaction headers that point back to it through StocktakingMasterCode.
 */
using SharedKernel.Global.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.INV
{
    [Table("StocktakingMaster", Schema = "Inv")]
    public class StocktakingMaster
    {
        #region Columns

        public int StocktakingMasterCode { get; set; }
        public int StoreCode { get; set; }
        public DateTime StocktakingDate { get; set; }

        #endregion


        /// <summary>
        /// Uses the Creation audit type rather than CreateModify; the constructor creates it so it
        /// is never null at first.
        /// </summary>
        public virtual Creation Audit { get; set; }
        public virtual Store Store { get; set; }
        public virtual ICollection<StoreTransactionMaster> StoreTransactionMasters { get; set; }
        public virtual ICollection<StocktakingDetail> StocktakingDetails { get; set; }

        public StocktakingMaster()
        {
            Audit = new Creation();
        }
    }
}

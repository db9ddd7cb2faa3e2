/*
 * Holds a stocktaking header for one store on one date. It carries the store name, creation audit
 * data and optional lists of store transactions and detail lines.
 */
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;

namespace Models.ERP.INV
{
    public class StocktakingMasterDto
    {
        public int? StocktakingMasterCode { get; set; }
        public int StoreCode { get; set; }
        public DateTime StocktakingDate { get; set; }
        public string? StoreName { get; set; }
        /// <summary>
        /// No constructor creates Audit, so it stays null until a caller assigns it.
        /// </summary>
        public CreationDto Audit { get; set; }
        public List<StoreTransactionMasterDto>? StoreTransactionMasters { get; set; }
        public List<StocktakingDetailDto>? StocktakingDetails { get; set; }

    }
}

/*
 * Filters stocktaking searches by an optional store and a single optional date.
 */
using SharedKernel.Global.Dto;
using System;

namespace DAL.ERP.Model
{
    public class SearchStocktakingModel : QuickSearchDto
    {
        public int? SrchStoreCode { get; set; }
        public DateTime? SrchStocktakingDate { get; set; }
    }
}

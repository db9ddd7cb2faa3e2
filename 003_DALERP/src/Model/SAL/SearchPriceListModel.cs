/*
 * Nullable filters for price list searches by item, unit and list code, plus a From/To price
 * range.
 */
using SharedKernel.Global.Dto;

namespace DAL.ERP.Model.SAL
{
    public class SearchPriceListModel : QuickSearchDto
    {
        public int? SrchItemCardCode { get; set; }

        public int? SrchItemUnitCode { get; set; }

        public int? SrchPriceListCode { get; set; }

        public decimal? SrchFromPrice { get; set; }

        public decimal? SrchToPrice { get; set; }

    }
}

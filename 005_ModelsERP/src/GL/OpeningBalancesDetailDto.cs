/*
 * One opening balance line: a category data entry with an optional cost center, debit, credit and
 * descriptions.
 */
using SharedKernel.Global.Dto;

namespace Models.ERP.GL
{
    public class OpeningBalancesDetailDto
    {
        public int? OpeningBalancesDetailCode { get; set; }
        public int OpeningBalanceCode { get; set; }
        public int AccountsChartCategoryDataCode { get; set; }
        public string AccountsChartCategoryDataName { get; set; }
        public int? CostCenterChartCode { get; set; }
        /// <summary>
        /// Typed double?, unlike the decimal? journal line amounts, so moving values between them
        /// needs an explicit cast.
        /// </summary>
        public double? Debit { get; set; }
        public double? Credit { get; set; }
        public string DescriptionAr { get; set; }
        public string DescriptionEn { get; set; }

        public CostCenterChartDto CostCenterChart { get; set; }

    }
}

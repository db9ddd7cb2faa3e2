/*
 * Carries one chart-of-accounts row for a grid: the account's scalar fields, most marked
 * AllowCopy, plus its audit data and navigation objects for the parent account, follow list, cost
 * center status and cost center chart. ParentId and the other codes are plain keys, and the
 * matching navigation objects hold the related rows; each of those objects is nullable.
 */
using FluentValidation;
using Models.ERP.Common;
using Models.ERP.Resource;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;

namespace Models.ERP.GL
{
    public class AccountsChartGridDto
    {
        [AllowCopy]
        public int? AccountsChartCode { get; set; }

        [AllowCopy]
        public string? SerialNo { get; set; }

        [AllowCopy]
        public string? Name { get; set; }

        [AllowCopy]
        public string? Arabic_Name { get; set; }

        [AllowCopy]
        public int? ParentId { get; set; }

        [AllowCopy]
        public int FollowListCode { get; set; }

        [AllowCopy]
        public int CostCenterStatusCode { get; set; }

        [AllowCopy]
        public int? CostCenterChartCode { get; set; }

        [AllowCopy]
        public bool IsVisible { get; set; }

        [AllowCopy]
        public bool IsMain { get; set; }

        [AllowCopy]
        public bool IsRelatedToTaxes { get; set; }

        [AllowCopy]
        public int? AccountsChartLevelCode { get; set; }

        [AllowCopy]
        public string? AccountsChartLevelName { get; set; }

        [AllowCopy]
        public int? CategoryCode { get; set; }

        public CreateModifyDto? Audit { get; set; }

        /// <summary>
        /// ParentNavigation uses the lighter AccountsChartListDto, so the parent carries only its
        /// code, serial, names and cost center status.
        /// </summary>
        public AccountsChartListDto? ParentNavigation { get; set; }

        public FollowListDto? FollowListNavigation { get; set; }

        public CostCenterStatusDto? CostCenterStatusNavigation { get; set; }

        public CostCenterChartListDto? CostCenterChartNavigation { get; set; }

        /// <summary>
        /// IsAddAllowed carries no AllowCopy marker, unlike the account fields above.
        /// </summary>
        public bool IsAddAllowed { get; set; }
    }
}

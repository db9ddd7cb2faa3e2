/*
 * Defines the full chart-of-accounts edit model and the rows that link an account to tax types.
 * AccountsChartDto carries the account's scalar fields and audit data, a list of
 * AccountChartTaxesTypeDto rows, and collections of persons and person groups. Each
 * AccountChartTaxesTypeDto refers back to its account through AccountsChartCode.
 */
using FluentValidation;
using Models.ERP.Common;
using Models.ERP.Resource;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;

namespace Models.ERP.GL
{
    /// <summary>
    /// One account-to-tax-type link; the link code and the account code are nullable, while
    /// TaxesTypeCode is a non-nullable int that defaults to 0.
    /// </summary>
    public class AccountChartTaxesTypeDto
    {
        public int? AccountChartTaxesTypeCode { get; set; }

        public int? AccountsChartCode { get; set; }

        public int TaxesTypeCode { get; set; }

    }

    public class AccountsChartDto
    {
        /// <summary>
        /// Unlike the fields below, the key has no AllowCopy or TrimValue marker.
        /// </summary>
        public int? AccountsChartCode { get; set; }

        [TrimValue("SerialNo")]
        [AllowCopy]
        public string? SerialNo { get; set; }

        [TrimValue("Name")]
        [AllowCopy]
        public string? Name { get; set; }

        [TrimValue("Arabic_Name")]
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
        public int? AccountsChartLevelCode { get; set; }

        [AllowCopy]
        public string? AccountsChartLevelName { get; set; }

        [AllowCopy]
        public bool IsRelatedToTaxes { get; set; }

        [AllowCopy]
        public int? CategoryCode { get; set; }

        public CreateModifyDto? Audit { get; set; }

        public List<AccountChartTaxesTypeDto>? AccountChartTaxesTypeNavigation { get; set; }

        public ICollection<PersonDto>? Person { get; set; }

        public ICollection<PersonDto>? PersonAdvancePayments { get; set; }

        public ICollection<PersonGroupDto>? PersonGroup { get; set; }

    }
}

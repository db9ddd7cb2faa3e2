/*
 * Defines the store edit DTO and its FluentValidation validator. A store has English and Arabic
 * names and addresses, a responsible person, and an optional parent store. It links to a cost
 * center, a ledger account and a financial branch, each as a code plus an optional navigation
 * object. The validator requires both names and the cost center and ledger account codes; the
 * parent and the financial branch stay optional.
 */
using Models.ERP.GL;
using SharedKernel.ERP.Common.Models;
using FluentValidation;
using SharedKernel.Global.Dto;
using Models.ERP.Resource;

namespace Models.ERP.INV
{
    public class StoreDto
    {
        [AllowCopy]
        public int? StoreCode { get; set; }

        [AllowCopy]
        public string? StoreSerial { get; set; }

        /// <summary>
        /// Name and Arabic_Name keep explicit backing fields, but their accessors store and return
        /// the value unchanged, so no trimming happens in the property itself.
        /// </summary>
        private string? name;

        [TrimValue("Name")]
        [AllowCopy]
        public string? Name
        {
            get => name;
            set => name = value;
        }

        private string? arabic_Name;

        [TrimValue("Arabic_Name")]
        [AllowCopy]
        public string? Arabic_Name
        {
            get => arabic_Name;
            set => arabic_Name = value;
        }

        [AllowCopy]
        public string? AddressEn { get; set; }

        [AllowCopy]
        public string? AddressAr { get; set; }

        [AllowCopy]
        public string? ResponsiblePerson { get; set; }

        [AllowCopy]
        public int? ParentId { get; set; }

        [AllowCopy]
        public int? CostCenterChartCode { get; set; }

        [AllowCopy]
        public int? AccountsChartCode { get; set; }

        [AllowCopy]
        public int? FinancialBranchCode { get; set; }

        public CreateModifyDto? Audit { get; set; }

        // Navigation properties
        public FinancialBranchDto? FinancialBranch { get; set; }

        public AccountsChartDto? AccountsChart { get; set; }

        public CostCenterChartDto? CostCenterChart { get; set; }

        /// <summary>
        /// Audit is created here, so a new store does not start with a null Audit.
        /// </summary>
        public StoreDto()
        {
            Audit = new CreateModifyDto();
        }

    }

    public class StoreValidator : AbstractValidator<StoreDto>
    {
        public StoreValidator()
        {
            // The 250-character limit is a literal here, while BankValidator reads its limits from
            // PropertiesLengthFields.
            RuleFor(x => x.Name).NotNull().NotEmpty().WithMessage(INVCommonRes.NameRequired).Length(0, 250).WithMessage(INVCommonRes.NameExceededMaxLength);
            RuleFor(x => x.Arabic_Name).NotNull().NotEmpty().WithMessage(INVCommonRes.Arabic_NameRequired).Length(0, 250).WithMessage(INVCommonRes.Arabic_NameExceededMaxLength);
            RuleFor(x => x.CostCenterChartCode).NotNull().WithMessage(INVCommonRes.MsgCostCenterRequired);
            RuleFor(x => x.AccountsChartCode).NotNull().WithMessage(INVCommonRes.MsgAccountsChartRequired);
        }
    }
}

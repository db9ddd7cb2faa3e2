/*
 * Defines an inventory transaction type, its FluentValidation validator, and the per-user
 * privilege row for a type. TransactionTypeDto holds the names, the indicator type, the
 * shown-price setting, several flags and a display color. The validator checks the names, then
 * checks IndicatorType and ShownPrice against the members of the IndicatorType and
 * ShownStockRequsetPriceType enums. TransactionTypeUserPrivilegeDto ties a security user to a type
 * with its own IsSelected, ViewPrice and CanEdit flags.
 */
using FluentValidation;
using Models.ERP.Common;
using Models.ERP.Project;
using Models.ERP.Resource;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;

namespace Models.ERP.INV
{
    public class TransactionTypeDto
    {
        public int? TransactionTypeCode { get; set; }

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

        /// <summary>
        /// IndicatorType and ShownPrice are bytes, and the validator accepts only values that equal
        /// a member of their enums.
        /// </summary>
        public byte IndicatorType { get; set; }

        public bool IsPredefined { get; set; }

        public byte ShownPrice { get; set; }

        /// <summary>
        /// IsSelected, ViewPrice and CanEdit also appear on TransactionTypeUserPrivilegeDto, which
        /// carries them per security user.
        /// </summary>
        public bool IsSelected { get; set; }

        public bool IsMakeJournalEntry { get; set; }

        public bool IsAllowToRepeatItemCard { get; set; }

        public bool IsNeedApprove { get; set; }

        public bool ViewPrice { get; set; }

        public bool CanEdit { get; set; }

        [TrimValue("Color")]
        [AllowCopy]
        public string? Color { get; set; }

        public CreateModifyDto? Audit { get; set; }

        public TransactionTypeDto()
        {
            Audit = new CreateModifyDto();
        }
    }

    public class TransactionTypeValidator : AbstractValidator<TransactionTypeDto>
    {
        public TransactionTypeValidator()
        {
            // GetValues runs once per validator instance, but the Cast is deferred, so each
            // Contains call enumerates the value array again. For example, an IndicatorType of 3
            // passes only if some IndicatorType member has the value 3.
            IEnumerable<int> shownPriceTypeList = Enum.GetValues(typeof( ShownStockRequsetPriceType)).Cast<int>();
            IEnumerable<int> indicatorTypeList = Enum.GetValues(typeof(IndicatorType)).Cast<int>();
            RuleFor(x => x.Name).NotNull().NotEmpty().WithMessage(INVCommonRes.NameRequired).Length(0, 250).WithMessage(INVCommonRes.NameExceededMaxLength);
            RuleFor(x => x.Arabic_Name).NotNull().NotEmpty().WithMessage(INVCommonRes.Arabic_NameRequired).Length(0, 250).WithMessage(INVCommonRes.Arabic_NameExceededMaxLength);
            RuleFor(x => x.IndicatorType).NotNull().Must(x => indicatorTypeList.Contains(x)).WithMessage(INVCommonRes.TransactionTypeIndicatorTypeInvalid);
            // ShownPrice must match a defined ShownStockRequsetPriceType value. A default of 0
            // passes only if the enum defines 0.
            RuleFor(x => x.ShownPrice).NotNull().Must(x => shownPriceTypeList.Contains(x)).WithMessage(INVCommonRes.MsgShownPriceInvalid);
        }
    }

    public class TransactionTypeUserPrivilegeDto
    {
        [AllowCopy]
        public int TransactionTypeUserPrivilegeCode { get; set; }

        [AllowCopy]
        public int TransactionTypeCode { get; set; }

        [AllowCopy]
        public int SecurityUserCode { get; set; }

        [AllowCopy]
        public bool IsSelected { get; set; }

        [AllowCopy]
        public bool ViewPrice { get; set; }

        [AllowCopy]
        public bool CanEdit { get; set; }

        /// <summary>
        /// The nested TransactionTypeDto is marked AllowCopy, unlike the nested objects in the
        /// other DTOs here.
        /// </summary>
        [AllowCopy]
        public TransactionTypeDto? TransactionType { get; set; }

        public CreateModifyDto? Audit { get; set; }

        public TransactionTypeUserPrivilegeDto()
        {
            Audit = new CreateModifyDto();
        }
    }
}

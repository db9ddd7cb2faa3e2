/*
 * Holds the list view of a financial branch and the validation rules for branch input. The
 * validator works on FinancialBranchDto, not on the list DTO declared here. It requires Name,
 * Arabic_Name and BranchSerial and caps their lengths.
 */
using FluentValidation;
using Models.ERP.Resource;
using SharedKernel.ERP.FluentValidation;

namespace Models.ERP.INV
{
    public class FinancialBranchListDto
    {
        public int? FinancialBranchCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string BranchSerial { get; set; }

    }

    public class FinancialBranchValidator : AbstractValidator<FinancialBranchDto>
    {
        public FinancialBranchValidator()
        {
            // WithMessage applies only to the rule just before it, so a failed NotNull reports the
            // library's default message and only NotEmpty reports NameRequired. Length(0, 250)
            // allows at most 250 characters.
            RuleFor(x => x.Name).NotNull().NotEmpty().WithMessage(INVCommonRes.NameRequired).Length(0, 250).WithMessage(INVCommonRes.NameExceededMaxLength);
            RuleFor(x => x.Arabic_Name).NotNull().NotEmpty().WithMessage(INVCommonRes.Arabic_NameRequired).Length(0, 250).WithMessage(INVCommonRes.Arabic_NameExceededMaxLength);
            RuleFor(x => x.BranchSerial).NotNull().NotEmpty().WithMessage(INVCommonRes.BranchSerialRequired).Length(0, 50).WithMessage(INVCommonRes.BranchSerialExceededMaxLength);
        }



    }

}

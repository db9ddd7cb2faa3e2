/*
 * Checks a safe's English and Arabic names and its overdraft value with FluentValidation, taking
 * the name length limits from PropertiesLengthFields rather than from fixed numbers.
 */
using SharedKernel.Global.Dto;
using FluentValidation;
using Models.ERP.Resource;
using SharedKernel.ERP;

namespace Models.ERP.GL
{
    public class SafeValidator : AbstractValidator<SafeDto>
    {
        public SafeValidator()
        {
            // Length(0, max) is inclusive at both ends, so a name of exactly NameMaxLength
            // characters passes; empty names are caught earlier by NotEmpty.
            RuleFor(x => x.Name)
                .NotNull()
                .NotEmpty().WithMessage(INVCommonRes.NameRequired)
                .Length(0, PropertiesLengthFields.NameMaxLength).WithMessage(INVCommonRes.NameExceededMaxLength);
            RuleFor(x => x.Arabic_Name)
                .NotNull()
                .NotEmpty().WithMessage(INVCommonRes.Arabic_NameRequired)
                .Length(0, PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(INVCommonRes.Arabic_NameExceededMaxLength);

            // InclusiveBetween(0, double.MaxValue) allows zero, so an overdraft of exactly 0 passes
            // and only a negative value fails.
            RuleFor(x => x.OverDraftValue)
                .NotNull()
                .InclusiveBetween(0, double.MaxValue).WithMessage(INVCommonRes.OverDraftValueNotValid);
        }
    }
}

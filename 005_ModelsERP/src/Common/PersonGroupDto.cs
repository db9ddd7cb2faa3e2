/*
 * Describes a person group linked to a chart of accounts entry, and checks its English and Arabic
 * names with FluentValidation before use.
 */
using SharedKernel.Global.Dto;
using FluentValidation;
using Models.ERP.GL;
using Models.ERP.Resource;
using SharedKernel.ERP;

namespace Models.ERP.Common
{
    public class PersonGroupDto
    {
        public int? PersonGroupCode { get; set; }
        public string? Name { get; set; }

        public string? Arabic_Name { get; set; }

        public int RowType { get; set; }

        /// <summary>
        /// Nullable, so a group can exist with no linked account code; AccountsChart carries the
        /// linked record when it is filled.
        /// </summary>
        public int? AccountsChartCode { get; set; }


        // navigation properties
        public AccountsChartDto? AccountsChart { get; set; }
        //user audit
        public CreateModifyDto? Audit { get; set; } = new();
    }

    public class PersonGroupValidator : AbstractValidator<PersonGroupDto>
    {
        public PersonGroupValidator()
        {
            // WithMessage applies only to the step right before it, so NotNull keeps the library's
            // default message while NotEmpty and Length use the resource texts.
            RuleFor(x => x.Name)
                .NotNull()
                .NotEmpty().WithMessage(INVCommonRes.NameRequired)
                .Length(0, 250).WithMessage(INVCommonRes.NameExceededMaxLength);

            RuleFor(x => x.Arabic_Name)
                .NotNull()
                .NotEmpty().WithMessage(INVCommonRes.Arabic_NameRequired)
                .Length(0, 250).WithMessage(INVCommonRes.Arabic_NameExceededMaxLength);
        }
    }
}

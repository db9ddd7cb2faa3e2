/*
 * Describes a person with its group, account codes and contact rows, and checks the names before
 * use. PersonContactDataDto rows point back to a person through PersonCode, and PersonValidator
 * applies FluentValidation rules to the two name fields of PersonDto.
 */
using SharedKernel.Global.Dto;
using FluentValidation;
using Models.ERP.GL;
using Models.ERP.Resource;
using SharedKernel.ERP;

namespace Models.ERP.Common
{

    /// <summary>
    /// Person Detail contact results;
    /// </summary>
    public class PersonContactDataDto
    {
        public int PersonContactDataCode { get; set; }
        /// <summary>
        /// Matches PersonDto.PersonCode, which is nullable there while this side is a plain int.
        /// </summary>
        public int PersonCode { get; set; }
        public string? ResponsiblePersonName { get; set; }
        public string? Phone1 { get; set; }
        public string? Phone2 { get; set; }
        public string? Email { get; set; }
        public string? Fax { get; set; }
        public string? Position { get; set; }
    }

    /// <summary>
    /// Person Data Transfer object
    /// </summary>
    public class PersonDto
    {
        public int? PersonCode { get; set; }
        public string? PersonSerial { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public string? TaxIdNo { get; set; }
        public string? TaxFileNo { get; set; }
        public int PersonGroupCode { get; set; }
        public bool IsActive { get; set; }
        public int? AccountsChartCode { get; set; }
        public int RowType { get; set; }
        public int? AdvancePaymentsAccountChartCode { get; set; }

        // navigation property
        public PersonGroupDto? PersonGroup { get; set; }
        /// <summary>
        /// Audit and PersonContactData start as empty objects, so a freshly built PersonDto has
        /// neither one null unless a caller sets it to null.
        /// </summary>
        public SharedKernel.Global.Dto.CreateModifyDto? Audit { get; set; } = new();
        public List<PersonContactDataDto>? PersonContactData { get; set; } = new List<PersonContactDataDto>();
    }

    public class PersonValidator : AbstractValidator<PersonDto>
    {
        public PersonValidator()
        {
            // Name must be non-null, not empty or whitespace, and at most 250 characters;
            // Length(0, 250) counts inclusively, so exactly 250 passes and 251 fails.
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

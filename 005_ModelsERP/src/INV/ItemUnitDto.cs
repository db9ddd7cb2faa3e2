/*
 * Describes a unit of measure in two forms, an edit DTO with audit data and a list DTO with only
 * the code and names. The validator requires both names, each at most 250 characters.
 */
using FluentValidation;
using Models.ERP.Resource;
using SharedKernel.ERP.FluentValidation;
using SharedKernel.Global.Dto;

namespace Models.ERP.INV
{
    public class ItemUnitDto
    {
        public int? ItemUnitCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public CreateModifyDto Audit { get; set; }
        /// <summary>
        /// Audit is initialised here so a default-constructed unit has a non-null audit object.
        /// </summary>
        public ItemUnitDto()
        {
            Audit = new CreateModifyDto();
        }
    }

    public class ItemUnitListDto
    {
        public int? ItemUnitCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }

    }
    
    public class ItemUnitValidator : AbstractValidator<ItemUnitDto>
    {
        public ItemUnitValidator()
        {
            // WithMessage binds to NotEmpty and to Length only, so NotNull reports the default
            // text.
            RuleFor(x => x.Name).NotNull().NotEmpty().WithMessage(INVCommonRes.NameRequired).Length(0, 250).WithMessage(INVCommonRes.NameExceededMaxLength);
            RuleFor(x => x.Arabic_Name).NotNull().NotEmpty().WithMessage(INVCommonRes.Arabic_NameRequired).Length(0, 250).WithMessage(INVCommonRes.Arabic_NameExceededMaxLength);
        }
    }
}

/*
 * Describes an item group in two forms: an edit DTO and a shorter list DTO. The edit DTO adds an
 * optional ParentId and audit data, and the list DTO drops both. The validator requires English
 * and Arabic names of at most 250 characters each.
 */
using FluentValidation;
using Models.ERP.Resource;
using SharedKernel.ERP.FluentValidation;
using SharedKernel.Global.Dto;

namespace Models.ERP.INV
{
    public class ItemGroupDto
    {
        public int? ItemGroupCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        /// <summary>
        /// ParentId is nullable and is not checked by the validator, so a group can be saved with
        /// no parent.
        /// </summary>
        public int? ParentId { get; set; } 
        public CreateModifyDto Audit { get; set; }
        /// <summary>
        /// Audit is created here, so a default-constructed group always has an audit object.
        /// </summary>
        public ItemGroupDto()
        {
            Audit = new CreateModifyDto();
        }
    }

    public class ItemGroupListDto
    {
        public int? ItemGroupCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }

    }

    public class ItemGroupValidator : AbstractValidator<ItemGroupDto>
    {
        public ItemGroupValidator()
        {
            // NotNull keeps the library's default message; only NotEmpty uses NameRequired.
            RuleFor(x => x.Name).NotNull().NotEmpty().WithMessage(INVCommonRes.NameRequired).Length(0, 250).WithMessage(INVCommonRes.NameExceededMaxLength);
            RuleFor(x => x.Arabic_Name).NotNull().NotEmpty().WithMessage(INVCommonRes.Arabic_NameRequired).Length(0, 250).WithMessage(INVCommonRes.Arabic_NameExceededMaxLength);
        }
    }
}

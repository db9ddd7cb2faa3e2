/*
 * Describes an item category in two forms: an edit DTO with audit data and a list DTO without it.
 * The validator requires both names and limits each to 250 characters. Category codes are
 * nullable, so a DTO without a code can still be built and validated.
 */
using FluentValidation;
using Models.ERP.Resource;
using SharedKernel.ERP.FluentValidation;
using SharedKernel.Global.Dto;

namespace Models.ERP.INV
{
    public class ItemCategoryDto
    {
        public int? ItemCategoryCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public CreateModifyDto Audit { get; set; }
        /// <summary>
        /// The audit object is created eagerly so a new category can be filled without a null check
        /// on Audit.
        /// </summary>
        public ItemCategoryDto()
        {
            Audit = new CreateModifyDto();
        }
    }

    public class ItemCategoryListDto
    {
        public int? ItemCategoryCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }

    }

    public class ItemCategoryValidator : AbstractValidator<ItemCategoryDto>
    {
        public ItemCategoryValidator()
        {
            // Each chained WithMessage covers only the rule right before it, so NotNull falls back
            // to the default message.
            RuleFor(x => x.Name).NotNull().NotEmpty().WithMessage(INVCommonRes.NameRequired).Length(0, 250).WithMessage(INVCommonRes.NameExceededMaxLength);
            RuleFor(x => x.Arabic_Name).NotNull().NotEmpty().WithMessage(INVCommonRes.Arabic_NameRequired).Length(0, 250).WithMessage(INVCommonRes.Arabic_NameExceededMaxLength);
        }


    }

}

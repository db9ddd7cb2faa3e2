/*
 * Describes an item type in two forms. The edit DTO has an optional ParentId and audit data, and
 * the list DTO holds only the code and names. The validator requires English and Arabic names and
 * caps each at 250 characters.
 */
using FluentValidation;
using Models.ERP.Resource;
using SharedKernel.ERP.FluentValidation;
using SharedKernel.Global.Dto;

namespace Models.ERP.INV
{
    public class ItemTypeDto
    {
        public int? ItemTypeCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        /// <summary>
        /// Nullable and not validated, so an item type may have no parent.
        /// </summary>
        public int? ParentId { get; set; }
        public CreateModifyDto Audit { get; set; }
        /// <summary>
        /// Creates Audit up front so a new item type never starts with a null audit object.
        /// </summary>
        public ItemTypeDto()
        {
            Audit = new CreateModifyDto();
        }
    }

    public class ItemTypeListDto
    {
        public int? ItemTypeCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }

    }

    public class ItemTypeValidator : AbstractValidator<ItemTypeDto>
    {
        public ItemTypeValidator()
        {
            // A null Name fails both NotNull, with the default message, and NotEmpty, with
            // NameRequired.
            RuleFor(x => x.Name).NotNull().NotEmpty().WithMessage(INVCommonRes.NameRequired).Length(0, 250).WithMessage(INVCommonRes.NameExceededMaxLength);
            RuleFor(x => x.Arabic_Name).NotNull().NotEmpty().WithMessage(INVCommonRes.Arabic_NameRequired).Length(0, 250).WithMessage(INVCommonRes.Arabic_NameExceededMaxLength);
        }


    }

}

/*
 * Defines the discount type record in three shapes and a FluentValidation validator for the full
 * shape. The full shape carries bilingual descriptions and audit data. The grid shape has the same
 * members, and the list shape leaves out the descriptions and audit. The validator is typed to
 * DiscountTypeDto only, so the grid and list shapes carry no rules of their own.
 */
using FluentValidation;
using Models.ERP.Common;
using Models.ERP.GL;
using Models.ERP.INV;
using Models.ERP.PUR;
using SharedKernel.Global.Dto;
using Models.ERP.Resource;
using static SharedKernel.ERP.PropertiesLengthFields;

namespace Models.ERP.SAL;

#region Header

public class DiscountTypeDto
{
    public int? DiscountTypeCode { get; set; }
    public int SerialNo { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public string? DescriptionEn { get; set; }
    public string? DescriptionAr { get; set; }
    public decimal Value { get; set; }
    public decimal Rate { get; set; }
    public bool IsDefault { get; set; }
    public bool IsActive { get; set; }
    public CreateModifyDto? Audit { get; set; }
}
#endregion
#region grid
public class DiscountTypeGridDto
{
    public int? DiscountTypeCode { get; set; }
    public int SerialNo { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public string? DescriptionEn { get; set; }
    public string? DescriptionAr { get; set; }
    public decimal Value { get; set; }
    public decimal Rate { get; set; }
    public bool IsDefault { get; set; }
    public bool IsActive { get; set; }
    public CreateModifyDto? Audit { get; set; }
}
#endregion
#region list
public class DiscountTypeListDto
{
    public int? DiscountTypeCode { get; set; }
    public int SerialNo { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public decimal Value { get; set; }
    public decimal Rate { get; set; }
    public bool IsDefault { get; set; }
    public bool IsActive { get; set; }
}
#endregion

#region Validator

public class DiscountTypeValidator : AbstractValidator<DiscountTypeDto>
{
    public DiscountTypeValidator()
    {
        // NotNull reports with the library's default message and NotEmpty with the resource text.
        // The zero lower bound on Length means NotEmpty alone sets the minimum, and the upper
        // bound comes from the shared NameMaxLength constant.
        _ = RuleFor(x => x.Name)
            .NotNull()
            .NotEmpty().WithMessage(INVCommonRes.NameRequired)
            .Length(0, NameMaxLength).WithMessage(INVCommonRes.NameExceededMaxLength);
        _ = RuleFor(x => x.Arabic_Name)
            .NotNull()
            .NotEmpty().WithMessage(INVCommonRes.Arabic_NameRequired)
            .Length(0, Arabic_NameMaxLength).WithMessage(INVCommonRes.Arabic_NameExceededMaxLength);
        // The bound is inclusive, so a Rate of 100 passes and 100.01 fails; Value has no rule
        // here.
        _ = RuleFor(x => x.Rate).LessThanOrEqualTo(100).WithMessage(SALCommonRes.DiscountTypeRateMaxValue);
    }
}
#endregion

#nullable disable
using FluentValidation;
using SharedKernel.ERP;
using Models.ERP.Resource;
using System;

namespace Models.ERP.GL 
{
    /// <summary>
    /// Requires both names; the length ceilings come from PropertiesLengthFields, so a longer value
    /// fails here before it reaches the NVARCHAR(256) columns.
    /// </summary>
    public class ExpensesCategoryValidator : AbstractValidator<ExpensesCategoryDto>
    {
        #region constructor
        public ExpensesCategoryValidator()
        {
            /*
                * Field : Name 
                * Type : NVARCHAR(256) 
                * Nullable : false 
                * Max Length : 256 
                * Column Description : Name الاسم 
            */
            RuleFor(x => x.Name).NotNull().NotEmpty().WithMessage(INVCommonRes.NameRequired).Length(0, PropertiesLengthFields.NameMaxLength).WithMessage(INVCommonRes.NameExceededMaxLength);
            /*
                * Field : Arabic_Name 
                * Type : NVARCHAR(256) 
                * Nullable : false 
                * Max Length : 256 
                * Column Description : Arabic_Name الاسم عربى 
            */
            RuleFor(x => x.Arabic_Name).NotNull().NotEmpty().WithMessage(INVCommonRes.Arabic_NameRequired).Length(0, PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(INVCommonRes.Arabic_NameExceededMaxLength);
        }
        #endregion
    }
}

/*
 * Defines a bank in three forms: an edit DTO that holds its accounts, a grid DTO without audit
 * data or accounts, and a list DTO that can also carry a bank account code. A FluentValidation
 * validator covers the edit DTO, but it checks only the English and Arabic names; SwiftCode and
 * the bank accounts are not validated here.
 */
using FluentValidation;
using Models.ERP.Resource;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;

namespace Models.ERP.GL
{
    public class BankDto
    {
        [AllowCopy]
        public int? BankCode { get; set; }

        [AllowCopy]
        public string? Name { get; set; }
      
        [AllowCopy]
        public string? Arabic_Name { get; set; }
       
        [AllowCopy]
        public string? SwiftCode { get; set; }
       
        [AllowCopy]
        public bool IsVisible { get; set; }
        
        public CreateModifyDto? Audit { get; set; }
        
        public List<BanksAccountDto>? BankAccounts { get; set; }
    }

    public class BankGridDto
    {
        [AllowCopy]
        public int? BankCode { get; set; }
       
        [AllowCopy]
        public string? Name { get; set; }
      
        [AllowCopy]
        public string? Arabic_Name { get; set; }
        
        [AllowCopy]
        public string? SwiftCode { get; set; }
    
        [AllowCopy]
        public bool IsVisible { get; set; }
        
    }

    public class BankListDto
    {
        public int? BankCode { get; set; }
        /// <summary>
        /// BanksAccountCode lets a list entry carry a specific account of the bank alongside the
        /// bank code.
        /// </summary>
        public int? BanksAccountCode { get; set; }

        public string? Name { get; set; }

        public string? Arabic_Name { get; set; }
    }

    public class BankValidator : AbstractValidator<BankDto>
    {
        public BankValidator()
        {
            // NameRequired is attached only to NotEmpty, so a null Name also fails NotNull with
            // FluentValidation's default message. Length(0, max) skips null and rejects names
            // longer than NameMaxLength.
            RuleFor(x => x.Name).NotNull().NotEmpty().WithMessage(INVCommonRes.NameRequired).Length(0, PropertiesLengthFields.NameMaxLength).WithMessage(INVCommonRes.NameExceededMaxLength);
            RuleFor(x => x.Arabic_Name).NotNull().NotEmpty().WithMessage(INVCommonRes.Arabic_NameRequired).Length(0, PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(INVCommonRes.Arabic_NameExceededMaxLength);
        }
    }
    
}

/*
 * Defines a bank account as an edit DTO, a list DTO without the overdraft value, and a
 * FluentValidation validator for the edit DTO. Each account belongs to one bank through BankCode
 * and is tied to a ledger account through AccountsChartCode, with optional payable and receivable
 * accounts. The validator checks only the account number and the overdraft value.
 */
using FluentValidation;
using Models.ERP.Resource;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;

namespace Models.ERP.GL
{
    public class BanksAccountDto
    {
        [AllowCopy]
        public int? BanksAccountCode { get; set; }

        [AllowCopy]
        public string? AccountNumber { get; set; }
        
        [AllowCopy]
        public int BankCode { get; set; }
        
        /// <summary>
        /// CurrencyCode is a byte, so it cannot hold codes above 255.
        /// </summary>
        [AllowCopy]
        public byte CurrencyCode { get; set; }
        
        [AllowCopy]
        public bool IsVisible { get; set; }
        
        [AllowCopy]
        public int AccountsChartCode { get; set; }
        
        [AllowCopy]
        public int? AccountsChartCodePayable { get; set; }
       
        [AllowCopy]
        public int? AccountsChartCodeReceivable { get; set; }
        
        /// <summary>
        /// OverDraftValue is the only field the list DTO lacks. The validator bounds it from 0 to
        /// double.MaxValue, so positive infinity fails as well.
        /// </summary>
        [AllowCopy]
        public double OverDraftValue { get; set; }
    }

    public class BanksAccountListDto
    {
        [AllowCopy]
        public int? BanksAccountCode { get; set; }
       
        [AllowCopy]
        public string? AccountNumber { get; set; }
        
        [AllowCopy]
        public int BankCode { get; set; }
       
        [AllowCopy]
        public byte CurrencyCode { get; set; }
       
        [AllowCopy]
        public bool IsVisible { get; set; }
        
        [AllowCopy]
        public int AccountsChartCode { get; set; }
       
        [AllowCopy]
        public int? AccountsChartCodePayable { get; set; }
        
        [AllowCopy]
        public int? AccountsChartCodeReceivable { get; set; }
    }

    public class BanksAccountValidator : AbstractValidator<BanksAccountDto>
    {
        public BanksAccountValidator()
        {
            // AccountNumberRequired is attached only to NotEmpty, so a null number also reports
            // FluentValidation's default NotNull message. Numbers longer than
            // PropertiesLengthFields._200_ characters fail Length.
            RuleFor(x => x.AccountNumber).NotNull().NotEmpty().WithMessage(GLCommonRes.AccountNumberRequired).Length(0, PropertiesLengthFields._200_).WithMessage(GLCommonRes.AccountNumberExceededMaxLength);
            // A zero overdraft is allowed through InclusiveBetween.
            // Negative values are rejected.
            RuleFor(x => x.OverDraftValue).NotNull().InclusiveBetween(0,double.MaxValue).WithMessage(GLCommonRes.OverDraftValueNotValid);
        }
    }
}

/*
 * Checks one journal line. Of Debit and Credit, and of EqDebit and EqCredit, at most one may be
 * nonzero, and the currency and account codes must be set.
 */
using FluentValidation;
using Models.ERP.Resource;
using SharedKernel.ERP;
using System;

namespace Models.ERP.GL
{
    public class JournalFooterValidator : AbstractValidator<JournalFooterDto>
    {
        #region constructor
        public JournalFooterValidator()
        {
            /*
                * Field : Debit 
                * Type : DECIMAL(18,3) 
                * Nullable : true 
            */
            RuleFor(x => x.Debit)
                .Empty()
                .When(x => x.Credit.HasValue == true && x.Credit != 0)
                .WithMessage(GLCommonRes.JournalFooterSameAccountsChartDebitCredit);
            /*
                * Field : Credit 
                * Type : DECIMAL(18,3) 
                * Nullable : true 
            */
            RuleFor(x => x.Credit)
                .Empty()
                .When(x => x.Debit.HasValue == true && x.Debit != 0)
                .WithMessage(GLCommonRes.JournalFooterSameAccountsChartDebitCredit);
            /*
                * Field : EqDebit 
                * Type : DECIMAL(18,3) 
                * Nullable : true 
            */
            RuleFor(x => x.EqDebit)
               .Empty()
               .When(x => x.EqCredit.HasValue == true && x.EqCredit != 0)
               .WithMessage(GLCommonRes.JournalFooterSameAccountsChartDebitCredit);
            /*
                * Field : EqCredit 
                * Type : DECIMAL(18,3) 
                * Nullable : true 
            */
            RuleFor(x => x.EqCredit)
                .Empty()
                .When(x => x.EqDebit.HasValue == true && x.EqDebit != 0)
                .WithMessage(GLCommonRes.JournalFooterSameAccountsChartDebitCredit);
            /*
                * Field : CurrencyCode 
                * Type : TINYINT 
                * Nullable : false 
            */
            RuleFor(x => x.CurrencyCode).NotNull().NotEmpty()
                  .GreaterThanOrEqualTo((byte)0).WithMessage(GLCommonRes.JournalFooterCurrencyRequired);
            /*
                * Field : AccountsChartCode 
                * Type : INT 
                * Nullable : false 
            */
            RuleFor(x => x.AccountsChartCode).NotNull().NotEmpty()
                   .NotEqual(0).WithMessage(GLCommonRes.JournalFooterAccountsChartRequired);

        }
        #endregion
    }
}

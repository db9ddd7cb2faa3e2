/*
 * Validator for FinancialYearsSuspendPeriodDto; its constructor registers no rules, so every
 * instance passes validation.
 */
using FluentValidation;
using SharedKernel.ERP;
using Models.ERP.Resource;

namespace Models.ERP.GL
{
    public class FinancialYearsSuspendPeriodValidator : AbstractValidator<FinancialYearsSuspendPeriodDto>
    {
        #region constructor
        public FinancialYearsSuspendPeriodValidator()
        {
           
        }
        #endregion
    }
}

/*
 * Validator for FinancialYearDto whose constructor adds no rules, so validation reports no
 * failures.
 */
using FluentValidation;
using SharedKernel.ERP;
using Models.ERP.Resource;

namespace Models.ERP.GL
{
    public class FinancialYearValidator : AbstractValidator<FinancialYearDto>
    {
        #region constructor
        public FinancialYearValidator()
        {
        }
        #endregion
    }
}

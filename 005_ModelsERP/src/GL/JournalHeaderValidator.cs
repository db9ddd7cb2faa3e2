/*
 * Requires a journal's equivalent credit total to equal its equivalent debit total and to be
 * nonzero.
 */
using FluentValidation;
using Models.ERP.Resource;
using SharedKernel.ERP;
using System;
using System.Linq;

namespace Models.ERP.GL
{
    public class JournalHeaderValidator : AbstractValidator<JournalHeaderDto>
    {
        #region constructor
        public JournalHeaderValidator()
        {
            /*
                * Field : JournalFooters EqCredit, EqDebit totals 
                * Type : DECIMAL(18,3)
            */
            RuleFor(x => x.JournalFooters.Sum(y => y.EqCredit)).NotNull().NotEmpty()
               .Equal(x => x.JournalFooters.Sum(y => y.EqDebit)).WithMessage(GLCommonRes.JournalEntryNotBalanced);

        }
        #endregion
    }
}

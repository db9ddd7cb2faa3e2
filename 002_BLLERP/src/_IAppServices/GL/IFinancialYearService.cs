/*
 * Declares the financial year contract: id lookup, paged and unpaged reads, list read, save,
 * remove, lookup by date, suspend periods of a year, and a security user lookup.
 */
using Models.ERP.GL;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.GL
{
    public interface IFinancialYearService : ILogData
    {
        FinancialYearDto GetById(int id);
        PagingResult<FinancialYearGridDto> GetAll(QuickSearchDto search);
        List<FinancialYearDto> GetAll();
        List<FinancialYearListDto> GetList();
        int Save(FinancialYearDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// Takes no arguments and returns a FinancialYearGetDto rather than an id.
        /// </summary>
        FinancialYearGetDto SaveGet();
        FinancialYearDto GetFinancialYearByDate(DateTime currentDate);
        List<FinancialYearsSuspendPeriodWithAddedNameDto> GetFinancialYearsSuspendPeriod(int financialYearCode);
        /// <summary>
        /// Despite its Async suffix, this returns SecurityUserDto directly, not a Task, so callers
        /// do not await it.
        /// </summary>
        SecurityUserDto GetSecurityUserByIdAsync(int userId);
    }
}

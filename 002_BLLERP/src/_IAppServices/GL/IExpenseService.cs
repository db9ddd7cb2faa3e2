/*
 * Declares the expense contract: id lookup, paged and unpaged reads, list read, children by parent
 * id, save, remove, and the accounts chart entry for an expense.
 */
using Models.ERP.GL;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.GL
{
    public interface IExpenseService:ILogData
    {
        ExpenseDto GetById(int id);
        PagingResult<ExpenseGridDto> GetAll(QuickSearchDto search);
        List<ExpenseDto> GetAll();
        List<ExpenseListDto> GetList();
        List<ExpenseDto> GetByParentId(int parentId);
        int Save(ExpenseDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// Returns an AccountsChartDto for the given expense code, not an expense dto.
        /// </summary>
        AccountsChartDto GetAccountsByExpenseCode(int expenseCode);
    }
}

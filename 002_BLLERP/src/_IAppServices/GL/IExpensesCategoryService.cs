/*
 * Declares the expenses category contract: id lookup, paged and unpaged reads, list read, save,
 * remove and a default-item check.
 */
using Models.ERP.GL;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.GL
{
    public interface IExpensesCategoryService: ILogData
    {
        ExpensesCategoryDto GetById(int id);
        PagingResult<ExpensesCategoryDto> GetAll(QuickSearchDto search);
        List<ExpensesCategoryDto> GetAll();
        List<ExpensesCategoryListDto> GetList();
        int Save(ExpensesCategoryDto model, int id = 0);
        int Remove(int id);

        /// <summary>
        /// Accepts a nullable category code, so callers may pass null, and returns a bool.
        /// </summary>
        bool CheckIfThereIsOtherDefaultItem(int? expensesCategoryCode);
    }
}

/*
 * Declares the expense due contract: serial by financial year date, id lookup, list and grid
 * reads, unpaged and paged searches, save, remove and posting.
 */
using Models.ERP.GL;

namespace BLL.ERP._IAppServices.GL
{
    public interface IExpenseDueService: ILogData
    {
        /// <summary>
        /// The serial is a string and depends on the date passed in, not on the current date.
        /// </summary>
        string GetExpenseDueSerial(DateTime financialYearDate);
        ExpenseDueDto GetById(int id);
        List<ExpenseDueListDto> GetAll();
        List<ExpenseDueGridDto> SearchExpenseDues(DAL.ERP.Model.SearchExpenseDueModel search);
        SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.ExpenseDueGridDto> SearchExpenseDuesPaged(DAL.ERP.Model.SearchExpenseDueModel search);
        int Save(ExpenseDueDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// Posting takes a dedicated ExpenseDuesPostingDto and returns an int.
        /// </summary>
        int ExpenseDuesPosting(ExpenseDuesPostingDto model);
        List<ExpenseDueListDto> GetExpenseDueList();
        List<ExpenseDueListDto> GetExpenseDueListAll();
    }
}

/*
 * Declares the financial branch contract: id lookup, full read, paged read by QuickSearchDto, save
 * and remove.
 */
using Models.ERP.INV;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.INV
{
    public interface IFinancialBranchAppService:ILogData
    {
        FinancialBranchDto GetById(int id);
        List<FinancialBranchDto> GetAll();
        /// <summary>
        /// The paged read is named GetAll_Read rather than being an overload of GetAll.
        /// </summary>
        PagingResult<FinancialBranchDto> GetAll_Read(QuickSearchDto search);
        int Save(FinancialBranchDto model, int id = 0);
        int Remove(int id);
    }
}

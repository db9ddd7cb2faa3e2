/*
 * Declares the cost center chart level contract: lookup by id, paged grid search by
 * QuickSearchDto, two unfiltered list reads, save and remove.
 */
using Models.ERP.GL;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.GL
{
    public interface ICostCenterChartLevelService : ILogData
    {
        CostCenterChartLevelDto GetById(int id);
        PagingResult<CostCenterChartLevelGridDto> GetAll(QuickSearchDto search);
        List<CostCenterChartLevelDto> GetAll();
        List<CostCenterChartLevelDto> GetList();
        int Save(CostCenterChartLevelDto model, int id = 0);
        int Remove(int id);

        /// <summary>
        /// Takes the acting user and modification date and returns a full level dto rather than the
        /// int that Save returns.
        /// </summary>
        CostCenterChartLevelDto SaveGet(int actionBy, DateTime modificationDate);
    }
}

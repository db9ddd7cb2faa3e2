/*
 * Declares the cost center chart contract: grid and list reads, lookup by code, save, remove,
 * next-serial lookup, and the list of non-main charts.
 */
using Models.ERP.GL;

namespace BLL.ERP._IAppServices.GL
{
    public interface ICostCenterChartService : ILogData
    {
        List<CostCenterChartGridDto> GetAll();
        List<CostCenterChartListDto> GetList();
        CostCenterChartDto GetById(int costCenterChartCode);
        int Save(CostCenterChartDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// A nullable parent id selects where the serial is taken from; the result is a whole dto.
        /// </summary>
        CostCenterChartDto GetNextCostCenterChartSerialNo(int? parentId);
        List<CostCenterChartListDto> GetCostCenterChartsNotMain();

    }
}

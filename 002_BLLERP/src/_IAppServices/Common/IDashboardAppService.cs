/*
 * Dashboard contract. Every query is keyed by financial year code, and the four ranked queries
 * take a requestedCount that defaults to 10, while the bank and expense totals take no count.
 */
using Models.ERP.GL;
using SharedKernel.ERP;
using SST.ArchitectureBase.Service.Contarct;

namespace BLL.ERP._IAppServices.Common
{
    public interface IDashboardAppService
    {
        List<ChartModel> GetTopCustomersIndebtedness(int financialYearCode, int requestedCount = 10);
        List<ChartModel> GetTopSuppliersCreditBalances(int financialYearCode, int requestedCount = 10);
        List<ChartModel> GetMaxItemsSales(int financialYearCode, int requestedCount = 10);
        List<ChartModel> GetMinItemsSales(int financialYearCode, int requestedCount = 10);
        List<ChartModel> GetExpensesCategoryTotals(int financialYearCode);
        List<ChartModel> GetBanksTotals(int financialYearCode);
    }
}

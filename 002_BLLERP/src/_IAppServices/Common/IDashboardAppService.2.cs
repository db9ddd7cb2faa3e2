/*
 * Declares dashboard chart queries that return ChartModel lists for one financial year code; the
 * four ranking queries take a requestedCount that falls back to 10 when callers omit it.
 */
using SharedKernel.ERP;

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

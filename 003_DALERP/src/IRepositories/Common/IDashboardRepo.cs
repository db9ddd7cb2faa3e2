/*
 * Dashboard chart data; every list except the expense-category and bank totals is tied to one
 * financial year code and a count.
 */
using SharedKernel.ERP;

namespace DAL.ERP.IRepositories.Common
{
    public interface IDashboardRepo : IDisposable
    {
        /// <summary>
        /// Default values come from the declaration the call is made through, so a call through
        /// this interface that omits the count, such as GetTopCustomersIndebtedness(5), passes 10.
        /// </summary>
        List<ChartModel> GetTopCustomersIndebtedness(int financialYearCode, int requestedCount = 10);
        List<ChartModel> GetTopSuppliersCreditBalances(int financialYearCode, int requestedCount = 10);
        List<ChartModel> GetMaxItemsSales(int financialYearCode, int requestedCount = 10);
        List<ChartModel> GetMinItemsSales(int financialYearCode, int requestedCount = 10);
        List<ChartModel> GetExpensesCategoryTotals(int financialYearCode);
        List<ChartModel> GetBanksTotals(int financialYearCode);
    }
}

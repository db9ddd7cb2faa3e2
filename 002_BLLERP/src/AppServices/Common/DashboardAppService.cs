/*
 * Supplies dashboard chart data for one financial year. Each method passes its arguments straight
 * to DashboardRepo and returns the ChartModel list unchanged. The service adds no filtering,
 * sorting or mapping of its own, and it keeps no state apart from the injected dependencies.
 */
using AutoMapper;
using BLL.ERP._IAppServices.Common;
using DAL.ERP;
using SharedKernel.ERP;

namespace BLL.ERP.AppServices.Common
{
    public class DashboardAppService : IDashboardAppService
    {
        #region Injection
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;


        public DashboardAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        #endregion
        /// <summary>
        /// requestedCount is passed through unchanged and is 10 when left out. Which rows are
        /// ranked, and how, is decided by the repository.
        /// </summary>
        public List<ChartModel> GetTopCustomersIndebtedness(int financialYearCode, int requestedCount = 10)
        {
            return _unitOfWork.DashboardRepo.GetTopCustomersIndebtedness(financialYearCode, requestedCount);
        }

        public List<ChartModel> GetTopSuppliersCreditBalances(int financialYearCode, int requestedCount = 10)
        {
            return _unitOfWork.DashboardRepo.GetTopSuppliersCreditBalances(financialYearCode, requestedCount);
        }

        public List<ChartModel> GetMaxItemsSales(int financialYearCode, int requestedCount = 10)
        {
            return _unitOfWork.DashboardRepo.GetMaxItemsSales(financialYearCode, requestedCount);
        }

        public List<ChartModel> GetMinItemsSales(int financialYearCode, int requestedCount = 10)
        {
            return _unitOfWork.DashboardRepo.GetMinItemsSales(financialYearCode, requestedCount);
        }

        /// <summary>
        /// Unlike the four ranked queries, the totals take no count argument.
        /// </summary>
        public List<ChartModel> GetExpensesCategoryTotals(int financialYearCode)
        {
            return _unitOfWork.DashboardRepo.GetExpensesCategoryTotals(financialYearCode);
        }
        public List<ChartModel> GetBanksTotals(int financialYearCode)
        {
            return _unitOfWork.DashboardRepo.GetBanksTotals(financialYearCode);
        }
    }
}

/*
 * Declares the data-access contract for financial years. It covers paged and full listings,
 * lookups by code with and without navigation properties, by date and for the first year, an
 * overlap check and a master-table edit.
 */
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using IDisposable = System.IDisposable;
using DALEntities = DAL.ERP.Entities.GL;

namespace DAL.ERP.IRepositories.GL
{
    public interface IFinancialYearRepo<FinancialYear> : IDisposable , IDomainRepository<FinancialYear>
    {
        PagingResult<FinancialYear> GetPaged(QuickSearchDto search);
        IEnumerable<FinancialYear> GetAll();
        FinancialYear GetById(int financialYearCode);
        /// <summary>
        /// Takes the whole entity rather than a code, so the check works on a year that has not
        /// been saved yet.
        /// </summary>
        bool CheckOverLappedFinancialYear(FinancialYear entity);
        void EditMasterTable(FinancialYear entity);
        /// <summary>
        /// Differs from GetById by its name's promise of no navigation properties, so related data
        /// should not be expected on the result.
        /// </summary>
        FinancialYear GetByWithNoNavigationId(int financialYearCode);
        FinancialYear GetFinancialYearByDate(DateTime CurrentDate);
        FinancialYear GetFirstFinancialYear();
    }
}

/*
 * Declares the data-access contract for tax types: paged and full listings, a composable query and
 * lookup by code.
 */
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using System.Linq.Expressions;
using IDisposable = System.IDisposable;
using DALEntities = DAL.ERP.Entities.GL;

namespace DAL.ERP.IRepositories.GL
{
    public interface ITaxesTypeRepo<TaxesType> : IDisposable, IDomainRepository<TaxesType>
    {
        PagingResult<TaxesType> GetPaged(QuickSearchDto search);
        IEnumerable<TaxesType> GetAll();
        /// <summary>
        /// Unlike GetAll, returns an IQueryable that callers can filter further before it runs.
        /// </summary>
        IQueryable<TaxesType> GetAllQueryable();
        TaxesType GetById(int taxesTypeCode);
    }
}

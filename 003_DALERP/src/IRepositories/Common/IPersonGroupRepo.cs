/*
 * Person-group repository contract: paged search with the person search model, plus lists filtered
 * by row type and, optionally, by accounts-chart code.
 */
using DAL.ERP.Entities;
using DAL.ERP.Model.Common;
using SharedKernel.Global.Dto;
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;

namespace DAL.ERP.IRepositories.Common
{
    public interface IPersonGroupRepo<TPersonGroupRepo> : IDisposable, IDomainRepository<TPersonGroupRepo>
    {
        IEnumerable<TPersonGroupRepo> GetAll();
        PagingResult<TPersonGroupRepo> GetPaged(SearchPersonModel search);
        TPersonGroupRepo GetById(int id);
        /// <summary>
        /// These two methods return the concrete PersonGroup entity, whatever type TPersonGroupRepo
        /// is bound to.
        /// </summary>
        List<PersonGroup> GetPersonGroupByRowType(int rowType);
        List<PersonGroup> GetPersonGroupByAccountsChartCode(int rowType, int accountsChartCode);
    }
}

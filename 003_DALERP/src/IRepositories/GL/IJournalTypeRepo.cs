/*
 * Declares the data-access contract for journal types: listings, lookup by code, next serial
 * number, a serial uniqueness check and batch insertion.
 */
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using System.Linq.Expressions;
using IDisposable = System.IDisposable;
using DALEntities = DAL.ERP.Entities.GL;

namespace DAL.ERP.IRepositories.GL
{
    public interface IJournalTypeRepo<JournalType> : IDisposable , IDomainRepository<JournalType>
    {
        List<JournalType> GetAll();
        PagingResult<JournalType> GetPaged(QuickSearchDto search);
        JournalType GetById(int JournalTypeCode);
        string GetNextSerialNo();
        /// <summary>
        /// The journal type code is nullable, so callers may check a serial without passing any
        /// code.
        /// </summary>
        bool CheckSerialNoExist(string serialNo, int? JournalTypeCode);
        void Add(List<JournalType> entities);
    }
}

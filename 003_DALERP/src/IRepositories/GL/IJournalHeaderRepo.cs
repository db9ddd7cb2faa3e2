/*
 * Declares the data-access contract for journal headers. It covers listings, model search, lookups
 * by financial year and by codes, two serial counters, batch insertion and a status change
 * recorded with the acting user and date.
 */
using SST.ArchitectureBase.IRepositories;
using DAL.ERP.Model;
using System.Linq.Expressions;
using IDisposable = System.IDisposable;
using SharedKernel.ERP;

namespace DAL.ERP.IRepositories.GL
{
    public interface IJournalHeaderRepo<JournalHeader> : IDisposable, IDomainRepository<JournalHeader>
    {
        List<JournalHeader> GetAll();
        IQueryable<JournalHeader> SearchJournalHeaders(SearchJournalHeaderModel search);
        List<JournalHeader> GetAllByFinancialYearCode(int financialYearCode);
        List<JournalHeader> GetByCodes(IEnumerable<int> journalHeaderCodes);
        JournalHeader GetById(int journalHeaderCode);
        /// <summary>
        /// This serial takes the financial branch and journal type besides the year, while
        /// GetJournalHeaderSerial below takes only the year. Both accept an optional year-month.
        /// </summary>
        int GetJournalTypeFinancialBranchSerial(int financialBranchCode, int journalTypeCode, int financialYearCode,int? yearMonth);
        int GetJournalHeaderSerial(int financialYearCode, int? yearMonth);
        void Add(IEnumerable<JournalHeader> entities);
        /// <summary>
        /// The target status comes from SharedKernel.ERP's JournalStatusEnum and is stored with the
        /// user code and action date.
        /// </summary>
        void SetStatus(int journalHeaderCode, JournalStatusEnum journalStatusEnum, int userCode, DateTime actionDate);
    }
}

/*
 * Declares the data-access contract for opening balances. It covers listings, a composable query,
 * model search, lookup by code, a serial, and reading or removing opening-balance journal headers.
 */
using DAL.ERP.Entities.GL;
using DAL.ERP.Model;
using SST.ArchitectureBase.IRepositories;
using System.Linq.Expressions;
using IDisposable = System.IDisposable;

namespace DAL.ERP.IRepositories.GL
{
    public interface IOpeningBalanceRepo<OpeningBalance> : IDisposable, IDomainRepository<OpeningBalance>
    {
        List<OpeningBalance> GetAll();
        IQueryable<OpeningBalance> GetAsQueryable();
        IQueryable<OpeningBalance> SearchOpeningBalances(SearchOpeningBalanceModel search);
        OpeningBalance GetById(int openingBalanceCode);
        /// <summary>
        /// Unlike the other serial members in this layer, it takes no financial year or month.
        /// </summary>
        int GetOpeningBalanceSerial();

        List<OpeningBalancesJournalHeader> GetOpeningBalancesJournalHeaders();
        /// <summary>
        /// Takes no arguments, so its signature does not scope the removal to any one opening
        /// balance.
        /// </summary>
        void RemoveOpeningBalanceJournalHeader();
    }
}

/*
 * Declares the data-access contract for banks and their accounts. It covers paged and full
 * listings, composable and predicate queries, lookups by bank, account or chart code, and a
 * balance query, on top of the shared domain repository members and disposal.
 */
using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using System.Linq.Expressions;
using IDisposable = System.IDisposable;
using DALEntities = DAL.ERP.Entities.GL;

namespace DAL.ERP.IRepositories.GL
{
    /// <summary>
    /// Bank is a type parameter here, so every Bank in this interface is whatever type the
    /// implementer supplies. BanksAccount is fixed to the GL entity through the DALEntities alias.
    /// </summary>
    public interface IBankRepo<Bank> : IDisposable , IDomainRepository<Bank>
    {
        PagingResult<Bank> GetPaged(QuickSearchDto search);
        IEnumerable<Bank> GetAll();
        IQueryable<Bank> GetAsQueryable();
        IQueryable<Bank> FindBy(Expression<Func<Bank, bool>> predicate);
        IQueryable<DALEntities.BanksAccount> GetBanksAccountAsQuerable();
        IQueryable<DALEntities.BanksAccount> FindBanksAccountBy(Expression<Func<DALEntities.BanksAccount, bool>> predicate);
        Bank GetById(int bankCode);
        /// <summary>
        /// Returns the type-parameter Bank for an account code, while GetBankAccountByCode below
        /// returns the BanksAccount entity itself.
        /// </summary>
        Bank GetByBankAccountCode(int banksAccountCode);
        DAL.ERP.Entities.GL.BanksAccount GetBankAccountByCode(int banksAccountCode);
        List<DALEntities.BanksAccount> GetByAccountsChartCode(int accountsChartCode);
        double GetBalance(int bankAccountCode);
    }
}

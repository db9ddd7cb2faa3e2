/*
 * Declares the data-access contract for cash transactions. It covers queries and model search, the
 * lookup lists of transaction types and reasons, serial numbering, and generating journal headers
 * from transactions for posting. CashTransactionJournalHeader records are saved and removed in
 * batches. Separate members add transactions that come from invoices or returns, and add journal
 * headers directly.
 */
using DAL.ERP.Entities.GL;
using DAL.ERP.Model;
using SST.ArchitectureBase.IRepositories;
using SharedKernel.Global.Entities;
using System.Linq.Expressions;
using IDisposable = System.IDisposable;

namespace DAL.ERP.IRepositories.GL
{
    /// <summary>
    /// CashTransaction is a type parameter, so it hides the GL entity of the same name brought in
    /// by the using directive.
    /// </summary>
    public interface ICashTransactionRepo<CashTransaction> : IDisposable, IDomainRepository<CashTransaction>
    {
        List<CashTransaction> GetAll();
        IQueryable<CashTransaction> GetAsQueryable();
        IQueryable<CashTransaction> FindBy(Expression<Func<CashTransaction, bool>> predicate);
        List<CashTransaction> GetByCodes(IEnumerable<int> cashTransactionsCodes);
        IQueryable<CashTransaction> SearchCashTransactions(SearchCashTransactionModel search);
        List<CashTransactionType> GetCashTransactionTypes();
        List<DAL.ERP.Entities.GL.CashTransReason> GetCashTransReasons();
        CashTransaction GetById(int cashTransactionCode);
        /// <summary>
        /// The serial takes the transaction type and financial year, plus an optional year-month
        /// that callers may leave null.
        /// </summary>
        int GetCashTransactionSerial(int cashTransactionTypeCode, int financialYearCode, int? yearMonth);
        /// <summary>
        /// Builds a single journal header from a list of transactions. The transfer variant below
        /// takes one transaction and returns a list of headers, so one transfer between financial
        /// branches can produce several.
        /// </summary>
        JournalHeader GenerateJournalHeaderFromCashTransactionsForPosting(int cashTransactionTypeCode,int financialBranchCode, int journalTypeCode, DateTime postingDate, string Description, string ArabicDescription, CreateModify audit, List<CashTransaction> cashTransactions);
        List<JournalHeader> GenerateJournalHeaderFromCashTransactionTransferDifferentFinancialBranchForPosting(int cashTransactionTypeCode, int financialBranchCode, int journalTypeCode, DateTime postingDate, string Description, string ArabicDescription, CreateModify audit, CashTransaction cashTransaction);
        void SaveCashTransactionJournalHeader(IEnumerable<DAL.ERP.Entities.GL.CashTransactionJournalHeader> cashTransactionJournalHeaders);
        void RemoveCashTransactionJournalHeader(IEnumerable<DAL.ERP.Entities.GL.CashTransactionJournalHeader> cashTransactionJournalHeaders);
        void AddCashTransactionFromInvoiceOrReturn(CashTransaction cashTransaction);
        void AddJournalHeader(DAL.ERP.Entities.GL.JournalHeader journalHeader);
    }
}

/*
 * Reads and stages Entity Framework changes for cash transactions and turns them into journal
 * entries for posting. The shared InventoryContext is the only state. Every add, edit and remove
 * method only marks rows on that context, and none of the methods here saves, so the staged
 * changes stay pending until SaveChanges is called on the context elsewhere. Edit merges an
 * incoming detached graph into the tracked row and its person and expense lines. The two Generate
 * methods build JournalHeader graphs in memory only; AddJournalHeader or
 * SaveCashTransactionJournalHeader then stage them.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities;
using DAL.ERP.Entities.GL;
using DAL.ERP.IRepositories.GL;
using DAL.ERP.Model;
using Microsoft.EntityFrameworkCore;
using SharedKernel.ERP;
using SharedKernel.Global.Entities;
using SST.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DAL.ERP.Repositories.GL
{
    /// <summary>
    /// Repository over InventoryContext for CashTransaction rows, their person and expense lines,
    /// their invoice/return links and their journal-header links.
    /// </summary>
    public class CashTransactionRepo : ICashTransactionRepo<CashTransaction>
    {
        /// <summary>
        /// Set by the constructor and cleared by Dispose(bool); every query and change in this
        /// class goes through it.
        /// </summary>
        InventoryContext _context;

        /// <summary>
        /// The repository takes the context over, so disposing the repository also disposes this
        /// context.
        /// </summary>
        public CashTransactionRepo(InventoryContext context)
        {
            _context = context;
        }
        public void Dispose()
        {
            // Passing true lets the protected overload release the context; SuppressFinalize then
            // skips finalization for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only an explicit dispose, which passes true, releases the context.
            if (!disposing)
                return;
            if (_context == null)
                return;
            _context.Dispose();
            // Clearing the field makes a second Dispose call return at the null check above
            // instead of disposing the context twice.
            _context = null;
        }
        /// <summary>
        /// Computes the next serial for a transaction type within a financial year and, when
        /// yearMonth is given, within that month only. With a null yearMonth the month filter is
        /// skipped and the serial runs across the whole year.
        /// </summary>
        public int GetCashTransactionSerial(int cashTransactionTypeCode, int financialYearCode, int? yearMonth)
        {
            // The matching serials are loaded into a list, passed to
            // HelperFunctions.GetMaxOfCollection, and 1 is added to its result.
            return HelperFunctions.GetMaxOfCollection(_context.CashTransactions
                .Where(p=>p.CashTransactionTypeCode == cashTransactionTypeCode && p.FinancialYearCode == financialYearCode)
                .WhereIf(yearMonth.HasValue, p => p.YearMonth == yearMonth)
                .Select(p=>p.CashTransactionSerial)
                .ToList())+1;
        }
        /// <summary>
        /// Stages a new transaction; each non-empty child collection is added to its own set before
        /// the parent is added.
        /// </summary>
        public void Add(CashTransaction entity)
        {
            if (entity.CashTransactionPersons.Count != 0)
            {
                _context.CashTransactionPersons.AddRange(entity.CashTransactionPersons);
            }
            if (entity.CashTransactionExpenses.Count != 0)
            {
                _context.CashTransactionExpenses.AddRange(entity.CashTransactionExpenses);
            }
            _context.CashTransactions.Add(entity);
        }
        /// <summary>
        /// Used for transactions created from an invoice or a return: stages the transaction and
        /// its CashTransactionInvoiceReturns link rows.
        /// </summary>
        public void AddCashTransactionFromInvoiceOrReturn(CashTransaction cashTransaction)
        {
            _context.CashTransactions.Add(cashTransaction);
            // The link rows are added on their own set even when the collection is empty, because
            // AddRange takes an empty range without error.
            _context.CashTransactionInvoiceReturns.AddRange(cashTransaction.CashTransactionInvoiceReturns);
        }
        /// <summary>
        /// Stages a journal header built by one of the Generate methods, together with its footer
        /// lines and its cash-transaction links.
        /// </summary>
        public void AddJournalHeader(JournalHeader journalHeader)
        {
            // The header is wrapped in a one-element array so it can go through AddRange like the
            // other sets.
            _context.JournalHeaders.AddRange(new JournalHeader[] { journalHeader });
            _context.JournalFooters.AddRange(journalHeader.JournalFooters);
            _context.CashTransactionJournalHeaders.AddRange(journalHeader.CashTransactionJournalHeaders);
        }
        /// <summary>
        /// Merges a detached, edited transaction into the tracked row with the same
        /// CashTransactionCode, keeping the stored serial and creation audit. The person and
        /// expense lines are then reconciled by their codes.
        /// </summary>
        public void Edit(CashTransaction entity)
        {
            CashTransaction dbEntity = _context.CashTransactions
                .SingleOrDefault(c => c.CashTransactionCode == entity.CashTransactionCode);
            // Audit is loaded explicitly so the stored creation fields can be read and copied
            // before the values are overwritten.
            _context.Entry(dbEntity).Reference(p => p.Audit).Load();


            // The serial and the creation date and creator are copied from the stored row onto the
            // incoming entity, so SetValues cannot overwrite them with whatever the caller sent.
            entity.CashTransactionSerial = dbEntity.CashTransactionSerial;
            entity.Audit.CreationDate = dbEntity.Audit.CreationDate;
            entity.Audit.CreatedBy = dbEntity.Audit.CreatedBy;
            // SetValues copies scalar values only; Audit is a navigation property, so it needs its
            // own SetValues call on the next line.
            _context.Entry(dbEntity).CurrentValues.SetValues(entity);
            _context.Entry(dbEntity.Audit).CurrentValues.SetValues(entity.Audit);


            // Reconciles person lines in three groups. Stored lines whose code is absent from the
            // incoming list are removed. Incoming lines with code 0 are new and are added. Lines
            // present on both sides take the incoming values. Example: stored codes 4 and 7 with
            // incoming codes 7 and 0 give remove 4, update 7, add the new line.
            if (entity.CashTransactionPersons.Count != 0)
            {
                List<CashTransactionPerson> onlyInDb = dbEntity.CashTransactionPersons.Where(p => !entity.CashTransactionPersons.Select(x => x.CashTransactionPersonCode).Contains(p.CashTransactionPersonCode)).ToList();
                List<CashTransactionPerson> onlyInEntity = entity.CashTransactionPersons.Where(x => x.CashTransactionPersonCode == 0).ToList();
                // The join keeps the incoming object of each matching pair, so the values copied
                // in the loop below are the edited ones.
                List<CashTransactionPerson> InBoth = entity.CashTransactionPersons.Join(dbEntity.CashTransactionPersons, e => e.CashTransactionPersonCode, dbE => dbE.CashTransactionPersonCode,
                    (e, dbE) => e).ToList();
                InBoth.ForEach(e =>
                {
                    _context.Entry(dbEntity.CashTransactionPersons.SingleOrDefault(x => x.CashTransactionPersonCode == e.CashTransactionPersonCode)).CurrentValues.SetValues(e);
                });
                _context.CashTransactionPersons.AddRange(onlyInEntity);
                _context.CashTransactionPersons.RemoveRange(onlyInDb);

                // When the incoming entity carries person lines, every stored expense line is
                // removed; the expense block below does the reverse for person lines.
                _context.CashTransactionExpenses.RemoveRange(dbEntity.CashTransactionExpenses);
            }

            // Same three-group reconciliation as the person block, keyed on
            // CashTransactionExpenseCode, with code 0 marking a new line.
            if (entity.CashTransactionExpenses.Count != 0)
            {
                List<CashTransactionExpense> onlyInDb = dbEntity.CashTransactionExpenses.Where(p => !entity.CashTransactionExpenses.Select(x => x.CashTransactionExpenseCode).Contains(p.CashTransactionExpenseCode)).ToList();
                List<CashTransactionExpense> onlyInEntity = entity.CashTransactionExpenses.Where(x => x.CashTransactionExpenseCode == 0).ToList();
                List<CashTransactionExpense> InBoth = entity.CashTransactionExpenses.Join(dbEntity.CashTransactionExpenses, e => e.CashTransactionExpenseCode, dbE => dbE.CashTransactionExpenseCode,
                    (e, dbE) => e).ToList();
                InBoth.ForEach(e =>
                {
                    _context.Entry(dbEntity.CashTransactionExpenses.SingleOrDefault(x => x.CashTransactionExpenseCode == e.CashTransactionExpenseCode)).CurrentValues.SetValues(e);
                });
                _context.CashTransactionExpenses.AddRange(onlyInEntity);
                _context.CashTransactionExpenses.RemoveRange(onlyInDb);

                // Runs when expense lines are present, so a transaction edited to hold expenses
                // loses all its stored person lines.
                _context.CashTransactionPersons.RemoveRange(dbEntity.CashTransactionPersons);
            }

        }
        public List<CashTransaction> GetAll()
        {
            return _context.CashTransactions.ToList();
        }
        /// <summary>
        /// Returns an unexecuted query, so callers can compose further filters and paging before it
        /// runs.
        /// </summary>
        public IQueryable<CashTransaction> GetAsQueryable()
        {
            return _context.CashTransactions.AsQueryable();
        }
        /// <summary>
        /// The predicate is applied to the query without running it; results are fetched only when
        /// the caller enumerates.
        /// </summary>
        public IQueryable<CashTransaction> FindBy(System.Linq.Expressions.Expression<Func<CashTransaction, bool>> predicate)
        {
            return _context.CashTransactions.Where(predicate);
        }
        /// <summary>
        /// Contains on the code list is turned into an IN filter by the query, and the matching
        /// rows are loaded at once.
        /// </summary>
        public List<CashTransaction> GetByCodes(IEnumerable<int> cashTransactionsCodes)
        {
            return _context.CashTransactions.Where(p => cashTransactionsCodes.Contains(p.CashTransactionCode)).ToList();
        }
        /// <summary>
        /// Builds a filter query for the search screen. Advanced mode combines every filled
        /// criterion with AND. Quick mode matches one text box against several columns. No rows are
        /// loaded here.
        /// </summary>
        public IQueryable<CashTransaction> SearchCashTransactions(SearchCashTransactionModel search)
        {
            IQueryable<CashTransaction> query = _context.CashTransactions.AsQueryable();
            // False selects the advanced filters; true selects the quick search, and its text must
            // also be non-empty for any filter to apply.
            if (search.IsQuickSearch == false)
            {
                // The first condition always applies: IsPosting true keeps only transactions with
                // at least one journal-header link, false keeps only those with none. A branch
                // code matches either side of the transfer, and for posted searches the
                // transaction must also have a journal header in that branch. Supplier and
                // customer codes must match a person line whose Person has the matching row type.
                query = query
                    .Where(p=>p.CashTransactionJournalHeaders.Any()==search.IsPosting)
                   .WhereIf(search.SrchFinancialYearCode.HasValue, p => p.FinancialYearCode == search.SrchFinancialYearCode)
                   .WhereIf(search.SrchCashTransactionTypeCode.HasValue, p => p.CashTransactionTypeCode==search.SrchCashTransactionTypeCode)
                   .WhereIf(search.SrchFinancialBranchCode.HasValue, p => p.FromFinancialBranchCode==search.SrchFinancialBranchCode || p.ToFinancialBranchCode==search.SrchFinancialBranchCode)
                   .WhereIf(search.IsPosting && search.SrchJournalTypeCode.HasValue, p =>
                     p.CashTransactionJournalHeaders.Any(x=>x.JournalHeader.JournalTypeCode==search.SrchJournalTypeCode))
                   .WhereIf(search.IsPosting && search.SrchFinancialBranchCode.HasValue, p =>
                        p.CashTransactionJournalHeaders.Any(x => x.JournalHeader.FinancialBranchCode == search.SrchFinancialBranchCode))

                   .WhereIf(search.SrchDateFrom.HasValue, p => p.CashTransactionDate >= search.SrchDateFrom)
                   .WhereIf(search.SrchDateTo.HasValue, p => p.CashTransactionDate <= search.SrchDateTo)
                   .WhereIf(search.SrchSafeCode.HasValue, p => p.FromSafeCode == search.SrchSafeCode || p.ToSafeCode==search.SrchSafeCode)
                   .WhereIf(search.SrchBanksAccountCode.HasValue, p => p.FromBanksAccountCode==search.SrchBanksAccountCode || p.ToBanksAccountCode==search.SrchBanksAccountCode)
                   .WhereIf(search.SrchAmountFrom.HasValue, p => p.Amount >= search.SrchAmountFrom)
                   .WhereIf(search.SrchAmountTo.HasValue, p => p.Amount <= search.SrchAmountTo)
                   .WhereIf(search.SrchSerialFrom.HasValue, p => p.CashTransactionSerial >= search.SrchSerialFrom)
                   .WhereIf(search.SrchSerialTo.HasValue, p => p.CashTransactionSerial <= search.SrchSerialTo)
                   .WhereIf(search.SrchSupplierCode.HasValue, p => p.CashTransactionPersons.Any(x=>x.PersonCode==search.SrchSupplierCode && x.Person.RowType==((int)Person.RowTypes.Supplier)))
                   .WhereIf(search.SrchCustomerCode.HasValue, p => p.CashTransactionPersons.Any(x => x.PersonCode == search.SrchCustomerCode && x.Person.RowType == ((int)Person.RowTypes.Customer)))
                   .WhereIf(search.SrchExpenseCode.HasValue, p => p.CashTransactionExpenses.Any(x=>x.ExpenseCode==search.SrchExpenseCode))
                   .WhereIf(search.SrchAccountsChartCode.HasValue, p => p.AccountsChartCodeC==search.SrchAccountsChartCode || p.AccountsChartCodeD== search.SrchAccountsChartCode);
            }
            else
            {
                // A quick search with empty text falls through and returns the query with no
                // filter at all.
                if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
                {
                    query = ApplayQuickSearch(search, query);
                }
            }
            return query;
        }
        /// <summary>
        /// Matches the quick-search text against serial, type names, both branch names, notes,
        /// amount and date, with the terms joined by OR.
        /// </summary>
        private static IQueryable<CashTransaction> ApplayQuickSearch(SearchCashTransactionModel search, IQueryable<CashTransaction> queryableEntities)
        {
            DateTime? dateNewFromat = null;
            // Only the exact yyyy-MM-dd form with invariant culture is read as a date; any other
            // text leaves dateNewFromat null.
            if (DateTime.TryParseExact(search.SrchQuickSearch, "yyyy-MM-dd", DateTimeFormatInfo.InvariantInfo,
                                                             DateTimeStyles.AdjustToUniversal, out DateTime result))
            {
                dateNewFromat = result;
            }

            // Serial and amount must equal the whole text as strings, while names and notes match
            // on a substring. Example: "150" matches serial 150, an amount whose string form is
            // exactly "150", or a note containing "150".
            queryableEntities = queryableEntities.Where(p => p.CashTransactionSerial.ToString() == search.SrchQuickSearch
                                                        || p.CashTransactionType.Name.Contains(search.SrchQuickSearch)
                                                        || p.CashTransactionType.Arabic_Name.Contains(search.SrchQuickSearch)
                                                        || p.FromFinancialBranch.Name.Contains(search.SrchQuickSearch)
                                                        || p.FromFinancialBranch.Arabic_Name.Contains(search.SrchQuickSearch)
                                                        || p.ToFinancialBranch.Name.Contains(search.SrchQuickSearch)
                                                        || p.ToFinancialBranch.Arabic_Name.Contains(search.SrchQuickSearch)
                                                        || p.Notes.Contains(search.SrchQuickSearch)
                                                        || p.Amount.ToString() == search.SrchQuickSearch
                                                        || p.CashTransactionDate == dateNewFromat);
            return queryableEntities;
        }
        public List<CashTransactionType> GetCashTransactionTypes()
        {
            return _context.CashTransactionTypes.ToList();
        }
        public List<CashTransReason> GetCashTransReasons()
        {
            return _context.CashTransReasons.ToList();
        }
        /// <summary>
        /// Loads one transaction with its person lines, expense lines and financial year eagerly;
        /// returns null when the code does not exist.
        /// </summary>
        public CashTransaction GetById(int cashTransactionCode)
        {
            return _context.CashTransactions
                .Include(p => p.CashTransactionPersons)
                .Include(p => p.CashTransactionExpenses)
                .Include(p => p.FinancialYear)
               .FirstOrDefault(x => x.CashTransactionCode == cashTransactionCode);
        }
        /// <summary>
        /// Removes the child lines explicitly before the parent, so their deletion does not depend
        /// on cascade settings.
        /// </summary>
        public void Remove(CashTransaction entity)
        {
            if (entity.CashTransactionPersons.Count != 0)
            {
                _context.CashTransactionPersons.RemoveRange(entity.CashTransactionPersons);
            }
            if (entity.CashTransactionExpenses.Count != 0)
            {
                _context.CashTransactionExpenses.RemoveRange(entity.CashTransactionExpenses);
            }
            _context.CashTransactions.Remove(entity);
        }
        /// <summary>
        /// Builds one posting JournalHeader covering a batch of transactions of the same type. Each
        /// transaction adds its own footer line per grouping below, so the groups are not summed.
        /// The selection of credit and debit accounts depends on the type code.
        /// </summary>
        public JournalHeader GenerateJournalHeaderFromCashTransactionsForPosting(int cashTransactionTypeCode, int financialBranchCode,
            int journalTypeCode, DateTime postingDate, string Description, string ArabicDescription,
            CreateModify audit, List<CashTransaction> cashTransactions)
        {
            List<JournalFooter> journalFooters = new List<JournalFooter>();
            // Despite its name, this grouping keys on FromBanksAccountCode, and its footers use
            // the source bank account's payable chart code, with 0 when that code is null.
            List<IGrouping<int?, CashTransaction>> fromSafesInDebit = cashTransactions
                                                .GroupBy(p => p.FromBanksAccountCode)
                                                .Where(p => p.Key != null).ToList();
            // Groups by the destination bank-account object; only transactions that have a
            // destination bank account take part.
            List<IGrouping<BanksAccount, CashTransaction>> fromBanksAccountsInDebit = cashTransactions
                                                .GroupBy(p => p.ToBanksAccount)
                                                .Where(p => p.Key != null).ToList();
            // Groups by FromSafeCode; its lines use the source safe's chart account.
            List<IGrouping<int?, CashTransaction>> toSafesInCredit = cashTransactions
                                                .GroupBy(p => p.FromSafeCode)
                                                .Where(p => p.Key != null).ToList();
            // Groups by ToSafeCode; the debit and credit lines built from it use the transaction's
            // own AccountsChartCodeD or AccountsChartCodeC, or the destination safe's chart
            // account.
            List<IGrouping<int?, CashTransaction>> toSafeInCredit = cashTransactions
                                                .GroupBy(p => p.ToSafeCode)
                                                .Where(p => p.Key != null).ToList();

            // These two sets of lines are added only for transaction types that the switch below
            // does not handle.
            if (cashTransactionTypeCode != (int)CashTransaction.CashTransactionTypes.SafeToBanksAccount
                && cashTransactionTypeCode != (int)CashTransaction.CashTransactionTypes.BanksAccountToSafe
                && cashTransactionTypeCode != (int)CashTransaction.CashTransactionTypes.BanksAccountToBanksAccount)
            {
                // One credit line per transaction that has a source safe, for the safe's chart
                // account and the full amount.
                journalFooters.AddRange(toSafesInCredit.Select(p => p.Select(x => new JournalFooter
                {
                    AccountsChartCode = x.FromSafe.AccountsChartCode,
                    CurrencyCode = x.CurrencyCode,
                    Credit = x.Amount
                })).SelectMany(p => p).ToList());

                // One debit line per transaction that has a source bank account, on its payable
                // chart code.
                journalFooters.AddRange(fromSafesInDebit.Select(p => p.Select(x => new JournalFooter
                {
                    AccountsChartCode = x.FromBanksAccount.AccountsChartCodePayable ?? 0,
                    CurrencyCode = x.CurrencyCode,
                    Debit = x.Amount
                })).SelectMany(p => p).ToList());
            }

            // Codes outside the three transfer types match no case, so only the lines added above
            // are produced for them.
            switch (cashTransactionTypeCode)
            {
                // Source safes and source bank accounts are credited, and each transaction with a
                // destination safe or destination bank account is debited to its own
                // AccountsChartCodeD.
                case (int)CashTransaction.CashTransactionTypes.SafeToBanksAccount:
                    journalFooters.AddRange(toSafesInCredit.Select(p => p.Select(x => new JournalFooter
                    {
                        AccountsChartCode = x.FromSafe.AccountsChartCode,
                        CurrencyCode = x.CurrencyCode,
                        Credit = x.Amount
                    })).SelectMany(p => p).ToList());

                    journalFooters.AddRange(fromSafesInDebit.Select(p => p.Select(x => new JournalFooter
                    {
                        AccountsChartCode = x.FromBanksAccount.AccountsChartCodePayable ?? 0,
                        CurrencyCode = x.CurrencyCode,
                        Credit = x.Amount
                    })).SelectMany(p => p).ToList());

                    journalFooters.AddRange(toSafeInCredit.Select(p => p.Select(x => new JournalFooter
                    {
                        AccountsChartCode = x.AccountsChartCodeD ?? 0,
                        CurrencyCode = x.CurrencyCode,
                        Debit = x.Amount
                    })).SelectMany(p => p).ToList());

                    journalFooters.AddRange(fromBanksAccountsInDebit.Select(p => p.Select(x => new JournalFooter
                    {
                        AccountsChartCode = x.AccountsChartCodeD ?? 0,
                        CurrencyCode = x.CurrencyCode,
                        Debit = x.Amount
                    })).SelectMany(p => p).ToList());
                    break;
                // Destination safes and the receivable codes of destination bank accounts are
                // debited, and each such transaction is credited to its AccountsChartCodeC.
                case (int)CashTransaction.CashTransactionTypes.BanksAccountToSafe:
                    journalFooters.AddRange(toSafeInCredit.Select(p => p.Select(x => new JournalFooter
                    {
                        AccountsChartCode = x.ToSafe.AccountsChartCode,
                        CurrencyCode = x.CurrencyCode,
                        Debit = x.Amount
                    })).SelectMany(p => p).ToList());

                    journalFooters.AddRange(fromBanksAccountsInDebit.Select(p => p.Select(x => new JournalFooter
                    {
                        AccountsChartCode = x.ToBanksAccount.AccountsChartCodeReceivable ?? 0,
                        CurrencyCode = x.CurrencyCode,
                        Debit = x.Amount
                    })).SelectMany(p => p).ToList());

                    journalFooters.AddRange(toSafeInCredit.Select(p => p.Select(x => new JournalFooter
                    {
                        AccountsChartCode = x.AccountsChartCodeC ?? 0,
                        CurrencyCode = x.CurrencyCode,
                        Credit = x.Amount
                    })).SelectMany(p => p).ToList());

                    journalFooters.AddRange(fromBanksAccountsInDebit.Select(p => p.Select(x => new JournalFooter
                    {
                        AccountsChartCode = x.AccountsChartCodeC ?? 0,
                        CurrencyCode = x.CurrencyCode,
                        Credit = x.Amount
                    })).SelectMany(p => p).ToList());
                    break;
                // Destination safes and destination bank receivable codes are debited, and source
                // safes and source bank payable codes are credited.
                case (int)CashTransaction.CashTransactionTypes.BanksAccountToBanksAccount:
                    journalFooters.AddRange(toSafeInCredit.Select(p => p.Select(x => new JournalFooter
                    {
                        AccountsChartCode = x.ToSafe.AccountsChartCode,
                        CurrencyCode = x.CurrencyCode,
                        Debit = x.Amount
                    })).SelectMany(p => p).ToList());

                    journalFooters.AddRange(fromBanksAccountsInDebit.Select(p => p.Select(x => new JournalFooter
                    {
                        AccountsChartCode = x.ToBanksAccount.AccountsChartCodeReceivable ?? 0,
                        CurrencyCode = x.CurrencyCode,
                        Debit = x.Amount
                    })).SelectMany(p => p).ToList());

                    journalFooters.AddRange(toSafesInCredit.Select(p => p.Select(x => new JournalFooter
                    {
                        AccountsChartCode = x.FromSafe.AccountsChartCode,
                        CurrencyCode = x.CurrencyCode,
                        Credit = x.Amount
                    })).SelectMany(p => p).ToList());

                    journalFooters.AddRange(fromSafesInDebit.Select(p => p.Select(x => new JournalFooter
                    {
                        AccountsChartCode = x.FromBanksAccount.AccountsChartCodePayable ?? 0,
                        CurrencyCode = x.CurrencyCode,
                        Credit = x.Amount
                    })).SelectMany(p => p).ToList());
                    break;
            }

            int linenumber = 1;
            journalFooters.ForEach(p => p.LineNumber = linenumber++);
            // The header leaves CashTransactionJournalHeaders unset; the links to the posted
            // transactions are staged separately through SaveCashTransactionJournalHeader.
            return new JournalHeader
            {
                JournalDate = postingDate,
                JournalTypeCode = journalTypeCode,
                JournalArabicDescription = ArabicDescription,
                JournalDescription = Description,
                Audit = audit,
                FinancialBranchCode = financialBranchCode,
                JournalStatus = (int)JournalHeader.JournalStatuses.Posting,
                JournalFooters = journalFooters
            };
        }
        /// <summary>
        /// For a transfer between two financial branches, builds two mirrored two-line journals:
        /// one booked in the source branch and one in the destination branch. Both use the full
        /// amount and the transaction's currency. The financialBranchCode and
        /// cashTransactionTypeCode parameters are not read.
        /// </summary>
        public List<JournalHeader> GenerateJournalHeaderFromCashTransactionTransferDifferentFinancialBranchForPosting(int cashTransactionTypeCode,
            int financialBranchCode, int journalTypeCode, DateTime postingDate, string Description, string ArabicDescription, CreateModify audit, CashTransaction cashTransaction)
        {
            List<JournalFooter> fromFinancialBranchJournalFooters = new List<JournalFooter>();
            // The source account is the source safe's chart code when a safe is set, otherwise the
            // source bank account's payable code, otherwise 0.
            fromFinancialBranchJournalFooters.Add(new JournalFooter
            {
                AccountsChartCode = cashTransaction.FromSafe?.AccountsChartCode ?? cashTransaction.FromBanksAccount?.AccountsChartCodePayable ?? 0,
                CurrencyCode = cashTransaction.CurrencyCode,
                Credit = cashTransaction.Amount,
                LineNumber = 1,
            });
            fromFinancialBranchJournalFooters.Add(new JournalFooter
            {
                AccountsChartCode = cashTransaction.ToSafe?.AccountsChartCode ?? cashTransaction.ToBanksAccount?.AccountsChartCodeReceivable ?? 0,
                CurrencyCode = cashTransaction.CurrencyCode,
                Debit = cashTransaction.Amount,
                LineNumber = 2,
            });
            // Each header gets its own Audit from CreateModify.CreateFactory with the given
            // creator and creation date, so the two headers do not reference the same audit
            // object.
            JournalHeader fjournalHeader = new JournalHeader
            {
                JournalDate = postingDate,
                JournalTypeCode = journalTypeCode,
                JournalArabicDescription = ArabicDescription,
                JournalDescription = Description,
                Audit = CreateModify.CreateFactory(audit.CreatedBy, audit.CreationDate),
                FinancialBranchCode = cashTransaction.FromFinancialBranchCode,
                JournalStatus = (int)JournalHeader.JournalStatuses.Posting,
                JournalFooters = fromFinancialBranchJournalFooters
            };

            // Same two accounts as the source-branch journal, with debit and credit swapped: the
            // source account is debited and the destination account credited.
            List<JournalFooter> toFinancialBranchJournalFooters = new List<JournalFooter>();
            toFinancialBranchJournalFooters.Add(new JournalFooter
            {
                AccountsChartCode = cashTransaction.FromSafe?.AccountsChartCode ?? cashTransaction.FromBanksAccount?.AccountsChartCodePayable ?? 0,
                CurrencyCode = cashTransaction.CurrencyCode,
                Debit = cashTransaction.Amount,
                LineNumber = 1,
            });
            toFinancialBranchJournalFooters.Add(new JournalFooter
            {
                AccountsChartCode = cashTransaction.ToSafe?.AccountsChartCode ?? cashTransaction.ToBanksAccount?.AccountsChartCodeReceivable ?? 0,
                CurrencyCode = cashTransaction.CurrencyCode,
                Credit = cashTransaction.Amount,
                LineNumber = 2,
            });
            // Only this destination-branch header carries the CashTransactionJournalHeader link,
            // so the transaction is linked to one of the two journals; a null
            // ToFinancialBranchCode becomes branch 0.
            JournalHeader tjournalHeader = new JournalHeader
            {
                JournalDate = postingDate,
                JournalTypeCode = journalTypeCode,
                JournalArabicDescription = ArabicDescription,
                JournalDescription = Description,
                Audit = CreateModify.CreateFactory(audit.CreatedBy, audit.CreationDate),
                FinancialBranchCode = cashTransaction.ToFinancialBranchCode ?? 0,
                JournalStatus = (int)JournalHeader.JournalStatuses.Posting,
                JournalFooters = toFinancialBranchJournalFooters,
                CashTransactionJournalHeaders = [new CashTransactionJournalHeader { PostingDate = postingDate, CashTransactionCode = cashTransaction.CashTransactionCode }]
            };

            // The source-branch header comes first and the destination-branch header second; each
            // must be passed to AddJournalHeader to be staged.
            return [fjournalHeader, tjournalHeader];
        }
        /// <summary>
        /// Stages the link rows that mark transactions as posted; SearchCashTransactions tells
        /// posted from unposted by whether these rows exist.
        /// </summary>
        public void SaveCashTransactionJournalHeader(IEnumerable<CashTransactionJournalHeader> cashTransactionJournalHeaders)
        {
            _context.CashTransactionJournalHeaders.AddRange(cashTransactionJournalHeaders);
        }
        /// <summary>
        /// Removing these links makes the transactions count as unposted again in
        /// SearchCashTransactions; the journal headers themselves are not touched here.
        /// </summary>
        public void RemoveCashTransactionJournalHeader(IEnumerable<CashTransactionJournalHeader> cashTransactionJournalHeaders)
        {
            _context.CashTransactionJournalHeaders.RemoveRange(cashTransactionJournalHeaders);
        }
    }
}

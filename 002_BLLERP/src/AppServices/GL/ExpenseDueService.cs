/*
 * Manages expense due records: lookup, listing, paged search, saving with computed detail totals
 * and serial numbers, removal, and posting to the general ledger as journal entries. Save runs
 * ValidateSave first, which fills in the serial, tax and total values on the DTO. It then maps the
 * DTO, writes the record and its attachments inside one TransactionScope and, when auto-posting is
 * on, posts through ExpenseDuesPosting. Posting turns each due into one approved JournalHeader
 * with a credit line and debit lines, plus an ExpenseDueJournalHeader link row. The list, search
 * and save code later reads that link row to tell posted dues apart.
 */
using AutoMapper;

using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.GL;
using BLL.ERP.AppServices.Common;

using DAL.ERP;
using DAL.ERP.Entities;
using DAL.ERP.Entities.GL;
using DAL.ERP.Model;

using Models.ERP.GL;

using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;

using SST.ArchitectureBase.IRepositories;
using SST.ExtensionMethods.Paging;

using SST.Exceptions;

using Models.ERP.Resource;

using SharedKernel.ERP;
using System.Linq.Expressions;

using System.Linq;
using System.Transactions;
namespace BLL.ERP.AppServices.GL
{
    /// <summary>
    /// Works through the injected unit of work for all repositories. It also relies on
    /// CommonAppService helpers for financial years, serial formatting and attachment files.
    /// </summary>
    public class ExpenseDueService : CommonAppService, IExpenseDueService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Save and Remove copy this onto the unit of work before writing, so it must be set before
        /// calling them.
        /// </summary>
        public LogData LogData { get; set; }
        public ExpenseDueService(IUnitOfWork unitOfWork, IMapper mapper) :base (unitOfWork, mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        /// <summary>
        /// Gets the next serial within the financial year of the given date, using 0 when the year
        /// has no code. The serial is also scoped to the year-month only when the year's
        /// SaveJournalSerialWithDate flag is set. GetYearMonthSerial then builds the string, and
        /// SetSerial parses it back as either a plain number or two numbers joined by '-'.
        /// </summary>
        public string GetExpenseDueSerial(DateTime financialYearDate)
        {
            var financialYear = GetFinancialYearByDate(financialYearDate);
            int yearMonth = HelperFunctions.GetYearMonth(financialYearDate);
            var nextSerial = _unitOfWork.ExpenseDueRepo.GetExpenseDueSerial(financialYear.FinancialYearCode ?? 0, financialYear.SaveJournalSerialWithDate ? yearMonth : null);
            return GetYearMonthSerial(financialYear.SaveJournalSerialWithDate, yearMonth, nextSerial);
        }
        /// <summary>
        /// Throws NotExistdata for an unknown id instead of returning null. Attachment rows are
        /// loaded by the due's code and then resolved against the ExpenseDueFolder setting.
        /// </summary>
        public ExpenseDueDto GetById(int id)
        {
            var entity = _unitOfWork.ExpenseDueRepo.GetById(id);
            if (entity == null)
            {
                throw new CustomException(GLCommonRes.NotExistdata);
            }
            var dto = _mapper.Map<ExpenseDueDto>(entity);
            var attachmentFiles = _unitOfWork.CommonRepo.GetAttachmentFiles(entity.ExpenseDueCode, 5);
            dto.AttachmentRows = _mapper.Map<List<SharedKernel.Global.Dto.AttachmentRowDto>>(attachmentFiles);
            GetAttachmentFiles(dto.AttachmentRows, ApplicationContext.AppConfiguration.ExpenseDueFolder);
            return dto;
        }

        /// <summary>
        /// Returns every due mapped to list rows, with no posting or cash filter.
        /// </summary>
        public List<ExpenseDueListDto> GetAll()
        {
            var entity = _unitOfWork.ExpenseDueRepo.GetAll();
            var dto = _mapper.Map<List<ExpenseDueListDto>>(entity);
            return dto;
        }
        public List<ExpenseDueListDto> GetExpenseDueList()
        {
            // Keeps only dues that have at least one journal link, meaning they are posted, and no
            // cash transactions yet.
            var entity = _unitOfWork.ExpenseDueRepo.GetExpenseDueList().Where(p=> p.ExpenseDueJournalHeaders.Count() >= 1 && p.CashTransactions.Count == 0).ToList();
            var dto = _mapper.Map<List<ExpenseDueListDto>>(entity);
            return dto;
        }
        public List<ExpenseDueListDto> GetExpenseDueListAll()
        {
            // Same posted-only filter as GetExpenseDueList, but dues with cash transactions are
            // kept.
            var entity = _unitOfWork.ExpenseDueRepo.GetExpenseDueList().Where(p => p.ExpenseDueJournalHeaders.Count() >= 1).ToList();
            var dto = _mapper.Map<List<ExpenseDueListDto>>(entity);
            return dto;
        }
        public List<ExpenseDueGridDto> SearchExpenseDues(SearchExpenseDueModel search)
        {
            // An empty result throws NotExistdata rather than returning an empty list, so callers
            // must expect the exception.
            var entities = _unitOfWork.ExpenseDueRepo.SearchExpenseDues(search).ToList();

            if (entities is null || !entities.Any())
            {
                throw new CustomException(GLCommonRes.NotExistdata);
            }

            return _mapper.Map<List<ExpenseDueGridDto>>(entities);
        }
        public PagingResult<ExpenseDueGridDto> SearchExpenseDuesPaged(SearchExpenseDueModel search)
        {
            // Sort defaults to newest ExpenseDueDate first only when the caller sent no sort at
            // all, since ??= leaves a supplied array untouched.
            search.PagingRequest.Sort ??= new[] { new SortObject { ColumnName = nameof(ExpenseDue.ExpenseDueDate), SortDirection = SortDirection.desc } };
            // Projects to grid rows before paging, so only these columns are read. IsPosted is
            // true when any journal link row exists for the due.
            var result = _unitOfWork.ExpenseDueRepo.SearchExpenseDues(search)
                              .Select(p=> new ExpenseDueGridDto { 
                                  ExpenseDueCode           = p.ExpenseDueCode,
                                  ExpenseDueSerial         = p.ExpenseDueSerial,
                                  DueAccountsChartCode     = p.DueAccountsChartCode,
                                  DueAmount                = (decimal)p.DueAmount,
                                  EqDueAmount              = (decimal)p.EqDueAmount,
                                  ExpenseDueDate           = p.ExpenseDueDate,
                                  ExchangeRate             = (decimal)p.ExchangeRate,
                                  FinancialYearCode        = p.FinancialYearCode,
                                  YearMonth                = p.YearMonth,
                                  DueAccountsChartName     = p.DueAccountsChart.Name,
                                  DueAccountsChartNameAr   = p.DueAccountsChart.Arabic_Name,
                                  Notes                    = p.Notes,
                                  IsPosted                 = p.ExpenseDueJournalHeaders.Any()
                              })
                              .ToPagingResult(search.PagingRequest);

            // Throws when the page is null or empty, which also covers a page number past the last
            // page.
            if (result.Items is not {Count: > 0 })
            {
                throw new CustomException(GLCommonRes.NotExistdata);
            }

            return  result;
        }

        /// <summary>
        /// An id of 0 adds a new due and any other id edits that record. The return value is the
        /// sum of the commit counts, including any posting commit.
        /// </summary>
        public int Save(ExpenseDueDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            int commitValue = 0;
            // Must run before mapping, because it writes the serial, year, tax and total values
            // into the model that becomes the entity.
            ValidateSave(model);
            var entity = _mapper.Map<ExpenseDue>(model);
            // Commits made inside this scope stay provisional until Complete, so an exception from
            // any later step, including posting, rolls back the whole save.
            using var scope = new TransactionScope();
            if (id == 0)
            {
                _unitOfWork.ExpenseDueRepo.Add(entity);
            }
            else
            {
                entity.ExpenseDueCode = id;
                // Details are stamped with the edited record's code so that Edit keeps them
                // attached to that header.
                entity.ExpenseDueDetails.ToList().ForEach(p => { p.ExpenseDueCode = entity.ExpenseDueCode; });
                _unitOfWork.ExpenseDueRepo.Edit(entity);
            }
            // Committing here means entity.ExpenseDueCode and ExpenseDueSerial reflect the stored
            // record before attachments and posting use them.
            commitValue = _unitOfWork.Commit();
            model.ExpenseDueCode = entity.ExpenseDueCode;
            model.ExpenseDueSerial = entity.ExpenseDueSerial;
            // Attachments are tagged with the due code and the ExpenseDueHeader row type and
            // stored as records. The repository returns unique file names, and the files are saved
            // under those names in the ExpenseDueFolder.
            if (model.AttachmentRows != null && model.AttachmentRows.Count > 0)
            {
                SetAttachmentRowValues(model.AttachmentRows, entity.ExpenseDueCode, AttachmentRelatedRowTypeEnum.ExpenseDueHeader);
                var attachments = _mapper.Map<List<AttachmentFile>>(model.AttachmentRows);

                var uniqueFileNames = _unitOfWork.CommonRepo.AddAttachmentFile(attachments);
                SaveAttachmentsFiles(model.AttachmentRows, uniqueFileNames, ApplicationContext.AppConfiguration.ExpenseDueFolder);

            }
            // Second commit persists the attachment records added above.
            commitValue += _unitOfWork.Commit();
            // When auto-posting is enabled, posting data is required for a due that is not yet
            // posted. A save without it throws, and the whole transaction is rolled back.
            bool isAlreadyPosted = id != 0 && _unitOfWork.ExpenseDueRepo.GetAsQueryable().Any(p => p.ExpenseDueCode == id && p.ExpenseDueJournalHeaders.Any());
            if (_unitOfWork.CommonRepo.GetAutoPostingExpensesDueValue() && !isAlreadyPosted)
            {
                if (model.ExpenseDuesPosting != null)
                {
                    commitValue += ExpenseDuesPosting(model.ExpenseDuesPosting, entity.ExpenseDueCode);
                }
                else
                {
                    throw new CustomException(GLCommonRes.NoPostingData);
                }
            }
            // Reached only when validation, both commits and any auto-posting succeeded.
            scope.Complete();
            return commitValue;
        }
        /// <summary>
        /// Only a model whose ExpenseDueCode is null gets a new serial, so an edit keeps its
        /// existing serial. Details are required, and their rounded totals must add up exactly to
        /// EqDueAmount. For example, details of 100 at rate 0.15 and 50 at no rate give 115.00 +
        /// 50.00, so EqDueAmount must be 165.
        /// </summary>
        private void ValidateSave(ExpenseDueDto model)
        {
            if (model.ExpenseDueCode == null)
            {
                SetSerial(model);
            }
            if (model.ExpenseDueDetails.Count > 0)
            {

                model.ExpenseDueDetails.ForEach(
                                                   p =>
                                                              {
                                                                // A null TaxRate counts as 0. TaxValue itself is not
                                                                // rounded; only TotalAmount is rounded to 2 places,
                                                                // away from zero. For example, 33.33 at 0.15 gives a
                                                                // tax of 4.9995 and a total of 38.33.
                                                                p.TaxValue = (p.TaxRate ?? 0) * p.ExpenseAmount;
                                                                p.TotalAmount = Math.Round(p.ExpenseAmount + (p.TaxValue ?? 0), 2, MidpointRounding.AwayFromZero);
                                                              }
                                                    );

                // The comparison is exact, so any difference in the second decimal place rejects
                // the save.
                if (model.EqDueAmount != Math.Round(model.ExpenseDueDetails.Sum(p => p.TotalAmount), 2, MidpointRounding.AwayFromZero))
                {
                    throw new CustomException(GLCommonRes.DetailsTotalNotEqualTheAmount);
                }
            }
            else
            {
                throw new CustomException(GLCommonRes.NoExpensesExists);
            }
        }

        /// <summary>
        /// Splits the generated serial on '-'. With two parts, the first becomes YearMonth and the
        /// second the serial, so "12-7" gives YearMonth 12 and serial 7. A single part becomes the
        /// serial, and YearMonth is left null.
        /// </summary>
        private void SetSerial(ExpenseDueDto model)
        {
            // A financial year without a code is stored as 0, matching the 0 that
            // GetExpenseDueSerial passes to the repository.
            model.FinancialYearCode = GetFinancialYearByDate(model.ExpenseDueDate).FinancialYearCode ?? 0;
            string[] expenseDueSerial = GetExpenseDueSerial(model.ExpenseDueDate).Split('-');
            model.ExpenseDueSerial = int.Parse(expenseDueSerial.Length > 1 ? expenseDueSerial[1] : expenseDueSerial[0]);
            model.YearMonth = expenseDueSerial.Length > 1 ? int.Parse(expenseDueSerial[0]) : null;
        }
        /// <summary>
        /// Throws NotExistdata for an unknown id. Otherwise it removes the due and returns the
        /// commit count; no TransactionScope is opened here.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;

            var expenseDue = _unitOfWork.ExpenseDueRepo.GetById(id);
            if (expenseDue == null)
            {
                throw new CustomException(GLCommonRes.NotExistdata);
            }
            _unitOfWork.ExpenseDueRepo.Remove(expenseDue);

            return _unitOfWork.Commit();
        }
        /// <summary>
        /// Used by Save for a single due. It replaces any codes already in the model with just this
        /// one.
        /// </summary>
        public int ExpenseDuesPosting(ExpenseDuesPostingDto model, int expenseDuesCode)
        {
             model.ExpenseDuesCodes = new List<int>{expenseDuesCode};
            return ExpenseDuesPosting(model);
        }
        /// <summary>
        /// Checks PostingDate with ValidateFinancialYearPeriod before anything is built. The
        /// journal's financial year comes from PostingDate, not from the due's own date. All
        /// headers are added and saved in one commit.
        /// </summary>
        public int ExpenseDuesPosting(ExpenseDuesPostingDto model)
        {
            ValidateFinancialYearPeriod(model.PostingDate);
            var createModify = _mapper.Map<CreateModify>(model.Audit);
            var expensesDue = _unitOfWork.ExpenseDueRepo.GetByCodes(model.ExpenseDuesCodes);
            var journalHeaders = GenerateJournalHeaderFromExpenseDuesForPosting(
                                                                                  GetFinancialYearCodeByDate(model.PostingDate)
                                                                                  , model.FinancialBranchCode
                                                                                  , model.JournalTypeCode
                                                                                  , model.PostingDate
                                                                                  ,  model.Description
                                                                                  , model.ArabicDescription
                                                                                  , createModify,
                                                                                  expensesDue
                                                                                );
            _unitOfWork.JournalHeaderRepo.Add(journalHeaders);
            return _unitOfWork.Commit();
        }
        /// <summary>
        /// Builds one approved header per due. Each header starts with a credit line to the due
        /// account, in the due's currency, with EqCredit equal to rate times DueAmount. Debit lines
        /// follow, one per detail, then tax lines. Both header totals are set to EqDueAmount. For
        /// example, detail A of 100 with 15 tax on a tax account and detail B of 50 with no tax
        /// account give lines for the credit, debit A, debit B and tax A.
        /// </summary>
        private static List<JournalHeader> GenerateJournalHeaderFromExpenseDuesForPosting(int financialYearCode, int financialBranchCode, int journalTypeCode, DateTime postingDate, string Description, string ArabicDescription, CreateModify audit, List<ExpenseDue> expenseDues)
        {
            var journalHeaders = new List<JournalHeader>();
            expenseDues.ForEach(
                                 expenseDue =>
                                 {
                                     JournalHeader journalHeader = new JournalHeader
                                     {
                                         JournalDate = postingDate,
                                         FinancialBranchCode = financialBranchCode,
                                         JournalTypeCode = journalTypeCode,
                                         JournalArabicDescription = ArabicDescription,
                                         JournalDescription = Description,
                                         Audit = new CreateModify { CreatedBy = audit.CreatedBy, CreationDate = audit.CreationDate },
                                         ActualNumber = expenseDue.ExpenseDueSerial.ToString(),
                                         EqTotalCredit = expenseDue.EqDueAmount,
                                         EqTotalDebit = expenseDue.EqDueAmount,
                                         JournalStatus = (int)JournalStatus.Approved,
                                         FinancialYearCode = financialYearCode,
                                         JournalFooters = new List<JournalFooter>
                                         {
                                             new JournalFooter
                                             {                            // مقابل
                                                 AccountsChartCode = expenseDue.DueAccountsChartCode,
                                                 Credit = expenseDue.DueAmount,
                                                 EqCredit = (expenseDue.ExchangeRate * expenseDue.DueAmount),
                                                 CurrencyCode = expenseDue.CurrencyCode,
                                                 ExchangeRate = expenseDue.ExchangeRate
                                             }
                                         }
                                         ,
                                         ExpenseDueJournalHeaders = new List<ExpenseDueJournalHeader>
                                         {
                                             new ExpenseDueJournalHeader
                                             {
                                                 // This link row is what IsPosted, the posted-list
                                                 // filters and Save's already-posted check look for.
                                                 PostingDate= postingDate,
                                                 ExpenseDueCode = expenseDue.ExpenseDueCode
                                             }
                                         }
                                     };

                                     // Expense debits are posted in the base currency, with
                                     // CurrencyCode 0 and rate 1, so EqDebit equals ExpenseAmount.
                                     // All expense lines are added before any tax line.
                                     expenseDue.ExpenseDueDetails.ToList().ForEach(
                                                                        expenseDueDetail =>
                                                                        {
                                                                            journalHeader.JournalFooters.Add(
                                                                                                new JournalFooter
                                                                                                {           // مدين
                                                                                                    AccountsChartCode = expenseDueDetail.AccountsChartCode,
                                                                                                    AccountsChartCategoryCode = (int)AccountsChartCategory.Expenses,
                                                                                                    ExpenseCode = expenseDueDetail.ExpenseCode,
                                                                                                    Debit = expenseDueDetail.ExpenseAmount,
                                                                                                    EqDebit = expenseDueDetail.ExpenseAmount,
                                                                                                    CurrencyCode = 0,
                                                                                                    ExchangeRate = 1
                                                                                                });
                                                                        }
                                                                   );
                                     // Second pass over the same details, so tax lines come after
                                     // every expense line, in detail order.
                                     expenseDue.ExpenseDueDetails.ToList().ForEach(
                                                                        expenseDueDetail =>
                                                                        {
                                                                            // Details without a tax account add no tax line. The
                                                                            // debit uses the TaxValue stored on the detail.
                                                                            if (expenseDueDetail.TaxesAccountsChartCode != null)
                                                                                journalHeader.JournalFooters.Add(
                                                                                                    new JournalFooter
                                                                                                    {
                                                                                                        AccountsChartCode = (int)expenseDueDetail.TaxesAccountsChartCode,
                                                                                                        Debit = expenseDueDetail.TaxValue,
                                                                                                        EqDebit = expenseDueDetail.TaxValue,
                                                                                                        CurrencyCode = 0,
                                                                                                        ExchangeRate = 1
                                                                                                    });
                                                                        }
                                                                                  );

                                     journalHeaders.Add(journalHeader);
                                 }
                               );

            journalHeaders.ForEach(

                                    journalHeader =>
                                    {
                                        int linenumber = 1;
                                        journalHeader.JournalFooters.ToList().ForEach(
                                                                        p =>
                                                                                    {
                                                                                        p.LineNumber = linenumber;
                                                                                        linenumber++;
                                                                                    }
                                                                     );
                                    }
                                  );

            return journalHeaders;
        }
    }
}

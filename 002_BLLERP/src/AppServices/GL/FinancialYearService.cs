/*
 * Manages financial-year records for the general ledger: reading single, paged and listed years,
 * saving new or edited years, removing unused ones, proposing dates for the next year, and
 * resolving the usable year for a given date. Reads and writes go through the shared unit of
 * work's repositories, and AutoMapper converts between entities and DTOs. Save runs
 * ValidateFinancialYear first, then either adds or, on edit, compares with the stored row so that
 * when the compared fields are unchanged only the master row is written through EditMasterTable.
 * Save and Remove copy LogData onto the unit of work before committing, so callers set it
 * beforehand.
 */
using AutoMapper;

using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.GL;

using Dapper;

using DAL.ERP;
using DAL.ERP.Entities.GL;
using DAL.ERP.ERPHelper;

using Models.ERP.GL;
using Models.ERP.Resource;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.ERP;
using SST.Exceptions;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;



namespace BLL.ERP.AppServices.GL
{
    /// <summary>
    /// Implements ILogData so the caller can attach LogData, which Save and Remove hand to the unit
    /// of work.
    /// </summary>
    public class FinancialYearService : IFinancialYearService, ILogData
    {
        #region Fields

        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        #endregion

        #region Properties

        public LogData LogData { get; set; }

        #endregion

        #region Constructors

        public FinancialYearService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        #endregion

        #region Methods

        public FinancialYearDto GetById(int id)
        {
            var entity = _unitOfWork.FinancialYearRepo.GetById(id);
            if (entity != null)
            {
                var result = _mapper.Map<FinancialYearDto>(entity);
                return result;
            }
            else
            {
                // A missing id is reported as an exception rather than as a null result.
                throw new CustomException(GLCommonRes.NotExistdata);
            }
        }

        public PagingResult<FinancialYearGridDto> GetAll(QuickSearchDto search)
        {
            // When the caller sends no sort, newest years come first by StartingYearDate; ??=
            // keeps any sort that was already supplied.
            search.PagingRequest.Sort ??= new SortObject[] { new() { ColumnName = "StartingYearDate", SortDirection = SortDirection.Descending } };

            var entityResult = _unitOfWork.FinancialYearRepo.GetPaged(search);
            // An empty page throws instead of returning an empty result, unlike GetList.
            if (entityResult.Items == null || !entityResult.Items.Any())
            {
                throw new CustomException(GLCommonRes.NotExistdata);
            }
            var dtoResult = _mapper.Map<PagingResult<FinancialYearGridDto>>(entityResult);
            var firstFinancialYear = _unitOfWork.FinancialYearRepo.GetFirstFinancialYear();

            // The earliest year is flagged only if it appears among the current page's items, so
            // on other pages no row is marked.
            var firstYearItem = dtoResult.Items.Where(p => p.FinancialYearCode == firstFinancialYear.FinancialYearCode).FirstOrDefault();
            if (firstYearItem != null)
            {
                firstYearItem.IsFirstYear = true;
            }


            return dtoResult;
        }

        public List<FinancialYearDto> GetAll()
        {
            var result = _unitOfWork.FinancialYearRepo.GetAll();

            return _mapper.Map<List<FinancialYearDto>>(result);
        }
        public List<FinancialYearListDto> GetList()
        {
            // Projects to the lighter list DTO; when no years exist the method returns an empty
            // list instead of throwing.
            var result = _unitOfWork.FinancialYearRepo.GetAll()
                .Select(p => new FinancialYearListDto
                {
                    FinancialYearCode = p.FinancialYearCode,
                    Arabic_Name = p.Arabic_Name,
                    Name = p.Name,
                    StartingYearDate = p.StartingYearDate,
                    EndingYearDate = p.EndingYearDate
                })
              .ToList();
            if (result == null || !result.Any())
            {
                return new List<FinancialYearListDto>();
            }
            return result;

        }
        public int Save(FinancialYearDto model, int id = 0)
        {
            // Passes the caller's log data to the unit of work before any repository call, so the
            // commit can record it.
            _unitOfWork.LogData = LogData;

            var entity = _mapper.Map<FinancialYearDto, FinancialYear>(model);

            // Validation runs before any add or edit is queued, so a rejected model leaves nothing
            // pending on the unit of work.
            ValidateFinancialYear(model, id);

            if (id == 0)
            {
                _unitOfWork.FinancialYearRepo.Add(entity);
            }
            else
            {
                // The id argument overrides any code in the model, so the edit targets that stored
                // row.
                entity.FinancialYearCode = id;
                // A result of 1 means the comparison has already queued a master-row-only update,
                // so the full Edit below is skipped.
                var isEdit = CompareNewModelWithSavedEntity(entity);

                if (isEdit != 1)
                {
                    // Child suspend-period rows are stamped with the parent code so the full edit
                    // links them to this year.
                    entity.FinancialYearsSuspendPeriod.ForAll(p => p.FinancialYearCode = id);
                    _unitOfWork.FinancialYearRepo.Edit(entity);
                }
            }

            var result = _unitOfWork.Commit();
            // Copies the entity's code back into the caller's model after Commit, so the caller
            // can read the saved year's code.
            model.FinancialYearCode = entity.FinancialYearCode;
            return result;
        }

        /// <summary>
        /// Blocks changes to flags that other data depends on, then decides how much to write.
        /// Returns 1 after queuing EditMasterTable when the dates, names, closed and active state,
        /// journal-serial flag, expenses-due flag and latest suspend status and date all match the
        /// stored row. Returns 0 when any of them differs or no stored row exists, and Save then
        /// does a full Edit. IsWorkingInvoicesPay is checked for dependencies but is not part of
        /// the match.
        /// </summary>
        private int CompareNewModelWithSavedEntity(FinancialYear entity)
        {
            var journalHeaderCount = _unitOfWork.JournalHeaderRepo.GetAllByFinancialYearCode(entity.FinancialYearCode).Count();
            var savedEntity = _unitOfWork.FinancialYearRepo.GetById(entity.FinancialYearCode);
            if (savedEntity != null)
            {
                var isStartingYearDateEqual = savedEntity.StartingYearDate == entity.StartingYearDate;
                var isEndingYearDateEqual = savedEntity.EndingYearDate == entity.EndingYearDate;
                var isArabicNameEqual = savedEntity.Arabic_Name == entity.Arabic_Name;
                var isNameEqual = savedEntity.Name == entity.Name;
                var isSaveJournalSerialWithDateEqual = savedEntity.SaveJournalSerialWithDate == entity.SaveJournalSerialWithDate;
                var isIsWorkingWithExpensesDueEqual = savedEntity.IsWorkingWithExpensesDue == entity.IsWorkingWithExpensesDue;
                var isIsWorkingInvoicesPayEqual = savedEntity.IsWorkingInvoicesPay == entity.IsWorkingInvoicesPay;
                var isIsActiveEqual = savedEntity.IsActive == entity.IsActive;

                // Turning the expenses-due mode off is blocked if expense-due rows exist for this
                // year; turning it on is blocked if cash transactions of this year already carry
                // expenses without an expense-due code.
                if (savedEntity.IsWorkingWithExpensesDue != entity.IsWorkingWithExpensesDue)
                {
                    if (savedEntity.IsWorkingWithExpensesDue)
                    {
                        var isEntityRelatedToExpensesDue = _unitOfWork.ExpenseDueRepo.GetAsQueryable().Any(p => p.FinancialYearCode == entity.FinancialYearCode);
                        if (isEntityRelatedToExpensesDue)
                        {
                            throw new CustomException(GLCommonRes.FinancialYearRelatedToExpensesDue);
                        }
                    }
                    if (!savedEntity.IsWorkingWithExpensesDue)
                    {
                        var isEntityRelatedToExpenses = _unitOfWork.CashTransactionRepo.GetAsQueryable()
                    .Any(p => !p.ExpenseDueCode.HasValue && p.CashTransactionExpenses.Any() && p.FinancialYearCode == entity.FinancialYearCode);
                        if (isEntityRelatedToExpenses)
                        {
                            throw new CustomException(GLCommonRes.FinancialYearRelatedToExpenses);
                        }
                    }

                }


                if (savedEntity.IsWorkingInvoicesPay != entity.IsWorkingInvoicesPay)
                {
                    // Any change to the invoices-pay flag is blocked when a cash transaction with
                    // this or a higher year code has a customer person attached.
                    var isEntityRelatedToPurchases = _unitOfWork.CashTransactionRepo.GetAsQueryable().Where(p => p.CashTransactionPersons.Any()).Where(p => p.CashTransactionPersons.Any(x => x.Person.RowType == ENUM_FieldType.Customer))
                    .Any(p => p.FinancialYearCode >= entity.FinancialYearCode);

                    if (isEntityRelatedToPurchases)
                    {
                        throw new CustomException(GLCommonRes.FinancialYearRelatedToPurchases);
                    }
                }
                if (savedEntity.SaveJournalSerialWithDate != entity.SaveJournalSerialWithDate)
                {
                    // Uses the stored entity's collections, so the journal-serial flag can change
                    // only while no journals, cash transactions or expense dues reference the
                    // year.
                    var isEntityRelatedToData = !CheckIfNotAssignedToData(savedEntity);
                    if (isEntityRelatedToData)
                    {
                        throw new CustomException(GLCommonRes.FinancialYearRelatedToData);
                    }
                }
                var isIsClosedEqual = savedEntity.IsClosed == entity.IsClosed;
                // Compares the newest stored suspend period (last in the collection) with the
                // first period sent in the model.
                var isSuspendStatusCodeEqual = savedEntity.FinancialYearsSuspendPeriod.LastOrDefault().SuspendStatusCode == entity.FinancialYearsSuspendPeriod.FirstOrDefault().SuspendStatusCode;
                var isSuspendPeriodDateEqual = savedEntity.FinancialYearsSuspendPeriod.LastOrDefault()?.SuspendPeriodDate == entity.FinancialYearsSuspendPeriod.FirstOrDefault()?.SuspendPeriodDate;
                if (isStartingYearDateEqual && isEndingYearDateEqual && isSaveJournalSerialWithDateEqual && isSuspendStatusCodeEqual && isSuspendPeriodDateEqual && isIsClosedEqual && isArabicNameEqual && isNameEqual && isIsActiveEqual && isIsWorkingWithExpensesDueEqual)
                {
                    _unitOfWork.FinancialYearRepo.EditMasterTable(entity);
                    return 1;
                }
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Checks a save before it is applied: authorization when the suspend status changes on an
        /// existing year, the range of the suspend date, and overlap with other years.
        /// </summary>
        private void ValidateFinancialYear(FinancialYearDto model, int id)
        {

            // Authorization is checked only when a year with the model's code exists and its
            // latest stored suspend status differs from the submitted one; the creator is used on
            // add and the modifier on edit, with 0 when absent.
            if (_unitOfWork.FinancialYearRepo.GetByWithNoNavigationId(model.FinancialYearCode ?? 0) != null &&
                _unitOfWork.FinancialYearRepo.GetById(model.FinancialYearCode ?? 0).FinancialYearsSuspendPeriod.LastOrDefault().SuspendStatusCode != model.FinancialYearsSuspendPeriod.FirstOrDefault().SuspendStatusCode)
            {
                if (id == 0)
                {
                    _unitOfWork.CommonRepo.CheckAuthorization(model.Audit.CreatedBy ?? 0, 23125);

                }
                else
                {
                    _unitOfWork.CommonRepo.CheckAuthorization(model.Audit.ModifiedBy ?? 0, 23125);

                }

            }
            // A suspend date, when given, must lie within StartingYearDate..EndingYearDate
            // inclusive; for example, a year running January to December rejects a suspend date in
            // the following February.
            if (model.FinancialYearsSuspendPeriod.FirstOrDefault().SuspendPeriodDate != null &&
                ((model.FinancialYearsSuspendPeriod.FirstOrDefault().SuspendPeriodDate <= model.EndingYearDate
                && model.FinancialYearsSuspendPeriod.FirstOrDefault().SuspendPeriodDate >= model.StartingYearDate) == false))
            {
                throw new CustomException(GLCommonRes.SuspendDateOutOfRange);

            }
            FinancialYear entity = _mapper.Map<FinancialYear>(model);
            // Overlap detection is left to the repository, which receives the mapped entity.
            if (_unitOfWork.FinancialYearRepo.CheckOverLappedFinancialYear(entity))
            {
                throw new CustomException(GLCommonRes.FinancialYearOverLapped);
            }

        }

        public int Remove(int id)
        {
            // Any failure, including the not-found and in-use cases, is rethrown as a
            // CustomException that carries only the message.
            try
            {
                _unitOfWork.LogData = LogData;
                var entity = _unitOfWork.FinancialYearRepo.GetById(id) ?? throw new CustomException(GLCommonRes.NotExistdata);
                // Deletion is allowed only when no journal headers, cash transactions or expense
                // dues reference the year.
                if (CheckIfNotAssignedToData(entity))
                {
                    _unitOfWork.FinancialYearRepo.Remove(entity);
                }
                else
                {
                    throw new CustomException(GLCommonRes.FinancialYearRelatedToData);
                }


                return _unitOfWork.Commit();
            }
            catch (Exception e)
            {

                throw new CustomException(e.Message);
            }

        }

        /// <summary>
        /// Reads the three navigation collections on the given entity; returns true only when all
        /// of them are empty.
        /// </summary>
        private static bool CheckIfNotAssignedToData(FinancialYear entity)
        {
            return !(entity.JournalHeaders.Count > 0 || entity.CashTransactions.Count > 0 || entity.ExpenseDues.Count > 0);
        }

        /// <summary>
        /// Proposes dates for a new year. When years exist, it follows the last one returned: the
        /// start is the day after that year's end and the end is one year after that end. When none
        /// exist, the start is today and the end is the day before the same date next year. Only in
        /// that case are the dates marked editable.
        /// </summary>
        public FinancialYearGetDto SaveGet()
        {
            FinancialYearGetDto financialYearGetDto = new();
            var financialYears = _unitOfWork.FinancialYearRepo.GetAll();
            if (financialYears.Any())
            {
                var lastFinancialYear = financialYears.LastOrDefault();

                financialYearGetDto.StartingYearDate = lastFinancialYear!.EndingYearDate.AddDays(1);
                financialYearGetDto.EndingYearDate = lastFinancialYear.EndingYearDate.AddYears(1);
                financialYearGetDto.IsEditable = false;
            }
            else
            {
                financialYearGetDto.StartingYearDate = DateTime.Today;
                financialYearGetDto.EndingYearDate = financialYearGetDto.StartingYearDate.AddYears(1).AddDays(-1);
                financialYearGetDto.IsEditable = true;

            }
            return financialYearGetDto;
        }
        /// <summary>
        /// Finds the year containing the date and rejects it when it is closed or inactive. It also
        /// rejects it when the suspend period with the highest SuspendPeriodActionCode has a
        /// suspend date on or after the requested date.
        /// </summary>
        public FinancialYearDto GetFinancialYearByDate(DateTime currentDate)
        {

            var data = _unitOfWork.FinancialYearRepo.GetFinancialYearByDate(currentDate) ?? throw new CustomException(GLCommonRes.NoFinancialYearExist);

            var result = _mapper.Map<FinancialYearDto>(data);
            if (result.IsClosed || !result.IsActive)
            {
                throw new CustomException(GLCommonRes.FinancialYearClosedOrDisActive);

            }
            if (result.FinancialYearsSuspendPeriod.OrderByDescending(p => p.SuspendPeriodActionCode).FirstOrDefault() is { } validateFinancialYearsSuspendPeriod && validateFinancialYearsSuspendPeriod.SuspendPeriodDate >= currentDate)
            {
                throw new CustomException(string.Format(GLCommonRes.MsgSuspendPeriod, validateFinancialYearsSuspendPeriod.SuspendPeriodDate?.ToString("{yyyy-MM-dd}")));
            }
            return result;
        }

        public List<FinancialYearsSuspendPeriodWithAddedNameDto> GetFinancialYearsSuspendPeriod(int financialYearCode)
        {
            // Each row's creator name is looked up with a direct query, choosing Arabic_Name or
            // Name by the current request language.
            var result = _unitOfWork.FinancialYearRepo.GetById(financialYearCode).FinancialYearsSuspendPeriod
                     .Select(p => new FinancialYearsSuspendPeriodWithAddedNameDto
                     {
                         FinancialYearCode = p.FinancialYearCode,
                         SuspendPeriodActionCode = p.SuspendPeriodActionCode,
                         CreationDate = p.CreationDate.Date,
                         CreatedBy = p.CreatedBy,
                         SuspendPeriodDate = p.SuspendPeriodDate,
                         SuspendStatusCode = p.SuspendStatusCode,
                         CreatedByName = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? GetSecurityUserByIdAsync(p.CreatedBy).Arabic_Name : GetSecurityUserByIdAsync(p.CreatedBy).Name

                     }).ToList();

            if (result == null || !result.Any())
            {
                return [];
            }

            return result;

        }
        /// <summary>
        /// Runs a parameterized query on the branch connection for a user's two names and returns
        /// null when no user matches; the call is synchronous.
        /// </summary>
        public SecurityUserDto GetSecurityUserByIdAsync(int userId)
        {
            using IDbConnection db = SqlServerStandIn.SqliteStandIn.CreateConnection(ApplicationContext.ConnectionManager.BranchConnectionString);

            StringBuilder queryString = new();
            queryString.AppendLine("SELECT Name,Arabic_Name FROM SecurityUser");
            queryString.AppendLine("WHERE SecurityUserCode = @UserId;");

            // Binding the id as @UserId keeps the value out of the SQL text.
            var parameters = new { UserId = userId };

            return db.Query<SecurityUserDto>(queryString.ToString(), parameters).FirstOrDefault();

        }

        #endregion
    }
}

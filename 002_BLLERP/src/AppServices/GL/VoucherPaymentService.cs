/*
 * Manages payment vouchers, which are cash transactions of the vouchers-payment type: lookup by
 * id, full and paged search, save with validation and attachments, removal, and posting to or
 * cancelling from journal entries. A save takes the financial year from the voucher date, may
 * pre-fill person amounts, runs ValidateSave to fill the serial, year-month and tax totals, and
 * then maps the model to an entity. That entity is added or edited inside a TransactionScope and
 * committed twice, with attachments in between, and auto-pay may then post the voucher and settle
 * unpaid invoices. All reads and writes go through the shared unit of work, whose LogData is
 * copied from this service at the start of Save and Remove, so it should be set before those
 * calls.
 */
using AutoMapper;
using DAL.ERP;
using DAL.ERP.Entities;
using DAL.ERP.Entities.GL;
using DAL.ERP.Model;
using DAL.ERP.Repositories.GL;
using Models.ERP.GL;
using SharedKernel.Global.Dto;
using SharedKernel.Global.ExtensionMethods;
using SharedKernel.Global.FilesHelper;
using SharedKernel.Global.ExtensionMethods.Paging;
using SharedKernel.Global.ExtensionMethods.Predicate;
using SharedKernel.Global.Entities;
using SharedKernel.ERP;
using SharedKernel.ERP.L10n;
using MidpointRounding = System.MidpointRounding;
using System.Transactions;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using SST.Exceptions;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.GL;
using BLL.ERP.AppServices.Common;
using Models.ERP.Resource;
using DAL.ERP.Entities.INV;
using SharedKernel.ERP.Reports;
using SharedKernel.ERP.Reports.Dto;
using SharedKernel.ERP.Reports.GL;
using SharedKernel.ERP.Reports.INV;

namespace BLL.ERP.AppServices.GL
{
    public class VoucherPaymentService : CommonAppService, IVoucherPaymentService, ILogData
    {
        #region Constructor
        /// <summary>
        /// Also handed to the base class; this copy is used for the mappings done in this class.
        /// </summary>
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public VoucherPaymentService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork, mapper)
        {
            _mapper = mapper;
            _unitOfWork = unitOfWork;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Copied into the unit of work at the start of Save and Remove, so set it before calling
        /// either.
        /// </summary>
        public LogData LogData { get; set; }
        #endregion

        #region Methods
        #region GetVoucherPaymentSerial
        /// <summary>
        /// Returns the next serial text for the date's financial year; SetSerial splits it on '-'
        /// into a year-month part and a number part.
        /// </summary>
        public string GetVoucherPaymentSerial(DateTime financialYearDate)
        {
            return GetVoucherSerial(financialYearDate, CashTransactionTypeEnum.VouchersPayment);
        }

        #endregion GetVoucherPaymentSerial
        #region GetById
        /// <summary>
        /// Throws rather than returning null when the id is unknown, and loads the voucher's
        /// attachment rows by its code and the cash-transaction row type, resolving them against
        /// the vouchers-payment folder.
        /// </summary>
        public CashTransactionDto GetById(int id)
        {
            var cashTransaction = _unitOfWork.CashTransactionRepo.GetById(id);
            if (cashTransaction == null)
                throw new CustomException(GLCommonRes.NotExistdata);
            CashTransactionDto cashTransactionDto = _mapper.Map<CashTransactionDto>(cashTransaction);
            var files = _unitOfWork.CommonRepo.GetAttachmentFiles(cashTransaction.CashTransactionCode, (int)AttachmentRelatedRowTypeEnum.CashTransaction);
            cashTransactionDto.AttachmentRows = _mapper.Map<List<AttachmentRowDto>>(files);
            GetAttachmentFiles(cashTransactionDto.AttachmentRows, ApplicationContext.AppConfiguration.VouchersPaymentFolder);
            return cashTransactionDto;

        }
        #endregion GetById
        #region Get
        public List<CashTransactionGridDto> GetAll()
        {
            // Filters to the vouchers-payment type; an empty result is reported as an exception,
            // not an empty list.
            var data = _unitOfWork.CashTransactionRepo.GetAsQueryable().Where(p => p.CashTransactionTypeCode == (int)CashTransactionTypeEnum.VouchersPayment);

            if (data == null || !data.Any())
                throw new CustomException(GLCommonRes.NotExistdata);
            return _mapper.Map<List<CashTransactionGridDto>>(data);

        }
        #endregion
        #region SearchVoucherPayments
        public List<CashTransactionGridDto> SearchVoucherPayments(SearchCashTransactionModel search)
        {
            // Overwrites whatever type the caller set, so this search can only return payment
            // vouchers.
            search.SrchCashTransactionTypeCode = (int)CashTransactionTypeEnum.VouchersPayment;
            var result = _unitOfWork.CashTransactionRepo.SearchCashTransactions(search).ToList();
            if (result == null || !result.Any())
            {
                throw new CustomException(GLCommonRes.NotExistdata);
            }
            return _mapper.Map<List<CashTransactionGridDto>>(result);
        }
        #endregion SearchVoucherPayments
        #region Search By Paging

        public PagingResult<CashTransactionGridDto> SearchVoucherPaymentsPaged(SearchCashTransactionModel search)
        {
            // When the caller sends no sort, results come newest first by transaction date.
            search.PagingRequest.Sort = search.PagingRequest.Sort ?? new SortObject[]
            {
                new SortObject{ ColumnName = "CashTransactionDate", SortDirection = SortDirection.Desc }
            };

            // The projection runs in the query: a voucher counts as posted when it has any journal
            // link; it is deletable when it has no links or every linked journal has a
            // cancelled-posting status; editable needs the same plus a reason other than custody
            // repayment.
            var result = _unitOfWork.CashTransactionRepo.SearchCashTransactions(search)
                .Where(p => p.CashTransactionTypeCode == (int)CashTransactionTypeEnum.VouchersPayment)
                .Select(p => new CashTransactionGridDto
                {
                    CashTransactionCode = p.CashTransactionCode,
                    CashTransactionSerial = p.CashTransactionSerial,
                    CashTransactionTypeCode = p.CashTransactionTypeCode,
                    Amount = (decimal)p.Amount,
                    CurrencyCode = p.CurrencyCode,
                    CheckNO = p.CheckNO,
                    CheckDueDate = p.CheckDueDate,
                    CashTransactionTypeName = p.CashTransactionType.Name,
                    CashTransactionTypeNameAr = p.CashTransactionType.Arabic_Name,
                    FromFinancialBranchNameAr = p.FromFinancialBranch.Arabic_Name,
                    FromFinancialBranchName = p.FromFinancialBranch.Name,
                    ToFinancialBranchNameAr = p.ToFinancialBranch.Arabic_Name,
                    ToFinancialBranchName = p.ToFinancialBranch.Name,
                    CashTransactionDate = p.CashTransactionDate,
                    Notes = p.Notes,
                    YearMonth = p.YearMonth,
                    TargetTypeCodeD = p.TargetTypeCodeD,
                    ExpenseDueCode = p.ExpenseDueCode,
                    FromFinancialBranchCode = p.FromFinancialBranchCode,
                    ToFinancialBranchCode = p.ToFinancialBranchCode,
                    IsPosted = p.CashTransactionJournalHeaders.Count > 0,
                    IsEditable = p.CashTransReasonCode != (int)CashTransactionReasonEnum.RepaymentCustodyAmount
                        && (p.CashTransactionJournalHeaders.Count == 0 || p.CashTransactionJournalHeaders.All(p => p.JournalHeader.JournalStatus == (int)JournalStatusEnum.CanceledPosting)),
                    IsDeletable = p.CashTransactionJournalHeaders.Count == 0 || p.CashTransactionJournalHeaders.All(p => p.JournalHeader.JournalStatus == (int)JournalStatusEnum.CanceledPosting)
                })
                .ToPagingResult(search.PagingRequest);
            // An empty page throws instead of returning an empty paging result.
            if (result.Items == null || !result.Items.Any())
            {
                throw new CustomException(GLCommonRes.NotExistdata);
            }

            return result;
        }

        #endregion Search By Paging
        #region Save
        /// <summary>
        /// An id of 0 adds a new voucher; any other id edits the voucher with that code. Returns
        /// the summed affected-row counts.
        /// </summary>
        public int Save(CashTransactionDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var result = 0;
            // The financial year decides the invoice-pay mode below and supplies the entity's
            // FinancialYearCode.
            var financialYear = _unitOfWork.FinancialYearRepo.GetFinancialYearByDate(model.CashTransactionDate);
            // In invoice-pay mode each person row takes the whole EqAmount, in the normal-payment
            // field or the advance-payment field by reason, which ValidateSave then checks; with
            // one person, no tax and no other amount, EqAmount 100 gives Amount 100 and the check
            // passes.
            if (financialYear.IsWorkingInvoicesPay)
            {

                model.CashTransactionPersons.ForEach(p =>
                {
                    if (model.CashTransReasonCode == (int)CashTransactionReasonEnum.NormalVouchersPayment)
                        p.AccountsChartAmount = model.EqAmount;
                    if (model.CashTransReasonCode == (int)CashTransactionReasonEnum.AccountPayment)
                        p.AdvPayAccountsChartAmount = model.EqAmount;
                });
            }
            // Must run before mapping, because it fills the serial, year-month and computed tax
            // totals that the mapper copies into the entity.
            ValidateSave(model);
            var entity = _mapper.Map<CashTransaction>(model);
            entity.FinancialYearCode = financialYear.FinancialYearCode;
            // Both commits and the auto-pay work share this scope, so an exception before Complete
            // leaves none of the work that enlisted in the scope committed.
            using (var scope = new TransactionScope())
            {

                if (id == 0)
                {
                    _unitOfWork.CashTransactionRepo.Add(entity);
                }
                else
                {
                    // On edit, an expense-due code may belong to only one voucher; another voucher
                    // already holding it stops the save.
                    if (model.ExpenseDueCode.HasValue)
                    {
                        if (_unitOfWork.CashTransactionRepo.GetAsQueryable().Any(p => p.ExpenseDueCode == model.ExpenseDueCode && p.CashTransactionCode != model.CashTransactionCode))
                        {
                            throw new CustomException(GLCommonRes.ExpenseDueCodeAlreadyUsed);
                        }
                    }
                    // The route id sets the entity key, while child rows take the model's code, or
                    // 0 when it is null.
                    entity.CashTransactionCode = id;
                    if (entity.CashTransactionPersons.Count > 0)
                        entity.CashTransactionPersons.FirstOrDefault().CashTransactionCode = model.CashTransactionCode.GetValueOrDefault();
                    if (entity.CashTransactionExpenses.Count > 0)
                        entity.CashTransactionExpenses.ToList().ForEach(p => p.CashTransactionCode = model.CashTransactionCode.GetValueOrDefault());
                    _unitOfWork.CashTransactionRepo.Edit(entity);
                }
                // The first commit produces the generated code and serial; they are copied back
                // because attachments and auto-pay read them from the model.
                result = _unitOfWork.Commit();
                model.CashTransactionCode = entity.CashTransactionCode;
                model.CashTransactionSerial = entity.CashTransactionSerial;
                // Attachments need the saved voucher's code, so they are stored only after the
                // first commit.
                ProcessAttachment(model, entity);
                result += _unitOfWork.Commit();
                result += ExecuteAutoPay(model, result, financialYear);
                scope.Complete();
            }


            return result;
        }

        /// <summary>
        /// Does nothing without attachment rows; otherwise stamps each row with the voucher code
        /// and row type, stores the records, and passes the file names returned by the repository
        /// to SaveAttachmentsFiles for the vouchers-payment folder.
        /// </summary>
        private void ProcessAttachment(CashTransactionDto model, CashTransaction entity)
        {
            if (model.AttachmentRows != null && model.AttachmentRows.Count > 0)
            {
                SetAttachmentRowValues(model.AttachmentRows, entity.CashTransactionCode, AttachmentRelatedRowTypeEnum.CashTransaction);
                var files = _mapper.Map<List<AttachmentFile>>(model.AttachmentRows);
                var oldFileNames = _unitOfWork.CommonRepo.AddAttachmentFile(files);
                SaveAttachmentsFiles(model.AttachmentRows, oldFileNames, ApplicationContext.AppConfiguration.VouchersPaymentFolder);
            }
        }

        /// <summary>
        /// Runs only in invoice-pay mode when the first person row is marked auto-pay. It posts the
        /// voucher, then settles unpaid sales invoice returns for clients or unpaid purchase
        /// invoices for suppliers. If their total fits the amount, all are settled (40 + 30 against
        /// 100); otherwise (80 + 50 against 100) SelectItemsMatchingCashTransactionAmount picks the
        /// rows to settle.
        /// </summary>
        private int ExecuteAutoPay(CashTransactionDto model, int result, FinancialYear financialYear)
        {
            if (financialYear.IsWorkingInvoicesPay && model.CashTransactionPersons.Count > 0 && model.CashTransactionPersons.FirstOrDefault().IsAutoPay)
            {
                var cashTransactionsPosting = GetCashTransactionsPosting(model, JournalTypePredefined.JournalVouchersPayment);

                result += CashTransactionsPosting(cashTransactionsPosting);
                if (model.TargetTypeCodeD == (int)PersonCategoryEnum.Clients)
                {
                    var salesInvoiceReturns = GetCustomerUnPaidSalesInvoiceReturns(model.CashTransactionCode.GetValueOrDefault(), false);
                    if (salesInvoiceReturns.Sum(p => p.Amount) <= model.Amount)
                    {
                        result += SaveCashTransactionInvoiceReturn(salesInvoiceReturns, model);
                    }
                    else
                    {
                        result += SaveCashTransactionInvoiceReturn(SelectItemsMatchingCashTransactionAmount(salesInvoiceReturns, model), model);
                    }
                }
                if (model.TargetTypeCodeD == (int)PersonCategoryEnum.Suppliers)
                {
                    var purchasesInvoices = GetSupplierUnPaidPurchasesInvoices(model.CashTransactionCode.GetValueOrDefault(), false);
                    if (purchasesInvoices.Sum(p => p.Amount) <= model.Amount)
                    {
                        result += SaveCashTransactionInvoiceReturn(purchasesInvoices, model);
                    }
                    else
                    {
                        result += SaveCashTransactionInvoiceReturn(SelectItemsMatchingCashTransactionAmount(purchasesInvoices, model), model);
                    }
                }

            }

            return result;
        }

        /// <summary>
        /// Builds a posting request for just this voucher; the audit uses the modifier and
        /// modification date when present, else the creator and creation date.
        /// </summary>
        private static CashTransactionsPostingDto GetCashTransactionsPosting(CashTransactionDto model, JournalTypePredefined journalTypePredefined)
        {
            return new CashTransactionsPostingDto
            {
                PostingDate = model.CashTransactionDate,
                ArabicDescription = model.Notes,
                Description = model.Notes,
                FinancialBranchCode = model.FinancialYearCode,
                CashTransactionTypeCode = model.CashTransactionTypeCode,
                CashTransactionsCodes = [model.CashTransactionCode ?? 0],
                Audit = new CreateModifyDto
                {
                    CreatedBy = model.Audit.ModifiedBy ?? model.Audit.CreatedBy,
                    CreationDate = model.Audit.ModificationDate ?? model.Audit.CreationDate
                },
                JournalTypeCode = (int)journalTypePredefined
            };
        }

        /// <summary>
        /// Fills YearMonth when missing, gives new vouchers a serial, and validates the data. When
        /// expense rows exist, they alone are totalled: 100 at rate 0.15 gives tax 15 and total
        /// 115. Otherwise person rows give Amount = chart amount + tax, and AdvPayAmount rounded to
        /// 2 places away from zero, so 33.335 becomes 33.34.
        /// </summary>
        private void ValidateSave(CashTransactionDto model)
        {
            model.YearMonth ??= HelperFunctions.GetYearMonth(model.CashTransactionDate);
            if (model.CashTransactionCode == null)
            {
                SetSerial(model);
            }
            CashTransactionValidateData(model, model.TargetTypeCodeD);
            if (model.CashTransactionExpenses.Count > 0)
            {
                model.CashTransactionExpenses.ForEach(p =>
                {
                    p.TaxValue = (p.TaxRate ?? 0) * p.ExpenseAmount;
                    p.TotalAmount = p.ExpenseAmount + (p.TaxValue ?? 0);
                });
                // Exact decimal equality with no tolerance; EqAmount must match the detail sum to
                // the last digit.
                if (model.EqAmount != model.CashTransactionExpenses.Sum(p => p.TotalAmount))
                {
                    throw new CustomException(GLCommonRes.DetailsTotalNotEqualTheAmount);
                }
            }
            else if (model.CashTransactionPersons.Count > 0)
            {
                model.CashTransactionPersons.ForEach(p =>
                {
                    p.TaxValue = (p.TaxRate ?? 0) * p.AccountsChartAmount;
                    p.Amount = (p.AccountsChartAmount + p.TaxValue) ?? 0;
                    p.AdvPayTaxValue = (p.AdvPayTaxRate ?? 0) * p.AdvPayAccountsChartAmount;
                    p.AdvPayAmount = Math.Round((p.AdvPayAccountsChartAmount + p.AdvPayTaxValue) ?? 0, 2, MidpointRounding.AwayFromZero);
                });
                // Each person contributes both the normal and the advance amount; null parts were
                // already turned into 0 above.
                if (model.EqAmount != model.CashTransactionPersons.Sum(p => p.Amount + p.AdvPayAmount))
                {
                    throw new CustomException(GLCommonRes.DetailsTotalNotEqualTheAmount);
                }
            }

        }
        /// <summary>
        /// A serial like "7-15" gives YearMonth 7 and serial 15; without a dash the whole text is
        /// the serial and YearMonth becomes null, replacing any value ValidateSave set. Non-numeric
        /// parts make int.Parse throw.
        /// </summary>
        private void SetSerial(CashTransactionDto model)
        {
            model.FinancialYearCode = GetFinancialYearByDate(model.CashTransactionDate).FinancialYearCode ?? 0;
            var models = GetVoucherPaymentSerial(model.CashTransactionDate).Split('-');
            model.CashTransactionSerial = int.Parse(models.Length > 1 ? models[1] : models[0]);
            model.YearMonth = models.Length > 1 ? int.Parse(models[0]) : null;
        }
        #endregion Save
        #region Remove
        /// <summary>
        /// The DTO is loaded first so its attachment rows are still known after the entity is
        /// deleted.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var entityDTO = GetById(id);
            var entity = _unitOfWork.CashTransactionRepo.GetById(id) ?? throw new CustomException(GLCommonRes.NotExistdata);
            if (entity.CashTransactionTypeCode != (int)CashTransactionTypeEnum.Pay)
            {
                throw new CustomException(GLCommonRes.NotExistdata);
            }
            // A voucher can be removed only while every linked journal has a cancelled-posting
            // status.
            if (entity.CashTransactionJournalHeaders.Count > 0)
            {
                if (entity.CashTransactionJournalHeaders.Any(p => p.JournalHeader.JournalStatus != (int)JournalStatusEnum.CanceledPosting))
                {
                    throw new CustomException(GLCommonRes.CashTransactionJournalEntryApproved);
                }
            }
            _unitOfWork.CashTransactionRepo.Remove(entity);

            var result = _unitOfWork.Commit();
            // Files are deleted only after a commit that affected rows.
            if (result > 0)
            {
                DeleteAttachmentsFiles(entityDTO.AttachmentRows, ApplicationContext.AppConfiguration.VouchersPaymentFolder);
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Checks that the posting date falls in an allowed financial period, loads the requested
        /// codes limited to the vouchers-payment type, and throws when none match. It then builds
        /// journal headers for all of them in the posting date's financial year and returns the
        /// commit count.
        /// </summary>
        public int CashTransactionsPosting(CashTransactionsPostingDto model)
        {
            ValidateFinancialYearPeriod(model.PostingDate);

            var audit = _mapper.Map<CreateModify>(model.Audit);

            var entitiesDb = _unitOfWork.CashTransactionRepo.GetByCodes(model.CashTransactionsCodes).Where(p => p.CashTransactionTypeCode == (int)CashTransactionTypeEnum.VouchersPayment);
            // Loads the safe record onto each voucher that names a source safe, before the journal
            // headers are generated from these entities.
            entitiesDb.ForAll(p =>
            {
                if (p.FromSafeCode != null)
                    p.FromSafe = _unitOfWork.SafeRepo.GetById((int)p.FromSafeCode);
            });
            if (entitiesDb.Count() == 0)
                throw new CustomException(GLCommonRes.NotExistdata);

            var journalHeaders = GenerateJournalHeaderFromVoucherPaymentForPosting(GetFinancialYearCodeByDate(model.PostingDate),
                model.JournalTypeCode, model.PostingDate, model.Description, model.ArabicDescription, audit, entitiesDb.ToList());
            _unitOfWork.JournalHeaderRepo.Add(journalHeaders);
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// All vouchers must pass every check before any change is made, so one bad code blocks the
        /// whole batch: approved journals are reported first, then already cancelled ones, then
        /// vouchers never posted.
        /// </summary>
        public void CashTransactionsCancelPosting(CashTransactionsPostingDto model)
        {
            var audit = _mapper.Map<CreateModify>(model.Audit);

            var cashTransactions = _unitOfWork.CashTransactionRepo
                .GetByCodes(model.CashTransactionsCodes)
                .Where(p => p.CashTransactionTypeCode == (int)CashTransactionTypeEnum.VouchersPayment)
                .ToList();

            if (cashTransactions.Count == 0)
                throw new CustomException(GLCommonRes.NotExistdata);

            if (cashTransactions.Any(p => p.CashTransactionJournalHeaders.Select(p => p.JournalHeader).Any(x => x.JournalStatus == (int)JournalStatusEnum.Approved)))
                throw new CustomException(GLCommonRes.CashTransactionJournalEntryApproved);

            if (cashTransactions.Any(p => p.CashTransactionJournalHeaders.Select(p => p.JournalHeader).Any(x => x.JournalStatus == (int)JournalStatusEnum.CanceledPosting)))
                throw new CustomException(GLCommonRes.CashTransactionJournalEntryCancelled);

            if (cashTransactions.Any(p => p.CashTransactionJournalHeaders.Count == 0))
                throw new CustomException(GLCommonRes.CashTransactionNotPostedBefore);

            // Each linked journal is marked cancelled with the request's audit values, and the
            // links are removed; one commit at the end saves every change.
            cashTransactions.ForEach(p =>
            {
                p.CashTransactionJournalHeaders.ToList().ForEach(cashTransactionJournalHeader =>
                {
                    _unitOfWork.JournalHeaderRepo.SetStatus(cashTransactionJournalHeader.JournalHeaderCode, JournalStatusEnum.CanceledPosting, audit.CreatedBy, audit.CreationDate);
                });
                _unitOfWork.CashTransactionRepo.RemoveCashTransactionJournalHeader(p.CashTransactionJournalHeaders);
            });
            _unitOfWork.Commit();
        }

        /// <summary>
        /// Narrows the shared lookup to payment vouchers for one person and reason.
        /// </summary>
        public List<CashTransactionListDto> GetCashTransactionsNotFullPaid(int personCode, int cashTransReasonCode)
        {
            return GetCashTransactionsNotFullPaid(CashTransactionTypeEnum.VouchersPayment, personCode, cashTransReasonCode);

        }
        #endregion
    }
}

/*
 * Manages receipt-type cash vouchers: lookup, plain and paged search, saving with amount
 * validation and attachments, removal, and posting to or cancelling journal entries. All data
 * access goes through the shared unit of work. Save and Remove copy LogData onto it before they
 * write. Save runs in a fixed order: fill and validate amounts, map, add or edit, commit to get
 * the generated code, store attachments against that code, commit again, then optionally auto-post
 * and match invoices. All of these steps sit inside one TransactionScope that is completed only at
 * the end.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.GL;
using DAL.ERP;
using DAL.ERP.Entities.GL;
using DAL.ERP.Model;
using Models.ERP.GL;
using SharedKernel.ERP;
using SST.ArchitectureBase;
using SST.ExtensionMethods.Paging;
using SST.Exceptions;
using SST.ExtensionMethods;
using System.Linq.Expressions;
using System.Transactions;
using BLL.ERP.AppServices.Common;
using Models.ERP.Resource;
using DAL.ERP.Entities.INV;

namespace BLL.ERP.AppServices.GL
{
    /// <summary>
    /// Adds receipt-specific filtering and rules on top of the shared voucher helpers inherited
    /// from CommonAppService.
    /// </summary>
    public class VoucherReceiptService : CommonAppService, IVoucherReceiptService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        public VoucherReceiptService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork, mapper)
        {
            _mapper = mapper;
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// Set by the caller before Save or Remove. Both methods copy it onto the unit of work so
        /// their commits carry it; the posting methods do not copy it.
        /// </summary>
        public LogData LogData { get; set; }

        /// <summary>
        /// Receipt serials come from the shared generator with the Receipt type. SetSerial splits
        /// the returned string on '-' to fill the serial and the year-month.
        /// </summary>
        public string GetVoucherReceiptSerial(DateTime financialYearDate)
        {
            return GetVoucherSerial(financialYearDate, CashTransactionTypeEnum.Receipt);
        }

        /// <summary>
        /// Throws when the code is unknown. Attachment rows are loaded by the transaction code
        /// under the GL voucher type, and their files are resolved from the receipt folder.
        /// </summary>
        public CashTransactionDto GetById(int id)
        {
            var entity = _unitOfWork.CashTransactionRepo.GetById(id);
            if (entity == null)
            {
                throw new CustomException(GLCommonRes.NotExistdata);
            }
            var model = _mapper.Map<CashTransactionDto>(entity);
            var attachment = _unitOfWork.CommonRepo.GetAttachmentFiles(entity.CashTransactionCode, (int)AttachmentRelatedTypeEnum.GLVouchers);
            model.AttachmentRows = _mapper.Map<List<SharedKernel.Global.Dto.AttachmentRowDto>>(attachment);
            GetAttachmentFiles(model.AttachmentRows, ApplicationContext.AppConfiguration.VouchersReceiptFolder);
            return model;
        }

        public List<CashTransactionGridDto> GetAll()
        {
            // An empty result raises NotExistdata instead of returning an empty list, so callers
            // must treat that exception as "no rows".
            var result = _unitOfWork.CashTransactionRepo.GetAsQueryable().Where(p => p.CashTransactionTypeCode == (int)CashTransactionTypeEnum.Receipt);
            if (result == null || !result.Any())
            {
                throw new CustomException(GLCommonRes.NotExistdata);
            }
            return _mapper.Map<List<CashTransactionGridDto>>(result);
        }

        public List<CashTransactionGridDto> SearchVoucherReceipts(SearchCashTransactionModel search)
        {
            // Overwrites whatever type filter the caller set, and this change persists on the
            // caller's search object.
            search.SrchCashTransactionTypeCode = (int)CashTransactionTypeEnum.Receipt;
            var result = _unitOfWork.CashTransactionRepo.SearchCashTransactions(search).ToList();
            if (result == null || !result.Any())
            {
                throw new CustomException(GLCommonRes.NotExistdata);
            }
            return _mapper.Map<List<CashTransactionGridDto>>(result);
        }

        public PagingResult<CashTransactionGridDto> SearchVoucherReceiptsPaged(SearchCashTransactionModel search)
        {
            // When the caller gives no sort, the newest transactions come first.
            search.PagingRequest.Sort = search.PagingRequest.Sort ?? new[]
            { new SortObject
                {
                    ColumnName = "CashTransactionDate",
                    SortDirection = SortDirection.Desc
                }
            };

            // The projection computes flags from the journal links. Posted means at least one link
            // exists. Deletable means no links, or only cancelled journals. Editable adds the rule
            // that auto-payment receipts are never editable. For example, a receipt whose single
            // journal is Approved is posted but neither editable nor deletable.
            var query = _unitOfWork.CashTransactionRepo.SearchCashTransactions(search)
                .Where(p => p.CashTransactionTypeCode == (int)CashTransactionTypeEnum.Receipt)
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
                    TargetTypeCodeC = p.TargetTypeCodeC,
                    ExpenseDueCode = p.ExpenseDueCode,
                    FromFinancialBranchCode = p.FromFinancialBranchCode,
                    ToFinancialBranchCode = p.ToFinancialBranchCode,
                    IsPosted = p.CashTransactionJournalHeaders.Count > 0,
                    IsEditable = p.CashTransReasonCode != (int)CashTransReasonEnum.AutoPayment &&
                                 (p.CashTransactionJournalHeaders.Count == 0 || p.CashTransactionJournalHeaders.All(p => p.JournalHeader.JournalStatus == (int)JournalStatusEnum.Cancelled)),
                    IsDeletable = p.CashTransactionJournalHeaders.Count == 0 || p.CashTransactionJournalHeaders.All(p => p.JournalHeader.JournalStatus == (int)JournalStatusEnum.Cancelled)
                }).ToPagingResult(search.PagingRequest);

            // An empty page also throws, so a page number past the last page surfaces as
            // NotExistdata.
            if (query.Items == null || !query.Items.Any())
            {
                throw new CustomException(GLCommonRes.NotExistdata);
            }

            return query;
        }

        #region CRUD
        /// <summary>
        /// id 0 inserts a new receipt and any other value edits that code. The return value is the
        /// sum of the commit counts from every stage, including auto-pay.
        /// </summary>
        public int Save(CashTransactionDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var result = 0;
            // The financial year for the transaction date supplies the year code and the
            // IsWorkingInvoicesPay flag. That flag controls both the amount copy below and
            // ExecuteAutoPay.
            var financialYear = _unitOfWork.FinancialYearRepo.GetFinancialYearByDate(model.CashTransactionDate);
            if (financialYear.IsWorkingInvoicesPay)
            {
                // In invoice-pay mode, each person line gets the whole EqAmount as its base. A
                // Receive reason fills the account amount and a Deposit reason fills the
                // advance-payment amount. ValidateSave then recomputes the line totals from these
                // bases.
                model.CashTransactionPersons.ForEach(p =>
                {
                    if (model.CashTransReasonCode == (int)CashTransReasonEnum.Receive)//سداد فاتوره
                    {
                        p.AccountsChartAmount = model.EqAmount;
                    }
                    if (model.CashTransReasonCode == (int)CashTransReasonEnum.Deposit)//عربون من العميل
                    {
                        p.AdvPayAccountsChartAmount = model.EqAmount;
                    }
                });
            }
            // Must run before mapping, because it fills the year-month, the serial, the tax values
            // and the line totals that the entity has to carry.
            ValidateSave(model);
            var entity = _mapper.Map<CashTransaction>(model);

            entity.FinancialYearCode = financialYear.FinancialYearCode;
            using var scope = new TransactionScope(TransactionScopeOption.Required);
            if (id == 0)
            {
                _unitOfWork.CashTransactionRepo.Add(entity);
            }
            else
            {
                if (model.ExpenseDueCode.HasValue)
                {
                    // An expense-due code may back only one cash transaction. The check excludes
                    // the transaction's own code so re-saving it still passes.
                    if (_unitOfWork.CashTransactionRepo.GetAsQueryable().Any(p => p.ExpenseDueCode == model.ExpenseDueCode && p.CashTransactionCode != model.CashTransactionCode))
                    {
                        throw new CustomException(GLCommonRes.ExpenseDueCodeAlreadyUsed);
                    }
                }
                entity.CashTransactionCode = id;
                if (entity.CashTransactionPersons.Count > 0)
                {
                    // Only the first person line gets the parent code, while every expense line
                    // gets it.
                    entity.CashTransactionPersons.FirstOrDefault().CashTransactionCode = model.CashTransactionCode.GetValueOrDefault();
                }

                if (entity.CashTransactionExpenses.Count > 0)
                {
                    entity.CashTransactionExpenses.ToList().ForEach(p => p.CashTransactionCode = model.CashTransactionCode.GetValueOrDefault());
                }
                _unitOfWork.CashTransactionRepo.Edit(entity);
            }
            // The first commit produces the generated code and serial that the attachments and
            // auto-pay need. If an exception is thrown before scope.Complete, disposing the scope
            // rolls back both commits.
            result = _unitOfWork.Commit();
            model.CashTransactionCode = entity.CashTransactionCode;
            model.CashTransactionSerial = entity.CashTransactionSerial;
            ProcessAttachment(model, entity);
            result += _unitOfWork.Commit();
            result = ExecuteAutoPay(model, result, financialYear);
            scope.Complete();
            return result;
        }

        /// <summary>
        /// Does nothing when there are no attachment rows. Otherwise the rows are tied to the new
        /// code and stored. The files that the repository reports as replaced are handed to
        /// SaveAttachmentsFiles together with the receipt folder.
        /// </summary>
        private void ProcessAttachment(CashTransactionDto model, CashTransaction entity)
        {
            if (model.AttachmentRows != null && model.AttachmentRows.Count > 0)
            {
                SetAttachmentRowValues(model.AttachmentRows, entity.CashTransactionCode, AttachmentRelatedRowTypeEnum.GLVouchers);
                var attachmentRow = _mapper.Map<List<DAL.ERP.Entities.AttachmentFile>>(model.AttachmentRows);
                var imagesToDelete = _unitOfWork.CommonRepo.AddAttachmentFile(attachmentRow);
                SaveAttachmentsFiles(model.AttachmentRows, imagesToDelete, ApplicationContext.AppConfiguration.VouchersReceiptFolder);
            }
        }


        /// <summary>
        /// Runs only in invoice-pay mode, and only when the first person line is marked IsAutoPay.
        /// The receipt is posted to a Receipt journal first. Then the open customer sales invoices
        /// or supplier purchase documents are settled against the voucher Amount. If the open total
        /// fits, all of them are settled: for example, 300 + 500 ≤ 1000 settles both. Otherwise
        /// SelectItemsMatchingCashTransactionAmount picks the subset passed on.
        /// </summary>
        private int ExecuteAutoPay(CashTransactionDto model, int result, FinancialYear financialYear)
        {
            if (financialYear.IsWorkingInvoicesPay && model.CashTransactionPersons.Count > 0 && model.CashTransactionPersons.FirstOrDefault().IsAutoPay)
            {
                CashTransactionsPostingDto receiptData = GetCashTransactionsPosting(model,JournalTypePredefined.Receipt);
                result += CashTransactionsPosting(receiptData);
                if (model.TargetTypeCodeC == (int)TargetTypeCEnum.Customers)
                {
                    var customerUnPaidSalesInvoices = GetCustomerUnPaidSalesInvoices(model.CashTransactionCode.GetValueOrDefault(), false);
                    if (customerUnPaidSalesInvoices.Sum(p => p.Amount) <= model.Amount)
                    {
                        result += SaveCashTransactionInvoiceReturn(customerUnPaidSalesInvoices, model);
                    }
                    else
                    {
                        result += SaveCashTransactionInvoiceReturn(SelectItemsMatchingCashTransactionAmount(customerUnPaidSalesInvoices, model), model);
                    }
                }
                if (model.TargetTypeCodeC == (int)TargetTypeCEnum.Suppliers)
                {
                    var supplierUnPaidPurchaseInvoices = GetSupplierUnPaidPurchasesInvoiceReturns(model.CashTransactionCode.GetValueOrDefault(), false);
                    if (supplierUnPaidPurchaseInvoices.Sum(p => p.Amount) <= model.Amount)
                    {
                        result += SaveCashTransactionInvoiceReturn(supplierUnPaidPurchaseInvoices, model);
                    }
                    else
                    {
                        result += SaveCashTransactionInvoiceReturn(SelectItemsMatchingCashTransactionAmount(supplierUnPaidPurchaseInvoices, model), model);
                    }
                }

            }
            return result;
        }

        /// <summary>
        /// Builds a posting request for this single voucher. The modifier and modification date
        /// take precedence over the creator, so an edited voucher posts under the editing user and
        /// time.
        /// </summary>
        private static CashTransactionsPostingDto GetCashTransactionsPosting(CashTransactionDto model,JournalTypePredefined journalTypePredefined)
        {
            var result = new CashTransactionsPostingDto
            {
                PostingDate = model.CashTransactionDate,
                ArabicDescription = model.Notes,
                Description = model.Notes,
                FinancialBranchCode = model.FinancialYearCode,
                CashTransactionTypeCode = model.CashTransactionTypeCode,
                CashTransactionsCodes = [model.CashTransactionCode.GetValueOrDefault()],
                Audit = new()
                {
                    CreatedBy = model.Audit.ModifiedBy ?? model.Audit.CreatedBy,
                    CreationDate = model.Audit.ModificationDate ?? model.Audit.CreationDate,
                },
                JournalTypeCode = (int)journalTypePredefined
            };
            return result;
        }

        private void ValidateSave(CashTransactionDto model)
        {
            // Defaults the year-month from the transaction date. For a new voucher, SetSerial
            // overwrites it again.
            model.YearMonth = model.YearMonth ?? model.CashTransactionDate.GetYearMonth();
            // A null code marks a new voucher. Only new vouchers get a serial, so edits keep the
            // serial they already have.
            if (model.CashTransactionCode == null)
            {
                SetSerial(model);
            }
            CashTransactionValidateData(model, model.TargetTypeCodeC);
            // Expense lines take precedence. When any exist, person lines are not checked at all.
            // When neither kind exists, no total check runs.
            if (model.CashTransactionExpenses.Count > 0)
            {
                model.CashTransactionExpenses.ForEach(p =>
                {
                    // Tax is the rate times the base, with a missing rate treated as 0. For
                    // example, ExpenseAmount 100 at TaxRate 0.15 gives TaxValue 15 and TotalAmount
                    // 115. EqAmount must then equal the exact sum of all totals.
                    p.TaxValue = (p.TaxRate ?? 0) * p.ExpenseAmount;
                    p.TotalAmount = p.ExpenseAmount + (p.TaxValue ?? 0);
                });
                if (model.EqAmount != model.CashTransactionExpenses.Sum(p => p.TotalAmount))
                {
                    throw new CustomException(GLCommonRes.DetailsTotalNotEqualTheAmount);
                }
            }
            else if (model.CashTransactionPersons.Count > 0)
            {
                model.CashTransactionPersons.ForEach(p =>
                {
                    // If the base amount is null, the nullable sum is null and Amount becomes 0.
                    // Only the advance-payment total is rounded to 2 decimals, away from zero, so
                    // 10.005 becomes 10.01.
                    p.TaxValue = (p.TaxRate ?? 0) * p.AccountsChartAmount;
                    p.Amount = (p.AccountsChartAmount + p.TaxValue) ?? 0;
                    p.AdvPayTaxValue = (p.AdvPayTaxRate ?? 0) * p.AdvPayAccountsChartAmount;
                    p.AdvPayAmount = Math.Round((p.AdvPayAccountsChartAmount + p.AdvPayTaxValue ?? 0), 2, MidpointRounding.AwayFromZero);
                });
                decimal modelEqAmount = model.EqAmount;
                // The sum of each line's Amount plus AdvPayAmount must equal EqAmount exactly. No
                // tolerance is applied to this comparison.
                decimal? amount = model.CashTransactionPersons.Sum(p => p.Amount + p.AdvPayAmount);
                if (!(modelEqAmount == amount))
                {
                    throw new CustomException(GLCommonRes.DetailsTotalNotEqualTheAmount);
                }
            }
        }
        /// <summary>
        /// Also fixes the financial year code from the date. The serial string is split on '-'.
        /// "202405-17" gives YearMonth 202405 and serial 17, while "17" gives serial 17 and a null
        /// YearMonth.
        /// </summary>
        void SetSerial(CashTransactionDto model)
        {
            model.FinancialYearCode = GetFinancialYearByDate(model.CashTransactionDate).FinancialYearCode.GetValueOrDefault();
            var serialParts = GetVoucherReceiptSerial(model.CashTransactionDate).Split('-');
            model.CashTransactionSerial = int.Parse(serialParts[serialParts.Length > 1 ? 1 : 0]);
            model.YearMonth = serialParts.Length > 1 ? int.Parse(serialParts[0]) : null;
        }
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            // Loads the DTO first so the attachment rows are known before the entity is deleted.
            // This call also throws for an unknown code.
            var model = GetById(id);
            var entity = _unitOfWork.CashTransactionRepo.GetById(id) ?? throw new CustomException(GLCommonRes.NotExistdata);
            if (entity.CashTransactionTypeCode != (int)CashTransactionTypeEnum.Receipt)
            {
                throw new CustomException(GLCommonRes.NotExistdata);
            }
            // Deletion is allowed only when the voucher has no journal links, or every linked
            // journal is cancelled.
            if (entity.CashTransactionJournalHeaders.Count > 0 && entity.CashTransactionJournalHeaders.Any(p => p.JournalHeader.JournalStatus != (int)JournalStatusEnum.Cancelled))
            {
                throw new CustomException(GLCommonRes.CashTransactionJournalEntryApproved);
            }

            _unitOfWork.CashTransactionRepo.Remove(entity);
            var result = _unitOfWork.Commit();
            // Files are deleted only after the database delete has affected rows, so a failed
            // delete leaves the files in place.
            if (result > 0)
            {
                DeleteAttachmentsFiles(model.AttachmentRows, ApplicationContext.AppConfiguration.VouchersReceiptFolder);
            }
            return result;
        }
        #endregion CRUD
        /// <summary>
        /// Rejects posting dates outside an open financial period. Codes that do not belong to
        /// receipts are silently dropped, and an empty remainder throws. One journal header is
        /// generated for all the remaining vouchers under the financial year of the posting date,
        /// then saved with a single commit.
        /// </summary>
        public int CashTransactionsPosting(CashTransactionsPostingDto model)
        {
            ValidateFinancialYearPeriod(model.PostingDate);
            var audit = _mapper.Map<SharedKernel.Global.Entities.CreateModify>(model.Audit);
            var entities = _unitOfWork.CashTransactionRepo.GetByCodes(model.CashTransactionsCodes).Where(p => p.CashTransactionTypeCode == (int)CashTransactionTypeEnum.Receipt);
            // Assigns the ToSafe navigation for each voucher that has a ToSafeCode, before the
            // journal header is generated from these entities.
            entities.ForAll(p =>
            {
                if (p.ToSafeCode.HasValue)
                {
                    p.ToSafe = _unitOfWork.SafeRepo.GetById((int)p.ToSafeCode);
                }
            });
            if (!entities.Any())
            {
                throw new CustomException(GLCommonRes.NotExistdata);
            }
            var journalHeader = GenerateJournalHeaderFromVoucherReceiptForPosting(GetFinancialYearCodeByDate(model.PostingDate), model.JournalTypeCode, model.PostingDate, model.Description, model.ArabicDescription, audit, entities.ToList());
            _unitOfWork.JournalHeaderRepo.Add(journalHeader);
            return _unitOfWork.Commit();
        }

        public void CashTransactionsCancelPosting(CashTransactionsPostingDto model)
        {
            var audit = _mapper.Map<SharedKernel.Global.Entities.CreateModify>(model.Audit);
            var entities = _unitOfWork.CashTransactionRepo.GetByCodes(model.CashTransactionsCodes).Where(p => p.CashTransactionTypeCode == (int)CashTransactionTypeEnum.Receipt).ToList();
            if (entities.Count == 0)
            {
                throw new CustomException(GLCommonRes.NotExistdata);
            }
            // The checks run in a fixed order. Any approved journal blocks first, then any already
            // cancelled journal, then any voucher with no journal at all. The whole batch fails if
            // any one voucher fails a check.
            if (entities.Any(p => p.CashTransactionJournalHeaders.Select(p => p.JournalHeader).Any(p => p.JournalStatus == (int)JournalStatusEnum.Approved)))
            {
                throw new CustomException(GLCommonRes.CashTransactionJournalEntryApproved);
            }
            if (entities.Any(p => p.CashTransactionJournalHeaders.Select(p => p.JournalHeader).Any(p => p.JournalStatus == (int)JournalStatusEnum.Cancelled)))
            {
                throw new CustomException(GLCommonRes.CashTransactionJournalEntryCancelled);
            }
            if (entities.Any(p => p.CashTransactionJournalHeaders.Count == 0))
            {
                throw new CustomException(GLCommonRes.CashTransactionNotPostedBefore);
            }
            // Each linked journal is set to Cancelled under the audit user and date, and the link
            // rows are then removed. One commit saves everything, after which Remove and the paged
            // search treat the voucher as unposted.
            entities.ForEach(p =>
            {
                p.CashTransactionJournalHeaders.ToList().ForEach(cashTransactionJournalHeader =>
                {
                    _unitOfWork.JournalHeaderRepo.SetStatus(cashTransactionJournalHeader.JournalHeaderCode, JournalStatusEnum.Cancelled, audit.CreatedBy, audit.CreationDate);
                });
                _unitOfWork.CashTransactionRepo.RemoveCashTransactionJournalHeader(p.CashTransactionJournalHeaders);
            });
            _unitOfWork.Commit();
        }

        /// <summary>
        /// Restricts the shared lookup to receipt transactions for the given person and reason.
        /// </summary>
        public List<CashTransactionListDto> GetCashTransactionsNotFullPaid(int personCode, int cashTransReasonCode)
        {
            return GetCashTransactionsNotFullPaid(CashTransactionTypeEnum.Receipt, personCode, cashTransReasonCode);
        }
    }
}

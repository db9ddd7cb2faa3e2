/*
 * Handles voucher-transfer cash transactions: lookup, search, paged listing, insert or edit with
 * attachments, removal, and posting to and unposting from journal headers. Most reads filter on
 * the voucher-transfer type code, and empty results raise CustomException with NotExistdata
 * instead of returning an empty list. Save and Remove copy the service's LogData onto the unit of
 * work before they commit. Attachments are stored both as rows through CommonRepo and as files
 * under VouchersTransferFolder, and a posting is recorded as links from the cash transaction to
 * journal headers.
 */
using AutoMapper;
using DAL.ERP;
using DAL.ERP.Entities;
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
using DAL.ERP.Model;
using Models.ERP.GL;
using BLL.ERP.AppServices.Common;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.GL;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SST.Exceptions;
using System.Linq.Expressions;
using Models.ERP.Resource;
using System.Transactions;
using SharedKernel.ERP;
using SST.ExtensionMethods.Paging;
using System.Text.Json;

namespace BLL.ERP.AppServices.GL;

/// <summary>
/// The constructor parameters are passed to the base service and also kept in private fields that
/// this class uses.
/// </summary>
public class VoucherTransferService(IUnitOfWork unitOfWork, IMapper mapper) : CommonAppService(unitOfWork, mapper), IVoucherTransferService, ILogData
{
    private readonly IMapper _mapper = mapper;
    private readonly IUnitOfWork _unitOfWork = unitOfWork;
    
    /// <summary>
    /// Set by the caller before Save or Remove, which hand it to the unit of work for its commits.
    /// </summary>
    public LogData LogData { get; set; }
    /// <summary>
    /// Returns the next serial as a string, which SetSerial splits on '-' into a year-month and a
    /// number.
    /// </summary>
    public string GetVoucherTransferSerial(DateTime financialYearDate)
    => GetVoucherSerial(financialYearDate, CashTransactionTypeEnum.VoucherTransfer);

    /// <summary>
    /// Does not check the transaction type, so any cash transaction code resolves; attachments are
    /// read with the same related-row type that Save writes.
    /// </summary>
    public CashTransactionDto GetById(int id)
    {
        var dbObj = _unitOfWork.CashTransactionRepo.GetById(id);
        if (dbObj is null)
        {
            throw new CustomException(GLCommonRes.NotExistdata);
        }

        var model = _mapper.Map<CashTransactionDto>(dbObj);

        List<AttachmentFile> attachments = _unitOfWork.CommonRepo.GetAttachmentFiles(dbObj.CashTransactionCode, (int)AttachmentRelatedRowTypeEnum.CashTransactionPayment);
        model.AttachmentRows = _mapper.Map<List<AttachmentRowDto>>(attachments);
        // Uses the same folder that Save writes to and Remove deletes from.
        GetAttachmentFiles(model.AttachmentRows, ApplicationContext.AppConfiguration.VouchersTransferFolder);

        return model;
    }

    public List<CashTransactionGridDto> GetAll()
    {
        var entities = _unitOfWork.CashTransactionRepo.GetAsQueryable().Where(p => p.CashTransactionTypeCode == (int)CashTransactionTypeEnum.VoucherTransfer);
        // entities is an IQueryable, so Any runs one query and the mapping runs it again.
        if (entities is null || !entities.Any())
        {
            throw new CustomException(GLCommonRes.NotExistdata);
        }

        return _mapper.Map<List<CashTransactionGridDto>>(entities);
    }
    public List<CashTransactionGridDto> SearchVoucherTransfers(SearchCashTransactionModel search)
    {
        // Overwrites any type the caller set, so this search only returns voucher transfers.
        search.SrchCashTransactionTypeCode = (int)CashTransactionTypeEnum.VoucherTransfer;

        var dbObjs = _unitOfWork.CashTransactionRepo.SearchCashTransactions(search).ToList();
        if (dbObjs is null || !dbObjs.Any())
        {
            throw new CustomException(GLCommonRes.NotExistdata);
        }

        return _mapper.Map<List<CashTransactionGridDto>>(dbObjs);
    }
    public PagingResult<CashTransactionGridDto> SearchVoucherTransfersPaged(SearchCashTransactionModel search)
    {
        // The date-descending default applies only when the caller sent no sort.
        search.PagingRequest.Sort ??=
        [
            new SortObject { ColumnName = nameof(CashTransaction.CashTransactionDate), SortDirection = SortDirection.Desc }
        ];

        var entities = _unitOfWork.CashTransactionRepo.SearchCashTransactions(search).Where(p => p.CashTransactionTypeCode == (int)CashTransactionTypeEnum.VoucherTransfer);
        // The projection runs inside the query; IsPosted is true when any journal link exists, and
        // IsEditable and IsDeletable are true when there are no links or every linked journal is
        // cancelled, the same rule Remove enforces.
        var result = entities.Select(p => new CashTransactionGridDto
        {
            CashTransactionCode         = p.CashTransactionCode,
            CashTransactionSerial       = p.CashTransactionSerial,
            CashTransactionTypeCode     = p.CashTransactionTypeCode,
            Amount                      = (decimal)p.Amount,
            CurrencyCode                = p.CurrencyCode,
            CheckNO                     = p.CheckNO,
            CheckDueDate                = p.CheckDueDate,
            CashTransactionTypeName     = p.CashTransactionType.Name,
            CashTransactionTypeNameAr     = p.CashTransactionType.Arabic_Name,
            FromFinancialBranchNameAr   = p.FromFinancialBranch.Arabic_Name,
            FromFinancialBranchName     = p.FromFinancialBranch.Name,
            ToFinancialBranchNameAr     = p.ToFinancialBranch.Arabic_Name,
            ToFinancialBranchName       = p.ToFinancialBranch.Name,
            CashTransactionDate         = p.CashTransactionDate,
            Notes                       = p.Notes,
            YearMonth                   = p.YearMonth,
            TargetTypeCodeC             = p.TargetTypeCodeC,
            ExpenseDueCode              = p.ExpenseDueCode,
            FromFinancialBranchCode     = p.FromFinancialBranchCode,
            ToFinancialBranchCode       = p.ToFinancialBranchCode,
            IsPosted                    = p.CashTransactionJournalHeaders.Count > 0,
            IsEditable                  = (p.CashTransactionJournalHeaders.Count == 0 || p.CashTransactionJournalHeaders.All(p => p.JournalHeader.JournalStatus == (int)JournalStatusEnum.Cancelled)),
            IsDeletable                 = (p.CashTransactionJournalHeaders.Count == 0 || p.CashTransactionJournalHeaders.All(p => p.JournalHeader.JournalStatus == (int)JournalStatusEnum.Cancelled))
        }).ToPagingResult(search.PagingRequest);

        // An empty page throws, including a page number past the last page.
        if (result.Items is null || !result.Items.Any())
        {
            throw new CustomException(GLCommonRes.NotExistdata);
        }

        return result;
    }

    /// <summary>
    /// An id of 0 inserts a new row, and any other id edits that row; the return value is the total
    /// of rows affected by both commits.
    /// </summary>
    public int Save(CashTransactionDto model, int id = 0)
    {
        _unitOfWork.LogData = this.LogData;
        int result = 0;

        // Only new rows get a fresh serial; edits keep the serial and year-month that the model
        // already carries.
        if (id == 0)
        {
            SetSerial(model);
        }

        var modelEntity = _mapper.Map<CashTransaction>(model);

        // The financial year is looked up again from the mapped date and replaces whatever value
        // the mapping copied.
        var financialYear = _unitOfWork.FinancialYearRepo.GetFinancialYearByDate(modelEntity.CashTransactionDate).FinancialYearCode;
        modelEntity.FinancialYearCode = financialYear;

        // Both commits run inside one ambient scope, so a failure while saving attachments rolls
        // back the cash transaction row; nothing is kept unless Complete is reached.
        using (var transaction = new TransactionScope(TransactionScopeOption.Required))
        {
            #region Save Cash Transaction
            if (id == 0)
            {
                _unitOfWork.CashTransactionRepo.Add(modelEntity);
            }
            else
            {
                modelEntity.CashTransactionCode = id;
                _unitOfWork.CashTransactionRepo.Edit(modelEntity);
            }
            // This first commit is needed so the generated CashTransactionCode exists before the
            // attachment rows are linked to it.
            result = _unitOfWork.Commit();

            // Copies the generated code and serial back to the caller's model.
            model.CashTransactionCode = modelEntity.CashTransactionCode;
            model.CashTransactionSerial = modelEntity.CashTransactionSerial;
            #endregion

            #region Attachments
            if (model.AttachmentRows is not null && model.AttachmentRows.Count > 0)
            {
                // Links every attachment row to the saved transaction before the rows are mapped
                // to entities.
                SetAttachmentRowValues(model.AttachmentRows, modelEntity.CashTransactionCode, AttachmentRelatedRowTypeEnum.CashTransactionPayment);
                var attachmentEntities = _mapper.Map<List<AttachmentFile>>(model.AttachmentRows);
                var fileNames = _unitOfWork.CommonRepo.AddAttachmentFile(attachmentEntities);
                // The file names returned for the inserted rows decide the names under which the
                // uploaded files are written.
                SaveAttachmentsFiles(model.AttachmentRows, fileNames, ApplicationContext.AppConfiguration.VouchersTransferFolder);
            }
            #endregion

            // The second commit's count is added to the first commit's count.
            result += _unitOfWork.Commit();
            transaction.Complete();
        }

        return result;
    }
    /// <summary>
    /// If the serial string is "202403-15", YearMonth becomes 202403 and the serial becomes 15; if
    /// it is "15", the serial is 15 and YearMonth is null. int.Parse throws when a part is not
    /// numeric.
    /// </summary>
    private void SetSerial(CashTransactionDto model)
    {
        // Falls back to 0 when the year has no code.
        model.FinancialYearCode = GetFinancialYearByDate(model.CashTransactionDate).FinancialYearCode ?? 0;
        var modelSerials    = GetVoucherTransferSerial(model.CashTransactionDate).Split('-');

        model.CashTransactionSerial = int.Parse(modelSerials.Length > 1 ? modelSerials[1] : modelSerials[0]);
        model.YearMonth             = modelSerials.Length > 1 ? int.Parse(modelSerials[0]) : null;
    }
    public int Remove(int id)
    {
        _unitOfWork.LogData = this.LogData;

        #region Validation
        // Loads the attachment rows before the entity is deleted, so they can be used for file
        // cleanup afterwards; this call also throws when the id does not exist.
        var dbObjToDto = GetById(id);
        var dbObj = _unitOfWork.CashTransactionRepo.GetById(id) ?? throw new CustomException(GLCommonRes.NotExistdata);
        if (dbObj.CashTransactionTypeCode != (int)CashTransactionTypeEnum.VoucherTransfer)
        {
            throw new CustomException(GLCommonRes.NotExistdata);
        }
        // Removal is blocked while any linked journal is in a state other than Cancelled.
        if (dbObj.CashTransactionJournalHeaders.Count > 0)
        {
            var isAnyApproved = dbObj.CashTransactionJournalHeaders.Any(p => p.JournalHeader.JournalStatus != (int)JournalStatusEnum.Cancelled);
            if (isAnyApproved)
            {
                throw new CustomException(GLCommonRes.CashTransactionJournalEntryApproved);
            }
        }
        #endregion

        _unitOfWork.CashTransactionRepo.Remove(dbObj);

        int result = _unitOfWork.Commit();

        // Files are deleted only after the commit reports affected rows, so a failed commit leaves
        // the files in place.
        if (result > 0)
        {
            DeleteAttachmentsFiles(dbObjToDto.AttachmentRows, ApplicationContext.AppConfiguration.VouchersTransferFolder);
        }

        return result;
    }

    #region Posting
    public void CashTransactionsPosting(CashTransactionsPostingDto model)
    {
        // The posting date must fall in a valid financial-year period before any data is read.
        ValidateFinancialYearPeriod(model.PostingDate);

        var auditDto = _mapper.Map<CreateModify>(model.Audit);
        // Codes that belong to other transaction types are dropped without an error; the call
        // throws only when none of the codes match.
        var dbObjs = _unitOfWork.CashTransactionRepo.GetByCodes(model.CashTransactionsCodes).Where(p => p.CashTransactionTypeCode == (int)CashTransactionTypeEnum.VoucherTransfer);
        if (!dbObjs.Any())
        {
            throw new CustomException(GLCommonRes.NotExistdata);
        }
        // Builds the journal headers for all matched transactions in one call, dated at the
        // posting date, with its financial year and the given descriptions.
        var jHeaders = GenerateJournalHeaderFromVoucherTransferForPosting(GetFinancialYearCodeByDate(model.PostingDate), model.JournalTypeCode, model.PostingDate, model.Description, model.ArabicDescription, auditDto, dbObjs.ToList());

        _unitOfWork.JournalHeaderRepo.Add(jHeaders);

        // A single commit with no TransactionScope saves all the generated headers.
        _unitOfWork.Commit();
    }
    public void CashTransactionsCancelPosting(CashTransactionsPostingDto model)
    {
        #region Validation
        var auditDto = _mapper.Map<CreateModify>(model.Audit);
        var dbObjs = _unitOfWork.CashTransactionRepo.GetByCodes(model.CashTransactionsCodes).Where(p => p.CashTransactionTypeCode == (int)CashTransactionTypeEnum.VoucherTransfer).ToList();
        if (dbObjs.Count == 0)
        {
            throw new CustomException(GLCommonRes.NotExistdata);
        }

        // The checks run in this order: any approved journal rejects the whole batch, then any
        // cancelled journal does, then any transaction with no journal links does.
        if (dbObjs.Any(p => p.CashTransactionJournalHeaders.Select(x => x.JournalHeader).Any(x => x.JournalStatus == (int)JournalStatusEnum.Approved)))
        {
            throw new CustomException(GLCommonRes.CashTransactionJournalEntryApproved);
        }
        if (dbObjs.Any(p => p.CashTransactionJournalHeaders.Select(x => x.JournalHeader).Any(x => x.JournalStatus == (int)JournalStatusEnum.Cancelled)))
        {
            throw new CustomException(GLCommonRes.CashTransactionJournalEntryCancelled);
        }
        if (dbObjs.Any(p => p.CashTransactionJournalHeaders.Count == 0))
        {
            throw new CustomException(GLCommonRes.CashTransactionNotPostedBefore);
        }
        #endregion

        #region Cancel
        // Each linked journal is set to Cancelled with the audit user and date. The links are then
        // removed, so the transaction shows as unposted and editable again in the paged listing.
        dbObjs.ForEach(p =>
        {
            // ToList iterates over a copy of the link collection.
            p.CashTransactionJournalHeaders.ToList().ForEach(cashTransactionJournalHeader =>
            {
                _unitOfWork.JournalHeaderRepo.SetStatus(
                    cashTransactionJournalHeader.JournalHeaderCode,
                    JournalStatusEnum.Cancelled,
                    auditDto.CreatedBy,
                    auditDto.CreationDate);
            });
            _unitOfWork.CashTransactionRepo.RemoveCashTransactionJournalHeader(p.CashTransactionJournalHeaders);
        });

        // Status changes and link removals are saved together in one commit.
        _unitOfWork.Commit();
        #endregion
    }
    #endregion
}

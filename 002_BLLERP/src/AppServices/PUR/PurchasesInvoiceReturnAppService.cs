/*
 * Handles purchase invoice returns: reading them with the quantities already returned and invoiced
 * per line, searching and paging them, saving drafts and approved returns, and building their
 * accounting entries. Save fills tax columns and settings, then recomputes each line's price,
 * discount and taxes from the source purchase invoice and validates the result. It maps the DTO to
 * an entity and, when purchasing is integrated with accounting and the return has Status 1,
 * attaches a generated journal header. The add or edit, plus any cash pay transaction for a paid
 * amount, then runs inside one TransactionScope. Status 0 is treated as a draft throughout.
 * Journal headers can also be created or cancelled later, and all data access goes through the
 * shared unit of work, whose Commit persists each step.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.PUR;
using BLL.ERP.AppServices.Common;
using DAL.ERP;
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.PUR;
using DAL.ERP.Model.PUR;
using Models.ERP.GL;
using Models.ERP.INV;
using Models.ERP.PUR;
using Models.ERP.Resource;
using SharedKernel.Global.Entities;
using SharedKernel.ERP;
using SST.Exceptions;
using SST.ExtensionMethods.Paging;
using System.Text;
using System.Transactions;

namespace BLL.ERP.AppServices.PUR;

/// <summary>
/// Application service built on CommonAppService, which also receives the same unit of work and
/// mapper and supplies the financial-year, cash-transaction and journal helpers used below.
/// </summary>
public class PurchasesInvoiceReturnAppService : CommonAppService, IPurchasesInvoiceReturnAppService, ILogData
{
    #region [ Fields ]

    /// <summary>
    /// Maps entities to DTOs and back; the same instance is handed to the base constructor.
    /// </summary>
    private readonly IMapper _mapper;

    /// <summary>
    /// Gives access to every repository used here; each Commit call on it persists the changes
    /// staged so far.
    /// </summary>
    private readonly IUnitOfWork _unitOfWork;

    #endregion


    #region [ LogData ]

    /// <summary>
    /// Set by the caller; Save and Remove copy it onto the unit of work before they commit
    /// anything.
    /// </summary>
    public LogData LogData { get; set; }

    #endregion


    #region [ Ctor ]

    public PurchasesInvoiceReturnAppService(IUnitOfWork unitOfWork, IMapper mapper)
        : base(unitOfWork, mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }

    #endregion


    #region [ Helper Function ]

    /// <summary>
    /// Asks the repository for the next return serial; used for new returns and for the prefilled
    /// return built from an invoice.
    /// </summary>
    private int GetPurchasesInvoiceReturnSerial()
        => _unitOfWork.PurchasesInvoiceReturnRepo.GetPurchasesInvoiceReturnSerial();

    /// <summary>
    /// Loads one return and works out, for each of its lines, how much was already returned by the
    /// invoice's other returns and how much was invoiced. Lines are matched on item, store and cost
    /// center. Example: the invoice line has 10 units and two other returns hold 3 and 2 of the
    /// same item, store and cost center, giving QuantityReturned 5 and QuantityInvoiced 10. A
    /// missing return throws NotExistData.
    /// </summary>
    public PurchasesInvoiceReturnDto GetById(int id)
    {
        var PurchasesInvoiceReturn = _unitOfWork.PurchasesInvoiceReturnRepo.GetById(id) ?? throw new CustomException(INVCommonRes.NotExistData);

        var model = _mapper.Map<PurchasesInvoiceReturnDto>(PurchasesInvoiceReturn);

        // The return's own code is excluded, so its quantities are not counted among those already
        // returned.
        var invoicesReturns = _unitOfWork.PurchasesInvoiceReturnRepo
            .FindBy(p => p.PurchasesInvoiceCode == model.PurchasesInvoiceCode && p.PurchasesInvoiceReturnCode != id).ToList();
        var allDetails = invoicesReturns.SelectMany(p => p.PurchasesInvoiceReturnDetails);

        // Lines are numbered 1, 2, 3… in list order for display.
        var serial = 1;
        model.PurchasesInvoiceReturnDetails.ForEach(detail =>
        {
            detail.Serial = serial;

            // Sums Quantity over every earlier-return line that shares all three keys with this
            // line; no match gives 0.
            detail.QuantityReturned = allDetails.Where(p =>
                                p.ItemCardCode == detail.ItemCardCode &&
                                p.StoreCode == detail.StoreCode &&
                                p.CostCenterChartCode == detail.CostCenterChartCode)
                        .Sum(p => p.Quantity);

            // QuantityInvoiced comes from the linked invoice line with the same three keys.
            detail.QuantityInvoiced = model.PurchasesInvoice.PurchasesInvoiceDetails.FirstOrDefault(p =>
                                                                    p.ItemCardCode == detail.ItemCardCode &&
                                                                    p.StoreCode == detail.StoreCode &&
                                                                    p.CostCenterChartCode == detail.CostCenterChartCode).Quantity;

            serial++;
        });

        // The supplier is taken from the linked purchase invoice.
        model.SupplierCode = model.PurchasesInvoice.SupplierCode;

        return model;
    }

    /// <summary>
    /// Passes the search model to the repository; a null result throws NotExistData, while an empty
    /// list is mapped and returned.
    /// </summary>
    public List<PurchasesInvoiceReturnDto> SearchPurchasesInvoiceReturns(SearchPurchasesInvoiceModel search)
    {
        var PurchasesInvoiceReturns = _unitOfWork.PurchasesInvoiceReturnRepo.SearchPurchasesInvoiceReturns(search);

        if (PurchasesInvoiceReturns is not null)
            return _mapper.Map<List<PurchasesInvoiceReturnDto>>(PurchasesInvoiceReturns);

        throw new CustomException(INVCommonRes.NotExistData);
    }

    /// <summary>
    /// Runs the paged search and decorates each grid row with editability and the active journal
    /// code; a null page throws NotExistData.
    /// </summary>
    public PagingResult<PurchasesInvoiceReturnGridDto> SearchPurchasesInvoiceReturnsPaged(SearchPurchasesInvoiceModel search)
    {
        var pagingResult = _unitOfWork.PurchasesInvoiceReturnRepo.SearchPurchasesInvoiceReturnsPaged(search) ?? throw new CustomException(INVCommonRes.NotExistData);
        var returnsModel = _mapper.Map<PagingResult<PurchasesInvoiceReturnGridDto>>(pagingResult);

        returnsModel.Items.ForEach(returnModel =>
        {
            // A row is editable when it has no journal links, or when every linked journal is
            // cancelled.
            returnModel.IsEditable = returnModel.PurchasesInvoiceReturnJournalHeaders.Count == 0 ||
                               returnModel.PurchasesInvoiceReturnJournalHeaders
                                .All(i => i.JournalHeader.JournalStatusIsCancelled);

            // Shows the first uncancelled journal's code, or 0 when none exists. Example: links to
            // a cancelled journal 7 and an active journal 9 give 9.
            returnModel.JournalHeaderCode = returnModel.PurchasesInvoiceReturnJournalHeaders
                                        ?.FirstOrDefault(x => x.JournalHeader?.JournalStatusIsCancelled == false)
                                        ?.JournalHeaderCode
                                        ?? default;
        });

        return returnsModel;
    }

    /// <summary>
    /// Returns the return lines the repository finds for the given purchase invoice code; a null
    /// result throws NotExistData.
    /// </summary>
    public List<PurchasesInvoiceReturnDetailDto> GetPurchasesInvoiceReturnDetails(int purchasesInvoiceCode)
    {
        var PurchasesInvoiceReturn = _unitOfWork.PurchasesInvoiceReturnRepo.GetPurchasesInvoiceReturnDetails(purchasesInvoiceCode);

        if (PurchasesInvoiceReturn is not null)
            return _mapper.Map<List<PurchasesInvoiceReturnDetailDto>>(PurchasesInvoiceReturn);

        throw new CustomException(INVCommonRes.NotExistData);
    }

    /// <summary>
    /// Writes the next serial onto the model.
    /// </summary>
    private void SetSerial(PurchasesInvoiceReturnDto model)
    {
        int serial = GetPurchasesInvoiceReturnSerial();
        model.PurchasesInvoiceReturnSerial = serial;
    }

    /// <summary>
    /// Serial assignment for new returns happens first, so drafts also get a serial. Drafts (Status
    /// 0) then skip the other checks. Any other status needs at least one line. A positive paid
    /// amount needs a default purchases safe for the currency. The paid amount may not exceed the
    /// net price. Example: NetPrice 150 and PaidAmount 200 throw PaidAmountGreaterThanNetPrice.
    /// </summary>
    private void ValidateBeforeSave(PurchasesInvoiceReturnDto model)
    {
        if (!model.PurchasesInvoiceReturnCode.HasValue)
            SetSerial(model);

        if (model.Status == 0)
            return;

        if (model.PurchasesInvoiceReturnDetails is null || model.PurchasesInvoiceReturnDetails.Count == 0)
            throw new CustomException(INVCommonRes.PurchasesInvoiceReturnDetailsRequired);

        if (model.PaidAmount > 0 && !_unitOfWork.SafeRepo.GetPurchasesDefaultSafe((int)model.CurrencyCode).Any())
            throw new CustomException(INVCommonRes.SafeDefaultPurchasesNotExist);

        if (model.PaidAmount > 0 && model.NetPrice < model.PaidAmount)
            throw new CustomException(INVCommonRes.PaidAmountGreaterThanNetPrice);
    }

    #endregion


    #region [ Implementation ]
    /// <summary>
    /// Creates the return when id is 0, or otherwise updates the draft with that code; it returns
    /// the summed commit results. Steps run in order: tax columns, line recomputation, totals,
    /// validation, mapping, optional journal, then persistence inside a transaction.
    /// </summary>
    public int Save(PurchasesInvoiceReturnDto model, int id = 0)
    {
        _unitOfWork.LogData = LogData;

        // Fills the serial for new returns, the header tax types and the purchases settings before
        // anything reads them.
        InitializePurchasesInvoiceReturn(model);

        // The source invoice supplies each line's unit price, discount, cost center and store,
        // overriding what the client sent.
        var purchasesInvoice = _unitOfWork.PurchasesInvoiceRepo.GetById(model.PurchasesInvoiceCode);

        // Line taxes are computed here from each line's own UnitPrice and Quantity, before the
        // loop below overwrites the other price fields.
        FillTaxesTypesValues(model.PurchasesInvoiceReturnDetails);
        model.PurchasesInvoiceReturnDetails.ForEach(p =>
        {
            // The invoice line is matched on item and store only. Example: an invoice UnitPrice of
            // 50 and UnitDiscountValue of 5 with 2 units returned give QuantityPrice 100 and
            // QuantityDiscountValue 10.
            var invoiceDetail = purchasesInvoice.PurchasesInvoiceDetails.FirstOrDefault(x => p.ItemCardCode == x.ItemCardCode && p.StoreCode == x.StoreCode);
            p.UnitDiscountValue = invoiceDetail.UnitDiscountValue;
            p.CostCenterChartCode = invoiceDetail.CostCenterChartCode;
            p.StoreCode = invoiceDetail.StoreCode;
            p.DiscountRate = invoiceDetail.DiscountRate;

            p.QuantityPrice = invoiceDetail.UnitPrice * p.Quantity;
            p.QuantityDiscountValue = invoiceDetail.UnitDiscountValue * p.Quantity;

            // Related objects on the line DTO are dropped so only their codes remain when the
            // model is mapped.
            p.Tax1Type = null;
            p.Tax2Type = null;
            p.Tax3Type = null;
            p.Tax4Type = null;
            p.Tax5Type = null;
            p.ItemCard = null;
            p.ItemUnit = null;
        });

        // Header totals come from the recomputed lines. Example: lines of 100/10 and 60/0 give
        // InvoiceDiscountValue 10 and NetPrice 150. TotalPrice is the sum of the lines' TotalPrice
        // values.
        model.InvoiceDiscountValue = model.PurchasesInvoiceReturnDetails.Sum(p => p.QuantityDiscountValue);
        model.NetPrice = model.PurchasesInvoiceReturnDetails.Sum(p => p.QuantityPrice - p.QuantityDiscountValue);
        model.TotalPrice = model.PurchasesInvoiceReturnDetails.Sum(p => p.TotalPrice);

        // Validation comes after the totals because it compares PaidAmount with the NetPrice just
        // computed.
        ValidateBeforeSave(model);

        var entity = _mapper.Map<PurchasesInvoiceReturn>(model);

        // A journal is generated only when purchasing is integrated with accounting and the return
        // is saved with Status 1; drafts get none.
        var purchasesInvoiceIntegratedWithAccounting = _unitOfWork.CommonRepo.GetPurIsIntegratedWithAccounting();
        if (purchasesInvoiceIntegratedWithAccounting && (entity.Status == 1))
        {
            entity.PurchasesInvoiceReturnJournalHeaders = GenerateJournalHeaderForPurchasesInvoiceReturn(entity);
        }

        // Header tax types are cleared. Each tax code is copied from the first line, which is
        // enough because FillTaxesTypesValues gives every line the same codes. Each header tax
        // value is the sum over all lines.
        entity.Tax1Type = null;
        entity.Tax2Type = null;
        entity.Tax3Type = null;
        entity.Tax4Type = null;
        entity.Tax5Type = null;
        entity.Tax1TypeCode = model.PurchasesInvoiceReturnDetails.FirstOrDefault().Tax1TypeCode;
        entity.Tax1TypeValue = model.PurchasesInvoiceReturnDetails.Sum(p => p.Tax1TypeValue);
        entity.Tax2TypeCode = model.PurchasesInvoiceReturnDetails.FirstOrDefault().Tax2TypeCode;
        entity.Tax2TypeValue = model.PurchasesInvoiceReturnDetails.Sum(p => p.Tax2TypeValue);
        entity.Tax3TypeCode = model.PurchasesInvoiceReturnDetails.FirstOrDefault().Tax3TypeCode;
        entity.Tax3TypeValue = model.PurchasesInvoiceReturnDetails.Sum(p => p.Tax3TypeValue);
        entity.Tax4TypeCode = model.PurchasesInvoiceReturnDetails.FirstOrDefault().Tax4TypeCode;
        entity.Tax4TypeValue = model.PurchasesInvoiceReturnDetails.Sum(p => p.Tax4TypeValue);
        entity.Tax5TypeCode = model.PurchasesInvoiceReturnDetails.FirstOrDefault().Tax5TypeCode;
        entity.Tax5TypeValue = model.PurchasesInvoiceReturnDetails.Sum(p => p.Tax5TypeValue);
        // The same related objects are dropped from the entity's lines before they are persisted.
        entity.PurchasesInvoiceReturnDetails.ToList().ForEach(p =>
        {
            p.Tax1Type = null;
            p.Tax2Type = null;
            p.Tax3Type = null;
            p.Tax4Type = null;
            p.Tax5Type = null;
            p.ItemCard = null;
            p.ItemUnit = null;
        });

        // Accumulates the commit results; the TransactionScope below joins any ambient
        // transaction, and nothing becomes permanent unless Complete runs, so an exception rolls
        // back the return and any cash transaction together.
        int result = 0;

        using TransactionScope scope = new(TransactionScopeOption.Required);

        // An id of 0 means a new return.
        if (id == 0)
        {
            _unitOfWork.PurchasesInvoiceReturnRepo.Add(entity);
            // The return is committed first, so its generated key exists before the cash
            // transaction links to it.
            result += _unitOfWork.Commit();

            result += SaveCashTransactionJournalHeader(entity, purchasesInvoiceIntegratedWithAccounting, result);
        }
        else
        {
            // GetById throws when the return does not exist; only drafts may be edited.
            var oldModel = GetById(id);
            if (oldModel.Status != 0)
                throw new CustomException(INVCommonRes.PurchasesInvoiceNotEditable);

            // Editing is refused while any linked journal is still uncancelled.
            if (oldModel.PurchasesInvoiceReturnJournalHeaders.Count > 0 &&
               oldModel.PurchasesInvoiceReturnJournalHeaders.Any(p => !p.JournalHeader.JournalStatusIsCancelled))
                throw new CustomException(INVCommonRes.PurchasesInvoiceReturnRelatedToUnCancelledJournalHeader);

            // The key and the child foreign keys are set to id so Edit targets the existing rows.
            entity.PurchasesInvoiceReturnCode = id;

            entity.PurchasesInvoiceReturnDetails.ToList().ForEach(p => p.PurchasesInvoiceReturnCode = id);
            entity.PurchasesInvoiceReturnJournalHeaders.ToList().ForEach(p => p.PurchasesInvoiceReturnCode = id);
            _unitOfWork.PurchasesInvoiceReturnRepo.Edit(entity);
            result += _unitOfWork.Commit();

            // Since a non-draft already threw above, this records the cash payment only when the
            // draft is being approved in this save.
            if (oldModel.Status == 0 && entity.Status == 1)
            {
                result += SaveCashTransactionJournalHeader(entity, purchasesInvoiceIntegratedWithAccounting, result);
            }
        }

        // Writes the key back to the caller's model; for a new return it is the value assigned on
        // commit.
        model.PurchasesInvoiceReturnCode = entity.PurchasesInvoiceReturnCode;

        // Marks the scope complete so its disposal at method end commits every step together.
        scope.Complete();

        return result;
    }

    /// <summary>
    /// Records the supplier refund as a cash pay transaction with its own journal, but only when
    /// accounting is integrated, the return has Status 1 and PaidAmount is positive; otherwise it
    /// returns result unchanged. The transaction is committed before the journal so its
    /// CashTransactionCode exists when the journal link is built.
    /// </summary>
    private int SaveCashTransactionJournalHeader(PurchasesInvoiceReturn entity,
        bool isIntegratedWithAccounting,
        int result)
    {
        if (isIntegratedWithAccounting && (entity.Status == 1) && entity.PaidAmount > 0)
        {
            var voucherReceipt = GenerateCashTransaction(entity);

            var cashTransactionModel = _mapper.Map<CashTransaction>(voucherReceipt);

            // Links the transaction to the invoice. Example: NetPrice 150 and PaidAmount 50 give
            // Amount 50 and RemainingAmount 100. The audit uses the modifier and modification date
            // when set, otherwise the creator's.
            cashTransactionModel.CashTransactionInvoiceReturns = new List<CashTransactionInvoiceReturn>
            {
                new CashTransactionInvoiceReturn
                {
                    PurchasesInvoiceCode = entity.PurchasesInvoiceCode,
                    TotalAmount = entity.NetPrice,
                    PaidAmount = 0,
                    Amount = entity.PaidAmount,
                    RemainingAmount = entity.NetPrice - entity.PaidAmount,
                    Audit = new CreateModify() { CreatedBy = entity.Audit.ModifiedBy ?? entity.Audit.CreatedBy, CreationDate = entity.Audit.ModificationDate ?? entity.Audit.CreationDate}
                }
            };

            _unitOfWork.CashTransactionRepo.AddCashTransactionFromInvoiceOrReturn(cashTransactionModel);
            result += _unitOfWork.Commit();

            // Loads the target safe onto the transaction before it is handed to the journal
            // generator.
            cashTransactionModel.ToSafe = _unitOfWork.SafeRepo.GetById(cashTransactionModel.ToSafeCode.GetValueOrDefault());

            // The base-class generator builds journals from a list of transactions; the first one
            // is used for this single transaction.
            var journalHeader = GenerateJournalHeaderFromVoucherReceiptForPosting(cashTransactionModel.FinancialYearCode,
                                                                                    (int)JournalTypeEnum.PurchasesInvoiceReturn,
                                                                                    entity.PurchasesInvoiceReturnDate,
                                                                                    entity.DescriptionEn,
                                                                                    entity.DescriptionAr,
                                                                                    entity.Audit,
                                                                                    new List<CashTransaction> { cashTransactionModel })
                                                                                        .FirstOrDefault();

            // Links the new journal to the cash transaction, dated with the return date.
            journalHeader.CashTransactionJournalHeaders = new List<CashTransactionJournalHeader>
            {
                new CashTransactionJournalHeader
                {
                    PostingDate = entity.PurchasesInvoiceReturnDate,
                    JournalHeader = journalHeader,
                    CashTransactionCode = cashTransactionModel.CashTransactionCode
                }
            };
            _unitOfWork.CashTransactionRepo.AddJournalHeader(journalHeader);
            result += _unitOfWork.Commit();
        }

        return result;
    }

    /// <summary>
    /// Builds the cash pay transaction for a return's paid amount. It uses the purchases settings'
    /// financial branch, the currency's first default purchases safe and the supplier's account.
    /// The notes hold the Arabic description, then the English one, each on its own line. EqAmount
    /// is PaidAmount × ExchangeRate, for example 50 × 3.75 = 187.5. The audit prefers the creator
    /// when CreatedBy is non-zero, otherwise the modifier. The result passes through the base
    /// CashTransactionValidateData before it is returned.
    /// </summary>
    public CashTransactionDto GenerateCashTransaction(PurchasesInvoiceReturn invoiceReturn)
    {
        var purchasesSetting = _unitOfWork.CommonRepo.GetPurchasesSettings();
        var invoice = _unitOfWork.PurchasesInvoiceRepo.GetById(invoiceReturn.PurchasesInvoiceCode);
        // ValidateBeforeSave already required at least one default purchases safe for this
        // currency whenever PaidAmount is positive.
        var safeCode = _unitOfWork.SafeRepo.GetPurchasesDefaultSafe((int)invoiceReturn.CurrencyCode).FirstOrDefault();
        var financialYearCode = GetFinancialYearCodeByDate(invoiceReturn.PurchasesInvoiceReturnDate);
        var person = _unitOfWork.PersonRepo.GetById(invoice.SupplierCode);

        var notesBuilder = new StringBuilder();
        notesBuilder.AppendLine(invoiceReturn.DescriptionAr);
        notesBuilder.AppendLine(invoiceReturn.DescriptionEn);

        var result = new CashTransactionDto
        {
            CashTransactionTypeCode = (int)CashTransactionTypeEnum.Pay,
            CashTransReasonCode = (int)CashTransReasonEnum.PurchaseInvoice,
            CashTransactionDate = invoiceReturn.PurchasesInvoiceReturnDate,
            CashTransactionSerial = _unitOfWork.CashTransactionRepo.GetCashTransactionSerial((int)CashTransactionTypeEnum.Pay,
            financialYearCode,
            invoiceReturn.PurchasesInvoiceReturnDate.GetYearMonth()),
            YearMonth = invoiceReturn.PurchasesInvoiceReturnDate.GetYearMonth(),
            FromFinancialBranchCode = purchasesSetting.FinancialBranchCode.GetValueOrDefault(),
            ToSafeCode = safeCode.SafeCode,
            Notes = notesBuilder.ToString(),
            Audit = new SharedKernel.Global.Dto.CreateModifyDto()
                        {
                            CreatedBy = invoiceReturn.Audit.CreatedBy != 0
                                        ? invoiceReturn.Audit.CreatedBy
                                        : invoiceReturn.Audit.ModifiedBy.GetValueOrDefault(),
                            CreationDate = invoiceReturn.Audit.CreatedBy != 0
                                           ? invoiceReturn.Audit.CreationDate
                                           : invoiceReturn.Audit.ModificationDate.GetValueOrDefault()
                        },
            CurrencyCode = invoiceReturn.CurrencyCode,
            Amount = invoiceReturn.PaidAmount,
            ExchangeRate = invoiceReturn.ExchangeRate,
            EqAmount = invoiceReturn.PaidAmount * invoiceReturn.ExchangeRate,
            FinancialYearCode = financialYearCode,
            TargetTypeCodeC = 2,
            CashTransactionPersons = new List<CashTransactionPersonDto>
            {
                new CashTransactionPersonDto
                {
                    // A single person row carries the whole paid amount to the supplier's account.
                    AccountsChartAmount = invoiceReturn.PaidAmount,
                    AccountsChartCode = person.AccountsChartCode,
                    Amount = invoiceReturn.PaidAmount,
                    PersonCode = invoice.SupplierCode
                },
            }
        };

        CashTransactionValidateData(result, result.TargetTypeCodeC);

        return result;
    }

    /// <summary>
    /// Deletes a return by code and commits; a missing return throws NotExistData, and this method
    /// checks neither status nor journals.
    /// </summary>
    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;

        var PurchasesInvoiceReturn = _unitOfWork.PurchasesInvoiceReturnRepo.GetById(id);

        if (PurchasesInvoiceReturn is null)
        {
            throw new CustomException(INVCommonRes.NotExistData);
        }

        _unitOfWork.PurchasesInvoiceReturnRepo.Remove(PurchasesInvoiceReturn);

        return _unitOfWork.Commit();
    }

    /// <summary>
    /// Prepares a DTO for saving: it gives new returns a serial, sets the header tax columns and
    /// attaches the purchases settings. Tax types are those marked visible and shown in the
    /// purchasing invoice, in query order. Column k is filled only when at least k types exist and
    /// the setting allows k columns. Example: 3 types with a setting of 2 fill Tax1Type and
    /// Tax2Type and leave the rest untouched.
    /// </summary>
    private PurchasesInvoiceReturnDto InitializePurchasesInvoiceReturn(PurchasesInvoiceReturnDto model)
    {
        if (!model.PurchasesInvoiceReturnCode.HasValue)
        {
            model.PurchasesInvoiceReturnSerial = GetPurchasesInvoiceReturnSerial();
        }

        // FillNames is run on each tax type DTO before it is assigned.
        var taxTypes = _unitOfWork.TaxesTypeRepo.GetAllQueryable().Where(p => p.IsVisible && p.IsShownInPurchasingInvoice).ToList();
        var taxTypesModel = _mapper.Map<List<TaxesTypeListDto>>(taxTypes);
        taxTypesModel.ForEach(p => p.FillNames());
        var purchasingSetting = _unitOfWork.CommonRepo.GetPurchasesSettings();
        if (taxTypesModel.Count >= 1 && purchasingSetting.TaxColumnsCountInPurchasesInvoice >= 1)
            model.Tax1Type = taxTypesModel[0];

        if (taxTypesModel.Count >= 2 && purchasingSetting.TaxColumnsCountInPurchasesInvoice >= 2)
            model.Tax2Type = taxTypesModel[1];

        if (taxTypesModel.Count >= 3 && purchasingSetting.TaxColumnsCountInPurchasesInvoice >= 3)
            model.Tax3Type = taxTypesModel[2];

        if (taxTypesModel.Count >= 4 && purchasingSetting.TaxColumnsCountInPurchasesInvoice >= 4)
            model.Tax4Type = taxTypesModel[3];

        if (taxTypesModel.Count >= 5 && purchasingSetting.TaxColumnsCountInPurchasesInvoice >= 5)
            model.Tax5Type = taxTypesModel[4];

        model.PurchasesSetting = _mapper.Map<PurchasesSettingDto>(purchasingSetting);

        return model;
    }

    /// <summary>
    /// Builds a new return prefilled from a purchase invoice, with one line per invoice line. Each
    /// line's proposed quantity is what is still returnable. Example: 10 invoiced and 4 already
    /// returned across earlier returns give Quantity 6. A missing invoice throws NotExistData.
    /// </summary>
    public PurchasesInvoiceReturnDto GetPurchasesInvoiceForReturn(int purchasesInvoiceCode)
    {
        var invoice = _unitOfWork.PurchasesInvoiceRepo.GetById(purchasesInvoiceCode) ?? throw new CustomException(INVCommonRes.NotExistData);

        var model = _mapper.Map<PurchasesInvoiceReturnDto>(invoice);

        var invoicesReturns = _unitOfWork.PurchasesInvoiceReturnRepo.FindBy(p => p.PurchasesInvoiceCode == purchasesInvoiceCode).ToList();
        var allDetails = invoicesReturns.SelectMany(p => p.PurchasesInvoiceReturnDetails);

        var serial = 1;
        // The return lines replace the mapped ones and are taken directly from the invoice lines.
        model.PurchasesInvoiceReturnDetails = _mapper.Map<List<PurchasesInvoiceReturnDetailDto>>(invoice.PurchasesInvoiceDetails);
        model.PurchasesInvoiceReturnDetails.ForEach(detail =>
        {
            detail.Serial = serial;

            // Unlike GetById, earlier returns are matched on item only, so quantities from every
            // store and cost center of that item are added together.
            detail.QuantityReturned = allDetails.Where(p =>
                                p.ItemCardCode == detail.ItemCardCode)
                        .Sum(p => p.Quantity);

            detail.QuantityInvoiced = invoice.PurchasesInvoiceDetails.FirstOrDefault(p => p.ItemCardCode == detail.ItemCardCode)
                        .Quantity;
            detail.Quantity = detail.QuantityInvoiced - detail.QuantityReturned;

            serial++;
        });
        // Each header tax value is the invoice's value plus the sum of the same tax over earlier
        // returns. Tax1 is always included; Tax2 to Tax5 are included only when the invoice has
        // that tax code.
        model.Tax1TypeValue += invoicesReturns.Sum(p => p.Tax1TypeValue);

        if (invoice.Tax2TypeCode.HasValue) model.Tax2TypeValue += invoicesReturns.Sum(p => p.Tax2TypeValue);

        if (invoice.Tax3TypeCode.HasValue) model.Tax3TypeValue += invoicesReturns.Sum(p => p.Tax3TypeValue);

        if (invoice.Tax4TypeCode.HasValue) model.Tax4TypeValue += invoicesReturns.Sum(p => p.Tax4TypeValue);

        if (invoice.Tax5TypeCode.HasValue) model.Tax5TypeValue += invoicesReturns.Sum(p => p.Tax5TypeValue);
        // A fresh serial is reserved for display on the new return.
        model.PurchasesInvoiceReturnSerial = GetPurchasesInvoiceReturnSerial();

        return model;
    }

    /// <summary>
    /// Applies the purchasing tax columns to every line, using the same type list and column-count
    /// rule as InitializePurchasesInvoiceReturn. Each value is UnitPrice × Quantity × TaxRate ×
    /// EffectOnPurchasingInvoice × −1. Example: 100 × 2 × 0.15 × 1 × −1 = −30. An unused column
    /// gets value 0 and rate 0; its code is 0 for Tax1 and null for Tax2 to Tax5.
    /// </summary>
    private void FillTaxesTypesValues(List<PurchasesInvoiceReturnDetailDto> details)
    {
        var taxTypes = _unitOfWork.TaxesTypeRepo.GetAllQueryable().Where(p => p.IsVisible && p.IsShownInPurchasingInvoice).ToList();
        var taxTypesForPurchasesModels = _mapper.Map<List<TaxesTypeListDto>>(taxTypes);
        taxTypesForPurchasesModels.ForEach(p => p.FillNames());

        var purchasingSetting = _unitOfWork.CommonRepo.GetPurchasesSettings();

        // The five flags are worked out once so every line receives identical tax columns.
        bool validateTax1Type = taxTypesForPurchasesModels.Count >= 1 && (purchasingSetting.TaxColumnsCountInPurchasesInvoice >= 1);
        bool validateTax2Type = taxTypesForPurchasesModels.Count >= 2 && (purchasingSetting.TaxColumnsCountInPurchasesInvoice >= 2);
        bool validateTax3Type = taxTypesForPurchasesModels.Count >= 3 && (purchasingSetting.TaxColumnsCountInPurchasesInvoice >= 3);
        bool validateTax4Type = taxTypesForPurchasesModels.Count >= 4 && (purchasingSetting.TaxColumnsCountInPurchasesInvoice >= 4);
        bool validateTax5Type = taxTypesForPurchasesModels.Count >= 5 && (purchasingSetting.TaxColumnsCountInPurchasesInvoice >= 5);

        details.ForEach(detail =>
        {
            detail.Tax1Type = validateTax1Type ? taxTypesForPurchasesModels[0] : null;
            detail.Tax1TypeCode = validateTax1Type ? taxTypesForPurchasesModels[0].TaxesTypeCode.GetValueOrDefault() : 0;
            detail.Tax1TypeRate = validateTax1Type ? (decimal)taxTypesForPurchasesModels[0].TaxRate : 0;
            detail.Tax1TypeValue = validateTax1Type
                                   ? detail.UnitPrice * detail.Quantity * (decimal)taxTypesForPurchasesModels[0].TaxRate * (decimal)taxTypesForPurchasesModels[0].EffectOnPurchasingInvoice * -1
                                   : 0;

            detail.Tax2Type = validateTax2Type ? taxTypesForPurchasesModels[1] : null;
            detail.Tax2TypeCode = validateTax2Type ? taxTypesForPurchasesModels[1].TaxesTypeCode.GetValueOrDefault() : null;
            detail.Tax2TypeRate = validateTax2Type ? (decimal)taxTypesForPurchasesModels[1].TaxRate : 0;
            detail.Tax2TypeValue = validateTax2Type
                                   ? detail.UnitPrice * detail.Quantity * (decimal)taxTypesForPurchasesModels[1].TaxRate * (decimal)taxTypesForPurchasesModels[1].EffectOnPurchasingInvoice * -1
                                   : 0;

            detail.Tax3Type = validateTax3Type ? taxTypesForPurchasesModels[2] : null;
            detail.Tax3TypeCode = validateTax3Type ? taxTypesForPurchasesModels[2].TaxesTypeCode.GetValueOrDefault() : null;
            detail.Tax3TypeRate = validateTax3Type ? (decimal)taxTypesForPurchasesModels[2].TaxRate : 0;
            detail.Tax3TypeValue = validateTax3Type
                                   ? detail.UnitPrice * detail.Quantity * (decimal)taxTypesForPurchasesModels[2].TaxRate * (decimal)taxTypesForPurchasesModels[2].EffectOnPurchasingInvoice * -1
                                   : 0;

            detail.Tax4Type = validateTax4Type ? taxTypesForPurchasesModels[3] : null;
            detail.Tax4TypeCode = validateTax4Type ? taxTypesForPurchasesModels[3].TaxesTypeCode.GetValueOrDefault() : null;
            detail.Tax4TypeRate = validateTax4Type ? (decimal)taxTypesForPurchasesModels[3].TaxRate : 0;
            detail.Tax4TypeValue = validateTax4Type
                                   ? detail.UnitPrice * detail.Quantity * (decimal)taxTypesForPurchasesModels[3].TaxRate * (decimal)taxTypesForPurchasesModels[3].EffectOnPurchasingInvoice * -1
                                   : 0;

            detail.Tax5Type = validateTax5Type ? taxTypesForPurchasesModels[4] : null;
            detail.Tax5TypeCode = validateTax5Type ? taxTypesForPurchasesModels[4].TaxesTypeCode.GetValueOrDefault() : null;
            detail.Tax5TypeRate = validateTax5Type ? (decimal)taxTypesForPurchasesModels[4].TaxRate : 0;
            detail.Tax5TypeValue = validateTax5Type
                                   ? detail.UnitPrice * detail.Quantity * (decimal)taxTypesForPurchasesModels[4].TaxRate * (decimal)taxTypesForPurchasesModels[4].EffectOnPurchasingInvoice * -1
                                   : 0;
        });
    }

    /// <summary>
    /// Builds a draft journal for a return. It first adds one credit line per return line, to the
    /// item's purchases return account, for QuantityPrice minus the discount and converted by the
    /// exchange rate. Next come tax lines per cost center. Last is a supplier debit that balances
    /// them. The purchases settings must name a financial branch; otherwise it throws. The journal
    /// is returned inside a single link row.
    /// </summary>
    public List<PurchasesInvoiceReturnJournalHeader> GenerateJournalHeaderForPurchasesInvoiceReturn(PurchasesInvoiceReturn invoiceReturn)
    {
        var purchasesSettings = _unitOfWork.CommonRepo.GetPurchasesSettings();
        if (purchasesSettings.FinancialBranchCode == null)
        {
            throw new CustomException(INVCommonRes.PurchasesSettingFinancialBranchNotBound);
        }

        // Lines are grouped by cost center so the tax lines below are posted once per cost center.
        var groupedCostCenters = invoiceReturn.PurchasesInvoiceReturnDetails.GroupBy(p => p.CostCenterChartCode).ToList();
        int financialYearCode = GetFinancialYearCodeByDate(invoiceReturn.PurchasesInvoiceReturnDate);
        var journalHeader = new JournalHeader
        {
            JournalDate = invoiceReturn.PurchasesInvoiceReturnDate,
            FinancialBranchCode = (int)purchasesSettings.FinancialBranchCode,
            JournalTypeCode = (int)JournalTypeEnum.PurchasesInvoiceReturn,
            JournalArabicDescription = invoiceReturn.DescriptionAr,
            JournalDescription = invoiceReturn.DescriptionEn,
            JournalStatus = (int)JournalStatusEnum.Draft,
            Audit = new CreateModify() { CreatedBy = invoiceReturn.Audit.CreatedBy != 0 ? invoiceReturn.Audit.CreatedBy : invoiceReturn.Audit.ModifiedBy.GetValueOrDefault(), CreationDate = invoiceReturn.Audit.CreatedBy != 0 ? invoiceReturn.Audit.CreationDate : invoiceReturn.Audit.ModificationDate.GetValueOrDefault() },
            ActualNumber = invoiceReturn.PurchasesInvoiceReturnSerial.ToString(),
            FinancialYearCode = financialYearCode,
            YearMonth = invoiceReturn.PurchasesInvoiceReturnDate.GetYearMonth(),
            JournalHeaderSerial = _unitOfWork.JournalHeaderRepo.GetJournalHeaderSerial(financialYearCode, invoiceReturn.PurchasesInvoiceReturnDate.GetYearMonth()),
            JournalTypeFinancialBranchSerial = _unitOfWork.JournalHeaderRepo.GetJournalTypeFinancialBranchSerial(purchasesSettings.FinancialBranchCode.GetValueOrDefault(), (int)DAL.ERP.Entities.GL.JournalTypeEnum.PurchasesInvoiceReturn, financialYearCode, invoiceReturn.PurchasesInvoiceReturnDate.GetYearMonth()),
            JournalFooters = new List<JournalFooter>()
        };

        invoiceReturn.PurchasesInvoiceReturnDetails.ToList().ForEach(purchasesInvoiceReturnDetail =>
        {
            // When the attached ItemCard carries code 0, the card is read by the line's
            // ItemCardCode so its accounts are available.
            purchasesInvoiceReturnDetail.ItemCard = purchasesInvoiceReturnDetail.ItemCard.ItemCardCode == 0
                ? _unitOfWork.ItemCardRepo.GetById(purchasesInvoiceReturnDetail.ItemCardCode)
                : purchasesInvoiceReturnDetail.ItemCard;

            // Every item needs a purchases return account; otherwise the error names the item's
            // serial.
            if (purchasesInvoiceReturnDetail.ItemCard.PurchasesReturnAccountsChartCode is null)
            {
                throw new CustomException(string.Format(INVCommonRes.PurchasesReturnAccountsChartCodeNotBound, purchasesInvoiceReturnDetail.ItemCard.ItemCardSerial));
            }

            journalHeader.JournalFooters.Add(new JournalFooter
            {
                CostCenterChartCode1 = purchasesInvoiceReturnDetail.CostCenterChartCode,
                AccountsChartCode = purchasesInvoiceReturnDetail.ItemCard.PurchasesReturnAccountsChartCode.GetValueOrDefault(),
                AccountsChartCategoryCode = (int)AccountsChartCategoryEnum.Item,
                ItemCardCode = purchasesInvoiceReturnDetail.ItemCardCode,
                Credit = (double)(purchasesInvoiceReturnDetail.QuantityPrice - purchasesInvoiceReturnDetail.QuantityDiscountValue),
                EqCredit = (double)(invoiceReturn.ExchangeRate * (purchasesInvoiceReturnDetail.QuantityPrice - purchasesInvoiceReturnDetail.QuantityDiscountValue)),
                CurrencyCode = invoiceReturn.CurrencyCode,
                ExchangeRate = (double)invoiceReturn.ExchangeRate,
                JournalDescription = purchasesInvoiceReturnDetail.Notes,
                JournalArabicDescription = purchasesInvoiceReturnDetail.Notes
            });
        }
            );

        // For each cost center, Tax1 always gets a line and Tax2 to Tax5 only when set on the
        // return. A tax whose effect is positive posts the summed value as credit. A negative
        // effect posts the negated sum as debit. A zero effect leaves both empty. Descriptions
        // show the rate as a percentage, so 0.15 appears as 15%.
        groupedCostCenters.ForEach(costCenter =>
        {
            // Tax 1
            journalHeader.JournalFooters.Add(new JournalFooter
            {
                CostCenterChartCode1 = costCenter.Key,
                AccountsChartCode = invoiceReturn.Tax1Type.AccountsChartCode,
                Credit = invoiceReturn.Tax1Type.EffectOnPurchasingInvoice <= 0 ? null : (double)costCenter.Sum(p => p.Tax1TypeValue),
                EqCredit = invoiceReturn.Tax1Type.EffectOnPurchasingInvoice <= 0 ? null : (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax1TypeValue)),
                Debit = invoiceReturn.Tax1Type.EffectOnPurchasingInvoice >= 0 ? null : (double)costCenter.Sum(p => p.Tax1TypeValue) * -1,
                EqDebit = invoiceReturn.Tax1Type.EffectOnPurchasingInvoice >= 0 ? null : (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax1TypeValue) * -1),
                CurrencyCode = invoiceReturn.CurrencyCode,
                ExchangeRate = (double)invoiceReturn.ExchangeRate,
                JournalDescription = $"{invoiceReturn.Tax1Type.Name} - {invoiceReturn.Tax1Type.TaxRate * 100}%",
                JournalArabicDescription = $"{invoiceReturn.Tax1Type.Arabic_Name} - {invoiceReturn.Tax1Type.TaxRate * 100}%"
            });

            // Tax 2
            if (invoiceReturn.Tax2Type is not null)
            {
                journalHeader.JournalFooters.Add(new JournalFooter
                {
                    CostCenterChartCode1 = costCenter.Key,
                    AccountsChartCode = invoiceReturn.Tax2Type.AccountsChartCode,
                    Credit = invoiceReturn.Tax2Type.EffectOnPurchasingInvoice <= 0 ? null : (double)costCenter.Sum(p => p.Tax2TypeValue),
                    EqCredit = invoiceReturn.Tax2Type.EffectOnPurchasingInvoice <= 0 ? null : (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax2TypeValue)),
                    Debit = invoiceReturn.Tax2Type.EffectOnPurchasingInvoice >= 0 ? null : (double)costCenter.Sum(p => p.Tax2TypeValue) * -1,
                    EqDebit = invoiceReturn.Tax2Type.EffectOnPurchasingInvoice >= 0 ? null : (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax2TypeValue) * -1),
                    CurrencyCode = invoiceReturn.CurrencyCode,
                    ExchangeRate = (double)invoiceReturn.ExchangeRate,
                    JournalDescription = $"{invoiceReturn.Tax2Type.Name} - {invoiceReturn.Tax2Type.TaxRate * 100}%",
                    JournalArabicDescription = $"{invoiceReturn.Tax2Type.Arabic_Name} - {invoiceReturn.Tax2Type.TaxRate * 100}%"
                });
            }

            // Tax 3
            if (invoiceReturn.Tax3Type is not null)
            {
                journalHeader.JournalFooters.Add(new JournalFooter
                {
                    CostCenterChartCode1 = costCenter.Key,
                    AccountsChartCode = invoiceReturn.Tax3Type.AccountsChartCode,
                    Credit = invoiceReturn.Tax3Type.EffectOnPurchasingInvoice <= 0 ? null : (double)costCenter.Sum(p => p.Tax3TypeValue),
                    EqCredit = invoiceReturn.Tax3Type.EffectOnPurchasingInvoice <= 0 ? null : (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax3TypeValue)),
                    Debit = invoiceReturn.Tax3Type.EffectOnPurchasingInvoice >= 0 ? null : (double)costCenter.Sum(p => p.Tax3TypeValue) * -1,
                    EqDebit = invoiceReturn.Tax3Type.EffectOnPurchasingInvoice >= 0 ? null : (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax3TypeValue) * -1),
                    CurrencyCode = invoiceReturn.CurrencyCode,
                    ExchangeRate = (double)invoiceReturn.ExchangeRate,
                    JournalDescription = $"{invoiceReturn.Tax3Type.Name} - {invoiceReturn.Tax3Type.TaxRate * 100}%",
                    JournalArabicDescription = $"{invoiceReturn.Tax3Type.Arabic_Name} - {invoiceReturn.Tax3Type.TaxRate * 100}%"
                });
            }

            // Tax 4
            if (invoiceReturn.Tax4Type is not null)
            {
                journalHeader.JournalFooters.Add(new JournalFooter
                {
                    CostCenterChartCode1 = costCenter.Key,
                    AccountsChartCode = invoiceReturn.Tax4Type.AccountsChartCode,
                    Credit = invoiceReturn.Tax4Type.EffectOnPurchasingInvoice <= 0 ? null : (double)costCenter.Sum(p => p.Tax4TypeValue),
                    EqCredit = invoiceReturn.Tax4Type.EffectOnPurchasingInvoice <= 0 ? null : (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax4TypeValue)),
                    Debit = invoiceReturn.Tax4Type.EffectOnPurchasingInvoice >= 0 ? null : (double)costCenter.Sum(p => p.Tax4TypeValue) * -1,
                    EqDebit = invoiceReturn.Tax4Type.EffectOnPurchasingInvoice >= 0 ? null : (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax4TypeValue) * -1),
                    CurrencyCode = invoiceReturn.CurrencyCode,
                    ExchangeRate = (double)invoiceReturn.ExchangeRate,
                    JournalDescription = $"{invoiceReturn.Tax4Type.Name} - {invoiceReturn.Tax4Type.TaxRate * 100}%",
                    JournalArabicDescription = $"{invoiceReturn.Tax4Type.Arabic_Name} - {invoiceReturn.Tax4Type.TaxRate * 100}%"
                });
            }

            // Tax 5
            if (invoiceReturn.Tax5Type is not null)
            {
                journalHeader.JournalFooters.Add(new JournalFooter
                {
                    CostCenterChartCode1 = costCenter.Key,
                    AccountsChartCode = invoiceReturn.Tax5Type.AccountsChartCode,
                    Credit = invoiceReturn.Tax5Type.EffectOnPurchasingInvoice <= 0 ? null : (double)costCenter.Sum(p => p.Tax5TypeValue),
                    EqCredit = invoiceReturn.Tax5Type.EffectOnPurchasingInvoice <= 0 ? null : (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax5TypeValue)),
                    Debit = invoiceReturn.Tax5Type.EffectOnPurchasingInvoice >= 0 ? null : (double)costCenter.Sum(p => p.Tax5TypeValue) * -1,
                    EqDebit = invoiceReturn.Tax5Type.EffectOnPurchasingInvoice >= 0 ? null : (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax5TypeValue) * -1),
                    CurrencyCode = invoiceReturn.CurrencyCode,
                    ExchangeRate = (double)invoiceReturn.ExchangeRate,
                    JournalDescription = $"{invoiceReturn.Tax5Type.Name} - {invoiceReturn.Tax5Type.TaxRate * 100}%",
                    JournalArabicDescription = $"{invoiceReturn.Tax5Type.Arabic_Name} - {invoiceReturn.Tax5Type.TaxRate * 100}%"
                });
            }
        });


        // The supplier comes from the source invoice.
        var purchasesInvoice = _unitOfWork.PurchasesInvoiceRepo.GetById(invoiceReturn.PurchasesInvoiceCode);
        var supplier = _unitOfWork.PersonRepo.GetById(purchasesInvoice.SupplierCode);

        // The supplier line takes all remaining debit: total credits minus total debits of the
        // lines so far. Example: item credits of 150 and no debits give a supplier debit of 150.
        // Its account is the supplier's own, or the supplier group's when that is missing.
        journalHeader.JournalFooters.Add(new JournalFooter
        {
            AccountsChartCode = supplier.AccountsChartCode ?? supplier.PersonGroup.AccountsChartCode.GetValueOrDefault(),
            CostCenterChartCode1 = purchasesInvoice.CostCenterChartCode,
            AccountsChartCategoryCode = (int)AccountsChartCategoryEnum.Person,
            SupplierCode = purchasesInvoice.SupplierCode,
            Debit = journalHeader.JournalFooters.Sum(p => p.Credit.GetValueOrDefault()) - journalHeader.JournalFooters.Sum(p => p.Debit.GetValueOrDefault()),
            EqDebit = (double)invoiceReturn.ExchangeRate * (journalHeader.JournalFooters.Sum(p => p.Credit.GetValueOrDefault()) - journalHeader.JournalFooters.Sum(p => p.Debit.GetValueOrDefault())),
            CurrencyCode = invoiceReturn.CurrencyCode,
            ExchangeRate = (double)invoiceReturn.ExchangeRate,
            JournalDescription = supplier.Name ?? "",
            JournalArabicDescription = supplier.Arabic_Name ?? ""
        });

        // Header totals are the sums of the converted amounts over all lines.
        journalHeader.EqTotalDebit = journalHeader.JournalFooters.Sum(p => p.EqDebit.GetValueOrDefault());
        journalHeader.EqTotalCredit = journalHeader.JournalFooters.Sum(p => p.EqCredit.GetValueOrDefault());

        // Lines are numbered 1..n in insertion order: item lines, then tax lines per cost center,
        // then the supplier line.
        int linenumber = 1;
        journalHeader.JournalFooters.ToList().ForEach(p => p.LineNumber = linenumber++);

        var returnJournalHeader = new List<PurchasesInvoiceReturnJournalHeader>
        {
            new PurchasesInvoiceReturnJournalHeader
            {
                JournalHeader = journalHeader,
                PostingDate = invoiceReturn.PurchasesInvoiceReturnDate,
                PurchasesInvoiceReturnCode = invoiceReturn.PurchasesInvoiceReturnCode,
            }
        };

        return returnJournalHeader;
    }

    /// <summary>
    /// Changes a return's status through the repository's SetStatus, recording the modifier and
    /// modification date from the request. A draft is first validated as if it were approved; the
    /// copy's Status is set to 1 so ValidateBeforeSave runs its checks. A non-draft is refused
    /// while any linked cash transaction has a journal that is not cancelled.
    /// </summary>
    public int ChangeInvoiceReturnStatus(PurchasesInvoiceReturnDto model)
    {
        var invoiceReturnCode = model.PurchasesInvoiceReturnCode.GetValueOrDefault();
        var invoiceReturn = _unitOfWork.PurchasesInvoiceReturnRepo.GetById(invoiceReturnCode);

        var invoiceReturnModel = _mapper.Map<PurchasesInvoiceReturnDto>(invoiceReturn);

        if (invoiceReturn.Status == 0)
        {
            invoiceReturnModel.Status = 1;
            ValidateBeforeSave(invoiceReturnModel);
        }
        else if (invoiceReturn.CashTransactionInvoiceReturns.Count > 0)
        {
            if (invoiceReturn.CashTransactionInvoiceReturns.Select(p => p.CashTransaction)
                                                     .SelectMany(p => p.CashTransactionJournalHeaders)
                                                     .Any(p => p.JournalHeader.JournalStatus != (int)JournalStatusEnum.Cancelled))
            {
                throw new CustomException(INVCommonRes.PurchasesInvoiceReturnCashTransactionsRelatedToUnCancelledJournalHeader);
            }
        }

        _unitOfWork.PurchasesInvoiceReturnRepo.SetStatus(invoiceReturnCode, model.Audit.ModifiedBy.GetValueOrDefault(), model.Audit.ModificationDate.GetValueOrDefault());

        return _unitOfWork.Commit();
    }

    /// <summary>
    /// Creates a new journal for an approved return (Status 1). It is refused when the return is
    /// missing, not approved, or already has an uncancelled journal. The loaded entity's existing
    /// journal links are cleared before generation, and the new link is saved through
    /// SaveInvoiceJournalHeader and committed.
    /// </summary>
    public int SaveInvoiceReturnJournalHeader(PurchasesInvoiceReturnDto model)
    {
        var invoiceCode = model.PurchasesInvoiceReturnCode.GetValueOrDefault();
        var invoice = _unitOfWork.PurchasesInvoiceReturnRepo.GetById(invoiceCode)
                      ?? throw new CustomException(INVCommonRes.NotExistData);

        if (invoice.Status != 1)
        {
            throw new CustomException(INVCommonRes.PurchasesInvoiceReturnNotApproved);
        }

        if (invoice.PurchasesInvoiceReturnJournalHeaders.Any(p => p.JournalHeader.JournalStatus != (int)JournalStatusEnum.Cancelled))
        {
            throw new CustomException(INVCommonRes.PurchasesInvoiceReturnRelatedToUnCancelledJournalHeader);
        }

        invoice.PurchasesInvoiceReturnJournalHeaders = null;
        var purchasesInvoiceReturnJournalHeader = GenerateJournalHeaderForPurchasesInvoiceReturn(invoice);
        _unitOfWork.PurchasesInvoiceReturnRepo.SaveInvoiceJournalHeader(purchasesInvoiceReturnJournalHeader);
        return _unitOfWork.Commit();
    }

    /// <summary>
    /// Cancels the return's latest journal, chosen and checked by
    /// ValidationJournalHeadersBeforeAction, and stamps the modifier and date from the request; a
    /// missing return throws NotExistData.
    /// </summary>
    public int CancelInvoiceReturnJournalHeader(PurchasesInvoiceReturnDto model)
    {
        var invoiceCode = model.PurchasesInvoiceReturnCode.GetValueOrDefault();
        var invoice = ValidationJournalHeadersBeforeAction(_unitOfWork.PurchasesInvoiceReturnRepo.GetById(invoiceCode)
                      ?? throw new CustomException(INVCommonRes.NotExistData));

        _unitOfWork.JournalHeaderRepo.SetStatus(invoice.JournalHeaderCode,
            JournalStatusEnum.Cancelled,
            model.Audit.ModifiedBy.GetValueOrDefault(),
            model.Audit.ModificationDate.GetValueOrDefault());

        return _unitOfWork.Commit();
    }

    /// <summary>
    /// Delegates to the base-class lookup, passing true as the second argument.
    /// </summary>
    public List<CashTransactionInvoiceReturnDto> GetSupplierUnPaidInvoiceReturns(int cashTransactionCode)
    {
        return GetSupplierUnPaidPurchasesInvoiceReturns(cashTransactionCode, true);
    }

    /// <summary>
    /// Picks the journal link with the highest JournalHeaderCode. It throws when there is none,
    /// when that journal is approved, or when its status is below zero. Otherwise it returns the
    /// link.
    /// </summary>
    private static PurchasesInvoiceReturnJournalHeader ValidationJournalHeadersBeforeAction(PurchasesInvoiceReturn invoiceReturn)
    {
        var journalHeaderInvoice = invoiceReturn.PurchasesInvoiceReturnJournalHeaders
            .OrderByDescending(p => p.JournalHeaderCode).FirstOrDefault();

        if (journalHeaderInvoice is null)
        {
            throw new CustomException(INVCommonRes.PurchasesInvoiceJournalHeaderCreateFirst);
        }

        if (journalHeaderInvoice.JournalHeader.JournalStatus is (int)SharedKernel.ERP.JournalStatusEnum.Approved)
        {
            throw new CustomException(INVCommonRes.PurchasesInvoiceJournalHeaderWasApproved);
        }

        if (journalHeaderInvoice.JournalHeader.JournalStatus < 0)
        {
            throw new CustomException(INVCommonRes.PurchasesInvoiceJournalHeaderNoToCancel);
        }

        return journalHeaderInvoice;
    }

    #endregion
}

/*
 * Handles purchase invoices from start to finish: lookups and paged lists for screens, form setup,
 * validation, saving with recomputed line and header totals, status changes, deletion, and the
 * accounting entries an approved invoice produces. Save drives the main path.
 * InitializePurchasesInvoice loads tax slots and settings, detail lines are rebuilt from a
 * purchase order or priced as submitted, FillDetailsCostCenterCharts and FillTaxesTypesValues fill
 * each line, header totals are summed, ValidateBeforeSave checks them, and the mapped entity gets
 * a generated journal header before PrepareEntityToSave strips its navigation references. That
 * order matters, because the journal generator reads the tax types and item cards that
 * PrepareEntityToSave later sets to null. All reads and writes go through the shared unit of work,
 * whose LogData Save and Remove set from this service's property before using it, and each write
 * step ends in its own Commit.
 */
namespace BLL.ERP.AppServices.PUR;

using System.Linq.Expressions;
using System.Text;
using System.Transactions;
using AutoMapper;
using BLL.ERP;
using BLL.ERP.AppServices.Common;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.PUR;
using DAL.ERP;
using DAL.ERP.Entities;
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.PUR;
using DAL.ERP.IRepositories.GL;
using DAL.ERP.Model.PUR;
using DAL.ERP.Repositories.GL;
using DAL.ERP.Repositories;
using DAL.ERP.Repositories.PUR;
using Models.ERP.GL;
using Models.ERP.PUR;
using Models.ERP.Resource;
using SharedKernel.ERP;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SST.Exceptions;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;

/// <summary>
/// PurchasesInvoice Services
/// </summary>
public class PurchasesInvoiceAppService(IUnitOfWork unitOfWork, IMapper mapper)
    : CommonAppService(unitOfWork, mapper), IPurchasesInvoiceAppService, ILogData
{
    /// <summary>
    /// Both fields hold the same primary-constructor arguments that are also passed on to
    /// CommonAppService, so this class and its base work with the same unit of work and mapper
    /// instances.
    /// </summary>
    private readonly IMapper _mapper = mapper;
    private readonly IUnitOfWork _unitOfWork = unitOfWork;
    /// <summary>
    /// LogData object that contains required log data
    /// </summary>
    public LogData LogData { get; set; }

    /// <summary>
    /// Gets next PurchasesInvoice Serial
    /// </summary>
    /// <returns>PurchasesInvoice Serial</returns>
    public int GetPurchasesInvoiceSerial() => _unitOfWork.PurchasesInvoiceRepo.GetPurchasesInvoiceSerial();

    /// <summary>
    /// Gets PurchasesInvoice object by code
    /// </summary>
    /// <param name="id">PurchasesInvoice ID</param>
    /// <returns>PurchasesInvoice object</returns>
    /// <exception cref="CustomException">Data Not exist message</exception>
    public PurchasesInvoiceDto GetById(int id)
    {
        // Throws the "not exist" CustomException when the repository returns null, so callers
        // never get a null DTO.
        var entity = _unitOfWork.PurchasesInvoiceRepo.GetById(id) ??
                     throw new CustomException(INVCommonRes.NotExistData);
        var model = _mapper.Map<PurchasesInvoiceDto>(entity);

        // The invoice's own cost rows stay as they are. Each configured purchase cost not yet on
        // the invoice is appended as a blank row that holds only its mapped PurchasesCost, so the
        // form can list every cost. Example: the invoice has costs 1 and 3 and the repository
        // holds 1, 2 and 3; the returned list is 1, 3, then a blank row for 2.
        var allPurchasesCost = _unitOfWork.PurchasesCostRepo.GetAll();
        var purchasesCosts =
            _mapper.Map<List<PurchasesCostDto>>(allPurchasesCost.Where(p =>
                !model.PurchasesInvoicePurchasesCosts.Select(x => x.PurchasesCostCode).Contains(p.PurchasesCostCode)).ToList());
        var purchasesInvoicePurchasesCosts = model.PurchasesInvoicePurchasesCosts;
        List<PurchasesInvoicePurchasesCostDto> range =
        [
            .. purchasesCosts.Select(p => new PurchasesInvoicePurchasesCostDto
            {
                PurchasesCost = _mapper.Map<PurchasesCostDto>(p)
            }),
        ];
        // AddRange works on the model's own list, so the appended rows appear in the returned
        // model without reassigning the property.
        purchasesInvoicePurchasesCosts.AddRange(range);
        return model;
    }

    /// <summary>
    /// Gets PurchasesInvoice List
    /// </summary>
    /// <param name="search">Search Object</param>
    /// <returns>PurchasesInvoice List</returns>
    public List<PurchasesInvoiceDto> SearchPurchasesInvoices(SearchPurchasesInvoiceModel search)
    {
        // A null search result becomes the "not exist" CustomException; any non-null result, empty
        // or not, is mapped and returned.
        var data = _unitOfWork.PurchasesInvoiceRepo.SearchPurchasesInvoices(search) ??
                   throw new CustomException(INVCommonRes.NotExistData);
        return _mapper.Map<List<PurchasesInvoiceDto>>(data);
    }

    /// <summary>
    /// Returns code-and-label pairs for one supplier's invoices. The status filter applies only
    /// when a status is passed. The label joins the invoice resource label, the serial, the date
    /// resource label and the date in yyyy-MM-dd form.
    /// </summary>
    public List<PurchasesInvoiceListDto> GetPurchasesInvoices(int supplierCode, int? status)
        => _unitOfWork.PurchasesInvoiceRepo.GetPurchasesInvoices(supplierCode)
                                           .WhereIf(status.HasValue, p => p.Status == status.GetValueOrDefault())
                                           .Select(p => new PurchasesInvoiceListDto
                                           {
                                               PurchasesInvoiceCode = p.PurchasesInvoiceCode,
                                               Name = $"{INVCommonRes.PurchasesInvoiceLabel} {p.PurchasesInvoiceSerial} - {INVCommonRes.PurchasesInvoiceDateLabel} {p.PurchasesInvoiceDate:yyyy-MM-dd}"
                                           })
                                           .ToList();
    /// <summary>
    /// Gets PurchasesInvoice List(Paginated)
    /// </summary>
    /// <param name="search">Search Object</param>
    /// <returns>PurchasesInvoice List</returns>
    /// <exception cref="CustomException">Data Not exist message</exception>
    public PagingResult<PurchasesInvoiceGridDto> SearchPurchasesInvoicesPaged(SearchPurchasesInvoiceModel search)
    {
        // Uses the same null rule as the other searches; each row of the mapped page is then
        // adjusted below.
        var data = _unitOfWork.PurchasesInvoiceRepo.SearchPurchasesInvoicesPaged(search) ??
                   throw new CustomException(INVCommonRes.NotExistData);
        var result = _mapper.Map<PagingResult<PurchasesInvoiceGridDto>>(data);
        // A row is editable when it has no journal headers or when every one of them is cancelled.
        // JournalHeaderCode shows the first header that is not cancelled, or 0. Example: headers 7
        // (cancelled) and 9 (active) give IsEditable false and JournalHeaderCode 9; only cancelled
        // headers give true and 0.
        result.Items.ForEach(p =>
        {
            p.IsEditable = p.PurchasesInvoiceJournalHeaders.Count == 0 ||
                           p.PurchasesInvoiceJournalHeaders.All(i => i.JournalHeader.JournalStatusIsCancelled);
            p.JournalHeaderCode = p.PurchasesInvoiceJournalHeaders
                                   ?.FirstOrDefault(x => x.JournalHeader?.JournalStatusIsCancelled == false)?.JournalHeaderCode ?? 0;
        });

        return result;
    }

    /// <summary>
    /// Gets PurchasesInvoice details
    /// </summary>
    /// <param name="purchasesInvoiceCode">PurchasesInvoice ID</param>
    /// <returns>PurchasesInvoice details list</returns>
    /// <exception cref="CustomException">Data Not exist message</exception>
    public List<PurchasesInvoiceDetailDto> GetPurchasesInvoiceDetails(int purchasesInvoiceCode)
    {
        // The "not exist" exception is raised only for a null result; an empty result maps to an
        // empty list.
        var data = _unitOfWork.PurchasesInvoiceRepo.GetPurchasesInvoiceDetails(purchasesInvoiceCode)
                   ?? throw new CustomException(INVCommonRes.NotExistData);
        return _mapper.Map<List<PurchasesInvoiceDetailDto>>(data);
    }

    /// <summary>
    /// Set Serial property
    /// </summary>
    /// <param name="model">PurchasesInvoice DTO model</param>
    private void SetSerial(PurchasesInvoiceDto model)
    {
        // Takes the next serial from the invoice repository and writes it onto the model in place.
        // ValidateBeforeSave calls it only for invoices that have no code yet.
        int serial = GetPurchasesInvoiceSerial();
        model.PurchasesInvoiceSerial = serial;
    }

    /// <summary>
    /// Validate PurchasesInvoice before insert or edit
    /// </summary>
    /// <param name="model">PurchasesInvoice DTO model</param>
    /// <exception cref="CustomException">validation message</exception>
    private void ValidateBeforeSave(PurchasesInvoiceDto model)
    {
        // A null code marks a new invoice. In Save this is the second serial fetch for the same
        // model, after InitializePurchasesInvoice, and this later value is the one that gets
        // saved.
        if (model.PurchasesInvoiceCode == null)
        {
            SetSerial(model);
        }

        // Status 0 is a pending save and returns before every check below. Cost spreading, line
        // count, store transactions and payment are therefore checked only for other statuses.
        if (model.Status == 0) //save as pending
        {
            return;
        }

        // The invoice-level cost amounts must be spread over the lines' AdditionalCosts, and the
        // two sums must be exactly equal as decimals. Example: costs of 100 and 50 pass only when
        // the lines' AdditionalCosts total 150, such as 90 and 60; 90 and 59.99 throws.
        if (model.PurchasesInvoicePurchasesCosts.Sum(p => p.Amount) !=
            model.PurchasesInvoiceDetails.Sum(p => p.AdditionalCosts))
        {
            throw new CustomException(INVCommonRes.PurchasesInvoiceTotalAdditionalCostsDistributionNotValid);
        }

        // The pattern fails for both a null list and an empty one, so at least one detail line is
        // required.
        if (model.PurchasesInvoiceDetails is not { Count: > 0 })
        {
            throw new CustomException(INVCommonRes.PurchasesInvoiceDetailsRequired);
        }

        // For an invoice without a code, GetValueOrDefault passes 0 to the repository check.
        var isInvoiceHasStoreTransactions =
            _unitOfWork.PurchasesInvoiceRepo.IsPurchasesInvoiceHasStoreTransactions(model.PurchasesInvoiceCode.GetValueOrDefault());

        // An invoice that already has store transactions is refused here.
        if (isInvoiceHasStoreTransactions)
        {
            throw new CustomException(INVCommonRes.PurchasesInvoiceHasStoreTransactions);
        }

        // Any payment needs a default purchases safe in the invoice currency, because
        // GenerateCashTransaction later draws the voucher from the first such safe.
        if (model.PaidAmount > 0 && _unitOfWork.SafeRepo.GetPurchasesDefaultSafe((int)model.CurrencyCode).Any() == false)
        {
            throw new CustomException(INVCommonRes.SafeDefaultPurchasesNotExist);
        }

        // The payment may equal the net price but may not be larger. Example: NetPrice 950 with
        // PaidAmount 950 passes; PaidAmount 1000 throws.
        if (model.PaidAmount > 0 && model.NetPrice < model.PaidAmount)
        {
            throw new CustomException(INVCommonRes.PaidAmountGreaterThanNetPrice);
        }
    }

    /// <summary>
    /// Save PurchasesInvoice
    /// </summary>
    /// <param name="model">PurchasesInvoice model</param>
    /// <param name="id">To determine if edit or add</param>
    /// <returns>Number of saved changes</returns>
    /// <exception cref="CustomException">validation message</exception>
    public int Save(PurchasesInvoiceDto model, int id = 0)
    {
        // The service's LogData is handed to the shared unit of work before any repository call,
        // so the commits below run with it set.
        _unitOfWork.LogData = LogData;
        // Loads tax types, settings and default costs into the incoming model; for a new invoice
        // this also replaces the serial. A submitted exchange rate is kept; a missing one becomes 1.
        InitializePurchasesInvoice(model);
        // With a purchase order, the submitted lines are replaced by lines built from the order.
        // Quantity and unit price come from the order, not from the request. The other editable
        // fields are copied from the matching submitted line.
        if (model.PurchasesOrderCode != null)
        {
            var orderDetails = GetOrderDetailsAsInvoiceDetails(model.PurchasesOrderCode.GetValueOrDefault());
            orderDetails.ForEach(p =>
            {
                // A match needs both ItemCardCode and Quantity to be equal. When two order lines
                // share item and quantity, both copy their fields from the same first matching
                // submitted line.
                var invoiceDetail = model.PurchasesInvoiceDetails.FirstOrDefault(x =>
                    x.Quantity == p.Quantity && x.ItemCardCode == p.ItemCardCode);
                p.AdditionalCosts = invoiceDetail.AdditionalCosts;
                p.UnitDiscountValue = invoiceDetail.UnitDiscountValue;
                p.StoreCode = invoiceDetail.StoreCode;
                p.Notes = invoiceDetail.Notes;
                p.Count = invoiceDetail.Count;
                p.DiscountRate = invoiceDetail.DiscountRate;
                // Sets the extended amounts for each line. Example: UnitPrice 20, Quantity 5 and
                // UnitDiscountValue 2 give QuantityPrice 100 and QuantityDiscountValue 10; the
                // journal later debits their difference, 90.
                p.QuantityPrice = p.UnitPrice * p.Quantity;
                p.QuantityDiscountValue = p.UnitDiscountValue * p.Quantity;
            });
            model.PurchasesInvoiceDetails = orderDetails;
        }
        else
        {
            // Without an order the submitted lines are kept, and only their extended price and
            // discount are computed, using the same formulas as the order branch.
            model.PurchasesInvoiceDetails.ForEach(p =>
            {
                p.QuantityPrice = p.UnitPrice * p.Quantity;
                p.QuantityDiscountValue = p.UnitDiscountValue * p.Quantity;
            });
        }

        // Each line's cost center comes from its store and is set before the journal is built,
        // because the journal tags item entries and groups tax entries by this code. A store
        // without a cost center stops the save.
        FillDetailsCostCenterCharts(model.PurchasesInvoiceDetails);
        // Tax values and line TotalPrice are recomputed here from the current tax setup. This
        // replaces whatever the request or the order mapping carried and uses the final quantity
        // and unit discount.
        FillTaxesTypesValues(model.PurchasesInvoiceDetails);

        // Header totals are derived from the lines; the request's values are overwritten.
        model.TotalAdditionalCosts = model.PurchasesInvoicePurchasesCosts.Sum(p => p.Amount);
        model.InvoiceItemsDiscountValue = model.PurchasesInvoiceDetails.Sum(p => p.QuantityDiscountValue);
        // TotalPrice is the sum of discounted extended prices and leaves out taxes and additional
        // costs. Example: lines of 90 and 200 give 290.
        model.TotalPrice = model.PurchasesInvoiceDetails.Sum(p => (p.QuantityPrice - p.QuantityDiscountValue));
        // The discount rate is divided by line totals that include taxes and additional costs.
        // Example: an InvoiceDiscountValue of 50 over line totals of 1000 gives 0.05.
        model.InvoiceDiscountRate = model.InvoiceDiscountValue / model.PurchasesInvoiceDetails.Sum(p => p.TotalPrice);

        // Net price is the line totals less the invoice discount, e.g. 1000 - 50 = 950.
        model.NetPrice = model.PurchasesInvoiceDetails.Sum(p => p.TotalPrice) - model.InvoiceDiscountValue;

        // Validation comes after all totals, because it reads NetPrice and the lines'
        // AdditionalCosts.
        ValidateBeforeSave(model);

        var entity = _mapper.Map<PurchasesInvoiceDto, PurchasesInvoice>(model);

        // A journal header is generated only when purchases are integrated with accounting and the
        // invoice is saved as approved (status 1). It is built at this point, while the entity
        // still carries the tax types and item cards that the next step clears.
        var isIntegratedWithAccounting = _unitOfWork.CommonRepo.GetPurIsIntegratedWithAccounting();
        if (isIntegratedWithAccounting && entity.Status == 1) //approved
        {
            entity.PurchasesInvoiceJournalHeaders =
                GenerateJournalHeaderForPurchasesInvoice(entity).ToList();
        }

        //delete generated tax object to excluded it from the save
        PrepareEntityToSave(model, entity);

        // Adds up the counts returned by the commits in this save.
        var result = 0;
        using TransactionScope scope = new(TransactionScopeOption.Required);
        // The commits below run inside the ambient transaction opened by the TransactionScope. If
        // an exception skips scope.Complete, disposing the scope rolls that transaction back, cash
        // voucher steps included. An id of 0 means insert.
        if (id == 0)
        {
            _unitOfWork.PurchasesInvoiceRepo.Add(entity);

            // Save PurchasesInvoice Result
            result += _unitOfWork.Commit();

            // The cash voucher and its journal are created only after the invoice commit. The
            // voucher's link row reads entity.PurchasesInvoiceCode as it stands after that commit.
            result += SaveCashTransactionJournalHeader(entity, isIntegratedWithAccounting, result);
        }
        else
        {
            // Editing reloads the stored invoice; only a pending invoice (status 0) may be
            // changed.
            var dbItem = GetById(id);
            if (dbItem.Status != 0)
            {
                throw new CustomException(INVCommonRes.PurchasesInvoiceNotEditable);
            }

            // An invoice with any journal header that is not cancelled is refused as well; the
            // Count check only guards the Any.
            if (dbItem.PurchasesInvoiceJournalHeaders.Count > 0 && dbItem.PurchasesInvoiceJournalHeaders.Any(p => !p.JournalHeader.JournalStatusIsCancelled))
            {
                throw new CustomException(INVCommonRes.PurchasesInvoiceRelatedToUnCancelledJournalHeader);
            }

            // The route id is stamped on the header and on every child collection, including the
            // journal header link generated above, so the edit writes all of them against this
            // invoice.
            entity.PurchasesInvoiceCode = id;
            entity.PurchasesInvoiceDetails.ToList().ForEach(p => p.PurchasesInvoiceCode = id);
            entity.PurchasesInvoicePurchasesCosts.ToList().ForEach(p => p.PurchasesInvoiceCode = id);
            entity.PurchasesInvoiceJournalHeaders.ToList().ForEach(p => p.PurchasesInvoiceCode = id);
            _unitOfWork.PurchasesInvoiceRepo.Edit(entity);

            // Save PurchasesInvoice Result
            result += _unitOfWork.Commit();
            // dbItem.Status is always 0 here because other statuses threw above. A cash voucher is
            // therefore created only when this edit approves the invoice.
            if (dbItem.Status == 0 && entity.Status == 1)
            {
                result += SaveCashTransactionJournalHeader(entity, isIntegratedWithAccounting, result);
            }
        }

        // The key is copied back so the caller's model identifies the saved invoice.
        model.PurchasesInvoiceCode = entity.PurchasesInvoiceCode;

        // Without this call the scope is disposed uncompleted and the commits above are rolled
        // back.
        scope.Complete();

        // Return Result
        return result;
    }

    /// <summary>
    /// Creates the payment voucher for an approved, integrated invoice with a positive PaidAmount,
    /// then posts its journal. In every other case it returns result unchanged. The returned value
    /// is the incoming result plus this method's commit counts.
    /// </summary>
    private int SaveCashTransactionJournalHeader(PurchasesInvoice entity, bool isIntegratedWithAccounting, int result)
    {
        if (isIntegratedWithAccounting && entity.Status == 1 && entity.PaidAmount > 0)
        {
            var cashTransaction = GenerateCashTransaction(entity);
            var dbCashTransaction = _mapper.Map<CashTransaction>(cashTransaction);
            // One row links the voucher to the invoice. RemainingAmount is what stays unpaid, e.g.
            // NetPrice 950 and PaidAmount 400 leave 550. The audit uses the modifier and
            // modification date when they are set, and the creator and creation date otherwise.
            dbCashTransaction.CashTransactionInvoiceReturns =
            [
                new CashTransactionInvoiceReturn
                {
                    PurchasesInvoiceCode = entity.PurchasesInvoiceCode,
                    TotalAmount = entity.NetPrice,
                    PaidAmount = 0,
                    Amount = entity.PaidAmount,
                    RemainingAmount = entity.NetPrice - entity.PaidAmount,
                    Audit = new CreateModify
                    {
                        CreatedBy = entity.Audit.ModifiedBy ?? entity.Audit.CreatedBy,
                        CreationDate = entity.Audit.ModificationDate ?? entity.Audit.CreationDate,
                    }
                }
            ];

            _unitOfWork.CashTransactionRepo.AddCashTransactionFromInvoiceOrReturn(dbCashTransaction);
            // The voucher is committed before its journal is built; its CashTransactionCode is
            // then read into the journal link row below.
            result += _unitOfWork.Commit();
            // The safe record is loaded onto the voucher by its code before the voucher is handed
            // to the journal generator.
            dbCashTransaction.FromSafe = _unitOfWork.SafeRepo.GetById(dbCashTransaction.FromSafeCode.GetValueOrDefault());
            // Passes journal type 5 with the invoice date, descriptions and audit; only the first
            // generated header is used and linked to the voucher.
            var journalHeader = GenerateJournalHeaderFromVoucherPaymentForPosting(dbCashTransaction.FinancialYearCode, 5,
                entity.PurchasesInvoiceDate, entity.DescriptionEn, entity.DescriptionAr, entity.Audit,
                new List<CashTransaction> { dbCashTransaction }).FirstOrDefault();
            journalHeader.CashTransactionJournalHeaders =
            [
                new CashTransactionJournalHeader
                {
                    PostingDate = entity.PurchasesInvoiceDate,
                    JournalHeader = journalHeader,
                    CashTransactionCode = dbCashTransaction.CashTransactionCode
                }
            ];

            // The journal header is added through the cash transaction repository and saved with a
            // second commit.
            _unitOfWork.CashTransactionRepo.AddJournalHeader(journalHeader);
            result += _unitOfWork.Commit();
        }

        return result;
    }

    /// <summary>
    /// Every tax type and cost navigation is set to null so only codes are written. The tax codes
    /// of the first detail line are copied onto the header, and each tax value is summed across
    /// lines. Example: Tax1TypeValue of 12.6 and 28 on two lines gives a header Tax1TypeValue of
    /// 40.6. FirstOrDefault() is dereferenced directly, so the model must have at least one detail
    /// line.
    /// </summary>
    private static void PrepareEntityToSave(PurchasesInvoiceDto model, PurchasesInvoice entity)
    {
        entity.Tax1Type = null;
        entity.Tax2Type = null;
        entity.Tax3Type = null;
        entity.Tax4Type = null;
        entity.Tax5Type = null;
        entity.PurchasesInvoicePurchasesCosts.ToList().ForEach(p => p.PurchasesCost = null);
        entity.Tax1TypeCode = model.PurchasesInvoiceDetails.FirstOrDefault().Tax1TypeCode;
        entity.Tax1TypeValue = model.PurchasesInvoiceDetails.Sum(p => p.Tax1TypeValue);
        entity.Tax2TypeCode = model.PurchasesInvoiceDetails.FirstOrDefault().Tax2TypeCode;
        entity.Tax2TypeValue = model.PurchasesInvoiceDetails.Sum(p => p.Tax2TypeValue);
        entity.Tax3TypeCode = model.PurchasesInvoiceDetails.FirstOrDefault().Tax3TypeCode;
        entity.Tax3TypeValue = model.PurchasesInvoiceDetails.Sum(p => p.Tax3TypeValue);
        entity.Tax4TypeCode = model.PurchasesInvoiceDetails.FirstOrDefault().Tax4TypeCode;
        entity.Tax4TypeValue = model.PurchasesInvoiceDetails.Sum(p => p.Tax4TypeValue);
        entity.Tax5TypeCode = model.PurchasesInvoiceDetails.FirstOrDefault().Tax5TypeCode;
        entity.Tax5TypeValue = model.PurchasesInvoiceDetails.Sum(p => p.Tax5TypeValue);
        // Item card, unit and tax type references on each line are cleared too; the codes on the
        // lines stay.
        entity.PurchasesInvoiceDetails.ToList().ForEach(p =>
        {
            p.Tax1Type = null;
            p.Tax2Type = null;
            p.Tax3Type = null;
            p.Tax4Type = null;
            p.Tax5Type = null;
            p.ItemCard = null;
            p.ItemUnit = null;
        });
    }

    /// <summary>
    /// Looks up each line's store by StoreCode and copies its cost center onto the line. The error
    /// message names the store in Arabic or English, following the current request language.
    /// </summary>
    private void FillDetailsCostCenterCharts(List<PurchasesInvoiceDetailDto> purchasesInvoiceDetails)
    {
        purchasesInvoiceDetails.ForEach(p =>
        {
            var store = _unitOfWork.StoreRepo.GetById(p.StoreCode);
            if (store.CostCenterChartCode == null)
            {
                throw new CustomException(string.Format(INVCommonRes.StoreCostCenterNotSet,
                    HeaderDataProperties.IsCurrentLanguageArabic ? store.Arabic_Name : store.Name));
            }

            p.CostCenterChartCode = store.CostCenterChartCode.GetValueOrDefault();
        });
    }

    /// <summary>
    /// Builds one draft journal (status 0, type 5) for an invoice. It holds a debit per line to the
    /// item's purchases account, tax entries per cost center, a credit for the invoice discount, a
    /// debit per purchase cost, and a final supplier credit that balances the rest. Every amount is
    /// in the invoice currency with an Eq twin multiplied by the exchange rate. The result is a
    /// one-item list linking the header to the invoice.
    /// </summary>
    public List<PurchasesInvoiceJournalHeader>
        GenerateJournalHeaderForPurchasesInvoice(PurchasesInvoice invoice)
    {
        var purchasesSetting = _unitOfWork.CommonRepo.GetPurchasesSettings();
        var supplier = _unitOfWork.PersonRepo.GetById(invoice.SupplierCode);

        // Settings and supplier are checked before anything is built: a discount needs a discount
        // account, a financial branch is always required, and the supplier must exist.
        if (purchasesSetting.InvoiceDiscountAccountsChartCode == null && invoice.InvoiceDiscountValue > 0)
        {
            throw new CustomException(INVCommonRes.PurchasesSettingInvoiceDiscountAccountsChartNotBound);
        }

        if (purchasesSetting.FinancialBranchCode == null)
        {
            throw new CustomException(INVCommonRes.PurchasesSettingFinancialBranchNotBound);
        }

        if (supplier == null)
        {
            throw new CustomException(INVCommonRes.SupplierNotExist);
        }

        // Lines are grouped by cost center, so each tax type gets one journal line per cost center
        // holding the summed line values.
        var costCenterDetails = invoice.PurchasesInvoiceDetails.GroupBy(p => p.CostCenterChartCode).ToList();

        // The journal's ActualNumber carries the invoice serial as text.
        var actualNumber = invoice.PurchasesInvoiceSerial.ToString();
        var financialYearCode = GetFinancialYearCodeByDate(invoice.PurchasesInvoiceDate);
        // The audit falls back to ModifiedBy and ModificationDate when CreatedBy is 0. The header
        // serial and the type-and-branch serial come from the repository for the financial year
        // and year-month of the invoice date.
        var journalHeader = new JournalHeader
        {
            JournalDate = invoice.PurchasesInvoiceDate,
            FinancialBranchCode = purchasesSetting.FinancialBranchCode.GetValueOrDefault(),
            JournalTypeCode = 5, // Cash Voucher
            JournalArabicDescription = invoice.DescriptionAr,
            JournalDescription = invoice.DescriptionEn,
            JournalStatus = 0,
            Audit = new CreateModify
            {
                CreatedBy = invoice.Audit.CreatedBy != 0
                    ? invoice.Audit.CreatedBy
                    : invoice.Audit.ModifiedBy.GetValueOrDefault(),
                CreationDate = invoice.Audit.CreatedBy == 0
                    ? invoice.Audit.ModificationDate.GetValueOrDefault()
                    : invoice.Audit.CreationDate
            },
            ActualNumber = actualNumber,
            FinancialYearCode = financialYearCode,
            YearMonth = SharedKernel.ERP.HelperFunctions.GetYearMonth(invoice.PurchasesInvoiceDate),
            JournalHeaderSerial = _unitOfWork.JournalHeaderRepo.GetJournalHeaderSerial(financialYearCode,
                SharedKernel.ERP.HelperFunctions.GetYearMonth(invoice.PurchasesInvoiceDate)),
            JournalTypeFinancialBranchSerial = _unitOfWork.JournalHeaderRepo.GetJournalTypeFinancialBranchSerial(
                purchasesSetting.FinancialBranchCode.GetValueOrDefault(), 5, financialYearCode,
                SharedKernel.ERP.HelperFunctions.GetYearMonth(invoice.PurchasesInvoiceDate)),
            JournalFooters = [],
        };
        // When the line's attached ItemCard has code 0, the card is loaded by ItemCardCode. A card
        // without a purchases account stops the build with the card's serial in the message. Each
        // line debits its discounted extended price: QuantityPrice 100 and QuantityDiscountValue
        // 10 debit 90, and with ExchangeRate 3.5 EqDebit is 315.
        invoice.PurchasesInvoiceDetails.ToList().ForEach(purchasesInvoiceDetail =>
        {
            //assign the item and validate that item has account chart code
            purchasesInvoiceDetail.ItemCard = purchasesInvoiceDetail.ItemCard.ItemCardCode == 0
                ? _unitOfWork.ItemCardRepo.GetById(purchasesInvoiceDetail.ItemCardCode)
                : purchasesInvoiceDetail.ItemCard;

            if (purchasesInvoiceDetail.ItemCard.PurchasesAccountsChartCode == null)
            {
                throw new CustomException(string.Format(INVCommonRes.PurchasesAccountsChartCodeNotBound,
                    purchasesInvoiceDetail.ItemCard.ItemCardSerial));
            }

            //purchase Account Debit 
            journalHeader.JournalFooters.Add(new JournalFooter
            {
                CostCenterChartCode1 = purchasesInvoiceDetail.CostCenterChartCode,
                AccountsChartCode = purchasesInvoiceDetail.ItemCard
                                                          .PurchasesAccountsChartCode.GetValueOrDefault(),
                ItemCardCode = purchasesInvoiceDetail.ItemCardCode,
                AccountsChartCategoryCode = 9,
                Debit = (double)(purchasesInvoiceDetail.QuantityPrice - purchasesInvoiceDetail.QuantityDiscountValue),
                EqDebit = (double)
                (invoice.ExchangeRate * (purchasesInvoiceDetail.QuantityPrice - purchasesInvoiceDetail.QuantityDiscountValue)),
                CurrencyCode = invoice.CurrencyCode,
                ExchangeRate = (double)invoice.ExchangeRate,
                JournalDescription = purchasesInvoiceDetail.Notes,
                JournalArabicDescription = purchasesInvoiceDetail.Notes
            });
        });

        // Tax 1 is added for every cost center without a null check, so Tax1Type must be set;
        // taxes 2 to 5 are added only when their type is set. A positive EffectOnPurchasingInvoice
        // debits the summed tax. A negative one credits the negated sum, which is positive because
        // FillTaxesTypesValues already multiplied the values by the effect. An effect of 0 writes
        // neither side. Example: values -5 and -3 with effect -1 credit 8.
        costCenterDetails.ForEach(costCenter =>
        {
            //purchase invoice Tax with tax 1 type
            journalHeader.JournalFooters.Add(new JournalFooter
            {
                CostCenterChartCode1 = costCenter.Key,
                AccountsChartCode = invoice.Tax1Type.AccountsChartCode,
                Debit = invoice.Tax1Type.EffectOnPurchasingInvoice > 0
                    ? (double)costCenter.Sum(p => p.Tax1TypeValue)
                    : null,
                EqDebit = invoice.Tax1Type.EffectOnPurchasingInvoice > 0
                    ? (double)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax1TypeValue))
                    : null,
                Credit = invoice.Tax1Type.EffectOnPurchasingInvoice < 0
                    ? (double)(costCenter.Sum(p => p.Tax1TypeValue) * -1)
                    : null,
                EqCredit = invoice.Tax1Type.EffectOnPurchasingInvoice < 0
                    ? (double)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax1TypeValue) * -1)
                    : null,
                CurrencyCode = invoice.CurrencyCode,
                ExchangeRate = (double)invoice.ExchangeRate,
                JournalDescription = $"{invoice.Tax1Type.Name} - {invoice.Tax1Type.TaxRate * 100}%",
                JournalArabicDescription =
                        $"{invoice.Tax1Type.Arabic_Name} - {invoice.Tax1Type.TaxRate * 100}%",
            });
            //purchase invoice Tax with tax 2 type
            if (invoice.Tax2Type != null)
            {
                // Tax 2 follows the same debit-or-credit rule, one line per cost center.
                journalHeader.JournalFooters.Add(new JournalFooter
                {
                    CostCenterChartCode1 = costCenter.Key,
                    AccountsChartCode = invoice.Tax2Type.AccountsChartCode,
                    Debit = invoice.Tax2Type.EffectOnPurchasingInvoice > 0
                        ? (double)costCenter.Sum(p => p.Tax2TypeValue)
                        : null,
                    EqDebit = invoice.Tax2Type.EffectOnPurchasingInvoice > 0
                        ? (double)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax2TypeValue))
                        : null,
                    Credit = invoice.Tax2Type.EffectOnPurchasingInvoice < 0
                        ? (double)(costCenter.Sum(p => p.Tax2TypeValue) * -1)
                        : null,
                    EqCredit = invoice.Tax2Type.EffectOnPurchasingInvoice < 0
                        ? (double)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax2TypeValue) * -1)
                        : null,
                    CurrencyCode = invoice.CurrencyCode,
                    ExchangeRate = (double)invoice.ExchangeRate,
                    JournalDescription =
                            $"{invoice.Tax2Type.Name} - {invoice.Tax2Type.TaxRate * 100}%",
                    JournalArabicDescription =
                            $"{invoice.Tax2Type.Arabic_Name} - {invoice.Tax2Type.TaxRate * 100}%",
                });
            }

            //purchase invoice Tax with tax 3 type
            if (invoice.Tax3Type != null)
            {
                // Tax 3 follows the same debit-or-credit rule, one line per cost center.
                journalHeader.JournalFooters.Add(new JournalFooter
                {
                    CostCenterChartCode1 = costCenter.Key,
                    AccountsChartCode = invoice.Tax3Type.AccountsChartCode,
                    Debit = invoice.Tax3Type.EffectOnPurchasingInvoice > 0
                        ? (double)costCenter.Sum(p => p.Tax3TypeValue)
                        : null,
                    EqDebit = invoice.Tax3Type.EffectOnPurchasingInvoice > 0
                        ? (double)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax3TypeValue))
                        : null,
                    Credit = invoice.Tax3Type.EffectOnPurchasingInvoice < 0
                        ? (double)(costCenter.Sum(p => p.Tax3TypeValue) * -1)
                        : null,
                    EqCredit = invoice.Tax3Type.EffectOnPurchasingInvoice < 0
                        ? (double)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax3TypeValue) * -1)
                        : null,
                    CurrencyCode = invoice.CurrencyCode,
                    ExchangeRate = (double)invoice.ExchangeRate,
                    JournalDescription =
                            $"{invoice.Tax3Type.Name} - {invoice.Tax3Type.TaxRate * 100}%",
                    JournalArabicDescription =
                            $"{invoice.Tax3Type.Arabic_Name} - {invoice.Tax3Type.TaxRate * 100}%",
                });
            }

            //purchase invoice Tax with tax 4 type
            if (invoice.Tax4Type != null)
            {
                // Tax 4 follows the same debit-or-credit rule, one line per cost center.
                journalHeader.JournalFooters.Add(new JournalFooter
                {
                    CostCenterChartCode1 = costCenter.Key,
                    AccountsChartCode = invoice.Tax4Type.AccountsChartCode,
                    Debit = invoice.Tax4Type.EffectOnPurchasingInvoice > 0
                        ? (double)costCenter.Sum(p => p.Tax4TypeValue)
                        : null,
                    EqDebit = invoice.Tax4Type.EffectOnPurchasingInvoice > 0
                        ? (double)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax4TypeValue))
                        : null,
                    Credit = invoice.Tax4Type.EffectOnPurchasingInvoice < 0
                        ? (double)(costCenter.Sum(p => p.Tax4TypeValue) * -1)
                        : null,
                    EqCredit = invoice.Tax4Type.EffectOnPurchasingInvoice < 0
                        ? (double)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax4TypeValue) * -1)
                        : null,
                    CurrencyCode = invoice.CurrencyCode,
                    ExchangeRate = (double)invoice.ExchangeRate,
                    JournalDescription =
                            $"{invoice.Tax4Type.Name} - {invoice.Tax4Type.TaxRate * 100}%",
                    JournalArabicDescription =
                            $"{invoice.Tax4Type.Arabic_Name} - {invoice.Tax4Type.TaxRate * 100}%",
                });
            }

            //purchase invoice Tax with tax 5 type
            if (invoice.Tax5Type != null)
            {
                // Tax 5 follows the same debit-or-credit rule, one line per cost center.
                journalHeader.JournalFooters.Add(new JournalFooter
                {
                    CostCenterChartCode1 = costCenter.Key,
                    AccountsChartCode = invoice.Tax5Type.AccountsChartCode,
                    Debit = invoice.Tax5Type.EffectOnPurchasingInvoice > 0
                        ? (double)costCenter.Sum(p => p.Tax5TypeValue)
                        : null,
                    EqDebit = invoice.Tax5Type.EffectOnPurchasingInvoice > 0
                        ? (double)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax5TypeValue))
                        : null,
                    Credit = invoice.Tax5Type.EffectOnPurchasingInvoice < 0
                        ? (double)(costCenter.Sum(p => p.Tax5TypeValue) * -1)
                        : null,
                    EqCredit = invoice.Tax5Type.EffectOnPurchasingInvoice < 0
                        ? (double)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax5TypeValue) * -1)
                        : null,
                    CurrencyCode = invoice.CurrencyCode,
                    ExchangeRate = (double)invoice.ExchangeRate,
                    JournalDescription =
                            $"{invoice.Tax5Type.Name} - {invoice.Tax5Type.TaxRate * 100}%",
                    JournalArabicDescription =
                            $"{invoice.Tax5Type.Arabic_Name} - {invoice.Tax5Type.TaxRate * 100}%",
                });
            }
        });

        //invoice discount value 
        if (invoice.InvoiceDiscountValue > 0)
        {
            // The invoice discount is a credit on the discount account from the purchases
            // settings, tagged with the invoice's cost center. The earlier settings check means
            // that account is set whenever this branch runs.
            journalHeader.JournalFooters.Add(new JournalFooter
            {
                AccountsChartCode = purchasesSetting.InvoiceDiscountAccountsChartCode.GetValueOrDefault(),
                CostCenterChartCode1 = invoice.CostCenterChartCode,
                Credit = (double)invoice.InvoiceDiscountValue,
                EqCredit = (double)(invoice.ExchangeRate * invoice.InvoiceDiscountValue),
                CurrencyCode = invoice.CurrencyCode,
                ExchangeRate = (double)invoice.ExchangeRate,
                JournalDescription = "Invoice Discount",
                JournalArabicDescription = "خصم الفاتورة",
            });
        }

        //purchases costs debit
        invoice.PurchasesInvoicePurchasesCosts.ToList().ForEach(purchasesInvoicePurchasesCost =>
        {
            // Each invoice cost row is debited to the account of its purchase cost, which is
            // loaded by code; missing names become empty strings.
            var purchasesCost = _unitOfWork.PurchasesCostRepo.GetById(purchasesInvoicePurchasesCost.PurchasesCostCode);
            journalHeader.JournalFooters.Add(new JournalFooter
            {
                AccountsChartCode = purchasesCost.AccountsChartCode,
                Debit = (double)purchasesInvoicePurchasesCost.Amount,
                EqDebit = (double)(invoice.ExchangeRate * purchasesInvoicePurchasesCost.Amount),
                CurrencyCode = invoice.CurrencyCode,
                ExchangeRate = (double)invoice.ExchangeRate,
                JournalDescription = purchasesCost.Name ?? "",
                JournalArabicDescription = purchasesCost.Arabic_Name ?? "",
            });
        });

        //supplier Account Credit
        journalHeader.JournalFooters.Add(new JournalFooter
        {
            AccountsChartCode = supplier.AccountsChartCode ?? supplier.PersonGroup.AccountsChartCode.GetValueOrDefault(),
            CostCenterChartCode1 = invoice.CostCenterChartCode,
            AccountsChartCategoryCode = 1,
            SupplierCode = invoice.SupplierCode,
            Credit = journalHeader.JournalFooters.Sum(p => p.Debit.GetValueOrDefault()) -
                     journalHeader.JournalFooters.Sum(p => p.Credit.GetValueOrDefault()),
            EqCredit = (double)invoice.ExchangeRate * (journalHeader.JournalFooters.Sum(p => p.Debit.GetValueOrDefault()) -
                       journalHeader.JournalFooters.Sum(p => p.Credit.GetValueOrDefault())),
            CurrencyCode = invoice.CurrencyCode,
            ExchangeRate = (double)invoice.ExchangeRate,
            JournalDescription = supplier.Name ?? "",
            JournalArabicDescription = supplier.Arabic_Name ?? "",
        });

        // The supplier line added just above credits the difference between all earlier debits and
        // credits, so the journal balances in the invoice currency. Example: item debits 290, tax
        // debits 40, cost debits 150 and a discount credit of 50 give a supplier credit of 430,
        // which matches NetPrice for those lines. Its account is the supplier's own, or its person
        // group's when the supplier has none. The equivalent totals are then summed from the Eq
        // columns.
        journalHeader.EqTotalDebit =
            journalHeader.JournalFooters.Sum(p => p.EqDebit.GetValueOrDefault());
        journalHeader.EqTotalCredit = journalHeader.JournalFooters.Sum(p => p.EqCredit.GetValueOrDefault());
        // Line numbers run from 1 in the order the lines were added: items, taxes, discount,
        // costs, supplier.
        var linenumber = 1;
        journalHeader.JournalFooters.ToList().ForEach(p =>
        {
            p.LineNumber = linenumber;
            linenumber++;
        });
        // Returned as a single link row, with the invoice date as the posting date.
        return
        [
            new PurchasesInvoiceJournalHeader
            {
                JournalHeader = journalHeader,
                PostingDate = invoice.PurchasesInvoiceDate,
                PurchasesInvoiceCode = invoice.PurchasesInvoiceCode
            }
        ];
    }

    /// <summary>
    /// Builds a payment voucher DTO for the invoice's PaidAmount. The voucher draws from the first
    /// default purchases safe for the currency, falls in the financial year of the invoice date,
    /// and has one person row paying the supplier. The base class validation runs before it is
    /// returned. EqAmount is PaidAmount times ExchangeRate, e.g. 400 × 3.5 = 1400.
    /// </summary>
    public CashTransactionDto GenerateCashTransaction(PurchasesInvoice invoice)
    {
        var purchasesSetting = _unitOfWork.CommonRepo.GetPurchasesSettings();
        // FirstOrDefault here depends on ValidateBeforeSave having refused any payment when no
        // such safe exists.
        var safe = _unitOfWork.SafeRepo.GetPurchasesDefaultSafe((int)invoice.CurrencyCode).FirstOrDefault();
        var financialYearCode = GetFinancialYearCodeByDate(invoice.PurchasesInvoiceDate);
        var supplier = _unitOfWork.PersonRepo.GetById(invoice.SupplierCode);
        // The notes hold the Arabic description and then the English one, each followed by a line
        // break.
        var invoiceNotes = new StringBuilder();
        invoiceNotes.AppendLine(invoice.DescriptionAr);
        invoiceNotes.AppendLine(invoice.DescriptionEn);

        var cashTransaction = new CashTransactionDto
        {
            CashTransactionTypeCode = (int)CashTransactionTypeEnum.Voucher,
            CashTransReasonCode = (int)CashTransReasonEnum.PurchaseInvoice,
            CashTransactionDate = invoice.PurchasesInvoiceDate,
            CashTransactionSerial = _unitOfWork.CashTransactionRepo.GetCashTransactionSerial((int)CashTransactionTypeEnum.Voucher, financialYearCode,
                SharedKernel.ERP.HelperFunctions.GetYearMonth(invoice.PurchasesInvoiceDate)),
            YearMonth = SharedKernel.ERP.HelperFunctions.GetYearMonth(invoice.PurchasesInvoiceDate),
            FromSafeCode = safe.SafeCode,
            FromFinancialBranchCode = purchasesSetting.FinancialBranchCode.GetValueOrDefault(),
            Notes = invoiceNotes.ToString(),
            Audit = new CreateModifyDto
            {
                CreatedBy = invoice.Audit.CreatedBy != 0
                    ? invoice.Audit.CreatedBy
                    : invoice.Audit.ModifiedBy.GetValueOrDefault(),
                CreationDate = invoice.Audit.CreatedBy != 0
                    ? invoice.Audit.CreationDate
                    : invoice.Audit.ModificationDate.GetValueOrDefault()
            },

            CurrencyCode = invoice.CurrencyCode,
            Amount = invoice.PaidAmount,
            ExchangeRate = invoice.ExchangeRate,
            EqAmount = invoice.PaidAmount * invoice.ExchangeRate,
            FinancialYearCode = financialYearCode,
            TargetTypeCodeD = 2,
            CashTransactionPersons =
            [
                new CashTransactionPersonDto
                {
                    // The person row pays the full PaidAmount to the supplier's own account.
                    AccountsChartAmount = invoice.PaidAmount,
                    AccountsChartCode = supplier.AccountsChartCode,
                    Amount = invoice.PaidAmount,
                    PersonCode = invoice.SupplierCode
                }
            ]
        };
        // CashTransactionValidateData comes from the base service and is given the voucher and its
        // target type code.
        CashTransactionValidateData(cashTransaction, cashTransaction.TargetTypeCodeD);
        return cashTransaction;
    }

    /// <summary>
    /// Delete PurchasesInvoice
    /// </summary>
    /// <param name="id">PurchasesInvoice ID</param>
    /// <returns>Number of saved changes</returns>
    /// <exception cref="CustomException">validation message</exception>
    public int Remove(int id)
    {
        // Log data is set first. A missing invoice throws "not exist", and deletion is refused
        // while any linked journal header has a status other than -2.
        _unitOfWork.LogData = LogData;
        var entity = _unitOfWork.PurchasesInvoiceRepo.GetById(id) ??
                     throw new CustomException(INVCommonRes.NotExistData);
        // The Count check only guards the Any below; an invoice with no headers goes straight to
        // removal.
        if (entity.PurchasesInvoiceJournalHeaders.Count > 0)
        {
            if (entity.PurchasesInvoiceJournalHeaders.Any(p => p.JournalHeader.JournalStatus != -2))
            {
                throw new CustomException(INVCommonRes.PurchasesInvoiceRelatedToUnCancelledJournalHeader);
            }
        }

        // The removal is saved with a single commit and no TransactionScope.
        _unitOfWork.PurchasesInvoiceRepo.Remove(entity);

        // Return Result
        return _unitOfWork.Commit();
    }

    /// <summary>
    /// Check Database and get initialize form data
    /// </summary>
    /// <param name="model">PurchasesInvoice DTO model</param>
    /// <returns>Initialized PurchasesInvoice DTO</returns>
    public PurchasesInvoiceDto InitializePurchasesInvoice(PurchasesInvoiceDto model = null)
    {
        // Called with no argument to prefill a blank form, and by Save with the incoming model,
        // which it changes in place and returns.
        model ??= new PurchasesInvoiceDto();

        // Existing invoices keep their stored serial and rate here; for new ones, a rate of 0 or
        // less becomes 1 and any positive rate stays.
        if (model.PurchasesInvoiceCode == null)
        {
            model.PurchasesInvoiceSerial = GetPurchasesInvoiceSerial();
            if (model.ExchangeRate <= 0) model.ExchangeRate = 1;
        }

        // A null or empty cost list is replaced by one row per configured purchase cost, each with
        // its code and mapped cost and no amount. A non-empty list is left as it is.
        if (model.PurchasesInvoicePurchasesCosts == null || model.PurchasesInvoicePurchasesCosts.Count == 0)
        {
            model.PurchasesInvoicePurchasesCosts = _unitOfWork.PurchasesCostRepo.GetAll().Select(p => new PurchasesInvoicePurchasesCostDto
            {
                PurchasesCost = _mapper.Map<PurchasesCostDto>(p),
                PurchasesCostCode = p.PurchasesCostCode
            }).ToList();

        }

        // Tax slots are filled in the order the repository returns the visible purchase-invoice
        // tax types. Slot N is set only when at least N types exist and the settings allow at
        // least N tax columns. Example: three types with TaxColumnsCountInPurchasesInvoice 2 set
        // Tax1Type and Tax2Type and leave Tax3Type as it was.
        var taxesTypesList = _unitOfWork.TaxesTypeRepo.GetAllQueryable().Where(p => p.IsVisible && p.IsShownInPurchasingInvoice).ToList();
        var taxTypesForPurchasesModels = _mapper.Map<List<TaxesTypeListDto>>(taxesTypesList);
        taxTypesForPurchasesModels.ForEach(p =>
        {
            p.FillNames();
        });
        var purchasesSettings = _unitOfWork.CommonRepo.GetPurchasesSettings();
        if (taxTypesForPurchasesModels.Count >= 1 && purchasesSettings.TaxColumnsCountInPurchasesInvoice >= 1)
        {
            model.Tax1Type = taxTypesForPurchasesModels[0];
        }

        if (taxTypesForPurchasesModels.Count >= 2 && purchasesSettings.TaxColumnsCountInPurchasesInvoice >= 2)
        {
            model.Tax2Type = taxTypesForPurchasesModels[1];
        }

        if (taxTypesForPurchasesModels.Count >= 3 && purchasesSettings.TaxColumnsCountInPurchasesInvoice >= 3)
        {
            model.Tax3Type = taxTypesForPurchasesModels[2];
        }

        if (taxTypesForPurchasesModels.Count >= 4 && purchasesSettings.TaxColumnsCountInPurchasesInvoice >= 4)
        {
            model.Tax4Type = taxTypesForPurchasesModels[3];
        }

        if (taxTypesForPurchasesModels.Count >= 5 && purchasesSettings.TaxColumnsCountInPurchasesInvoice >= 5)
        {
            model.Tax5Type = taxTypesForPurchasesModels[4];
        }

        // The settings are attached to the model as a DTO for the form.
        model.PurchasesSetting = _mapper.Map<PurchasesSettingDto>(purchasesSettings);

        return model;
    }

    /// <summary>
    /// Turns a purchase order's lines into invoice lines, with item and unit names in the current
    /// language and with quantity and unit price from the order. An unknown order code gives an
    /// empty list.
    /// </summary>
    public List<PurchasesInvoiceDetailDto> GetOrderDetailsAsInvoiceDetails(int purchasesOrderCode)
    {
        var purchasesSettings = _unitOfWork.CommonRepo.GetPurchasesSettings();
        var order = _unitOfWork.PurchasesOrderRepo.GetById(purchasesOrderCode);
        if (order == null)
        {
            return [];
        }

        var detailsDto = order.PurchasesOrderDetails.Select(p => new PurchasesInvoiceDetailDto
        {
            ItemCardCode = p.ItemCardCode,
            ItemUnitCode = p.ItemUnitCode,
            ItemCardName = HeaderDataProperties.IsCurrentLanguageArabic ? p.ItemCard.Arabic_Name : p.ItemCard.Name,
            ItemUnitName = HeaderDataProperties.IsCurrentLanguageArabic
                ? p.ItemCard.ItemCardUnit.FirstOrDefault(x => x.ItemUnitCode == p.ItemUnitCode).ItemUnit.Arabic_Name
                : p.ItemCard.ItemCardUnit.FirstOrDefault(x => x.ItemUnitCode == p.ItemUnitCode).ItemUnit.Name,
            Quantity = p.Quantity,
            UnitPrice = p.UnitPrice,
        }).ToList();
        // Taxes are filled here from the order quantities; in Save, FillTaxesTypesValues runs
        // again after the order lines are merged.
        FillTaxesTypesValues(detailsDto);
        detailsDto.ForEach(p =>
        {
            // When receipt permission comes before invoicing, each line's quantity becomes the
            // total received for that item over all store transactions of the order, e.g. receipts
            // of 4 and 6 give 10. The store transaction query runs once per line.
            if (purchasesSettings.IsReceiptPermissionBeforeInvoice)
            {
                var purchasesOrders = _unitOfWork.StoreTransactionRepo.GetAsQueryable().Where(p =>
                    p.PurchasesOrderCode == purchasesOrderCode).ToList();
                p.Quantity =
                    (decimal)purchasesOrders.SelectMany(x => x.StoreTransactionDetails)
                                            .Where(x => x.ItemCode == p.ItemCardCode).Sum(x => x.Quantity);
            }

            // Uses the same total formula as FillTaxesTypesValues: discounted extended price plus
            // additional costs plus the five tax values.
            p.TotalPrice = (p.UnitPrice - p.UnitDiscountValue) * p.Quantity +
                           p.AdditionalCosts + p.Tax1TypeValue + p.Tax2TypeValue + p.Tax3TypeValue + p.Tax4TypeValue +
                           p.Tax5TypeValue;
        });
        return detailsDto;
    }

    /// <summary>
    /// Uses the same tax-slot rule as InitializePurchasesInvoice but applies it to every line. Each
    /// tax value is (UnitPrice - UnitDiscountValue) × Quantity × TaxRate ×
    /// EffectOnPurchasingInvoice, so an effect of -1 gives a negative value that lowers TotalPrice.
    /// Example: (20 - 2) × 5 = 90, and a rate of 0.14 with effect 1 gives 12.6; effect -1 gives
    /// -12.6.
    /// </summary>
    private void FillTaxesTypesValues(List<PurchasesInvoiceDetailDto> details)
    {
        var taxesTypesList = _unitOfWork.TaxesTypeRepo.GetAllQueryable().Where(p => p.IsVisible && p.IsShownInPurchasingInvoice).ToList();
        var taxTypesForPurchasesModels = _mapper.Map<List<TaxesTypeListDto>>(taxesTypesList);
        taxTypesForPurchasesModels.ForEach(p =>
        {
            p.FillNames();
        });
        var purchasesSettings = _unitOfWork.CommonRepo.GetPurchasesSettings();
        var validateTax1Type = taxTypesForPurchasesModels.Count >= 1 && purchasesSettings.TaxColumnsCountInPurchasesInvoice >= 1;
        var validateTax2Type = taxTypesForPurchasesModels.Count >= 2 && purchasesSettings.TaxColumnsCountInPurchasesInvoice >= 2;
        var validateTax3Type = taxTypesForPurchasesModels.Count >= 3 && purchasesSettings.TaxColumnsCountInPurchasesInvoice >= 3;
        var validateTax4Type = taxTypesForPurchasesModels.Count >= 4 && purchasesSettings.TaxColumnsCountInPurchasesInvoice >= 4;
        var validateTax5Type = taxTypesForPurchasesModels.Count >= 5 && purchasesSettings.TaxColumnsCountInPurchasesInvoice >= 5;
        // Unused slots get 0 for value and rate. Tax1TypeCode falls back to 0, while the other
        // codes fall back to null.
        details.ForEach(detail =>
        {
            detail.Tax1Type = validateTax1Type ? taxTypesForPurchasesModels[0] : null;
            detail.Tax1TypeCode = validateTax1Type
                ? taxTypesForPurchasesModels[0].TaxesTypeCode.GetValueOrDefault()
                : 0;
            detail.Tax1TypeRate = validateTax1Type ? (decimal)taxTypesForPurchasesModels[0].TaxRate : 0;
            detail.Tax1TypeValue = validateTax1Type
                ? ((detail.UnitPrice - detail.UnitDiscountValue) * detail.Quantity *
                   (decimal)taxTypesForPurchasesModels[0].TaxRate * (decimal)taxTypesForPurchasesModels[0].EffectOnPurchasingInvoice)
                : 0;

            detail.Tax2Type = validateTax2Type ? taxTypesForPurchasesModels[1] : null;
            detail.Tax2TypeCode = validateTax2Type
                ? taxTypesForPurchasesModels[1].TaxesTypeCode.GetValueOrDefault()
                : null;
            detail.Tax2TypeRate = validateTax2Type ? (decimal)taxTypesForPurchasesModels[1].TaxRate : 0;
            detail.Tax2TypeValue = validateTax2Type
                ? ((detail.UnitPrice - detail.UnitDiscountValue) * detail.Quantity *
                   (decimal)taxTypesForPurchasesModels[1].TaxRate * (decimal)taxTypesForPurchasesModels[1].EffectOnPurchasingInvoice)
                : 0;

            detail.Tax3Type = validateTax3Type ? taxTypesForPurchasesModels[2] : null;
            detail.Tax3TypeCode = validateTax3Type
                ? taxTypesForPurchasesModels[2].TaxesTypeCode.GetValueOrDefault()
                : null;
            detail.Tax3TypeRate = validateTax3Type ? (decimal)taxTypesForPurchasesModels[2].TaxRate : 0;
            detail.Tax3TypeValue = validateTax3Type
                ? ((detail.UnitPrice - detail.UnitDiscountValue) * detail.Quantity *
                   (decimal)taxTypesForPurchasesModels[2].TaxRate * (decimal)taxTypesForPurchasesModels[2].EffectOnPurchasingInvoice)
                : 0;

            detail.Tax4Type = validateTax4Type ? taxTypesForPurchasesModels[3] : null;
            detail.Tax4TypeCode = validateTax4Type
                ? taxTypesForPurchasesModels[3].TaxesTypeCode.GetValueOrDefault()
                : null;
            detail.Tax4TypeRate = validateTax4Type ? (decimal)taxTypesForPurchasesModels[3].TaxRate : 0;
            detail.Tax4TypeValue = validateTax4Type
                ? ((detail.UnitPrice - detail.UnitDiscountValue) * detail.Quantity *
                   (decimal)taxTypesForPurchasesModels[3].TaxRate * (decimal)taxTypesForPurchasesModels[3].EffectOnPurchasingInvoice)
                : 0;

            detail.Tax5Type = validateTax5Type ? taxTypesForPurchasesModels[4] : null;
            detail.Tax5TypeCode = validateTax5Type
                ? taxTypesForPurchasesModels[4].TaxesTypeCode.GetValueOrDefault()
                : null;
            detail.Tax5TypeRate = validateTax5Type ? (decimal)taxTypesForPurchasesModels[4].TaxRate : 0;
            detail.Tax5TypeValue = validateTax5Type
                ? ((detail.UnitPrice - detail.UnitDiscountValue) * detail.Quantity *
                   (decimal)taxTypesForPurchasesModels[4].TaxRate * (decimal)taxTypesForPurchasesModels[4].EffectOnPurchasingInvoice)
                : 0;

            // Example: a base of 90, AdditionalCosts of 30 and a Tax1TypeValue of 12.6 give
            // TotalPrice 132.6.
            var totalPriceBeforeTaxes = (detail.UnitPrice - detail.UnitDiscountValue) * detail.Quantity;
            detail.TotalPrice = totalPriceBeforeTaxes + detail.AdditionalCosts +
                                detail.Tax1TypeValue + detail.Tax2TypeValue + detail.Tax3TypeValue + detail.Tax4TypeValue +
                                detail.Tax5TypeValue;
        });
    }

    /// <summary>
    /// A pending invoice is checked as if it were approved: status 1 is set on a mapped copy so
    /// that ValidateBeforeSave runs every check, and because the copy has a code no new serial is
    /// taken. For other statuses, the invoice's cash vouchers must have no journal header with a
    /// status other than -2. The repository then sets the status using the model's audit fields.
    /// </summary>
    public int ChangeInvoiceStatus(PurchasesInvoiceDto model)
    {
        var purchasesInvoiceCode = model.PurchasesInvoiceCode.GetValueOrDefault();
        var entity = _unitOfWork.PurchasesInvoiceRepo.GetById(purchasesInvoiceCode);
        PurchasesInvoiceDto dbModel = _mapper.Map<PurchasesInvoiceDto>(entity);
        if (entity.Status == 0)
        {
            dbModel.Status = 1;
            ValidateBeforeSave(dbModel);
        }
        else
        {
            if (entity.CashTransactionInvoiceReturns.Count > 0)
            {
                if (entity.CashTransactionInvoiceReturns.Select(p => p.CashTransaction)
                    .SelectMany(p => p.CashTransactionJournalHeaders).Any(p => p.JournalHeader.JournalStatus != -2))
                {
                    throw new CustomException(INVCommonRes
                        .PurchasesInvoiceCashTransactionsRelatedToUnCancelledJournalHeader);
                }
            }
        }

        // SetStatus receives only the invoice code and the audit values; the new status is set
        // inside the repository.
        _unitOfWork.PurchasesInvoiceRepo.SetStatus(purchasesInvoiceCode,
            model.Audit.ModifiedBy.GetValueOrDefault(), model.Audit.ModificationDate.GetValueOrDefault());

        return _unitOfWork.Commit();
    }

    /// <summary>
    /// Generate and save the journal header of an approved invoice
    /// </summary>
    /// <param name="model">PurchasesInvoice DTO model</param>
    /// <returns>Number of saved changes</returns>
    public int SaveInvoiceJournalHeader(PurchasesInvoiceDto model)
    {
        // Regenerates the journal of an approved invoice. It is refused unless the status is 1 and
        // every existing header is cancelled.
        var purchasesInvoiceCode = model.PurchasesInvoiceCode.GetValueOrDefault();
        var entity = _unitOfWork.PurchasesInvoiceRepo.GetById(purchasesInvoiceCode) ??
                     throw new CustomException(INVCommonRes.NotExistData);
        if (entity.Status != 1) // approved
        {
            throw new CustomException(INVCommonRes.PurchasesInvoiceNotApproved);
        }

        if (entity.PurchasesInvoiceJournalHeaders.Any(p => p.JournalHeader.JournalStatus != (int)JournalStatusEnum.Cancelled))
        {
            throw new CustomException(INVCommonRes.PurchasesInvoiceRelatedToUnCancelledJournalHeader);
        }

        // The loaded header links are removed from the entity before generation, and the new link
        // list is passed straight to the repository.
        entity.PurchasesInvoiceJournalHeaders = null;
        var journalHeaders = GenerateJournalHeaderForPurchasesInvoice(entity);
        _unitOfWork.PurchasesInvoiceRepo.SaveInvoiceJournalHeader(journalHeaders);

        return _unitOfWork.Commit();
    }
    /// <summary>
    /// Cancels the invoice's latest journal header once ValidationJournalHeadersBeforeAction
    /// accepts it, stamping the model's modifier and modification date.
    /// </summary>
    public int CancelInvoiceJournalHeader(PurchasesInvoiceDto model)
    {
        var purchasesInvoiceCode = model.PurchasesInvoiceCode.GetValueOrDefault();

        var entity = _unitOfWork.PurchasesInvoiceRepo.GetById(purchasesInvoiceCode) ?? throw new CustomException(INVCommonRes.NotExistData);
        var headerInvoice = ValidationJournalHeadersBeforeAction(entity);
        _unitOfWork.JournalHeaderRepo.SetStatus(headerInvoice.JournalHeaderCode, JournalStatusEnum.Canceled,
            model.Audit.ModifiedBy.GetValueOrDefault(), model.Audit.ModificationDate.GetValueOrDefault());
        return _unitOfWork.Commit();
    }

    /// <summary>
    /// Gets Supplier Invoices
    /// </summary>
    /// <param name="cashTransactionCode">cash transaction code to determine if it is new or edit to include invoices related to it</param>
    /// <returns>list of Supplier Invoices</returns>
    public List<CashTransactionInvoiceReturnDto> GetSupplierUnPaidInvoices(int cashTransactionCode) => GetSupplierUnPaidPurchasesInvoices(cashTransactionCode, true);

    /// <summary>
    /// Validate Journal header before change status
    /// </summary>
    /// <param name="invoice">Purchases invoice entity</param>
    /// <returns>Latest journal header of the invoice</returns>
    /// <exception cref="CustomException">validation message</exception>
    private static PurchasesInvoiceJournalHeader ValidationJournalHeadersBeforeAction(PurchasesInvoice invoice)
    {
        // The latest header is the one with the highest JournalHeaderCode. It must exist, must not
        // have status 1, and must not have a negative status; status 0 or any value above 1
        // passes.
        var headerInvoice = invoice.PurchasesInvoiceJournalHeaders.OrderByDescending(p => p.JournalHeaderCode).FirstOrDefault();
        if (headerInvoice == null)
        {
            throw new CustomException(INVCommonRes.PurchasesInvoiceJournalHeaderCreateFirst);
        }

        if (headerInvoice.JournalHeader.JournalStatus == 1)
        {
            throw new CustomException(INVCommonRes.PurchasesInvoiceJournalHeaderWasApproved);
        }

        if (headerInvoice.JournalHeader.JournalStatus < 0)
        {
            throw new CustomException(INVCommonRes.PurchasesInvoiceJournalHeaderNoToCancel);
        }

        return headerInvoice;
    }
}

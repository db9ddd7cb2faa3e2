/*
 * Manages sales invoice returns: reading them with the quantities already returned against the
 * source invoice, saving drafts and approved returns, and producing their accounting records. Save
 * prices each line from the matching invoice line, caps its quantity at what is still unreturned,
 * fills tax values through FillTaxesTypesValues, totals the header, validates, and then writes the
 * return inside one transaction scope. When sales is integrated with accounting and the return is
 * approved, a draft return journal is attached to the return. If money was paid back, a cash
 * output transaction with its own journal is also written after the return is committed. Separate
 * entry points later create, cancel or inspect those journals. Save and Remove both copy LogData
 * onto the shared unit of work before touching any repository.
 */
namespace BLL.ERP.AppServices.SAL
{
    using AutoMapper;
    using BLL.ERP._IAppServices;
    using BLL.ERP._IAppServices.Common;
    using BLL.ERP._IAppServices.SAL;
    using BLL.ERP.AppServices.Common;
    using DAL.ERP;
    using DAL.ERP.Entities.GL;
    using DAL.ERP.Entities.INV;
    using DAL.ERP.Entities.SAL;
    using DAL.ERP.Model;
    using DAL.ERP.Model.SAL;
    using Models.ERP.CostCenter;
    using Models.ERP.GL;
    using Models.ERP.INV;
    using Models.ERP.Resource;
    using Models.ERP.SAL;
    using SharedKernel.ERP;
    using SharedKernel.Global.Dto;
    using SharedKernel.Global.Entities;
    using SST.Exceptions;
    using SST.ExtensionMethods.Paging;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Transactions;
    using ItemCard = DAL.ERP.Entities.INV.ItemCard;
    /// <summary>
    /// Relies on CommonAppService helpers such as GetFinancialYearCodeByDate,
    /// CashTransactionValidateData, GenerateJournalHeaderFromVoucherPaymentForPosting and
    /// GetCustomerUnPaidSalesInvoiceReturns, alongside its own repository calls.
    /// </summary>
    public class SalesInvoiceReturnAppService : CommonAppService, ISalesInvoiceReturnAppService, ILogData
    {
        #region Propertys
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        /// <summary>
        /// Log context supplied by the caller. Save and Remove copy it onto the unit of work before
        /// their first repository call.
        /// </summary>
        public LogData LogData { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Both dependencies are kept here and also handed to CommonAppService, so this class and
        /// its base share the same unit of work.
        /// </summary>
        public SalesInvoiceReturnAppService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork, mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        #endregion

        #region Searching
        /// <summary>
        /// Returns the next return serial as computed by the repository.
        /// InitializeSalesInvoiceReturn and ValidateBeforeSave call it for returns without a code,
        /// and GetSalesInvoiceForReturn calls it for every prefilled form.
        /// </summary>
        private int GetSalesInvoiceReturnSerial()
        {
            return _unitOfWork.SalesInvoiceReturnRepo.GetSalesInvoiceReturnSerial();
        }

        /// <inheritdoc />
        public SalesInvoiceReturnDto GetById(int id)
        {
            // Loads the return or throws NotExistData, then maps it. The mapped DTO must carry its
            // SalesInvoice with lines, because the loop and the customer copy below read from it.
            var entity = _unitOfWork.SalesInvoiceReturnRepo.GetById(id) ?? throw new CustomException(INVCommonRes.NotExistData);

            var model = _mapper.Map<SalesInvoiceReturnDto>(entity);

            // Other returns of the same invoice, excluding this one, supply the quantities already
            // returned, so the form can show what is still left to return.
            var salesInvoiceReturns = _unitOfWork.SalesInvoiceReturnRepo.FindBy(p => p.SalesInvoiceCode == model.SalesInvoiceCode
            && p.SalesInvoiceReturnCode != id
            ).ToList();

            var allDetails = salesInvoiceReturns.SelectMany(p => p.SalesInvoiceReturnDetails);

            var serial = 1;

            // Lines get a 1-based display serial in list order. A line matches other returns'
            // lines, and the invoice line, only when item, store and cost center all agree.
            // Example: an invoice line of 10 units and two other returns of 3 and 2 on the same
            // item, store and cost center give QuantityReturned 5 and QuantityInvoiced 10.
            model.SalesInvoiceReturnDetails.ForEach(detail =>
            {
                detail.Serial = serial;
                detail.QuantityReturned = allDetails.Where(p => p.ItemCardCode == detail.ItemCardCode
                    && p.StoreCode == detail.StoreCode
                    && p.CostCenterChartCode == detail.CostCenterChartCode).Sum(p => p.Quantity);
                detail.QuantityInvoiced = model.SalesInvoice.SalesInvoiceDetails.FirstOrDefault(p => p.ItemCardCode == detail.ItemCardCode
                && p.StoreCode == detail.StoreCode
                && p.CostCenterChartCode == detail.CostCenterChartCode).Quantity;
                serial++;
            });

            // The customer is taken from the source invoice and copied onto the return DTO.
            model.CustomerCode = model.SalesInvoice.CustomerCode;

            return model;
        }



        /// <inheritdoc />
        public List<SalesInvoiceReturnDto> SearchSalesInvoiceReturns(SearchSalesInvoiceModel search)
        {
            // A null result from the repository is reported as NotExistData. An empty list maps to
            // an empty list and is returned normally.
            var entity = _unitOfWork.SalesInvoiceReturnRepo.SearchSalesInvoiceReturns(search);
            if (entity != null)
            {
                return _mapper.Map<List<SalesInvoiceReturnDto>>(entity);
            }

            throw new CustomException(INVCommonRes.NotExistData);
        }

        /// <inheritdoc />
        public PagingResult<SalesInvoiceReturnGridDto> SearchSalesInvoiceReturnsPaged(SearchSalesInvoiceModel search)
        {
            // A null page is reported as NotExistData. Each row's journal links are then inspected
            // to decide editability and the journal code shown.
            var entity = _unitOfWork.SalesInvoiceReturnRepo.SearchSalesInvoiceReturnsPaged(search) ?? throw new CustomException(INVCommonRes.NotExistData);

            var salesInvoiceReturnsModel = _mapper.Map<PagingResult<SalesInvoiceReturnGridDto>>(entity);

            // A row is editable when it has no linked journal or every linked journal is
            // cancelled. JournalHeaderCode shows the first linked journal that is not cancelled,
            // or 0. A link whose JournalHeader is null is skipped. Example: links to one cancelled
            // journal and one draft journal give IsEditable false and the draft journal's code.
            salesInvoiceReturnsModel.Items.ForEach(p =>
            {
                p.IsEditable = p.SalesInvoiceReturnJournalHeaders.Count == 0
                    || p.SalesInvoiceReturnJournalHeaders.All(i => i.JournalHeader.JournalStatusIsCancelled);

                p.JournalHeaderCode = p.SalesInvoiceReturnJournalHeaders?
                .FirstOrDefault(x => x.JournalHeader?.JournalStatusIsCancelled == false)?.JournalHeaderCode ?? 0;

            });

            return salesInvoiceReturnsModel;
        }


        /// <inheritdoc />
        public List<SalesInvoiceReturnDetailDto> GetSalesInvoiceReturnDetails(int salesInvoiceCode)
        {
            // Same null rule as the other searches: a null result throws NotExistData, and
            // anything else is mapped to detail DTOs.
            var entity = _unitOfWork.SalesInvoiceReturnRepo.GetSalesInvoiceReturnDetails(salesInvoiceCode);
            if (entity != null)
            {
                return _mapper.Map<List<SalesInvoiceReturnDetailDto>>(entity);
            }

            throw new CustomException(INVCommonRes.NotExistData);
        }
        #endregion

        #region Save - Remove
        /// <summary>
        /// Stamps a freshly computed serial on the model. ValidateBeforeSave uses it for returns
        /// that have no code yet.
        /// </summary>
        private void SetSerial(SalesInvoiceReturnDto model)
        {
            var serial = GetSalesInvoiceReturnSerial();
            model.SalesInvoiceReturnSerial = serial;
        }

        /// <summary>
        /// Runs after Save has recomputed the line prices and header totals, so the paid-amount
        /// check compares against the server-side NetPrice and not the client's value.
        /// </summary>
        private void ValidateBeforeSave(SalesInvoiceReturnDto model)
        {
            if (model.SalesInvoiceReturnCode == null)
            {
                SetSerial(model);
            }

            // Status 0 is the draft state. Drafts skip the line and payment checks and may be
            // saved without any lines.
            if (model.Status == 0)
                return;

            if (model.SalesInvoiceReturnDetails == null || model.SalesInvoiceReturnDetails.Count == 0)
                throw new CustomException(SALCommonRes.SalesInvoiceReturnDetailsRequired);

            // A refund needs a default sales safe in the return's currency, because
            // GenerateCashTransaction pays the refund out of that safe. Example: NetPrice 135 with
            // PaidAmount 200 is rejected, while PaidAmount 135 passes.
            if (model.PaidAmount > 0)
            {
                var safeExists = _unitOfWork.SafeRepo.GetSalesDefaultSafe((int)model.CurrencyCode).Any();

                if (!safeExists)
                    throw new CustomException(SALCommonRes.SafeDefaultSalesNotExist);

                if (model.NetPrice < model.PaidAmount)
                    throw new CustomException(INVCommonRes.PaidAmountGreaterThanNetPrice);
            }
        }

        /// <inheritdoc />
        public int Save(SalesInvoiceReturnDto model, int id = 0)
        {
            // Handles both insert (id 0) and edit (id of an existing draft). It returns the sum of
            // the commit results gathered along the way.
            _unitOfWork.LogData = LogData;
            // When the caller passes an id but leaves the code empty, the id becomes the code.
            // This also stops InitializeSalesInvoiceReturn from assigning a new serial.
            if (id != 0 && model.SalesInvoiceReturnCode == null)
            {
                model.SalesInvoiceReturnCode = id;
            }

            // Puts the sales tax types and sales settings onto the model. The Tax1Type to Tax5Type
            // set here reach the mapped entity and are read later by the journal builder.
            InitializeSalesInvoiceReturn(model);

            // The source invoice supplies each line's price, discount, store and cost center in
            // the loop below.
            var salesInvoice = _unitOfWork.SalesInvoiceRepo.GetById(model.SalesInvoiceCode);

            // Collects the lines of every other return of the same invoice. With id 0, the filter
            // only excludes a return whose code is 0.
            var otherReturnDetails = _unitOfWork.SalesInvoiceReturnRepo
                .FindBy(p => p.SalesInvoiceCode == model.SalesInvoiceCode && p.SalesInvoiceReturnCode != id)
                .ToList()
                .SelectMany(p => p.SalesInvoiceReturnDetails)
                .ToList();

            // Each line is priced from the invoice line with the same item and store, so the
            // client's price, store and cost center are replaced by the invoice's. The quantity
            // must lie between 0 and what is still unreturned. Example: invoiced 10 and 4 returned
            // elsewhere, so 0 to 6 is accepted and 7 throws.
            model.SalesInvoiceReturnDetails.ForEach(p =>
            {
                var salesInvoiceDetail = salesInvoice.SalesInvoiceDetails.FirstOrDefault(x => p.ItemCardCode == x.ItemCardCode && p.StoreCode == x.StoreCode);

                var quantityReturned = otherReturnDetails
                    .Where(x => x.ItemCardCode == salesInvoiceDetail.ItemCardCode && x.StoreCode == salesInvoiceDetail.StoreCode)
                    .Sum(x => x.Quantity);

                if (p.Quantity < 0 || p.Quantity > salesInvoiceDetail.Quantity - quantityReturned)
                    throw new CustomException("Returned quantity exceeds the remaining invoiced quantity.");

                // When the invoice line has a discount rate, the unit discount is recomputed from
                // it; otherwise the invoice's fixed unit discount is kept. Example: UnitPrice 50
                // and DiscountRate 0.1 give 5. Quantity 3 then gives QuantityPrice 150 and
                // QuantityDiscountValue 15.
                p.UnitDiscountValue = salesInvoiceDetail.DiscountRate > 0 ? salesInvoiceDetail.UnitPrice * salesInvoiceDetail.DiscountRate : salesInvoiceDetail.UnitDiscountValue;
                p.UnitPrice = salesInvoiceDetail.UnitPrice;
                p.CostCenterChartCode = salesInvoiceDetail.CostCenterChartCode;
                p.StoreCode = salesInvoiceDetail.StoreCode;
                p.QuantityPrice = salesInvoiceDetail.UnitPrice * p.Quantity;
                p.QuantityDiscountValue = p.UnitDiscountValue * p.Quantity;

                // Navigation objects are cleared. Tax objects are set again by FillTaxesTypesValues
                // below and are cleared on the mapped lines before saving.
                p.Tax1Type = null;
                p.Tax2Type = null;
                p.Tax3Type = null;
                p.Tax4Type = null;
                p.Tax5Type = null;
                p.ItemCard = null;
                p.ItemUnit = null;

            });

            // Tax values are computed from the unit price, discount and quantity set by the loop
            // above from the invoice line.
            FillTaxesTypesValues(model.SalesInvoiceReturnDetails);

            // Header totals are rebuilt from the lines. NetPrice is price minus discount before
            // tax (150 - 15 = 135 for the example line). TotalPrice sums each line's own
            // TotalPrice.
            model.InvoiceDiscountValue = model.SalesInvoiceReturnDetails.Sum(p => p.QuantityDiscountValue);
            model.NetPrice = model.SalesInvoiceReturnDetails.Sum(p => p.QuantityPrice - p.QuantityDiscountValue);
            model.TotalPrice = model.SalesInvoiceReturnDetails.Sum(p => p.TotalPrice);

            // Validation comes after the totals so it sees the recomputed NetPrice. It may also
            // stamp a serial on a new return.
            ValidateBeforeSave(model);

            var entity = _mapper.Map<SalesInvoiceReturn>(model);

            // The journal is built from the mapped entity before its tax objects are cleared
            // below. GenerateJournalHeaderForSalesInvoiceReturn reads Tax1Type to Tax5Type for the
            // account, effect, rate and names.
            bool isIntegratedWithAccounting = _unitOfWork.CommonRepo.GetSalesIsIntegratedWithAccounting();

            if (isIntegratedWithAccounting && entity.Status == 1)
            {
                entity.SalesInvoiceReturnJournalHeaders = GenerateJournalHeaderForSalesInvoiceReturn(entity);
            }

            // Header tax objects are dropped once the journal exists. Only the tax codes and
            // summed values set next are stored on the header.
            entity.Tax1Type = null;
            entity.Tax2Type = null;
            entity.Tax3Type = null;
            entity.Tax4Type = null;
            entity.Tax5Type = null;

            // Header tax codes come from the first line. Every line receives the same codes from
            // FillTaxesTypesValues. A draft without lines takes the code of the first tax slot.
            var firstDetail = model.SalesInvoiceReturnDetails.FirstOrDefault() ?? new SalesInvoiceReturnDetailDto { Tax1TypeCode = model.Tax1Type?.TaxesTypeCode ?? 0 };
            entity.Tax1TypeCode = firstDetail.Tax1TypeCode;
            entity.Tax1TypeValue = model.SalesInvoiceReturnDetails.Sum(p => p.Tax1TypeValue);
            entity.Tax2TypeCode = firstDetail.Tax2TypeCode;
            entity.Tax2TypeValue = model.SalesInvoiceReturnDetails.Sum(p => p.Tax2TypeValue);
            entity.Tax3TypeCode = firstDetail.Tax3TypeCode;
            entity.Tax3TypeValue = model.SalesInvoiceReturnDetails.Sum(p => p.Tax3TypeValue);
            entity.Tax4TypeCode = firstDetail.Tax4TypeCode;
            entity.Tax4TypeValue = model.SalesInvoiceReturnDetails.Sum(p => p.Tax4TypeValue);
            entity.Tax5TypeCode = firstDetail.Tax5TypeCode;
            entity.Tax5TypeValue = model.SalesInvoiceReturnDetails.Sum(p => p.Tax5TypeValue);

            entity.SalesInvoiceReturnDetails.ToList().ForEach(p =>
            {
                p.Tax1Type = null;
                p.Tax2Type = null;
                p.Tax3Type = null;
                p.Tax4Type = null;
                p.Tax5Type = null;

                p.ItemCard = null;
                p.ItemUnit = null;

            });

            // Accumulates the values returned by each Commit, including those made inside
            // SaveCashTransactionJournalHeader.
            var result = 0;

            // TransactionScopeOption.Required joins an ambient transaction if one exists, or
            // starts a new one. Every commit below, including the cash transaction and its
            // journal, is undone unless Complete is reached.
            using (var scope = new TransactionScope(TransactionScopeOption.Required))
            {
                if (id == 0)
                {
                    _unitOfWork.SalesInvoiceReturnRepo.Add(entity);
                    result = result + _unitOfWork.Commit();

                    // The helper starts from the running count passed to it and returns that count
                    // plus its own commits. That return value is then added to result.
                    result = result + SaveCashTransactionJournalHeader(entity, isIntegratedWithAccounting, result);
                }
                else
                {
                    // Reloads the stored return through this class's GetById, which throws when it
                    // is missing. Only drafts may be edited, and every linked journal must already
                    // be cancelled.
                    var oldRecord = GetById(id);

                    if (oldRecord.Status != 0)
                    {
                        throw new CustomException(SALCommonRes.SalesInvoiceNotEditable);
                    }

                    if (oldRecord.SalesInvoiceReturnJournalHeaders.Count > 0)
                    {
                        if (oldRecord.SalesInvoiceReturnJournalHeaders.Any(p => p.JournalHeader.JournalStatusIsCancelled == false))
                        {
                            throw new CustomException(SALCommonRes.SalesInvoiceReturnRelatedToUnCancelledJournalHeader);
                        }
                    }

                    // The mapped entity, its lines and its journal links are keyed to the id, so
                    // Edit updates the existing return rather than creating one.
                    entity.SalesInvoiceReturnCode = id;
                    entity.SalesInvoiceReturnDetails.ToList().ForEach(p => p.SalesInvoiceReturnCode = id);
                    entity.SalesInvoiceReturnJournalHeaders.ToList().ForEach(p => p.SalesInvoiceReturnCode = id);

                    _unitOfWork.SalesInvoiceReturnRepo.Edit(entity);

                    result = result + _unitOfWork.Commit();

                    // Non-drafts were rejected above, so this branch runs only when a draft is
                    // being approved. The cash refund is written only at that point.
                    if (oldRecord.Status == 0 && entity.Status == 1)
                    {
                        result = result + SaveCashTransactionJournalHeader(entity, isIntegratedWithAccounting, result);
                    }
                }

                // The stored code is written back to the caller's model, so an insert reports its
                // new code to the caller.
                model.SalesInvoiceReturnCode = entity.SalesInvoiceReturnCode;

                scope.Complete();
            }

            return result;
        }

        /// <summary>
        /// Returns result unchanged unless accounting integration is on, the return is approved and
        /// something was paid back. Otherwise it writes the refund cash transaction, commits it,
        /// then builds and saves a return journal for it, adding each commit result.
        /// </summary>
        private int SaveCashTransactionJournalHeader(SalesInvoiceReturn entity, bool isIntegratedWithAccounting, int result)
        {
            if (isIntegratedWithAccounting && entity.Status == 1 && entity.PaidAmount > 0)
            {
                var cashTransactionModel = GenerateCashTransaction(entity);
                // The DTO from GenerateCashTransaction is mapped to an entity and given one link
                // row back to the invoice. Amount is the paid amount and RemainingAmount is the
                // rest of NetPrice; for example, NetPrice 135 and PaidAmount 100 give 35. The
                // link's audit prefers the modifier and modification date, and falls back to the
                // creator.
                var cashTransaction = _mapper.Map<CashTransaction>(cashTransactionModel);

                //add cash transaction return data
                var CashTransactionInvoiceReturns = new CashTransactionInvoiceReturn
                {
                    SalesInvoiceCode = entity.SalesInvoiceCode,
                    TotalAmount = entity.NetPrice,
                    PaidAmount = 0,
                    Amount = entity.PaidAmount,
                    RemainingAmount = entity.NetPrice - entity.PaidAmount,

                    Audit = new CreateModify
                    {
                        CreatedBy = entity.Audit.ModifiedBy ?? entity.Audit.CreatedBy,
                        CreationDate = entity.Audit.ModificationDate ?? entity.Audit.CreationDate,
                    }
                };

                cashTransaction.CashTransactionInvoiceReturns = new List<CashTransactionInvoiceReturn>()
                {
                    CashTransactionInvoiceReturns
                };

                _unitOfWork.CashTransactionRepo.AddCashTransactionFromInvoiceOrReturn(cashTransaction);

                // The cash transaction is committed before its CashTransactionCode is read into
                // the journal link below.
                result += _unitOfWork.Commit();

                // The source safe is loaded onto the transaction before the transaction is handed
                // to the voucher journal generator. A missing safe code is looked up as 0.
                cashTransaction.FromSafe = _unitOfWork.SafeRepo.GetById(cashTransaction.FromSafeCode ?? 0);

                // The generator receives this single transaction, and only the first journal it
                // returns is used. That journal is typed as a return journal and dated on the
                // return date.
                var jounalHeader = GenerateJournalHeaderFromVoucherPaymentForPosting(
                                             cashTransaction.FinancialYearCode,
                                             (int)SharedKernel.ERP.JournalTypesEnum.Return,
                                             entity.SalesInvoiceReturnDate,
                                             entity.DescriptionEn,
                                             entity.DescriptionAr,
                                             entity.Audit,
                                             new List<CashTransaction>() { cashTransaction }).FirstOrDefault();

                // Links the new journal to the cash transaction, posted on the return date.
                jounalHeader.CashTransactionJournalHeaders = new List<CashTransactionJournalHeader>()
                {
                        new CashTransactionJournalHeader
                        {
                            PostingDate = entity.SalesInvoiceReturnDate,
                            JournalHeader = jounalHeader,
                            CashTransactionCode = cashTransaction.CashTransactionCode,
                        }
                    };

                // The journal is added through the cash transaction repository and committed
                // separately, still inside the caller's transaction scope.
                _unitOfWork.CashTransactionRepo.AddJournalHeader(jounalHeader);
                result += _unitOfWork.Commit();
            }

            return result;
        }

        /// <summary>
        /// Builds an output cash transaction with reason Return. It pays PaidAmount out of the
        /// default sales safe for the return's currency to the customer of the source invoice.
        /// </summary>
        public CashTransactionDto GenerateCashTransaction(SalesInvoiceReturn invoiceReturn)
        {
            var salesSettings = _unitOfWork.CommonRepo.GetSalesSettings();
            var salesInvoice = _unitOfWork.SalesInvoiceRepo.GetById(invoiceReturn.SalesInvoiceCode);
            var defaultSafe = _unitOfWork.SafeRepo.GetSalesDefaultSafe((int)invoiceReturn.CurrencyCode).FirstOrDefault();
            var financialYearCode = GetFinancialYearCodeByDate(invoiceReturn.SalesInvoiceReturnDate);
            // The customer is read from the source invoice, and its person record supplies the
            // account used on the person line.
            var person = _unitOfWork.PersonRepo.GetById(salesInvoice.CustomerCode);

            // Notes hold the Arabic description line first, then the English line.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine(invoiceReturn.DescriptionAr);
            stringBuilder.AppendLine(invoiceReturn.DescriptionEn);

            // The serial is requested per output type, financial year and year-month of the return
            // date. EqAmount is the local equivalent; for example, PaidAmount 100 at ExchangeRate
            // 1.5 gives 150. The audit uses the creator unless CreatedBy is 0, in which case it
            // falls back to the modifier. A single person line carries the full amount against the
            // customer's AccountsChartCode.
            var masterModel = new CashTransactionDto
            {
                CashTransactionTypeCode = (int)CashTransactionTypeListEnum.OutPut,
                CashTransReasonCode = (int)CashTransReasonListEnum.Return,
                CashTransactionDate = invoiceReturn.SalesInvoiceReturnDate,
                CashTransactionSerial = _unitOfWork.CashTransactionRepo.GetCashTransactionSerial((int)CashTransactionTypeListEnum.OutPut, financialYearCode, SharedKernel.ERP.HelperFunctions.GetYearMonth(invoiceReturn.SalesInvoiceReturnDate)),
                YearMonth = SharedKernel.ERP.HelperFunctions.GetYearMonth(invoiceReturn.SalesInvoiceReturnDate),
                FromFinancialBranchCode = salesSettings.FinancialBranchCode ?? 0,
                FromSafeCode = defaultSafe.SafeCode,
                Notes = stringBuilder.ToString(),
                Audit = new CreateModifyDto()
                {
                    CreatedBy = invoiceReturn.Audit.CreatedBy != 0 ? invoiceReturn.Audit.CreatedBy : (invoiceReturn.Audit.ModifiedBy ?? 0),
                    CreationDate = invoiceReturn.Audit.CreatedBy != 0 ? invoiceReturn.Audit.CreationDate : (invoiceReturn.Audit.ModificationDate ?? default(DateTime))
                },
                CurrencyCode = invoiceReturn.CurrencyCode,
                Amount = invoiceReturn.PaidAmount,
                ExchangeRate = invoiceReturn.ExchangeRate,
                EqAmount = invoiceReturn.PaidAmount * invoiceReturn.ExchangeRate,
                FinancialYearCode = financialYearCode,
                TargetTypeCodeD = (int)TargetType.Person,
                CashTransactionPersons = new List<CashTransactionPersonDto>()
                {
                    new()
                    {
                        AccountsChartAmount = invoiceReturn.PaidAmount,
                        AccountsChartCode = person.AccountsChartCode,
                        Amount = invoiceReturn.PaidAmount,
                        PersonCode = salesInvoice.CustomerCode,
                    }
                }
            };

            // The base class check CashTransactionValidateData runs on the finished DTO, with its
            // person target type, before the DTO is returned.
            CashTransactionValidateData(masterModel, masterModel.TargetTypeCodeD);

            return masterModel;
        }

        /// <inheritdoc />
        public int Remove(int id)
        {
            // Removes a return by id after copying LogData onto the unit of work, and returns the
            // commit result. There is no status or journal check here, and a missing return throws
            // NotExistData.
            _unitOfWork.LogData = LogData;
            var salesInvoiceReturn = _unitOfWork.SalesInvoiceReturnRepo.GetById(id);
            if (salesInvoiceReturn == null)
            {
                throw new CustomException(INVCommonRes.NotExistData);
            }


            _unitOfWork.SalesInvoiceReturnRepo.Remove(salesInvoiceReturn);
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Prepares a model for Save. It assigns a serial to a return without a code, fills the
        /// header tax slots and attaches the sales settings.
        /// </summary>
        private SalesInvoiceReturnDto InitializeSalesInvoiceReturn(SalesInvoiceReturnDto model)
        {
            if (model.SalesInvoiceReturnCode == null)
            {
                model.SalesInvoiceReturnSerial = GetSalesInvoiceReturnSerial();
            }

            // Candidate taxes are the visible types that are shown in sales invoices, in the order
            // the query returns them. Their display names are filled by FillNames.
            var taxesTypes = _unitOfWork.TaxesTypeRepo.GetAllQueryable().Where(p => p.IsVisible && p.IsShownInSalesInvoice).ToList();
            var taxTypesForSalesModels = _mapper.Map<List<TaxesTypeListDto>>(taxesTypes);
            taxTypesForSalesModels.ForEach(p =>
            {
                p.FillNames();
            });

            var salesSetting = _unitOfWork.CommonRepo.GetSalesSettings();

            // Slot n is filled from the n-th tax type only when at least n types exist and the
            // settings allow at least n tax columns. Example: 3 types with
            // TaxColumnsCountInSalesInvoice 2 set Tax1Type and Tax2Type and leave the other slots
            // as they were.
            if (taxTypesForSalesModels.Count >= 1 && salesSetting.TaxColumnsCountInSalesInvoice >= 1)
            {
                model.Tax1Type = taxTypesForSalesModels[0];
            }

            if (taxTypesForSalesModels.Count >= 2 && salesSetting.TaxColumnsCountInSalesInvoice >= 2)
            {
                model.Tax2Type = taxTypesForSalesModels[1];
            }

            if (taxTypesForSalesModels.Count >= 3 && salesSetting.TaxColumnsCountInSalesInvoice >= 3)
            {
                model.Tax3Type = taxTypesForSalesModels[2];
            }

            if (taxTypesForSalesModels.Count >= 4 && salesSetting.TaxColumnsCountInSalesInvoice >= 4)
            {
                model.Tax4Type = taxTypesForSalesModels[3];
            }

            if (taxTypesForSalesModels.Count >= 5 && salesSetting.TaxColumnsCountInSalesInvoice >= 5)
            {
                model.Tax5Type = taxTypesForSalesModels[4];
            }

            model.SalesSetting = _mapper.Map<SalesSettingDto>(salesSetting);

            return model;
        }


        /// <summary>
        /// Prefills a new return from a sales invoice. Each invoice line becomes a return line
        /// whose quantity defaults to what is still unreturned.
        /// </summary>
        public SalesInvoiceReturnDto GetSalesInvoiceForReturn(int salesInvoiceCode)
        {
            // A missing invoice throws NotExistData. The invoice is mapped onto a return DTO, so
            // header fields come from the invoice.
            var entity = _unitOfWork.SalesInvoiceRepo.GetById(salesInvoiceCode) ?? throw new CustomException(INVCommonRes.NotExistData);

            var model = _mapper.Map<SalesInvoiceReturnDto>(entity);

            // All returns of the invoice are counted here, since the new return has not been
            // stored yet.
            var salesInvoiceReturns = _unitOfWork.SalesInvoiceReturnRepo
                .FindBy(p => p.SalesInvoiceCode == salesInvoiceCode).ToList();

            var allDetails = salesInvoiceReturns.SelectMany(p => p.SalesInvoiceReturnDetails);

            var serial = 1;

            // Return lines are mapped straight from the invoice lines, one for one and in the same
            // order.
            model.SalesInvoiceReturnDetails = _mapper.Map<List<SalesInvoiceReturnDetailDto>>(entity.SalesInvoiceDetails);

            model.SalesInvoiceReturnDetails.ForEach(detail =>
            {
                detail.Serial = serial;
                // Matching here uses the item card alone, so returns from any store or cost center
                // count. Example: invoiced 10 and returned 3 across all returns give a default
                // Quantity of 7.
                detail.QuantityReturned = allDetails.Where(p => p.ItemCardCode == detail.ItemCardCode).Sum(p => p.Quantity);
                // QuantityInvoiced is read from the first invoice line with that item card.
                detail.QuantityInvoiced = entity.SalesInvoiceDetails.FirstOrDefault(p => p.ItemCardCode == detail.ItemCardCode).Quantity;
                detail.Quantity = detail.QuantityInvoiced - detail.QuantityReturned;
                serial++;
            });

            // Header tax values start from the values mapped from the invoice, and the sums from
            // existing returns are added to them. Slot 1 is always adjusted; slots 2 to 5 only
            // when the invoice has a code for that slot.
            model.Tax1TypeValue += salesInvoiceReturns.Sum(p => p.Tax1TypeValue);
            if (entity.Tax2TypeCode != null)
                model.Tax2TypeValue += salesInvoiceReturns.Sum(p => p.Tax2TypeValue);

            if (entity.Tax3TypeCode != null)
                model.Tax3TypeValue += salesInvoiceReturns.Sum(p => p.Tax3TypeValue);

            if (entity.Tax4TypeCode != null)
                model.Tax4TypeValue += salesInvoiceReturns.Sum(p => p.Tax4TypeValue);

            if (entity.Tax5TypeCode != null)
                model.Tax5TypeValue += salesInvoiceReturns.Sum(p => p.Tax5TypeValue);

            // A fresh serial is proposed for the new return on every call.
            model.SalesInvoiceReturnSerial = GetSalesInvoiceReturnSerial();

            return model;
        }

        /// <summary>
        /// Stamps each line with the same tax types, codes, rates and values. It uses the same
        /// visibility and column-count rule as InitializeSalesInvoiceReturn. Save calls it after
        /// each line's price, discount and quantity are set.
        /// </summary>
        private void FillTaxesTypesValues(List<SalesInvoiceReturnDetailDto> details)
        {
            var taxesTypes = _unitOfWork.TaxesTypeRepo.GetAllQueryable().Where(p => p.IsVisible && p.IsShownInSalesInvoice).ToList();
            List<TaxesTypeListDto> taxTypesForSalesModels = _mapper.Map<List<TaxesTypeListDto>>(taxesTypes);
            taxTypesForSalesModels.ForEach(p =>
            {
                p.FillNames();
            });

            var salesSetting = _unitOfWork.CommonRepo.GetSalesSettings();
            // One flag per slot: slot n is active when at least n tax types exist and the settings
            // allow at least n columns.
            bool validateTax1Type = taxTypesForSalesModels.Count >= 1 && salesSetting.TaxColumnsCountInSalesInvoice >= 1;
            bool validateTax2Type = taxTypesForSalesModels.Count >= 2 && salesSetting.TaxColumnsCountInSalesInvoice >= 2;
            bool validateTax3Type = taxTypesForSalesModels.Count >= 3 && salesSetting.TaxColumnsCountInSalesInvoice >= 3;
            bool validateTax4Type = taxTypesForSalesModels.Count >= 4 && salesSetting.TaxColumnsCountInSalesInvoice >= 4;
            bool validateTax5Type = taxTypesForSalesModels.Count >= 5 && salesSetting.TaxColumnsCountInSalesInvoice >= 5;

            details.ForEach(detail =>
            {
                // Each tax value is the net line amount times the rate times the type's effect,
                // negated. Example: UnitPrice 100, UnitDiscountValue 10, Quantity 2, TaxRate 0.14
                // and EffectOnSalesInvoice 1 give 90 × 2 × 0.14 × 1 × -1 = -25.2. An unused slot
                // gets value 0 and rate 0, and its code becomes 0 for slot 1 or null for slots 2
                // to 5.
                detail.Tax1Type = validateTax1Type ? taxTypesForSalesModels[0] : null;
                detail.Tax1TypeCode = validateTax1Type ? taxTypesForSalesModels[0].TaxesTypeCode.GetValueOrDefault() : 0;
                detail.Tax1TypeRate = validateTax1Type ? (decimal)taxTypesForSalesModels[0].TaxRate : 0;
                detail.Tax1TypeValue = validateTax1Type ? (detail.UnitPrice - detail.UnitDiscountValue) * detail.Quantity * (decimal)taxTypesForSalesModels[0].TaxRate * (decimal)taxTypesForSalesModels[0].EffectOnSalesInvoice * -1 : 0;

                detail.Tax2Type = validateTax2Type ? taxTypesForSalesModels[1] : null;
                detail.Tax2TypeCode = validateTax2Type ? taxTypesForSalesModels[1].TaxesTypeCode.GetValueOrDefault() : null;
                detail.Tax2TypeRate = validateTax2Type ? (decimal)taxTypesForSalesModels[1].TaxRate : 0;
                detail.Tax2TypeValue = validateTax2Type ? (detail.UnitPrice - detail.UnitDiscountValue) * detail.Quantity * (decimal)taxTypesForSalesModels[1].TaxRate * (decimal)taxTypesForSalesModels[1].EffectOnSalesInvoice * -1 : 0;

                detail.Tax3Type = validateTax3Type ? taxTypesForSalesModels[2] : null;
                detail.Tax3TypeCode = validateTax3Type ? taxTypesForSalesModels[2].TaxesTypeCode.GetValueOrDefault() : null;
                detail.Tax3TypeRate = validateTax3Type ? (decimal)taxTypesForSalesModels[2].TaxRate : 0;
                detail.Tax3TypeValue = validateTax3Type ? (detail.UnitPrice - detail.UnitDiscountValue) * detail.Quantity * (decimal)taxTypesForSalesModels[2].TaxRate * (decimal)taxTypesForSalesModels[2].EffectOnSalesInvoice * -1 : 0;

                detail.Tax4Type = validateTax4Type ? taxTypesForSalesModels[3] : null;
                detail.Tax4TypeCode = validateTax4Type ? taxTypesForSalesModels[3].TaxesTypeCode.GetValueOrDefault() : null;
                detail.Tax4TypeRate = validateTax4Type ? (decimal)taxTypesForSalesModels[3].TaxRate : 0;
                detail.Tax4TypeValue = validateTax4Type ? (detail.UnitPrice - detail.UnitDiscountValue) * detail.Quantity * (decimal)taxTypesForSalesModels[3].TaxRate * (decimal)taxTypesForSalesModels[3].EffectOnSalesInvoice * -1 : 0;

                detail.Tax5Type = validateTax5Type ? taxTypesForSalesModels[4] : null;
                detail.Tax5TypeCode = validateTax5Type ? taxTypesForSalesModels[4].TaxesTypeCode.GetValueOrDefault() : null;
                detail.Tax5TypeRate = validateTax5Type ? (decimal)taxTypesForSalesModels[4].TaxRate : 0;
                detail.Tax5TypeValue = validateTax5Type ? (detail.UnitPrice - detail.UnitDiscountValue) * detail.Quantity * (decimal)taxTypesForSalesModels[4].TaxRate * (decimal)taxTypesForSalesModels[4].EffectOnSalesInvoice * -1 : 0;
            });
        }

        /// <summary>
        /// Builds one draft return journal for a return entity and returns it as a single-element
        /// list of links. It needs a financial branch in the sales settings and a sales return
        /// account on every item. It also expects invoiceReturn.Tax1Type to be set, because tax 1
        /// lines are always written.
        /// </summary>
        public List<SalesInvoiceReturnJournalHeader> GenerateJournalHeaderForSalesInvoiceReturn(SalesInvoiceReturn invoiceReturn)
        {
            var salesSettings = _unitOfWork.CommonRepo.GetSalesSettings();

            if (salesSettings.FinancialBranchCode == null)
            {
                throw new CustomException(SALCommonRes.SalesSettingFinancialBranchNotBound);
            }

            // Tax lines are written per cost center, so the return lines are grouped by
            // CostCenterChartCode up front.
            var groupedDetails = invoiceReturn.SalesInvoiceReturnDetails.GroupBy(p => p.CostCenterChartCode).ToList();
            var financialYearCode = GetFinancialYearCodeByDate(invoiceReturn.SalesInvoiceReturnDate);

            // The journal starts as a draft of the return type, dated on the return, with the
            // return serial as its actual number. Its serials are requested per financial year and
            // year-month, and also per branch and type. The audit uses the creator unless
            // CreatedBy is 0, in which case it uses the modifier.
            var journalHeader = new JournalHeader()
            {
                JournalDate = invoiceReturn.SalesInvoiceReturnDate,
                FinancialBranchCode = salesSettings.FinancialBranchCode.GetValueOrDefault(),
                JournalTypeCode = (int)SharedKernel.ERP.JournalTypesEnum.Return,
                JournalArabicDescription = invoiceReturn.DescriptionAr,
                JournalDescription = invoiceReturn.DescriptionEn,
                JournalStatus = (int)SharedKernel.ERP.JournalStatusEnum.Draft,
                Audit = new CreateModify()
                {
                    CreatedBy = invoiceReturn.Audit.CreatedBy != 0 ? invoiceReturn.Audit.CreatedBy : invoiceReturn.Audit.ModifiedBy ?? 0,
                    CreationDate = invoiceReturn.Audit.CreatedBy != 0 ? invoiceReturn.Audit.CreationDate : invoiceReturn.Audit.ModificationDate ?? default
                },
                ActualNumber = invoiceReturn.SalesInvoiceReturnSerial.ToString(),
                FinancialYearCode = financialYearCode,
                YearMonth = SharedKernel.ERP.HelperFunctions.GetYearMonth(invoiceReturn.SalesInvoiceReturnDate),
                JournalHeaderSerial = _unitOfWork.JournalHeaderRepo.GetJournalHeaderSerial(financialYearCode, SharedKernel.ERP.HelperFunctions.GetYearMonth(invoiceReturn.SalesInvoiceReturnDate)),
                JournalTypeFinancialBranchSerial = _unitOfWork.JournalHeaderRepo.GetJournalTypeFinancialBranchSerial(salesSettings.FinancialBranchCode.GetValueOrDefault(), (int)SharedKernel.ERP.JournalTypesEnum.Return, financialYearCode, SharedKernel.ERP.HelperFunctions.GetYearMonth(invoiceReturn.SalesInvoiceReturnDate)),
                JournalFooters = new List<JournalFooter>()
            };


            // Each return line adds one debit line to its item's sales return account for the net
            // amount before tax, e.g. 150 - 15 = 135. EqDebit is that amount times the exchange
            // rate.
            invoiceReturn.SalesInvoiceReturnDetails.ToList().ForEach(salesInvoiceReturnDetail =>
            {
                // A missing item card, or one with code 0, is treated as not loaded and is fetched by its code.
                salesInvoiceReturnDetail.ItemCard = (salesInvoiceReturnDetail.ItemCard?.ItemCardCode ?? 0) == 0 ? _unitOfWork.ItemCardRepo.GetById(salesInvoiceReturnDetail.ItemCardCode) : salesInvoiceReturnDetail.ItemCard;

                // An item without a sales return account stops the build, naming the item by its
                // serial.
                if (salesInvoiceReturnDetail.ItemCard.SalesReturnAccountsChartCode == null)
                {
                    throw new CustomException(string.Format(SALCommonRes.SalesReturnAccountsChartCodeNotBound, salesInvoiceReturnDetail.ItemCard.ItemCardSerial));
                }

                journalHeader.JournalFooters.Add(new JournalFooter()
                {
                    CostCenterChartCode1 = salesInvoiceReturnDetail.CostCenterChartCode,
                    AccountsChartCode = salesInvoiceReturnDetail.ItemCard.SalesReturnAccountsChartCode.GetValueOrDefault(),
                    AccountsChartCategoryCode = (int)SharedKernel.ERP.AccountsChartCategoriesEnum.SalesReturn,
                    ItemCardCode = salesInvoiceReturnDetail.ItemCardCode,
                    Debit = (double)(salesInvoiceReturnDetail.QuantityPrice - salesInvoiceReturnDetail.QuantityDiscountValue),
                    EqDebit = (double)(invoiceReturn.ExchangeRate * (salesInvoiceReturnDetail.QuantityPrice - salesInvoiceReturnDetail.QuantityDiscountValue)),
                    CurrencyCode = invoiceReturn.CurrencyCode,
                    ExchangeRate = (double)invoiceReturn.ExchangeRate,
                    JournalDescription = salesInvoiceReturnDetail.Notes,
                    JournalArabicDescription = salesInvoiceReturnDetail.Notes
                });
            });

            // For each cost center, every active tax slot adds one line booking that group's
            // summed tax values. A positive effect gives a debit of the negated sum, so -18.9
            // becomes 18.9. A negative effect gives a credit of the sum as it stands, and an
            // effect of 0 leaves both sides null. The description shows the type name and its rate
            // times 100 followed by %.
            groupedDetails.ForEach(costCenter =>
            {
                // Tax 1
                journalHeader.JournalFooters.Add(new JournalFooter()
                {
                    CostCenterChartCode1 = costCenter.Key,
                    AccountsChartCode = invoiceReturn.Tax1Type.AccountsChartCode,
                    Debit = invoiceReturn.Tax1Type.EffectOnSalesInvoice > 0 ? (double)costCenter.Sum(p => p.Tax1TypeValue) * -1 : null,
                    EqDebit = invoiceReturn.Tax1Type.EffectOnSalesInvoice > 0 ? (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax1TypeValue)) * -1 : null,
                    Credit = invoiceReturn.Tax1Type.EffectOnSalesInvoice < 0 ? (double)(costCenter.Sum(p => p.Tax1TypeValue)) : null,
                    EqCredit = invoiceReturn.Tax1Type.EffectOnSalesInvoice < 0 ? (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax1TypeValue)) : null,
                    CurrencyCode = invoiceReturn.CurrencyCode,
                    ExchangeRate = (double)invoiceReturn.ExchangeRate,
                    JournalDescription = $"{invoiceReturn.Tax1Type.Name} - {invoiceReturn.Tax1Type.TaxRate * 100}%",
                    JournalArabicDescription = $"{invoiceReturn.Tax1Type.Arabic_Name} - {invoiceReturn.Tax1Type.TaxRate * 100}%"
                });

                // Tax 2
                if (invoiceReturn.Tax2Type != null)
                {
                    // Slots 2 to 5 add their lines only when the return carries that tax type
                    // object.
                    journalHeader.JournalFooters.Add(new JournalFooter()
                    {
                        CostCenterChartCode1 = costCenter.Key,
                        AccountsChartCode = invoiceReturn.Tax2Type.AccountsChartCode,
                        Debit = invoiceReturn.Tax2Type.EffectOnSalesInvoice > 0 ? (double)costCenter.Sum(p => p.Tax2TypeValue) * -1 : null,
                        EqDebit = invoiceReturn.Tax2Type.EffectOnSalesInvoice > 0 ? (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax2TypeValue)) * -1 : null,
                        Credit = invoiceReturn.Tax2Type.EffectOnSalesInvoice < 0 ? (double)(costCenter.Sum(p => p.Tax2TypeValue)) : null,
                        EqCredit = invoiceReturn.Tax2Type.EffectOnSalesInvoice < 0 ? (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax2TypeValue)) : null,
                        CurrencyCode = invoiceReturn.CurrencyCode,
                        ExchangeRate = (double)invoiceReturn.ExchangeRate,
                        JournalDescription = $"{invoiceReturn.Tax2Type.Name} - {invoiceReturn.Tax2Type.TaxRate * 100}%",
                        JournalArabicDescription = $"{invoiceReturn.Tax2Type.Arabic_Name} - {invoiceReturn.Tax2Type.TaxRate * 100}%"
                    });
                }

                // Tax 3
                if (invoiceReturn.Tax3Type != null)
                {
                    journalHeader.JournalFooters.Add(new JournalFooter()
                    {
                        CostCenterChartCode1 = costCenter.Key,
                        AccountsChartCode = invoiceReturn.Tax3Type.AccountsChartCode,
                        Debit = invoiceReturn.Tax3Type.EffectOnSalesInvoice > 0 ? (double)costCenter.Sum(p => p.Tax3TypeValue) * -1 : null,
                        EqDebit = invoiceReturn.Tax3Type.EffectOnSalesInvoice > 0 ? (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax3TypeValue)) * -1 : null,
                        Credit = invoiceReturn.Tax3Type.EffectOnSalesInvoice < 0 ? (double)(costCenter.Sum(p => p.Tax3TypeValue)) : null,
                        EqCredit = invoiceReturn.Tax3Type.EffectOnSalesInvoice < 0 ? (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax3TypeValue)) : null,
                        CurrencyCode = invoiceReturn.CurrencyCode,
                        ExchangeRate = (double)invoiceReturn.ExchangeRate,
                        JournalDescription = $"{invoiceReturn.Tax3Type.Name} - {invoiceReturn.Tax3Type.TaxRate * 100}%",
                        JournalArabicDescription = $"{invoiceReturn.Tax3Type.Arabic_Name} - {invoiceReturn.Tax3Type.TaxRate * 100}%"
                    });
                }

                // Tax 4
                if (invoiceReturn.Tax4Type != null)
                {
                    journalHeader.JournalFooters.Add(new JournalFooter()
                    {
                        CostCenterChartCode1 = costCenter.Key,
                        AccountsChartCode = invoiceReturn.Tax4Type.AccountsChartCode,
                        Debit = invoiceReturn.Tax4Type.EffectOnSalesInvoice > 0 ? (double)costCenter.Sum(p => p.Tax4TypeValue) * -1 : null,
                        EqDebit = invoiceReturn.Tax4Type.EffectOnSalesInvoice > 0 ? (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax4TypeValue)) * -1 : null,
                        Credit = invoiceReturn.Tax4Type.EffectOnSalesInvoice < 0 ? (double)(costCenter.Sum(p => p.Tax4TypeValue)) : null,
                        EqCredit = invoiceReturn.Tax4Type.EffectOnSalesInvoice < 0 ? (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax4TypeValue)) : null,
                        CurrencyCode = invoiceReturn.CurrencyCode,
                        ExchangeRate = (double)invoiceReturn.ExchangeRate,
                        JournalDescription = $"{invoiceReturn.Tax4Type.Name} - {invoiceReturn.Tax4Type.TaxRate * 100}%",
                        JournalArabicDescription = $"{invoiceReturn.Tax4Type.Arabic_Name} - {invoiceReturn.Tax4Type.TaxRate * 100}%"
                    });
                }

                // Tax 5
                if (invoiceReturn.Tax5Type != null)
                {
                    journalHeader.JournalFooters.Add(new JournalFooter()
                    {
                        CostCenterChartCode1 = costCenter.Key,
                        AccountsChartCode = invoiceReturn.Tax5Type.AccountsChartCode,
                        Debit = invoiceReturn.Tax5Type.EffectOnSalesInvoice > 0 ? (double)costCenter.Sum(p => p.Tax5TypeValue) * -1 : null,
                        EqDebit = invoiceReturn.Tax5Type.EffectOnSalesInvoice > 0 ? (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax5TypeValue)) * -1 : null,
                        Credit = invoiceReturn.Tax5Type.EffectOnSalesInvoice < 0 ? (double)(costCenter.Sum(p => p.Tax5TypeValue)) : null,
                        EqCredit = invoiceReturn.Tax5Type.EffectOnSalesInvoice < 0 ? (double)(invoiceReturn.ExchangeRate * costCenter.Sum(p => p.Tax5TypeValue)) : null,
                        CurrencyCode = invoiceReturn.CurrencyCode,
                        ExchangeRate = (double)invoiceReturn.ExchangeRate,
                        JournalDescription = $"{invoiceReturn.Tax5Type.Name} - {invoiceReturn.Tax5Type.TaxRate * 100}%",
                        JournalArabicDescription = $"{invoiceReturn.Tax5Type.Arabic_Name} - {invoiceReturn.Tax5Type.TaxRate * 100}%"
                    });
                }
            });

            // The customer comes from the source invoice, and the balancing line uses the
            // invoice's cost center.
            var invoice = _unitOfWork.SalesInvoiceRepo.GetById(invoiceReturn.SalesInvoiceCode);
            var person = _unitOfWork.PersonRepo.GetById(invoice.CustomerCode);

            // The customer line is credited with the total debits minus the total credits of every
            // line added so far, which balances the journal. Example: an item debit of 135 plus a
            // tax debit of 18.9 give a credit of 153.9. The account is the person's own, else the
            // person group's, else 0.
            journalHeader.JournalFooters.Add(new JournalFooter()
            {
                AccountsChartCode = person.AccountsChartCode ?? person.PersonGroup.AccountsChartCode ?? 0,
                CostCenterChartCode1 = invoice.CostCenterChartCode,
                AccountsChartCategoryCode = (int)SharedKernel.ERP.AccountsChartCategoriesEnum.CustomerAccount,
                CustomerCode = invoice.CustomerCode,
                Credit = journalHeader.JournalFooters.Sum(p => p.Debit.GetValueOrDefault()) - journalHeader.JournalFooters.Sum(p => p.Credit.GetValueOrDefault()),
                EqCredit = ((double)invoiceReturn.ExchangeRate) * (journalHeader.JournalFooters.Sum(p => p.Debit.GetValueOrDefault()) - journalHeader.JournalFooters.Sum(p => p.Credit.GetValueOrDefault())),
                CurrencyCode = invoiceReturn.CurrencyCode,
                ExchangeRate = (double)invoiceReturn.ExchangeRate,
                JournalDescription = person.Name ?? "",
                JournalArabicDescription = person.Arabic_Name ?? ""
            });

            // Only the equivalent totals are set on the header, summed over every line, including
            // the customer line.
            journalHeader.EqTotalCredit = journalHeader.JournalFooters.Sum(p => p.EqCredit.GetValueOrDefault());
            journalHeader.EqTotalDebit = journalHeader.JournalFooters.Sum(p => p.EqDebit.GetValueOrDefault());

            // Line numbers run from 1 in insertion order: item lines, then tax lines by cost
            // center, then the customer line.
            int linenumber = 1;
            journalHeader.JournalFooters.ToList().ForEach(p => p.LineNumber = linenumber++);

            List<SalesInvoiceReturnJournalHeader> result = new List<SalesInvoiceReturnJournalHeader>()
            {
                new SalesInvoiceReturnJournalHeader()
                {
                    JournalHeader = journalHeader,
                    PostingDate = invoiceReturn.SalesInvoiceReturnDate,
                    SalesInvoiceReturnCode = invoiceReturn.SalesInvoiceReturnCode,
                }
            };

            return result;
        }


        /// <summary>
        /// Passes the return code (0 when missing) and the caller's modifier and modification date
        /// to the repository's SetStatus, then commits. Which status gets written is decided in the
        /// repository.
        /// </summary>
        public int ChangeInvoiceReturnStatus(SalesInvoiceReturnDto model)
        {
            var salesInvoiceReturnCode = model.SalesInvoiceReturnCode.GetValueOrDefault();
            _unitOfWork.SalesInvoiceReturnRepo.SetStatus(salesInvoiceReturnCode, model.Audit.ModifiedBy.GetValueOrDefault(), model.Audit.ModificationDate.GetValueOrDefault());
            return _unitOfWork.Commit();
        }
        /// <summary>
        /// Creates a journal entry for an existing return. Only approved returns qualify, and only
        /// while every journal already linked to the return is cancelled.
        /// </summary>
        public int SaveInvoiceReturnJournalHeader(SalesInvoiceReturnDto model)
        {
            var salesInvoiceReturnCode = model.SalesInvoiceReturnCode.GetValueOrDefault();
            var salesInvoiceReturn = _unitOfWork.SalesInvoiceReturnRepo.GetById(salesInvoiceReturnCode) ?? throw new CustomException(INVCommonRes.NotExistData);

            if (salesInvoiceReturn.Status != 1)
            {
                throw new CustomException(SALCommonRes.SalesInvoiceReturnNotApproved);
            }

            if (salesInvoiceReturn.SalesInvoiceReturnJournalHeaders.Any(p => p.JournalHeader.JournalStatus != (int)SharedKernel.ERP.JournalStatusEnum.Cancelled))
            {
                throw new CustomException(SALCommonRes.SalesInvoiceReturnRelatedToUnCancelledJournalHeader);
            }

            // The loaded links are cleared on the entity before the new journal is built. The new
            // link is stored through SaveInvoiceJournalHeader rather than through the return.
            salesInvoiceReturn.SalesInvoiceReturnJournalHeaders = null;

            var journalHeaders = GenerateJournalHeaderForSalesInvoiceReturn(salesInvoiceReturn);

            _unitOfWork.SalesInvoiceReturnRepo.SaveInvoiceJournalHeader(journalHeaders);

            return _unitOfWork.Commit();
        }
        /// <summary>
        /// Cancels the newest journal linked to the return once
        /// ValidationJournalHeadersBeforeAction accepts it. It records the caller's modifier and
        /// date and returns the commit result; a missing return throws NotExistData.
        /// </summary>
        public int CancelInvoiceReturnJournalHeader(SalesInvoiceReturnDto model)
        {
            int salesInvoiceReturnCode = model.SalesInvoiceReturnCode.GetValueOrDefault();
            var salesInvoiceReturn = _unitOfWork.SalesInvoiceReturnRepo.GetById(salesInvoiceReturnCode) ?? throw new CustomException(INVCommonRes.NotExistData);
            var journalHeaderForSalesInvoiceReturn = ValidationJournalHeadersBeforeAction(salesInvoiceReturn);

            _unitOfWork.JournalHeaderRepo.SetStatus(journalHeaderForSalesInvoiceReturn.JournalHeaderCode, SharedKernel.ERP.JournalStatusEnum.Cancelled, model.Audit.ModifiedBy.GetValueOrDefault(), model.Audit.ModificationDate.GetValueOrDefault());
            return _unitOfWork.Commit();
        }


        /// <summary>
        /// Delegates to the base class lookup for the given cash transaction, passing true as the
        /// second argument.
        /// </summary>
        public List<CashTransactionInvoiceReturnDto> GetCustomerUnPaidInvoiceReturns(int cashTransactionCode)
        {
            return GetCustomerUnPaidSalesInvoiceReturns(cashTransactionCode, true);
        }

        /// <summary>
        /// Picks the link with the highest JournalHeaderCode as the newest. It throws when there is
        /// no link, when that journal is approved, or when its status is below 0. Only a journal
        /// that passes all three checks is returned.
        /// </summary>
        static SalesInvoiceReturnJournalHeader ValidationJournalHeadersBeforeAction(SalesInvoiceReturn invoiceReturn)
        {
            var journalHeaderForSalesInvoice = invoiceReturn.SalesInvoiceReturnJournalHeaders.OrderByDescending(p => p.JournalHeaderCode).FirstOrDefault();

            if (journalHeaderForSalesInvoice == null)
            {
                throw new CustomException(SALCommonRes.SalesInvoiceJournalHeaderCreateFirst);
            }

            if (journalHeaderForSalesInvoice.JournalHeader.JournalStatus == (int)SharedKernel.ERP.JournalStatusEnum.Approved)
            {
                throw new CustomException(SALCommonRes.SalesInvoiceJournalHeaderWasApproved);
            }

            if (journalHeaderForSalesInvoice.JournalHeader.JournalStatus < 0)
            {
                throw new CustomException(SALCommonRes.SalesInvoiceJournalHeaderNoToCancel);
            }

            return journalHeaderForSalesInvoice;
        }
        #endregion
    }
}

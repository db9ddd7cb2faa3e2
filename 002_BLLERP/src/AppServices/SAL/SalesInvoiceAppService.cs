/*
 * Handles sales invoices: reading and searching them, saving drafts and approved invoices with
 * computed line and header amounts, and creating or cancelling the accounting journals and cash
 * receipts tied to them. Save is the main path. It fills the invoice through
 * InitializeSalesInvoice and can rebuild the lines from a sales order. It then sets per-line tax
 * values and cost centers, derives the header totals, validates, maps to the entity and writes
 * everything inside one TransactionScope. When sales is integrated with accounting and the invoice
 * is approved, GenerateJournalHeaderForSalesInvoice builds a balanced journal, and
 * SaveCashTransactionJournalHeader records any paid amount as a cash receipt with its own journal.
 * Data access goes through the shared unit of work, and the public write methods return the Commit
 * results.
 */
using AutoMapper;
using SharedKernel.ERP;
using BLL.ERP.AppServices.Common;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.SAL;
using DAL.ERP;
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.SAL;
using DAL.ERP.IRepositories;
using DAL.ERP.IRepositories.SAL;
using DAL.ERP.Model.SAL;
using Models.ERP.GL;
using Models.ERP.Resource;
using Models.ERP.SAL;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SharedKernel.Global.GlobalVars;
using SharedKernel.Global.Security;
using SST.Exceptions;
using SST.ExtensionMethods;
using SST.ExtensionMethods.DataProperties;
using SST.ExtensionMethods.Paging;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using Models.ERP.INV;
using Models.ERP.UserManagment;

namespace BLL.ERP.AppServices.SAL
{
    /// <summary>
    /// Implements ISalesInvoiceAppService on top of CommonAppService, whose inherited helpers
    /// (financial year lookup, cash transaction checks, cash voucher journals, unpaid invoice
    /// lists) it calls; through ILogData a caller sets LogData before calling Save or Remove.
    /// </summary>
    public class SalesInvoiceAppService : CommonAppService, ISalesInvoiceAppService, ILogData
    {
        /// <summary>
        /// Both dependencies are kept here and also passed to the base constructor, so this class
        /// and the inherited helpers work through the same mapper and unit of work.
        /// </summary>
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        /// <summary>
        /// Audit context set by the caller; Save and Remove copy it onto the unit of work before
        /// making any change, so it has to be set before either is called.
        /// </summary>
        public LogData LogData { get; set; }

        public SalesInvoiceAppService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork, mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// Asks the repository for the serial that a new invoice should carry;
        /// InitializeSalesInvoice and SetSerial use it for invoices that have no code yet.
        /// </summary>
        public int GetSalesInvoiceSerial()
        {
            return _unitOfWork.SalesInvoiceRepo.GetSalesInvoiceSerial();
        }

        public SalesInvoiceDto GetById(int id)
        {
            // Throws NotExistData when no invoice has this code, so callers such as the edit
            // branch of Save never receive null.
            var model = _unitOfWork.SalesInvoiceRepo.GetById(id)
                        ?? throw new CustomException(INVCommonRes.NotExistData);

            return _mapper.Map<SalesInvoiceDto>(model);
        }


        /// <summary>
        /// Only a null repository result throws here; an empty result maps to an empty list.
        /// </summary>
        public List<SalesInvoiceDto> SearchSalesInvoices(SearchSalesInvoiceModel search)
        {
            var models = _unitOfWork.SalesInvoiceRepo.SearchSalesInvoices(search);

            if (models is not null)
            {
                return _mapper.Map<List<SalesInvoiceDto>>(models);
            }

            throw new CustomException(INVCommonRes.NotExistData);
        }

        /// <summary>
        /// Builds pick-list entries for one customer. When status is given, only invoices with
        /// exactly that status are kept; when it is null, all are returned. Name joins the
        /// localized invoice label, the serial, the localized date label and the date formatted as
        /// yyyy-MM-dd.
        /// </summary>
        public List<SalesInvoiceListDto> GetSalesInvoices(int customerCode, int? status)
        {
            return _unitOfWork.SalesInvoiceRepo.GetSalesInvoices(customerCode)
                .WhereIf(status.HasValue, p => p.Status == status)
                .Select(p => new SalesInvoiceListDto
                {
                    SalesInvoiceCode = p.SalesInvoiceCode,
                    Name = $"{SALCommonRes.SalesInvoiceLabel} {p.SalesInvoiceSerial} - {SALCommonRes.SalesInvoiceDateLabel} {p.SalesInvoiceDate:yyyy-MM-dd}"
                })
                .ToList();
        }

        public PagingResult<SalesInvoiceGridDto> SearchSalesInvoicesPaged(SearchSalesInvoiceModel search)
        {
            var pagedModel = _unitOfWork.SalesInvoiceRepo.SearchSalesInvoicesPaged(search)
                        ?? throw new CustomException(INVCommonRes.NotExistData);

            // Maps one page of grid rows, then derives two display fields for each row from its
            // journal links.
            var dto = _mapper.Map<PagingResult<SalesInvoiceGridDto>>(pagedModel);

            dto.Items.ForEach(p =>
            {
                // A row can be edited when it has no journal links or every linked journal is
                // cancelled; a single live journal locks it.
                p.IsEditable = p.SalesInvoiceJournalHeaders.Count == 0
                               || p.SalesInvoiceJournalHeaders.All(i => i.JournalHeader.JournalStatusIsCancelled);

                // Shows the code of the first linked journal that is not cancelled, or 0 when
                // there is none. A link whose JournalHeader is null compares as null rather than
                // false, so it is skipped.
                p.JournalHeaderCode = p.SalesInvoiceJournalHeaders?
                                          .FirstOrDefault(x => x.JournalHeader?.JournalStatusIsCancelled == false)?
                                          .JournalHeaderCode ?? default;
            });

            return dto;
        }

        /// <summary>
        /// Returns the mapped lines of one invoice; only a null repository result throws.
        /// </summary>
        public List<SalesInvoiceDetailDto> GetSalesInvoiceDetails(int salesInvoiceCode)
        {
            var models = _unitOfWork.SalesInvoiceRepo.GetSalesInvoiceDetails(salesInvoiceCode);

            if (models is not null)
            {
                return _mapper.Map<List<SalesInvoiceDetailDto>>(models);
            }

            throw new CustomException(INVCommonRes.NotExistData);
        }

        private void SetSerial(SalesInvoiceDto model)
        {
            var serial = GetSalesInvoiceSerial();
            model.SalesInvoiceSerial = serial;
        }

        /// <summary>
        /// Runs after Save has derived the totals, so the NetPrice and line list checked here are
        /// the computed ones. An invoice without a code is first given a fresh serial. Drafts
        /// (status 0) stop at that point and can be saved without lines or payment checks; any
        /// other status must pass every check below.
        /// </summary>
        private void ValidateBeforeSave(SalesInvoiceDto model)
        {
            if (!model.SalesInvoiceCode.HasValue)
            {
                SetSerial(model);
            }

            if (model.Status == 0)
            {
                return;
            }

            if (model.SalesInvoiceDetails == null || model.SalesInvoiceDetails.Count == 0)
                throw new CustomException(SALCommonRes.SalesInvoiceDetailsRequired);

            // For an invoice with no code yet, GetValueOrDefault passes 0 to the repository.
            if (_unitOfWork.SalesInvoiceRepo.IsSalesInvoiceHasStoreTransactions(model.SalesInvoiceCode.GetValueOrDefault()))
                throw new CustomException(SALCommonRes.SalesInvoiceHasStoreTransactions);

            // A payment needs a safe marked as the default sales safe for the invoice currency,
            // because GenerateCashTransaction posts the receipt into that safe.
            if (model.PaidAmount > 0)
            {
                var defaultSales = _unitOfWork.SafeRepo
                                    .FindBy(p => p.CurrencyCode == model.CurrencyCode && p.IsDefaultSales).Any();

                if (!defaultSales)
                    throw new CustomException(SALCommonRes.SafeDefaultSalesNotExist);
            }

            // Example: NetPrice 307.8 with PaidAmount 400 throws; a PaidAmount equal to NetPrice
            // passes.
            if (model.PaidAmount > 0 && model.NetPrice < model.PaidAmount)
                throw new CustomException(INVCommonRes.PaidAmountGreaterThanNetPrice);

        }

        /// <summary>
        /// Inserts (id 0) or updates (id not 0) an invoice and returns the summed Commit results.
        /// The steps run in a fixed order: lines and their prices first, then taxes, then header
        /// totals, then validation. Each step reads values that the step before it wrote.
        /// </summary>
        public int Save(SalesInvoiceDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            // A non-zero id fills a missing SalesInvoiceCode, so InitializeSalesInvoice treats the
            // invoice as existing and does not draw a new serial.
            if (id != 0 && !model.SalesInvoiceCode.HasValue)
            {
                model.SalesInvoiceCode = id;
            }

            // Refreshes the tax slots and SalesSetting from the current configuration, even for an
            // existing invoice. A new invoice also gets a serial and, when its exchange rate is
            // not above 0, a rate of 1.
            InitializeSalesInvoice(model);

            // An invoice raised from a sales order takes its lines from the order, whose
            // quantities may be replaced by dispatched stock. From the posted lines it keeps only
            // the per-line choices. Every order line needs a posted line with the same item, or
            // the save fails.
            if (model.SalesOrderCode.HasValue)
            {
                var details = GetOrderDetailsAsInvoiceDetails(model.SalesOrderCode.GetValueOrDefault());

                details.ForEach(p =>
                {
                    // Each order line copies store, notes, count and discount from the first
                    // posted line with the same item and quantity, or else the first with the same item.
                    // Two posted lines with equal item and quantity both feed from that first one.
                    var x = model.SalesInvoiceDetails.FirstOrDefault(x => x.Quantity == p.Quantity && x.ItemCardCode == p.ItemCardCode)
                            ?? model.SalesInvoiceDetails.FirstOrDefault(x => x.ItemCardCode == p.ItemCardCode)
                            ?? throw new CustomException(SALCommonRes.SalesInvoiceDetailsRequired);
                    p.StoreCode = x.StoreCode;
                    p.Notes = x.Notes;
                    p.Count = x.Count;
                    p.DiscountTypeCode = x.DiscountTypeCode;
                    p.DiscountRate = x.DiscountRate;
                    p.UnitDiscountValue = x.UnitDiscountValue;
                    // Line gross and line discount scale the unit figures by quantity: UnitPrice
                    // 50, UnitDiscountValueNet 5 and Quantity 4 give QuantityPrice 200 and
                    // QuantityDiscountValue 20.
                    p.QuantityPrice = p.UnitPrice * p.Quantity;
                    p.QuantityDiscountValue = p.UnitDiscountValueNet * p.Quantity;
                });

                // The order-built lines replace the posted ones entirely, so posted lines whose
                // items are not on the order are dropped.
                model.SalesInvoiceDetails = details;
            }
            else
            {
                // Without an order, the posted lines are kept and only their quantity amounts are
                // recomputed.
                model.SalesInvoiceDetails.ForEach(p =>
                {
                    p.QuantityPrice = p.UnitPrice * p.Quantity;
                    p.QuantityDiscountValue = p.UnitDiscountValueNet * p.Quantity;
                });
            }

            // Cost centers come from each line's store and taxes come from configuration; both
            // overwrite what the client sent. The tax step also sets each line's TotalPrice, which
            // the totals below sum.
            FillDetailsCostCenterCharts(model.SalesInvoiceDetails);
            FillTaxesTypesValues(model.SalesInvoiceDetails);

            //Fill Sales Invoice Values
            model.InvoiceItemsDiscountValue = model.SalesInvoiceDetails.Sum(p => p.QuantityDiscountValue);
            // TotalPrice here is gross minus line discounts, summed over all lines, before taxes
            // and before the invoice discount.
            model.TotalPrice = model.SalesInvoiceDetails.Sum(p => p.QuantityPrice - p.QuantityDiscountValue);
            if (model.InvoiceDiscountValue > 0)
            {
                // The discount rate is taken against the lines' tax-inclusive totals, and NetPrice
                // subtracts the discount from the same sum. Example: line totals 228 and 114 (342)
                // with InvoiceDiscountValue 34.2 give a rate of 0.1 and a NetPrice of 307.8.
                model.InvoiceDiscountRate = model.InvoiceDiscountValue / model.SalesInvoiceDetails.Sum(p => p.TotalPrice);
            }
            model.NetPrice = model.SalesInvoiceDetails.Sum(p => p.TotalPrice) - model.InvoiceDiscountValue;

            // Validation sees the derived NetPrice, so the paid-amount check compares against the
            // recomputed total, not a value sent by the client.
            ValidateBeforeSave(model);

            var entity = _mapper.Map<SalesInvoiceDto, SalesInvoice>(model);

            // The journal is built before the insert and attached to the entity, so it is written
            // in the same commit as the invoice. Drafts and setups without accounting integration
            // get no journal.
            var isIntegratedWithAccounting = _unitOfWork.CommonRepo.GetSalesIsIntegratedWithAccounting();
            if (isIntegratedWithAccounting && entity.Status == 1)
            {
                entity.SalesInvoiceJournalHeaders = GenerateJournalHeaderForSalesInvoice(entity);
            }

            // The mapped tax type objects, and below each line's tax types, item card and unit,
            // are cleared so the saved rows refer to them by code alone. This clearing must stay
            // after GenerateJournalHeaderForSalesInvoice, which reads these objects for its tax
            // rows and sales accounts.
            entity.Tax1Type = null;
            entity.Tax2Type = null;
            entity.Tax3Type = null;
            entity.Tax4Type = null;
            entity.Tax5Type = null;
            // FillTaxesTypesValues gives every line the same tax types, so the first line's codes
            // stand for the whole invoice. The values are summed over all lines. A draft without
            // lines takes the code of the first tax slot.
            var firstDetail = model.SalesInvoiceDetails.FirstOrDefault() ?? new SalesInvoiceDetailDto { Tax1TypeCode = model.Tax1Type?.TaxesTypeCode ?? 0 };
            entity.Tax1TypeCode = firstDetail.Tax1TypeCode;
            // Example: lines with Tax1TypeValue 28 and 14 give a header Tax1TypeValue of 42.
            entity.Tax1TypeValue = model.SalesInvoiceDetails.Sum(p => p.Tax1TypeValue);
            entity.Tax2TypeCode = firstDetail.Tax2TypeCode;
            entity.Tax2TypeValue = model.SalesInvoiceDetails.Sum(p => p.Tax2TypeValue);
            entity.Tax3TypeCode = firstDetail.Tax3TypeCode;
            entity.Tax3TypeValue = model.SalesInvoiceDetails.Sum(p => p.Tax3TypeValue);
            entity.Tax4TypeCode = firstDetail.Tax4TypeCode;
            entity.Tax4TypeValue = model.SalesInvoiceDetails.Sum(p => p.Tax4TypeValue);
            entity.Tax5TypeCode = firstDetail.Tax5TypeCode;
            entity.Tax5TypeValue = model.SalesInvoiceDetails.Sum(p => p.Tax5TypeValue);

            entity.SalesInvoiceDetails.ToList().ForEach(p =>
            {
                p.Tax1Type = null;
                p.Tax2Type = null;
                p.Tax3Type = null;
                p.Tax4Type = null;
                p.Tax5Type = null;
                p.ItemCard = null;
                p.ItemUnit = null;
            });

            var result = 0;
            // Required joins an ambient transaction if one exists. Every Commit inside, the cash
            // receipt's included, is rolled back unless Complete is reached, so any exception
            // below undoes the whole save.
            using (var ts = new TransactionScope(TransactionScopeOption.Required))
            {
                // id 0 means insert. The cash receipt is written right after, because an invoice
                // saved directly as approved has no later step that records its payment.
                if (id == 0)
                {
                    _unitOfWork.SalesInvoiceRepo.Add(entity);
                    result += _unitOfWork.Commit();

                    result += SaveCashTransactionJournalHeader(entity, isIntegratedWithAccounting, result);
                }
                else
                {
                    // GetById throws when id does not exist. Only drafts can be edited, and only
                    // while every linked journal is cancelled.
                    var dbEntity = GetById(id);

                    if (dbEntity.Status != 0)
                        throw new CustomException(SALCommonRes.SalesInvoiceNotEditable);

                    if (dbEntity.SalesInvoiceJournalHeaders.Count > 0 &&
                  dbEntity.SalesInvoiceJournalHeaders.Any(p => !p.JournalHeader.JournalStatusIsCancelled))
                    {
                        throw new CustomException(SALCommonRes.SalesInvoiceRelatedToUnCancelledJournalHeader);
                    }

                    // The id argument overrides any code in the body and is copied onto the lines
                    // and journal links, so Edit writes them under this invoice.
                    entity.SalesInvoiceCode = id;
                    entity.SalesInvoiceDetails.ToList().ForEach(p => { p.SalesInvoiceCode = id; });
                    entity.SalesInvoiceJournalHeaders.ToList().ForEach(p => { p.SalesInvoiceCode = id; });

                    _unitOfWork.SalesInvoiceRepo.Edit(entity);
                    result += _unitOfWork.Commit();

                    // The stored invoice is known to be a draft here, so the payment is recorded
                    // only when this save approves it; saving a draft again records nothing.
                    if (dbEntity.Status == 0 && entity.Status == 1)
                    {
                        result += SaveCashTransactionJournalHeader(entity, isIntegratedWithAccounting, result);
                    }
                }

                // Passes the stored code back through the model, so the caller can read the code
                // of a newly inserted invoice.
                model.SalesInvoiceCode = entity.SalesInvoiceCode;

                ts.Complete();
            }

            return result;
        }

        /// <summary>
        /// Records the payment of an approved, integrated invoice as a cash receipt linked to that
        /// invoice, then posts the receipt as a cash-receipt journal. When integration is off, the
        /// invoice is not approved or nothing was paid, it does nothing and returns result
        /// unchanged.
        /// </summary>
        private int SaveCashTransactionJournalHeader(SalesInvoice entity, bool isIntegratedWithAccounting, int result)
        {
            if (isIntegratedWithAccounting && entity.Status == 1 && entity.PaidAmount > 0)
            {
                var cashTransactionModel = GenerateCashTransaction(entity);
                var cashTransactionEntity = _mapper.Map<CashTransaction>(cashTransactionModel);

                //generate invoice
                var cashTransactionInvoice = new CashTransactionInvoiceReturn
                {
                    SalesInvoiceCode = entity.SalesInvoiceCode,
                    TotalAmount = entity.NetPrice,
                    PaidAmount = 0,
                    Amount = entity.PaidAmount,
                    RemainingAmount = entity.NetPrice - entity.PaidAmount,
                    Audit = new CreateModify
                    {
                        CreatedBy = entity.Audit.ModifiedBy ?? entity.Audit.CreatedBy,
                        CreationDate = entity.Audit.ModificationDate ?? entity.Audit.CreationDate
                    }
                };

                // Links the receipt to this invoice. Amount is what was paid now and
                // RemainingAmount is the balance: NetPrice 307.8 with PaidAmount 100 leaves 207.8.
                // The audit stamp prefers the modifier over the creator.
                cashTransactionEntity.CashTransactionInvoiceReturns = new List<CashTransactionInvoiceReturn> { cashTransactionInvoice };
                _unitOfWork.CashTransactionRepo.AddCashTransactionFromInvoiceOrReturn(cashTransactionEntity);
                // The receipt is committed before its journal is built, so the CashTransactionCode
                // read for the journal link below comes after the write. ToSafe is then loaded so
                // the journal builder receives the safe object.
                result += _unitOfWork.Commit();
                cashTransactionEntity.ToSafe = _unitOfWork.SafeRepo.GetById(cashTransactionEntity.ToSafeCode.GetValueOrDefault());

                //journal header cash
                var journalHeader =
                    GenerateJournalHeaderFromVoucherReceiptForPosting(cashTransactionEntity.FinancialYearCode, 6, // journal type cash receipt 
                            entity.SalesInvoiceDate, entity.DescriptionEn, entity.DescriptionAr, entity.Audit,
                            new List<CashTransaction> { cashTransactionEntity })
                        .FirstOrDefault();

                // Only the first journal the builder returns is kept. It is linked back to the
                // receipt, with the invoice date as its posting date.
                journalHeader.CashTransactionJournalHeaders = new List<CashTransactionJournalHeader>
                    {
                        new()
                        {
                            PostingDate = entity.SalesInvoiceDate,
                            JournalHeader = journalHeader,
                            CashTransactionCode = cashTransactionEntity.CashTransactionCode,
                        }
                    };

                _unitOfWork.CashTransactionRepo.AddJournalHeader(journalHeader);
                result += _unitOfWork.Commit();
            }

            return result;
        }

        /// <summary>
        /// Builds, but does not save, a cash receipt for the paid part of an invoice. The receipt
        /// is for invoice sales, is dated on the invoice date and goes into the first default sales
        /// safe for the invoice currency. It comes from the financial branch in sales settings (0
        /// when unset) and is assigned to the customer's account.
        /// </summary>
        public CashTransactionDto GenerateCashTransaction(SalesInvoice invoice)
        {
            var salesSettings = _unitOfWork.CommonRepo.GetSalesSettings();
            var safe = _unitOfWork.SafeRepo.GetSalesDefaultSafe((int)invoice.CurrencyCode).FirstOrDefault();
            var financialYearCode = GetFinancialYearCodeByDate(invoice.SalesInvoiceDate);
            var person = _unitOfWork.PersonRepo.GetById(invoice.CustomerCode);

            // Notes hold the Arabic description and then the English one, each followed by a line
            // break.
            var stb = new StringBuilder();
            stb.AppendLine(invoice.DescriptionAr);
            stb.AppendLine(invoice.DescriptionEn);

            // The serial is requested for transaction type 1, the financial year and the
            // year-month of the invoice date. EqAmount is the paid amount converted by the
            // exchange rate: 100 at ExchangeRate 3.75 gives 375. When CreatedBy is 0, the modifier
            // and modification date stand in for the creator.
            var cashTransactionModel = new CashTransactionDto
            {
                CashTransactionTypeCode = 1, // cash receipt 
                CashTransReasonCode = 3, // invoice sales 
                CashTransactionDate = invoice.SalesInvoiceDate,
                CashTransactionSerial = _unitOfWork.CashTransactionRepo.GetCashTransactionSerial(1, financialYearCode,
                    HelperFunctions.GetYearMonth(invoice.SalesInvoiceDate)),
                YearMonth = HelperFunctions.GetYearMonth(invoice.SalesInvoiceDate),
                FromFinancialBranchCode = salesSettings.FinancialBranchCode ?? 0,
                ToSafeCode = safe.SafeCode,
                Notes = stb.ToString(),
                Audit = new CreateModifyDto
                {
                    CreatedBy = invoice.Audit.CreatedBy == 0 ? invoice.Audit.ModifiedBy.GetValueOrDefault() : invoice.Audit.CreatedBy,
                    CreationDate = invoice.Audit.CreatedBy == 0 ? invoice.Audit.ModificationDate.GetValueOrDefault() : invoice.Audit.CreationDate
                },
                CurrencyCode = invoice.CurrencyCode,
                Amount = invoice.PaidAmount,
                ExchangeRate = invoice.ExchangeRate,
                EqAmount = invoice.PaidAmount * invoice.ExchangeRate,
                FinancialYearCode = financialYearCode,
                TargetTypeCodeC = 1,// person,
                CashTransactionPersons = new List<CashTransactionPersonDto>()
                {
                    new CashTransactionPersonDto()
                    {
                        AccountsChartAmount = invoice.PaidAmount,
                        AccountsChartCode = person.AccountsChartCode,
                        Amount = invoice.PaidAmount,
                        PersonCode = invoice.CustomerCode
                    }
                }
            };

            // Runs the inherited cash transaction checks on the finished model, for target type 1,
            // before it is returned.
            CashTransactionValidateData(cashTransactionModel, cashTransactionModel.TargetTypeCodeC);

            return cashTransactionModel;
        }

        /// <summary>
        /// Gives each line the cost center of its store, loading the store once per line. A store
        /// without a cost center stops the save with that store's name in the current language. The
        /// journal builder later groups tax rows by this code.
        /// </summary>
        private void FillDetailsCostCenterCharts(List<SalesInvoiceDetailDto> salesInvoiceDetails)
        {
            salesInvoiceDetails.ForEach(p =>
            {
                var store = _unitOfWork.StoreRepo.GetById(p.StoreCode);
                if (!store.CostCenterChartCode.HasValue)
                {
                    throw new CustomException(string.Format(INVCommonRes.StoreCostCenterNotSet, HeaderDataProperties.IsCurrentLanguageArabic ? store.Arabic_Name : store.Name));
                }
                p.CostCenterChartCode = store.CostCenterChartCode.GetValueOrDefault();
            });
        }

        /// <summary>
        /// Builds one unsaved journal (type 6, status 0) for an invoice. It holds a credit per line
        /// to the item's sales account, tax rows per cost center, a debit for the invoice discount
        /// and a balancing customer debit. The sales settings, the branch and the customer are
        /// checked before anything is built.
        /// </summary>
        public List<SalesInvoiceJournalHeader> GenerateJournalHeaderForSalesInvoice(SalesInvoice invoice)
        {
            var salesSettings = _unitOfWork.CommonRepo.GetSalesSettings();

            var person = _unitOfWork.PersonRepo.GetById(invoice.CustomerCode);

            if (salesSettings.InvoiceDiscountAccountsChartCode is null && invoice.InvoiceDiscountValue > 0)
                throw new CustomException(SALCommonRes.SalesSettingInvoiceDiscountAccountsChartNotBound);

            if (salesSettings.FinancialBranchCode is null)
                throw new CustomException(SALCommonRes.SalesSettingFinancialBranchNotBound);

            if (person is null)
                throw new CustomException(SALCommonRes.CustomerNotExist);

            // Lines are grouped by cost center, so each tax gets one row per cost center instead
            // of one row per line.
            var costCenters = invoice.SalesInvoiceDetails.GroupBy(p => p.CostCenterChartCode).ToList();

            var financialYearCode = GetFinancialYearCodeByDate(invoice.SalesInvoiceDate);

            // Both serials are fetched for the financial year and year-month of the invoice date;
            // the second is also fetched per branch and for journal type 6. The audit stamp falls
            // back to the modifier when CreatedBy is 0.
            var journalHeader = new JournalHeader
            {
                JournalDate = invoice.SalesInvoiceDate,
                FinancialBranchCode = salesSettings.FinancialBranchCode.GetValueOrDefault(),
                JournalTypeCode = 6,
                JournalArabicDescription = invoice.DescriptionAr,
                JournalDescription = invoice.DescriptionEn,
                JournalStatus = 0,

                Audit = new CreateModify
                {
                    CreatedBy = invoice.Audit.CreatedBy == 0 ? invoice.Audit.ModifiedBy.GetValueOrDefault() : invoice.Audit.CreatedBy,
                    CreationDate = invoice.Audit.CreatedBy == 0 ? invoice.Audit.ModificationDate.GetValueOrDefault() : invoice.Audit.CreationDate
                },
                ActualNumber = invoice.SalesInvoiceSerial.ToString(),
                FinancialYearCode = financialYearCode,
                YearMonth = HelperFunctions.GetYearMonth(invoice.SalesInvoiceDate),
                JournalHeaderSerial = _unitOfWork.JournalHeaderRepo.GetJournalHeaderSerial(financialYearCode,
                    HelperFunctions.GetYearMonth(invoice.SalesInvoiceDate)),
                JournalTypeFinancialBranchSerial = _unitOfWork.JournalHeaderRepo.GetJournalTypeFinancialBranchSerial(salesSettings.FinancialBranchCode.GetValueOrDefault(),
                    6, financialYearCode, HelperFunctions.GetYearMonth(invoice.SalesInvoiceDate)),
                JournalFooters = new List<JournalFooter>()
            };

            #region credit
            invoice.SalesInvoiceDetails.ToList().ForEach(salesInvoiceDetail =>
            {
                // When the attached card's code is 0, the card is loaded by the line's
                // ItemCardCode before its sales account is read.
                salesInvoiceDetail.ItemCard = salesInvoiceDetail.ItemCard.ItemCardCode == 0
                    ? _unitOfWork.ItemCardRepo.GetById(salesInvoiceDetail.ItemCardCode)
                    : salesInvoiceDetail.ItemCard;

                if (!salesInvoiceDetail.ItemCard.SalesAccountsChartCode.HasValue)
                {
                    throw new CustomException(string.Format(SALCommonRes.SalesAccountsChartCodeNotBound, salesInvoiceDetail.ItemCard.ItemCardSerial));
                }

                // Each line credits its amount net of line discount and before taxes:
                // QuantityPrice 200 minus QuantityDiscountValue 20 credits 180, and at
                // ExchangeRate 2 the EqCredit is 360.
                journalHeader.JournalFooters.Add(new JournalFooter()
                {
                    CostCenterChartCode1 = salesInvoiceDetail.CostCenterChartCode,
                    AccountsChartCode = salesInvoiceDetail.ItemCard.SalesAccountsChartCode.GetValueOrDefault(),
                    ItemCardCode = salesInvoiceDetail.ItemCardCode,
                    AccountsChartCategoryCode = 9,
                    Credit = (double)(salesInvoiceDetail.QuantityPrice - salesInvoiceDetail.QuantityDiscountValue),
                    EqCredit = (double)(invoice.ExchangeRate * (salesInvoiceDetail.QuantityPrice - salesInvoiceDetail.QuantityDiscountValue)),
                    CurrencyCode = invoice.CurrencyCode,
                    ExchangeRate = (double)invoice.ExchangeRate,
                    JournalDescription = salesInvoiceDetail.Notes,
                    JournalArabicDescription = salesInvoiceDetail.Notes,
                });
            });

            //invoice tax 1
            costCenters.ForEach(costCenter =>
            {
                // The sign of EffectOnSalesInvoice picks the side. Tax values were already
                // multiplied by it, so a positive effect gives a positive credit, and a negative
                // effect gives a negative sum that is flipped into a positive debit. An effect of
                // 0 leaves both sides null. Example: a cost center with 100 x 2 at rate 0.14 and
                // effect 1 credits 28; with effect -1 the sum is -28 and the debit is 28. The
                // description shows the rate as a percentage, such as 14%.
                if (invoice.Tax1Type is not null)
                {
                    journalHeader.JournalFooters.Add(new JournalFooter
                    {
                        CostCenterChartCode1 = costCenter.Key,
                        AccountsChartCode = invoice.Tax1Type.AccountsChartCode,
                        Credit = invoice.Tax1Type.EffectOnSalesInvoice <= 0 ? default(double?) :
                            (double?)costCenter.Sum(p => p.Tax1TypeValue),
                        EqCredit = invoice.Tax1Type.EffectOnSalesInvoice <= 0 ? default(double?) :
                            (double?)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax1TypeValue)),

                        Debit = invoice.Tax1Type.EffectOnSalesInvoice >= 0 ? default(double?) :
                            (double?)costCenter.Sum(p => p.Tax1TypeValue) * -1,
                        EqDebit = invoice.Tax1Type.EffectOnSalesInvoice >= 0 ? default(double?) :
                            (double?)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax1TypeValue)) * -1,

                        CurrencyCode = invoice.CurrencyCode,
                        ExchangeRate = (double)invoice.ExchangeRate,
                        JournalDescription = $"{invoice.Tax1Type.Name} - {invoice.Tax1Type.TaxRate * 100}%",
                        JournalArabicDescription = $"{invoice.Tax1Type.Arabic_Name} - {invoice.Tax1Type.TaxRate * 100}%",
                    });
                }

                //invoice tax 2
                if (invoice.Tax2Type is not null)
                {
                    // Same sign rule as tax 1, applied to the second slot's values for this cost
                    // center.
                    journalHeader.JournalFooters.Add(new JournalFooter
                    {
                        CostCenterChartCode1 = costCenter.Key,
                        AccountsChartCode = invoice.Tax2Type.AccountsChartCode,
                        Credit = invoice.Tax2Type.EffectOnSalesInvoice <= 0 ? default(double?) :
                            (double?)costCenter.Sum(p => p.Tax2TypeValue),
                        EqCredit = invoice.Tax2Type.EffectOnSalesInvoice <= 0 ? default(double?) :
                            (double?)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax2TypeValue)),

                        Debit = invoice.Tax2Type.EffectOnSalesInvoice >= 0 ? default(double?) :
                            (double?)costCenter.Sum(p => p.Tax2TypeValue) * -1,
                        EqDebit = invoice.Tax2Type.EffectOnSalesInvoice >= 0 ? default(double?) :
                            (double?)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax2TypeValue)) * -1,

                        CurrencyCode = invoice.CurrencyCode,
                        ExchangeRate = (double)invoice.ExchangeRate,
                        JournalDescription = $"{invoice.Tax2Type.Name} - {invoice.Tax2Type.TaxRate * 100}%",
                        JournalArabicDescription = $"{invoice.Tax2Type.Arabic_Name} - {invoice.Tax2Type.TaxRate * 100}%",
                    });
                }

                //invoice tax 3
                if (invoice.Tax3Type is not null)
                {
                    // Same sign rule, applied to the third slot's values for this cost center.
                    journalHeader.JournalFooters.Add(new JournalFooter
                    {
                        CostCenterChartCode1 = costCenter.Key,
                        AccountsChartCode = invoice.Tax3Type.AccountsChartCode,
                        Credit = invoice.Tax3Type.EffectOnSalesInvoice <= 0 ? default(double?) :
                            (double?)costCenter.Sum(p => p.Tax3TypeValue),
                        EqCredit = invoice.Tax3Type.EffectOnSalesInvoice <= 0 ? default(double?) :
                            (double?)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax3TypeValue)),

                        Debit = invoice.Tax3Type.EffectOnSalesInvoice >= 0 ? default(double?) :
                            (double?)costCenter.Sum(p => p.Tax3TypeValue) * -1,
                        EqDebit = invoice.Tax3Type.EffectOnSalesInvoice >= 0 ? default(double?) :
                            (double?)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax3TypeValue)) * -1,

                        CurrencyCode = invoice.CurrencyCode,
                        ExchangeRate = (double)invoice.ExchangeRate,
                        JournalDescription = $"{invoice.Tax3Type.Name} - {invoice.Tax3Type.TaxRate * 100}%",
                        JournalArabicDescription = $"{invoice.Tax3Type.Arabic_Name} - {invoice.Tax3Type.TaxRate * 100}%",
                    });
                }

                //invoice tax 4
                if (invoice.Tax4Type is not null)
                {
                    // Same sign rule, applied to the fourth slot's values for this cost center.
                    journalHeader.JournalFooters.Add(new JournalFooter
                    {
                        CostCenterChartCode1 = costCenter.Key,
                        AccountsChartCode = invoice.Tax4Type.AccountsChartCode,
                        Credit = invoice.Tax4Type.EffectOnSalesInvoice <= 0 ? default(double?) :
                            (double?)costCenter.Sum(p => p.Tax4TypeValue),
                        EqCredit = invoice.Tax4Type.EffectOnSalesInvoice <= 0 ? default(double?) :
                            (double?)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax4TypeValue)),

                        Debit = invoice.Tax4Type.EffectOnSalesInvoice >= 0 ? default(double?) :
                            (double?)costCenter.Sum(p => p.Tax4TypeValue) * -1,
                        EqDebit = invoice.Tax4Type.EffectOnSalesInvoice >= 0 ? default(double?) :
                            (double?)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax4TypeValue)) * -1,

                        CurrencyCode = invoice.CurrencyCode,
                        ExchangeRate = (double)invoice.ExchangeRate,
                        JournalDescription = $"{invoice.Tax4Type.Name} - {invoice.Tax4Type.TaxRate * 100}%",
                        JournalArabicDescription = $"{invoice.Tax4Type.Arabic_Name} - {invoice.Tax4Type.TaxRate * 100}%",
                    });
                }

                //invoice tax 5
                if (invoice.Tax5Type is not null)
                {
                    // Same sign rule, applied to the fifth slot's values for this cost center.
                    journalHeader.JournalFooters.Add(new JournalFooter
                    {
                        CostCenterChartCode1 = costCenter.Key,
                        AccountsChartCode = invoice.Tax5Type.AccountsChartCode,
                        Credit = invoice.Tax5Type.EffectOnSalesInvoice <= 0 ? default(double?) :
                            (double?)costCenter.Sum(p => p.Tax5TypeValue),
                        EqCredit = invoice.Tax5Type.EffectOnSalesInvoice <= 0 ? default(double?) :
                            (double?)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax5TypeValue)),

                        Debit = invoice.Tax5Type.EffectOnSalesInvoice >= 0 ? default(double?) :
                            (double?)costCenter.Sum(p => p.Tax5TypeValue) * -1,
                        EqDebit = invoice.Tax5Type.EffectOnSalesInvoice >= 0 ? default(double?) :
                            (double?)(invoice.ExchangeRate * costCenter.Sum(p => p.Tax5TypeValue)) * -1,

                        CurrencyCode = invoice.CurrencyCode,
                        ExchangeRate = (double)invoice.ExchangeRate,
                        JournalDescription = $"{invoice.Tax5Type.Name} - {invoice.Tax5Type.TaxRate * 100}%",
                        JournalArabicDescription = $"{invoice.Tax5Type.Arabic_Name} - {invoice.Tax5Type.TaxRate * 100}%",
                    });
                }
            });

            //invoice discount
            if (invoice.InvoiceDiscountValue > 0)
            {
                // The invoice discount is a single debit to the account bound in sales settings,
                // under the invoice's own cost center. The check at the top ensures that this
                // account exists whenever a discount is present.
                journalHeader.JournalFooters.Add(new JournalFooter()
                {
                    AccountsChartCode = salesSettings.InvoiceDiscountAccountsChartCode.GetValueOrDefault(),
                    CostCenterChartCode1 = invoice.CostCenterChartCode,
                    Debit = (double)(invoice.InvoiceDiscountValue),
                    EqDebit = (double)(invoice.ExchangeRate * invoice.InvoiceDiscountValue),
                    CurrencyCode = invoice.CurrencyCode,
                    ExchangeRate = (double)invoice.ExchangeRate,
                    JournalDescription = "Invoice Discount",
                    JournalArabicDescription = "خصم الفاتورة"
                });
            }

            //customer
            journalHeader.JournalFooters.Add(new JournalFooter()
            {
                AccountsChartCode = person.AccountsChartCode ?? person.PersonGroup.AccountsChartCode.GetValueOrDefault(),
                CostCenterChartCode1 = invoice.CostCenterChartCode,
                AccountsChartCategoryCode = 2,
                CustomerCode = invoice.CustomerCode,
                Debit = journalHeader.JournalFooters.Sum(p => p.Credit.GetValueOrDefault()) - (journalHeader.JournalFooters.Sum(p => p.Debit.GetValueOrDefault())),
                EqDebit = (double)invoice.ExchangeRate * (journalHeader.JournalFooters.Sum(p => p.Credit.GetValueOrDefault()) - (journalHeader.JournalFooters.Sum(p => p.Debit.GetValueOrDefault()))),

                CurrencyCode = invoice.CurrencyCode,
                ExchangeRate = (double)invoice.ExchangeRate,
                JournalDescription = (person.Name ?? ""),
                JournalArabicDescription = (person.Arabic_Name ?? ""),
            });


            // The customer row added above debits the credits minus the debits of all earlier
            // rows, so the journal balances in the transaction currency: credits of 180 and 28
            // with a discount debit of 10 give a customer debit of 198. That row uses the
            // customer's own account or, when it is unset, the person group's account. The Eq
            // totals are then summed over every row.
            journalHeader.EqTotalCredit = journalHeader.JournalFooters.Sum(p => p.EqCredit.GetValueOrDefault());
            journalHeader.EqTotalDebit = journalHeader.JournalFooters.Sum(p => p.EqDebit.GetValueOrDefault());

            var linenumber = 1;
            // Line numbers run from 1 in the order the rows were added: line credits, taxes by
            // cost center, the discount, then the customer.
            journalHeader.JournalFooters.ToList().ForEach(p => { p.LineNumber = linenumber++; });


            #endregion

            // Returned as a one-item list that links the journal to the invoice, posted on the
            // invoice date; the caller attaches or saves it.
            return new List<SalesInvoiceJournalHeader>
            {
                new SalesInvoiceJournalHeader
                {
                    JournalHeader = journalHeader,
                    PostingDate = invoice.SalesInvoiceDate,
                    SalesInvoiceCode = invoice.SalesInvoiceCode
                }
            };
        }

        /// <summary>
        /// Deletes an invoice only when it has no journals or all of its journals are cancelled; an
        /// unknown code throws NotExistData.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var model = _unitOfWork.SalesInvoiceRepo.GetById(id)
                        ?? throw new CustomException(INVCommonRes.NotExistData);

            if (model.SalesInvoiceJournalHeaders.Count > 0 &&
                model.SalesInvoiceJournalHeaders.Any(p => p.JournalHeader.JournalStatus != (int)JournalStatusEnum.Cancelled))
            {
                throw new CustomException(SALCommonRes.SalesInvoiceRelatedToUnCancelledJournalHeader);
            }

            _unitOfWork.SalesInvoiceRepo.Remove(model);
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Prepares an invoice for entry or saving. A new invoice (no code) gets the next serial
        /// and, when none is given, an exchange rate of 1. Tax slots and sales settings are filled
        /// in both cases.
        /// </summary>
        public SalesInvoiceDto InitializeSalesInvoice(SalesInvoiceDto model = null)
        {
            // Called without an argument, it prepares a blank invoice.
            model ??= new SalesInvoiceDto();

            if (!model.SalesInvoiceCode.HasValue)
            {
                var serial = GetSalesInvoiceSerial();
                model.SalesInvoiceSerial = serial;
                if (model.ExchangeRate <= 0) model.ExchangeRate = 1;
            }

            // Only visible tax types marked for sales invoices are offered, in the order the query
            // returns them. Slot n is filled only when at least n such types exist and
            // TaxColumnsCountInSalesInvoice is at least n: three types with a setting of 2 fill
            // slots 1 and 2. Slots left unfilled keep whatever the model already held.
            var taxTypes = _unitOfWork.TaxesTypeRepo.GetAllQueryable()
                .Where(p => p.IsVisible
                        && p.IsShownInSalesInvoice)
                .ToList();

            var taxTypesForSalesModels = _mapper.Map<List<TaxesTypeListDto>>(taxTypes);
            taxTypesForSalesModels.ForEach(p => p.FillNames());

            var salesSettings = _unitOfWork.CommonRepo.GetSalesSettings();

            if (taxTypesForSalesModels.Count >= 1 && salesSettings.TaxColumnsCountInSalesInvoice >= 1)
            {
                model.Tax1Type = taxTypesForSalesModels[0];
            }

            if (taxTypesForSalesModels.Count >= 2 && salesSettings.TaxColumnsCountInSalesInvoice >= 2)
            {
                model.Tax2Type = taxTypesForSalesModels[1];
            }

            if (taxTypesForSalesModels.Count >= 3 && salesSettings.TaxColumnsCountInSalesInvoice >= 3)
            {
                model.Tax3Type = taxTypesForSalesModels[2];
            }

            if (taxTypesForSalesModels.Count >= 4 && salesSettings.TaxColumnsCountInSalesInvoice >= 4)
            {
                model.Tax4Type = taxTypesForSalesModels[3];
            }

            if (taxTypesForSalesModels.Count >= 5 && salesSettings.TaxColumnsCountInSalesInvoice >= 5)
            {
                model.Tax5Type = taxTypesForSalesModels[4];
            }

            model.SalesSetting = _mapper.Map<SalesSettingDto>(salesSettings);

            return model;
        }

        /// <summary>
        /// Turns a sales order's lines into invoice lines with item, unit, quantity and unit price;
        /// item and unit names follow the current language. An unknown order yields an empty list,
        /// which in Save leaves the invoice with no lines.
        /// </summary>
        public List<SalesInvoiceDetailDto> GetOrderDetailsAsInvoiceDetails(int salesOrderCode)
        {
            var salesSettings = _unitOfWork.CommonRepo.GetSalesSettings();

            var model = _unitOfWork.SalesOrderRepo.GetById(salesOrderCode);
            if (model is null)
            {
                return new List<SalesInvoiceDetailDto>();
            }

            var dto = model.SalesOrderDetails.Select(p => new SalesInvoiceDetailDto()
            {
                ItemCardCode = p.ItemCardCode,
                ItemUnitCode = p.ItemUnitCode,
                ItemCardName = HeaderDataProperties.IsCurrentLanguageArabic ?
                                        p.ItemCard.Arabic_Name : p.ItemCard.Name,
                ItemUnitName = HeaderDataProperties.IsCurrentLanguageArabic ?
                                        p.ItemCard.ItemCardUnit.FirstOrDefault(x => x.ItemUnitCode == p.ItemUnitCode)
                                            .ItemUnit.Arabic_Name :
                                        p.ItemCard.ItemCardUnit.FirstOrDefault(x => x.ItemUnitCode == p.ItemUnitCode).ItemUnit.Name,
                Quantity = p.Quantity,
                UnitPrice = p.UnitPrice
            }).ToList();

            // Taxes are set here from the ordered quantity; Save runs FillTaxesTypesValues again
            // on these lines after any quantity change.
            FillTaxesTypesValues(dto);

            dto.ForEach(p =>
            {
                // When stock has to be dispatched before invoicing, each line's quantity becomes
                // the total dispatched for this order and item across all its store transactions,
                // queried once per line. Dispatches of 3 and 2 give 5, and several lines with the
                // same item each receive that full total.
                if (salesSettings.IsDisbursementPermissionBeforeInvoice)
                {
                    var storeTransactionMasters = _unitOfWork.StoreTransactionRepo.GetAsQueryable()
                        .Where(p => p.SalesOrderCode == salesOrderCode).ToList();

                    var quantity = storeTransactionMasters
                        .SelectMany(x => x.StoreTransactionDetails)
                        .Where(x => x.ItemCode == p.ItemCardCode).Sum(x => x.Quantity);

                    p.Quantity = (decimal)quantity;
                }
                // TotalPrice is the pre-tax amount at the current quantity plus the tax values
                // already on the line.
                var totalPriceWithoutTaxes = p.UnitPriceAfterDiscount * p.Quantity;
                p.TotalPrice = totalPriceWithoutTaxes + p.Tax1TypeValue + p.Tax2TypeValue
                    + p.Tax3TypeValue + p.Tax4TypeValue + p.Tax5TypeValue;
            });

            return dto;
        }

        /// <summary>
        /// Sets all five tax slots on every line from one configuration, so all lines carry
        /// identical tax types; Save relies on this when it copies the first line's codes to the
        /// header. Each tax value is UnitPriceAfterDiscount × Quantity × TaxRate ×
        /// EffectOnSalesInvoice: 100 × 2 × 0.14 × 1 gives 28, or -28 when the effect is -1.
        /// </summary>
        private void FillTaxesTypesValues(List<SalesInvoiceDetailDto> details)
        {
            var taxTypes = _unitOfWork.TaxesTypeRepo.GetAllQueryable()
                .Where(p => p.IsVisible
                        && p.IsShownInSalesInvoice)
                .ToList();

            var taxTypesForSalesModels = _mapper.Map<List<TaxesTypeListDto>>(taxTypes);
            taxTypesForSalesModels.ForEach(p => p.FillNames());

            var salesSettings = _unitOfWork.CommonRepo.GetSalesSettings();

            // A slot is active only when the configured type exists and the column setting reaches
            // that slot, the same rule InitializeSalesInvoice uses.
            var validateTax1Type = taxTypesForSalesModels.Count >= 1 && salesSettings.TaxColumnsCountInSalesInvoice >= 1;
            var validateTax2Type = taxTypesForSalesModels.Count >= 2 && salesSettings.TaxColumnsCountInSalesInvoice >= 2;
            var validateTax3Type = taxTypesForSalesModels.Count >= 3 && salesSettings.TaxColumnsCountInSalesInvoice >= 3;
            var validateTax4Type = taxTypesForSalesModels.Count >= 4 && salesSettings.TaxColumnsCountInSalesInvoice >= 4;
            var validateTax5Type = taxTypesForSalesModels.Count >= 5 && salesSettings.TaxColumnsCountInSalesInvoice >= 5;

            details.ForEach(detail =>
            {
                // An inactive first slot gets code 0 and rate 0, while inactive slots 2 to 5 get a
                // null code.
                detail.Tax1Type = validateTax1Type ? taxTypesForSalesModels[0] : null;
                detail.Tax1TypeCode = validateTax1Type ? (taxTypesForSalesModels[0].TaxesTypeCode ?? 0) : 0;
                detail.Tax1TypeRate = validateTax1Type ? (decimal)taxTypesForSalesModels[0].TaxRate : 0;
                detail.Tax1TypeValue = validateTax1Type ? detail.UnitPriceAfterDiscount * detail.Quantity * (decimal)taxTypesForSalesModels[0].TaxRate
                    * (decimal)taxTypesForSalesModels[0].EffectOnSalesInvoice : 0;

                detail.Tax2Type = validateTax2Type ? taxTypesForSalesModels[1] : null;
                detail.Tax2TypeCode = validateTax2Type ? (taxTypesForSalesModels[1].TaxesTypeCode ?? 0) : default(int?);
                detail.Tax2TypeRate = validateTax2Type ? (decimal)taxTypesForSalesModels[1].TaxRate : default;
                detail.Tax2TypeValue = validateTax2Type ? detail.UnitPriceAfterDiscount * detail.Quantity * (decimal)taxTypesForSalesModels[1].TaxRate
                    * (decimal)taxTypesForSalesModels[1].EffectOnSalesInvoice : default;

                detail.Tax3Type = validateTax3Type ? taxTypesForSalesModels[2] : null;
                detail.Tax3TypeCode = validateTax3Type ? (taxTypesForSalesModels[2].TaxesTypeCode ?? 0) : default(int?);
                detail.Tax3TypeRate = validateTax3Type ? (decimal)taxTypesForSalesModels[2].TaxRate : default;
                detail.Tax3TypeValue = validateTax3Type ? detail.UnitPriceAfterDiscount * detail.Quantity * (decimal)taxTypesForSalesModels[2].TaxRate
                    * (decimal)taxTypesForSalesModels[2].EffectOnSalesInvoice : default;

                detail.Tax4Type = validateTax4Type ? taxTypesForSalesModels[3] : null;
                detail.Tax4TypeCode = validateTax4Type ? (taxTypesForSalesModels[3].TaxesTypeCode ?? 0) : default(int?);
                detail.Tax4TypeRate = validateTax4Type ? (decimal)taxTypesForSalesModels[3].TaxRate : default;
                detail.Tax4TypeValue = validateTax4Type ? detail.UnitPriceAfterDiscount * detail.Quantity * (decimal)taxTypesForSalesModels[3].TaxRate
                    * (decimal)taxTypesForSalesModels[3].EffectOnSalesInvoice : default;

                detail.Tax5Type = validateTax5Type ? taxTypesForSalesModels[4] : null;
                detail.Tax5TypeCode = validateTax5Type ? (taxTypesForSalesModels[4].TaxesTypeCode ?? 0) : default(int?);
                detail.Tax5TypeRate = validateTax5Type ? (decimal)taxTypesForSalesModels[4].TaxRate : default;
                detail.Tax5TypeValue = validateTax5Type ? detail.UnitPriceAfterDiscount * detail.Quantity * (decimal)taxTypesForSalesModels[4].TaxRate
                    * (decimal)taxTypesForSalesModels[4].EffectOnSalesInvoice : default;

                var totalPriceWithoutTaxes = detail.UnitPriceAfterDiscount * detail.Quantity;

                // TotalPrice adds every tax value to the pre-tax amount, so a tax with negative
                // effect lowers it: 200 + 28 - 6 gives 222.
                detail.TotalPrice = totalPriceWithoutTaxes + detail.Tax1TypeValue + detail.Tax2TypeValue
                    + detail.Tax3TypeValue + detail.Tax4TypeValue + detail.Tax5TypeValue;
            });
        }

        /// <summary>
        /// Changes an invoice's status through the repository and commits. A draft must first pass
        /// the approval checks of ValidateBeforeSave, run on a copy marked as approved. An invoice
        /// that is not a draft is refused when any journal of its linked cash transactions is not
        /// cancelled. No status value is passed to SetStatus; it receives only the code, the
        /// modifier and the time.
        /// </summary>
        public int ChangeInvoiceStatus(SalesInvoiceDto model)
        {
            var salesInvoiceCode = model.SalesInvoiceCode.GetValueOrDefault();

            var dbEntity = _unitOfWork.SalesInvoiceRepo.GetById(salesInvoiceCode);
            var modelDb = _mapper.Map<SalesInvoiceDto>(dbEntity);

            if (dbEntity.Status == 0) // draft
            {
                modelDb.Status = 1; //approved
                // The copy already has a code, so no new serial is drawn; only the checks that
                // depend on status apply.
                ValidateBeforeSave(modelDb);
            }
            else if (dbEntity.CashTransactionInvoiceReturns.Count > 0)
            {
                //validate unCancelled journals for related cash transactions
                if (dbEntity.CashTransactionInvoiceReturns.Select(p => p.CashTransaction)
                    .SelectMany(p => p.CashTransactionJournalHeaders)
                    .Any(p => p.JournalHeader.JournalStatus != (int)JournalStatusEnum.Cancelled))
                {
                    throw new CustomException(SALCommonRes.SalesInvoiceCashTransactionsRelatedToUnCancelledJournalHeader);
                }
            }


            _unitOfWork.SalesInvoiceRepo.SetStatus(salesInvoiceCode, model.Audit.ModifiedBy.GetValueOrDefault(),
                model.Audit.ModificationDate.GetValueOrDefault());

            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Posts a new journal for an invoice that is already approved, for example after its
        /// earlier journal was cancelled; every existing journal must be cancelled first.
        /// </summary>
        public int SaveInvoiceJournalHeader(SalesInvoiceDto model)
        {
            var salesInvoiceCode = model.SalesInvoiceCode.GetValueOrDefault();
            var dbEntity = _unitOfWork.SalesInvoiceRepo.GetById(salesInvoiceCode)
                           ?? throw new CustomException(INVCommonRes.NotExistData);

            if (dbEntity.Status != 1)
                throw new CustomException(SALCommonRes.SalesInvoiceNotApproved);

            if (dbEntity.SalesInvoiceJournalHeaders.Any(p => p.JournalHeader.JournalStatus != (int)JournalStatusEnum.Cancelled))
                throw new CustomException(SALCommonRes.SalesInvoiceRelatedToUnCancelledJournalHeader);

            dbEntity.SalesInvoiceJournalHeaders = null;

            var returnModels = GenerateJournalHeaderForSalesInvoice(dbEntity);

            _unitOfWork.SalesInvoiceRepo.SaveInvoiceJournalHeader(returnModels);

            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Cancels the invoice's latest journal, which ValidationJournalHeadersBeforeAction chooses
        /// and checks, stamping it with the caller's modifier and time.
        /// </summary>
        public int CancelInvoiceJournalHeader(SalesInvoiceDto model)
        {
            var salesInvoiceCode = model.SalesInvoiceCode.GetValueOrDefault();
            var entity = _unitOfWork.SalesInvoiceRepo.GetById(salesInvoiceCode)
                         ?? throw new CustomException(INVCommonRes.NotExistData);

            var journalHeader = ValidationJournalHeadersBeforeAction(entity);

            _unitOfWork.JournalHeaderRepo.SetStatus(journalHeader.JournalHeaderCode, JournalStatusEnum.Cancelled,
                model.Audit.ModifiedBy.GetValueOrDefault(),
                model.Audit.ModificationDate.GetValueOrDefault());

            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Delegates to the inherited lookup with its flag set to true.
        /// </summary>
        public List<CashTransactionInvoiceReturnDto> GetCustomerUnPaidInvoices(int cashTransactionCode)
        {
            return GetCustomerUnPaidSalesInvoices(cashTransactionCode, true);
        }


        /// <summary>
        /// Takes the link with the highest JournalHeaderCode as the active journal: of links 40 and
        /// 52, 52 is checked. The action stops when there is no link, when the journal is approved
        /// (status 1) or when its status is negative; a status of 0 passes.
        /// </summary>
        private static SalesInvoiceJournalHeader ValidationJournalHeadersBeforeAction(SalesInvoice invoice)
        {
            var activeJournalHeader =
                invoice.SalesInvoiceJournalHeaders.OrderByDescending(p => p.JournalHeaderCode).FirstOrDefault();

            if (activeJournalHeader is null)
                throw new CustomException(SALCommonRes.SalesInvoiceJournalHeaderCreateFirst);

            if (activeJournalHeader.JournalHeader.JournalStatus == 1)
                throw new CustomException(SALCommonRes.SalesInvoiceJournalHeaderWasApproved);

            if (activeJournalHeader.JournalHeader.JournalStatus < 0)
                throw new CustomException(SALCommonRes.SalesInvoiceJournalHeaderNoToCancel);

            return activeJournalHeader;
        }
    }
}

/*
 * Handles store transaction documents, which move items in or out of stores. The service reads and
 * lists them, saves, approves and removes them, and computes item balances, weighted average costs
 * and stock alarms from stored lines. Save checks quantities against any linked order or invoice.
 * PrepareStoreTransactionDetails then sets status, store and indicator (+1 in, -1 out) on each
 * line and checks stock for issues, transfers and operations. For journal-making types,
 * SyncJournal lines are attached to the entity before the unit of work commits. Approval re-checks
 * stock and builds journals from the stored document. Balances add Indicator × Quantity in the
 * item's default unit, scaled by each unit's Factor.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.INV;
using DAL.ERP;

using DAL.ERP.Entities;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.SAL;
using DAL.ERP.Model;
using Models.ERP.Common;
using Models.ERP.INV;
using Models.ERP.PUR;
using Models.ERP.SAL;
using Resource = Models.ERP.Resource;
using SharedKernel.ERP;
using SST.Exceptions;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.ERP.AppServices.INV
{
    /// <summary>
    /// Keeps no state of its own beyond the injected unit of work and mapper and the LogData that
    /// callers assign before writing.
    /// </summary>
    public class StoreTransactionAppService : IStoreTransactionAppService, ILogData
    {
        /// <summary>
        /// Save, Remove and SaveStoreTransactionSignature copy this onto the unit of work before
        /// changing anything, so it must be set before those calls.
        /// </summary>
        public LogData LogData { get; set; }
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public StoreTransactionAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        ///  بيانات حركة المخزن بالكود
        /// </summary>
        /// <returns></returns>
        public StoreTransactionMasterDto GetById(int id)
        {
            // An unknown id raises CustomException instead of returning null.
            var entity = _unitOfWork.StoreTransactionRepo.GetById(id) ?? throw new CustomException(Resource.INVCommonRes.StoreTransactionNotExist);
            var result = _mapper.Map<StoreTransactionMasterDto>(entity);
            // Each mapped line gets its Item summary from the entity line that has the same
            // StoreTransactionDetailCode, mapped to ItemCardListDto.
            result.StoreTransactionDetails!.ForEach(p =>
            {
                p.Item = _mapper.Map<ItemCardListDto>(entity.StoreTransactionDetails.FirstOrDefault(x => x.StoreTransactionDetailCode == p.StoreTransactionDetailCode)!.Item);
            });

            // A document linked to a purchases order is returned as one balance row per order line
            // instead of its own lines. Each row holds the order quantity, the total received on
            // the order, and this document's quantity and price.
            if (result.PurchasesOrderCode is not null)
            {
                var storeTransactionsBalanceByPurchasesOrders = GetStoreTransactionsBalanceByPurchasesOrderCode(result.PurchasesOrderCode.GetValueOrDefault());
                storeTransactionsBalanceByPurchasesOrders.ForEach(p =>
                {
                    // Lines are matched by ItemCode, so only the first line for an item is used,
                    // and an order item missing from this document gets 0.
                    p.Quantity = (decimal?)result.StoreTransactionDetails?.FirstOrDefault(x => x.ItemCode == p.ItemCode)?.Quantity ?? default;
                    // ReceivingQuantity is the total over the order's store transactions; removing
                    // this document's share leaves what others received. Example: 80 received in
                    // total with 30 here leaves 50.
                    p.ReceivingQuantity -= p.Quantity;
                    p.UnitPrice = (decimal?)result.StoreTransactionDetails?.FirstOrDefault(x => x.ItemCode == p.ItemCode)?.UnitPrice ?? default;
                });
                result.StoreTransactionsBalanceByPurchasesOrders = storeTransactionsBalanceByPurchasesOrders;
                // With the lines cleared, the caller sees only the balance rows for an
                // order-linked document.
                result.StoreTransactionDetails = null;
            }
            else if (result.SalesOrderCode is not null)
            {
                // The same reshaping for a sales order, reached only when no purchases order is
                // set, so a purchases order takes precedence.
                var storeTransactionsBalanceBySalesOrders = GetStoreTransactionsBalanceBySalesOrderCode(result.SalesOrderCode.GetValueOrDefault());
                storeTransactionsBalanceBySalesOrders.ForEach(p =>
                {
                    p.Quantity = (decimal?)result.StoreTransactionDetails?.FirstOrDefault(x => x.ItemCode == p.ItemCode)?.Quantity ?? default;
                    p.ReceivingQuantity -= p.Quantity;
                    p.UnitPrice = (decimal?)result.StoreTransactionDetails?.FirstOrDefault(x => x.ItemCode == p.ItemCode)?.UnitPrice ?? default;
                });
                result.StoreTransactionsBalanceBySalesOrders = storeTransactionsBalanceBySalesOrders;
                result.StoreTransactionDetails = null;
            }


            return result;
        }

        /// <summary>
        /// إرجاع الرقم الرقم التسلسلي للمخز
        /// </summary>
        /// <param name="storeCode">كود المخزن</param>
        /// <param name="transactionTypeCode">كود نوع الحركة</param>
        /// <returns></returns>
        public int GetSerialNo(int storeCode, int transactionTypeCode)
        {
            // The serial is kept per store and per transaction type, and the repository computes
            // it.
            return _unitOfWork.StoreTransactionRepo.GetSerialNo(storeCode, transactionTypeCode);
        }

        /// <summary>
        /// GetItemWeighted
        /// </summary>
        /// <param name="transactionDate">تاريخ الحركة</param>
        /// <param name="itemCode">كود الصنف</param>
        /// <param name="storeCode">كود المخزن</param>
        /// <param name="itemUnit"> كود وحدة الصنف</param>
        /// <returns></returns>
        public double GetItemWeightedAverageCost(DateTime transactionDate, int itemCode, int storeCode, int itemUnit)
        {
            // The stored cost is multiplied by the chosen unit's Factor unless that unit is the
            // default. Example: a cost of 2.5 per default unit with a box Factor of 12 gives 30
            // per box.
            var itemCost = _unitOfWork.StoreItemWeightedAverageCostRepo.GetItemWeightedAverageCost(itemCode, storeCode, transactionDate);
            var itemUnitResult = _unitOfWork.ItemCardRepo.GetItemCardUnit(itemCode, itemUnit);
            if (itemUnitResult.IsDefault) { return itemCost; }
            else
            {
                itemCost *= itemUnitResult.Factor;
                return itemCost;
            }
        }

        /// <summary>
        /// جميع حركات المخزن لكل الاصناف
        /// </summary>
        public List<StoreTransactionMasterDto> GetAll()
        {
            // An empty table raises CustomException rather than returning an empty list, and the
            // listing methods below behave the same way.
            var entity = _unitOfWork.StoreTransactionRepo.GetAll();
            if (!entity.Any()) { throw new CustomException(Resource.INVCommonRes.StoreTransactionNotExist); }
            return _mapper.Map<List<StoreTransactionMasterDto>>(entity);
        }

        /// <summary>
        /// Same contract as GetAll, but the rows come from the repository's
        /// GetAllTransactionWithOutRequest query.
        /// </summary>
        public List<StoreTransactionMasterDto> GetAllTransactionWithOutRequest()
        {
            var entity = _unitOfWork.StoreTransactionRepo.GetAllTransactionWithOutRequest();
            if (!entity.Any()) { throw new CustomException(Resource.INVCommonRes.StoreTransactionNotExist); }
            return _mapper.Map<List<StoreTransactionMasterDto>>(entity);
        }

        /// <summary>
        ///  GetAll Documents with Pageing
        /// </summary>
        /// <returns></returns>
        public PagingResult<StoreTransactionMasterDto> GetAll(SearchStoreTransactionModel search)
        {
            // Only the current page's Items are tested, so asking for a page past the last one
            // also throws.
            var entity = _unitOfWork.StoreTransactionRepo.GetPaged(search);
            if (!entity.Items.Any()) { throw new CustomException(Resource.INVCommonRes.StoreTransactionNotExist); }

            return _mapper.Map<PagingResult<StoreTransactionMasterDto>>(entity);
        }

        /// <summary>
        /// Unpaged search: an empty result throws, as it does in the other listing methods.
        /// </summary>
        public List<StoreTransactionMasterDto> GetSearch(SearchStoreTransactionModel search)
        {
            var entity = _unitOfWork.StoreTransactionRepo.GetSearch(search);
            if (!entity.Any()) { throw new CustomException(Resource.INVCommonRes.StoreTransactionNotExist); }
            return _mapper.Map<List<StoreTransactionMasterDto>>(entity);
        }

        /// <summary>
        /// الحصول علي رصيد الصنف في مخزن معين 
        /// </summary>
        /// <param name="transactionDate">تاريخ العملية</param>
        /// <param name="expireDate">تاريخ الانتهاء</param>
        /// <param name="itemCode">كود الصنف</param>
        /// <param name="itemUnit">كود وحدة الصنف</param>
        /// <param name="storeCode">كود المخزن</param>
        /// <returns></returns>
        public double GetItemBalance(DateTime transactionDate, DateTime? expireDate, int itemCode, int itemUnit, int storeCode)
        {
            // The private overload takes storeCode before itemUnit, so the arguments are swapped
            // here on purpose. No start date and no excluded document are passed.
            return GetItemBalance(null, transactionDate, expireDate, itemCode, storeCode, itemUnit);
        }

        /// <summary>
        /// الحصول علي تواريخ الصلاحيات المتاحة للصنف في مخزن معين 
        /// </summary>
        /// <param name="transactionDate">تاريخ العملية</param>        
        /// <param name="itemCode">كود الصنف</param>                
        /// <param name="storeCode">كود المخزن</param>
        /// <returns></returns>
        public List<DateTime> GetItemAvailableExpireDates(DateTime transactionDate, int itemCode, int storeCode)
        {
            // Reads the item's transactions in the store up to the date without an expiry filter.
            // The approved lines and pending issue lines are then grouped by ExpireDate.
            var itemTransactions = _unitOfWork.StoreTransactionRepo.GetItemTransactions(null, transactionDate, null, itemCode, storeCode);
            var itemTransactionDetails = GetStoreTransactionDetail(_mapper.Map<List<StoreTransactionMaster>>(itemTransactions));
            var transactionDetailsGroupByExpireDate = itemTransactionDetails.GroupBy(x => x.ExpireDate).ToList();
            List<DateTime> expireDateList = [];

            transactionDetailsGroupByExpireDate.ForEach(p =>
            {
                // Each expiry group's balance is taken in default units (itemUnit null), and only
                // dates with a positive balance are returned. For an item with HaveExpireDate, the
                // null-date group returns -1 and is left out.
                var balance = GetItemBalance(null, transactionDate, p.Key, itemCode, storeCode, null);
                if (balance > 0)
                {
                    expireDateList.Add(p.Key.GetValueOrDefault());
                }
            });

            return expireDateList;
        }

        /// <summary>
        /// Save StoreTransactionSignatureDto Document
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int SaveStoreTransactionSignature(StoreTransactionSignatureDto model)
        {
            // Logging data must reach the unit of work before the load and update so the change is
            // attributed.
            _unitOfWork.LogData = LogData;
            var entity = _unitOfWork.StoreTransactionRepo.GetById(model.StoreTransactionMasterCode) ?? throw new CustomException(Resource.INVCommonRes.StoreTransactionNotExist);

            // Only approval (status 1) re-checks stock; any other status is just recorded on the
            // document.
            if (model.TransactionStatus == 1)
            {
                ValidateBalanceBeforeSignature(entity);
            }

            // The update carries only status fields plus the type and store codes taken from the
            // stored document. The repository receives both the stored entity and this one.
            var modelEntityUpdateStatus = new StoreTransactionMaster
            {
                StoreTransactionMasterCode = model.StoreTransactionMasterCode,
                TransactionStatus = model.TransactionStatus,
                TransactionStatusBy = model.TransactionStatusBy,
                TransactionStatusDate = model.TransactionStatusDate,
                TransactionStatusComment = model.TransactionStatusComment,
                TransactionTypeCode = entity.TransactionTypeCode,
                TransactionStoreCode = entity.TransactionStoreCode
            };

            // Journals are built only on approval and attach to modelEntityUpdateStatus, so they
            // are saved together with the status change.
            if (model.TransactionStatus == 1)
                GenerateSyncJournal(modelEntityUpdateStatus);

            _unitOfWork.StoreTransactionRepo.SaveStoreTransactionSignature(entity, modelEntityUpdateStatus);
            // Returns whatever Commit returns.
            return _unitOfWork.Commit();
        }
        /// <summary>
        /// Save Document
        /// </summary>
        /// <param name="model"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Save(StoreTransactionMasterDto model, int id = 0)
        {
            // Set first so that all changes made during this save carry the caller's logging data.
            _unitOfWork.LogData = LogData;
            // Transaction type 2 is checked against its purchases order or invoice and type 3
            // against its sales order or invoice. These checks run before the lines are prepared,
            // on the quantities as entered.
            if (model.TransactionTypeCode == 2)
            {
                ValidateStoreTransactionDetailsForPurchases(model);
            }
            if (model.TransactionTypeCode == 3)
            {
                ValidateStoreTransactionDetailsForSales(model);
            }
            // The transaction type controls preparation: whether repeated items are allowed,
            // whether approval is needed, and how indicators and stores are set.
            var transactionType = _unitOfWork.TransactionTypeRepo.GetById(model.TransactionTypeCode);
            // Preparation changes the model in place: it drops zero lines, sets status, store and
            // indicator, and may double the lines. It runs before mapping so the entity gets the
            // prepared lines and the checks run on them.
            PrepareStoreTransactionDetails(model, transactionType);
            var entity = _mapper.Map<StoreTransactionMasterDto, StoreTransactionMaster>(model);

            //new item
            if (id == 0)
            {
                // For a new document, journals are built from the mapped lines before Add, so they
                // are saved in the same commit.
                if (transactionType.IsMakeJournalEntry && model.TransactionTypeCode != 8) { GenerateSyncJournal(entity); }
                _unitOfWork.StoreTransactionRepo.Add(entity);
            }
            else
            {
                // Only a pending document (status 0) may be edited. A document of a type that
                // needs no approval is saved with status 1 and so can never be edited afterwards.
                var oldEntity = _unitOfWork.StoreTransactionRepo.GetById(id) ?? throw new CustomException(Resource.INVCommonRes.StoreTransactionNotExist); ;
                if (oldEntity.TransactionStatus != 0)
                {
                    throw new CustomException(Resource.INVCommonRes.StoreTransactionCanNotModified);
                }

                // The id argument wins over any code already in the model.
                entity.StoreTransactionMasterCode = id;
                // Edit copies the new values onto the stored row, so its old date is kept first.
                var oldTransactionDate = oldEntity.TransactionDate;
                if (transactionType.IsMakeJournalEntry && model.TransactionTypeCode != 8) { GenerateSyncJournal(entity); }
                _unitOfWork.StoreTransactionRepo.Edit(entity);
                // After the edit, the model returned to the caller holds the earlier of the new
                // and stored dates. Example: stored on the 10th and edited to the 15th gives the
                // 10th.
                model.TransactionDate = DateTime.Compare(model.TransactionDate, oldTransactionDate) <= 0 ? model.TransactionDate : oldTransactionDate;
            }
            // The entity's key, generated on insert, is copied back into the caller's model after
            // the commit.
            int retVal = _unitOfWork.Commit();
            model.StoreTransactionMasterCode = entity.StoreTransactionMasterCode;
            return retVal;
        }

        /// <summary>
        /// For a receipt against a purchases order or invoice, no line may exceed the quantity
        /// still open on that source for its item. The order check takes precedence over the
        /// invoice check.
        /// </summary>
        private void ValidateStoreTransactionDetailsForPurchases(StoreTransactionMasterDto model)
        {
            if (model.PurchasesOrderCode is not null)
            {
                // Once any purchases invoice refers to the order, the order can no longer be
                // received against.
                if (_unitOfWork.PurchasesInvoiceRepo.GetAsQueryable().Any(p => p.PurchasesOrderCode == model.PurchasesOrderCode.GetValueOrDefault()))
                    throw new CustomException(Resource.INVCommonRes.PurchasesOrderHasInvoice);

                // GetValueOrDefault passes 0 for a new document; for an edit it passes the
                // document's own code, so its stored lines are not counted as already received.
                var orderStoreTransactionDetails = GetStoreTransactionDetailsForPurchasesOrder(model.PurchasesOrderCode.GetValueOrDefault(), model.StoreTransactionMasterCode.GetValueOrDefault());
                model.StoreTransactionDetails.ForEach(p =>
                {
                    // Each line is compared on its own with the whole open quantity for its item,
                    // so two lines of one item are not added together.
                    if (p.Quantity > orderStoreTransactionDetails.FirstOrDefault(x => x.ItemCode == p.ItemCode).Quantity)
                    {
                        throw new CustomException(Resource.INVCommonRes.QuantityGreaterThanAllowed);
                    }
                });
            }
            else if (model.PurchasesInvoiceCode is not null)
            {
                // An approved invoice (status 1) can no longer be received against.
                var purchasesInvoice = _unitOfWork.PurchasesInvoiceRepo.GetAsQueryable().FirstOrDefault(p => p.PurchasesInvoiceCode == model.PurchasesInvoiceCode.GetValueOrDefault());
                if (purchasesInvoice.Status == 1)
                    throw new CustomException(Resource.INVCommonRes.PurchasesInvoiceWasApproved);

                // Passing a null store means invoice lines from every store count toward the open
                // quantity.
                var invoiceStoreTransactionDetails = GetStoreTransactionDetailsForPurchasesInvoice(model.PurchasesInvoiceCode.GetValueOrDefault(), null, model.StoreTransactionMasterCode.GetValueOrDefault());
                model.StoreTransactionDetails.ForEach(p =>
                {
                    if (p.Quantity > invoiceStoreTransactionDetails.FirstOrDefault(x => x.ItemCode == p.ItemCode).Quantity)
                    {
                        throw new CustomException(Resource.INVCommonRes.QuantityGreaterThanAllowed);
                    }
                });
            }
        }
        /// <summary>
        /// Mirrors the purchases check for issues against a sales order or invoice, with the same
        /// precedence and per-line comparison.
        /// </summary>
        private void ValidateStoreTransactionDetailsForSales(StoreTransactionMasterDto model)
        {
            if (model.SalesOrderCode is not null)
            {
                // Any sales invoice on the order blocks further store transactions against it.
                if (_unitOfWork.SalesInvoiceRepo.GetAsQueryable().Any(p => p.SalesOrderCode == model.SalesOrderCode.GetValueOrDefault()))
                    throw new CustomException(Resource.SALCommonRes.SalesOrderHasInvoice);

                var orderStoreTransactionDetails = GetStoreTransactionDetailsForSalesOrder(model.SalesOrderCode.GetValueOrDefault(), model.StoreTransactionMasterCode.GetValueOrDefault());
                model.StoreTransactionDetails.ForEach(p =>
                {
                    if (p.Quantity > orderStoreTransactionDetails.FirstOrDefault(x => x.ItemCode == p.ItemCode).Quantity)
                    {
                        throw new CustomException(Resource.INVCommonRes.QuantityGreaterThanAllowed);
                    }
                });
            }
            else if (model.SalesInvoiceCode is not null)
            {
                // A sales invoice with status 1 rejects further issues against it.
                var salesInvoice = _unitOfWork.SalesInvoiceRepo.GetAsQueryable().FirstOrDefault(p => p.SalesInvoiceCode == model.SalesInvoiceCode.GetValueOrDefault());
                if (salesInvoice.Status == 1)
                    throw new CustomException(Resource.SALCommonRes.SalesInvoiceWasApproved);

                var invoiceStoreTransactionDetails = GetStoreTransactionDetailsForSalesInvoice(model.SalesInvoiceCode.GetValueOrDefault(), null, model.StoreTransactionMasterCode.GetValueOrDefault());
                model.StoreTransactionDetails.ForEach(p =>
                {
                    if (p.Quantity > invoiceStoreTransactionDetails.FirstOrDefault(x => x.ItemCode == p.ItemCode).Quantity)
                    {
                        throw new CustomException(Resource.INVCommonRes.QuantityGreaterThanAllowed);
                    }
                });
            }
        }

        private void SaveSyncJournal(StoreTransactionMaster entity)
        {

        }
        /// <summary>
        /// Remove Document
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Remove(int id)
        {
            // Logging data is attached before the load and removal so the delete is attributed.
            _unitOfWork.LogData = LogData;
            var entity = _unitOfWork.StoreTransactionRepo.GetById(id);

            if (entity == null)
            {
                throw new CustomException(Resource.INVCommonRes.StoreTransactionNotExist);
            }
            // As with edits, only pending documents (status 0) can be removed.
            if (entity.TransactionStatus != 0)
            {
                throw new CustomException(Resource.INVCommonRes.StoreTransactionCanNotModified);
            }

            _unitOfWork.StoreTransactionRepo.Remove(entity);
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Recomputes stored weighted average costs for the items received on an approved document.
        /// This method commits on its own and does not copy LogData to the unit of work.
        /// </summary>
        public void HandleOldStoreTransactions(StoreTransactionMasterDto model)
        {
            // A null model or one with no lines does nothing.
            if (model?.StoreTransactionDetails?.Any() != true) return;

            var storeItemWeightedAverageCostList = new List<StoreItemWeightedAverageCost>();
            // Only approved receipt lines (indicator 1, status 1) change an average cost, so
            // issues and pending lines are ignored.
            var approvedReceiptDetails = model.StoreTransactionDetails.Where(p => p.Indicator == 1 && p.TransactionStatus == 1).ToList();
            approvedReceiptDetails.ForEach(x =>
            {
                // Existing cost rows for the item and store are collected for recalculation. When
                // there are none, a single row at the document date is queued so a cost still gets
                // written.
                var storeItemWeightedAverageCostRes = _unitOfWork.StoreItemWeightedAverageCostRepo.GetItemWeightedAverageCosts(x.ItemCode, x.StoreCode, model.TransactionDate, true);
                if (storeItemWeightedAverageCostRes.Any())
                {
                    storeItemWeightedAverageCostList.AddRange(storeItemWeightedAverageCostRes);
                }
                else
                {
                    storeItemWeightedAverageCostList.Add(new StoreItemWeightedAverageCost()
                    {
                        StoreCode = x.StoreCode,
                        TransactionDate = model.TransactionDate,
                        ItemCardCode = x.ItemCode,
                    });
                }
            });
            // Clears the costs of only those items, from this date on, before
            // recalculating, so the calculation below is not affected by a stale value.
            approvedReceiptDetails.ForEach(x =>
            {
                // Removal runs only after every affected row has been collected above, so the list
                // keeps its dates even though the rows are deleted.
                _unitOfWork.StoreItemWeightedAverageCostRepo.Remove(x.ItemCode, x.StoreCode, model.TransactionDate);
            });

            storeItemWeightedAverageCostList.ForEach(p =>
            {
                // Each row is recalculated as of its own date, from all receipts up to that date.
                var itemWeightedAverageCost = CalcItemWeightedAverageCost(p.TransactionDate, p.ItemCardCode, p.StoreCode);
                _unitOfWork.StoreItemWeightedAverageCostRepo.Save(p.ItemCardCode, p.StoreCode, p.TransactionDate, itemWeightedAverageCost);
            });
            _unitOfWork.Commit();
        }
        /// <summary>
        /// Returns one row per purchases order line with the order quantity and the total already
        /// on the order's store transactions. Quantity starts at 0, and GetById fills it with the
        /// current document's figures.
        /// </summary>
        public List<StoreTransactionsBalanceByPurchasesOrderDto> GetStoreTransactionsBalanceByPurchasesOrderCode(int purchasesOrderCode)
        {
            var purchasesOrder = _unitOfWork.PurchasesOrderRepo.GetById(purchasesOrderCode);
            var storeTransactions = _unitOfWork.StoreTransactionRepo.GetStoreTransactionsByPurchasesOrderCode(purchasesOrderCode);

            return purchasesOrder.PurchasesOrderDetails.Select(p => new StoreTransactionsBalanceByPurchasesOrderDto()
            {
                ItemCode = p.ItemCardCode,
                ItemNameAr = p.ItemCard.Arabic_Name,
                ItemNameEn = p.ItemCard.Name,
                UnitCode = p.ItemUnitCode,
                UnitNameAr = p.ItemUnit.Arabic_Name,
                UnitNameEn = p.ItemUnit.Name,
                ActualQuantity = p.Quantity,
                ReceivingQuantity = (decimal)storeTransactions.SelectMany(x => x.StoreTransactionDetails).Where(x => x.ItemCode == p.ItemCardCode).Sum(x => x.Quantity),
                UnitPrice = p.UnitPrice,
                Quantity = 0
            }).ToList();
        }
        /// <summary>
        /// Open quantity per order line: the order quantity minus what other store transactions of
        /// the order already hold for that item. Example: ordered 100, another document holds 60,
        /// so 40 remains.
        /// </summary>
        public List<StoreTransactionDetailDto> GetStoreTransactionDetailsForPurchasesOrder(int purchasesOrderCode, int storeTransactionMasterCode = 0)
        {
            var storeTransactions = _unitOfWork.StoreTransactionRepo
                .GetAsQueryable().Where(p => p.PurchasesOrderCode == purchasesOrderCode && p.StoreTransactionMasterCode != storeTransactionMasterCode).ToList();

            var entities = _unitOfWork.PurchasesOrderRepo.GetById(purchasesOrderCode)
                .PurchasesOrderDetails.Select(p => new StoreTransactionDetail()
                {
                    ItemCode = p.ItemCardCode,
                    UnitCode = p.ItemUnitCode,
                    Quantity = (double)p.Quantity
                }).ToList();

            entities.ForEach(p =>
            {
                // The subtraction counts lines of every status, so pending documents also reduce
                // what remains open.
                p.Quantity = p.Quantity - storeTransactions.SelectMany(x => x.StoreTransactionDetails).Where(x => x.ItemCode == p.ItemCode).Sum(x => x.Quantity);
            });

            return _mapper.Map<List<StoreTransactionDetailDto>>(entities);

        }
        /// <summary>
        /// The same open-quantity calculation for a purchases invoice, optionally limited to the
        /// invoice lines of one store.
        /// </summary>
        public List<StoreTransactionDetailDto> GetStoreTransactionDetailsForPurchasesInvoice(int purchasesInvoiceCode, int? storeCode, int storeTransactionMasterCode = 0)
        {
            var storeTransactions = _unitOfWork.StoreTransactionRepo
                .GetAsQueryable().Where(p => p.PurchasesInvoiceCode == purchasesInvoiceCode && p.StoreTransactionMasterCode != storeTransactionMasterCode).ToList();

            var entities = _unitOfWork.PurchasesInvoiceRepo.GetById(purchasesInvoiceCode)
                .PurchasesInvoiceDetails.WhereIf(storeCode.HasValue, p => p.StoreCode == storeCode)
                .Select(p => new StoreTransactionDetail()
                {
                    ItemCode = p.ItemCardCode,
                    UnitCode = p.ItemUnitCode,
                    Quantity = (double)p.Quantity
                }).ToList();

            entities.ForEach(p =>
            {
                p.Quantity = p.Quantity - storeTransactions.SelectMany(x => x.StoreTransactionDetails).Where(x => x.ItemCode == p.ItemCode).Sum(x => x.Quantity);
            });

            return _mapper.Map<List<StoreTransactionDetailDto>>(entities);

        }
        /// <summary>
        /// Sales counterpart of the purchases order balance rows, filled in the same way by
        /// GetById.
        /// </summary>
        public List<StoreTransactionsBalanceBySalesOrderDto> GetStoreTransactionsBalanceBySalesOrderCode(int salesOrderCode)
        {
            var salesOrder = _unitOfWork.SalesOrderRepo.GetById(salesOrderCode);
            var storeTransactions = _unitOfWork.StoreTransactionRepo.GetStoreTransactionsBySalesOrderCode(salesOrderCode);

            return salesOrder.SalesOrderDetails.Select(p => new StoreTransactionsBalanceBySalesOrderDto()
            {
                ItemCode = p.ItemCardCode,
                ItemNameAr = p.ItemCard.Arabic_Name,
                ItemNameEn = p.ItemCard.Name,
                UnitCode = p.ItemUnitCode,
                UnitNameAr = p.ItemUnit.Arabic_Name,
                UnitNameEn = p.ItemUnit.Name,
                ActualQuantity = p.Quantity,
                ReceivingQuantity = (decimal)storeTransactions.SelectMany(x => x.StoreTransactionDetails).Where(x => x.ItemCode == p.ItemCardCode).Sum(x => x.Quantity),
                UnitPrice = p.UnitPrice,
                Quantity = 0
            }).ToList();
        }
        /// <summary>
        /// Open quantity per sales order line after the other store transactions of the order.
        /// </summary>
        public List<StoreTransactionDetailDto> GetStoreTransactionDetailsForSalesOrder(int salesOrderCode, int storeTransactionMasterCode = 0)
        {
            var storeTransactions = _unitOfWork.StoreTransactionRepo
                .GetAsQueryable().Where(p => p.SalesOrderCode == salesOrderCode && p.StoreTransactionMasterCode != storeTransactionMasterCode).ToList();

            var entities = _unitOfWork.SalesOrderRepo.GetById(salesOrderCode)
                .SalesOrderDetails.Select(p => new StoreTransactionDetail()
                {
                    ItemCode = p.ItemCardCode,
                    UnitCode = p.ItemUnitCode,
                    Quantity = (double)p.Quantity
                }).ToList();

            entities.ForEach(p =>
            {
                p.Quantity = p.Quantity - storeTransactions.SelectMany(x => x.StoreTransactionDetails).Where(x => x.ItemCode == p.ItemCode).Sum(x => x.Quantity);
            });

            return _mapper.Map<List<StoreTransactionDetailDto>>(entities);

        }
        /// <summary>
        /// Open quantity per sales invoice line, optionally for one store, after the other store
        /// transactions of the invoice.
        /// </summary>
        public List<StoreTransactionDetailDto> GetStoreTransactionDetailsForSalesInvoice(int salesInvoiceCode, int? storeCode, int storeTransactionMasterCode = 0)
        {
            var storeTransactions = _unitOfWork.StoreTransactionRepo
                .GetAsQueryable().Where(p => p.SalesInvoiceCode == salesInvoiceCode && p.StoreTransactionMasterCode != storeTransactionMasterCode).ToList();

            var entities = _unitOfWork.SalesInvoiceRepo.GetById(salesInvoiceCode)
                .SalesInvoiceDetails.WhereIf(storeCode.HasValue, p => p.StoreCode == storeCode)
                .Select(p => new StoreTransactionDetail()
                {
                    ItemCode = p.ItemCardCode,
                    UnitCode = p.ItemUnitCode,
                    Quantity = (double)p.Quantity
                }).ToList();

            entities.ForEach(p =>
            {
                p.Quantity = p.Quantity - storeTransactions.SelectMany(x => x.StoreTransactionDetails).Where(x => x.ItemCode == p.ItemCode).Sum(x => x.Quantity);
            });

            return _mapper.Map<List<StoreTransactionDetailDto>>(entities);

        }
        /// <summary>
        /// Builds journal lines for a document and replaces the entity's SyncJournals with them.
        /// Both the save path and the approval path call it.
        /// </summary>
        private void GenerateSyncJournal(StoreTransactionMaster entity)
        {
            // The status-only entity of an approval carries no lines, so the stored document is
            // read.
            var document = entity.StoreTransactionDetails != null ? entity : _unitOfWork.StoreTransactionRepo.GetById(entity.StoreTransactionMasterCode);
            // The type is read from the loaded document, which for an approval is the stored one.
            var transactionType = _unitOfWork.TransactionTypeRepo.GetById(document.TransactionTypeCode);
            // Approval comes here for every type. As in Save, only journal-making types other than
            // 8 queue lines.
            if (!transactionType.IsMakeJournalEntry || document.TransactionTypeCode == 8) return;

            // One line per store and direction on the store's account: debit what comes in, credit
            // what goes out.
            var syncJournals = document.StoreTransactionDetails.GroupBy(p => new { p.StoreCode, p.Indicator }).Select(p =>
            {
                // Each group's amount is the sum of Quantity × UnitPrice, and indicator 1 becomes
                // a debit ('D') while anything else becomes a credit. Example: 10 received at 5
                // into store A gives D 50 on A's account.
                var store = _unitOfWork.StoreRepo.GetById(p.Key.StoreCode);
                return new SyncJournal { LineType = p.Key.Indicator == 1 ? 'D' : 'C', FinancialBranchCode = store.FinancialBranchCode, AccountsChartCode = store.AccountsChartCode, CostCenterChartCode = store.CostCenterChartCode, Amount = (decimal)p.Sum(x => x.Quantity * x.UnitPrice) };
            }).ToList();
            // What the stores leave unbalanced goes on the document's account on the other side.
            // A transfer's two stores balance each other, so it gets none.
            var balance = syncJournals.Sum(p => p.LineType == 'D' ? p.Amount : -p.Amount).GetValueOrDefault();
            // Example: the 10-at-5 receipt leaves a balance of +50, so a C 50 line goes on the
            // document's account. A transfer of the same goods gives C 50 on A and D 50 on B, a
            // balance of 0.
            if (balance != 0)
            {
                // The offset line uses the financial branch of the document's main store, with the
                // document's own account and cost center.
                syncJournals.Add(new SyncJournal { LineType = balance > 0 ? 'C' : 'D', FinancialBranchCode = _unitOfWork.StoreRepo.GetById(document.TransactionStoreCode).FinancialBranchCode, AccountsChartCode = document.AccountsChartCode, CostCenterChartCode = document.CostCenterChartCode, Amount = Math.Abs(balance) });
            }
            syncJournals.ForEach(p =>
            {
                // Every line takes its master code from the passed entity, not from the loaded
                // copy, together with the document's date, type and description.
                p.StoreTransactionMasterCode = entity.StoreTransactionMasterCode;
                p.TransactionDate = document.TransactionDate;
                p.TransactionTypeCode = document.TransactionTypeCode;
                p.IndicatorType = transactionType.IndicatorType;
                p.Notes = document.DescriptionEn;
            });
            entity.SyncJournals = syncJournals;
        }
        /// <summary>
        /// Maps the stored entity back to a DTO so the same stock checks used on save run again at
        /// approval. Indicator type 1 (receipts) needs no check.
        /// </summary>
        private void ValidateBalanceBeforeSignature(StoreTransactionMaster entity)
        {
            var modelMaster = _mapper.Map<StoreTransactionMaster, StoreTransactionMasterDto>(entity);
            var typeIndicatorType = _unitOfWork.TransactionTypeRepo.GetById(modelMaster.TransactionTypeCode).IndicatorType;
            switch (typeIndicatorType)
            {
                // Issue and transfer types (2, 3) check stock in the issuing store. The document's
                // own stored lines are excluded through its code.
                case 2:
                case 3:
                    {
                        modelMaster.StoreTransactionDetails.ForEach(x =>
                        {
                            ValidateItemBalance(modelMaster);
                        });
                        break;
                    }
                case 4:
                    {
                        // Operation types first require a usable bill of materials for every item,
                        // then enough stock of the contents.
                        var itemCardSerials = ValidateItemOperation(modelMaster.StoreTransactionDetails.Select(p => p.ItemCode).ToList());
                        if (itemCardSerials.Any())
                        {
                            throw new CustomException(string.Format(Resource.INVCommonRes.StoreTransactionItemOperationInvalid, string.Join(',', itemCardSerials)));
                        }
                        ValidateItemOperationBalance(modelMaster);
                        break;
                    }

            }
        }
        /// <summary>
        /// Balance of an item in a store up to a date, in default units, or in itemUnit when one is
        /// given. Returns -1 when the item tracks expiry but no expiry date is given.
        /// </summary>
        private double GetItemBalance(DateTime? startDate, DateTime transactionDate, DateTime? expireDate, int itemCode, int storeCode, int? itemUnit, int? excludedMasterCode = null)
        {
            var item = _unitOfWork.ItemCardRepo.GetById(itemCode);

            // check if item card have expire date and date is null
            if (item.HaveExpireDate && expireDate is null)
                return -1;

            var itemCardUnits = _unitOfWork.ItemCardRepo.GetItemCardUnitByItemCode(itemCode);
            // A document checked against its own stored lines (an edit or a signature) leaves them out.
            var itemTransactions = _unitOfWork.StoreTransactionRepo.GetItemTransactions(startDate, transactionDate, expireDate, itemCode, storeCode).Where(p => p.StoreTransactionMasterCode != excludedMasterCode).ToList();
            // Exclusion matters because pending issue lines count toward the balance. Example:
            // stock 10 with this document issuing 8 pending would show 2 and fail its own check.
            var itemTransactionDetails = GetStoreTransactionDetail(_mapper.Map<List<StoreTransactionMaster>>(itemTransactions));

            var itemBalance = 0d;
            itemCardUnits.ForEach(x =>
            {
                // Each unit's lines are turned into default units by its Factor. Example: 2 boxes
                // received with Factor 12 and 5 pieces issued give 24 − 5 = 19 pieces. Lines in a
                // unit the item does not list are not counted.
                if (x.IsDefault)
                    itemBalance += itemTransactionDetails.Where(p => p.UnitCode == x.ItemUnitCode).Sum(p => p.Indicator * p.Quantity);
                else
                    itemBalance += itemTransactionDetails.Where(p => p.UnitCode == x.ItemUnitCode).Sum(p => p.Indicator * p.Quantity * x.Factor);
            });
            if (itemUnit is null) return itemBalance;

            var itemUnitFactor = itemCardUnits.FirstOrDefault(p => p.ItemUnitCode == itemUnit)?.Factor;
            // With a unit given, the default-unit total is divided by that unit's Factor. Example:
            // 19 pieces over a box Factor of 12 is about 1.58 boxes.
            return (itemBalance / itemUnitFactor).GetValueOrDefault(1);
        }

        private static List<StoreTransactionDetail> GetStoreTransactionDetail(List<StoreTransactionMaster> storeTransactionMasters)
        {
            // Keeps approved lines plus pending issues, so stock held by an unapproved issue
            // already counts as gone while a pending receipt adds nothing until approved.
            return storeTransactionMasters.SelectMany(x => x.StoreTransactionDetails)
                    .Where(x => x.TransactionStatus == 1 || (x.TransactionStatus == 0 && x.Indicator == -1)).ToList();
        }

        /// <summary>
        /// Checks the stock of each content item in the item's bill of materials. It returns the
        /// made item's serial if any content balance is below itemQty, and an empty string
        /// otherwise.
        /// </summary>
        private string GetItemOperationBalance(DateTime? startDate, DateTime? transactionDate, int itemCode, int storeCode, double itemQty)
        {
            var itemCardSerials = string.Empty;
            var item = _unitOfWork.ItemCardRepo.GetById(itemCode);
            // Contents come from the item's bill of materials, fetched with the true flag as in
            // ValidateItemOperation.
            var billMaterials = _unitOfWork.BillMaterialRepo.GetByItemCode(itemCode, true);

            // Each content balance is computed in default units, the same way as in GetItemBalance
            // but with no expiry filter and no exclusion. It is compared with itemQty directly.
            foreach (var billMaterialContentItemCode in billMaterials.BillMaterialItemContent)
            {
                var itemCardUnits = _unitOfWork.ItemCardRepo.GetItemCardUnitByItemCode(billMaterialContentItemCode.ItemCardCode);
                var itemTransactions = _unitOfWork.StoreTransactionRepo.GetItemTransactions(startDate, transactionDate, null, billMaterialContentItemCode.ItemCardCode, storeCode);
                var itemTransactionDetails = GetStoreTransactionDetail(_mapper.Map<List<StoreTransactionMaster>>(itemTransactions));

                var itemBalance = 0d;
                itemCardUnits.ForEach(x =>
                {
                    if (x.IsDefault)
                        itemBalance += itemTransactionDetails.Where(p => p.UnitCode == x.ItemUnitCode).Sum(p => p.Indicator * p.Quantity);
                    else
                        itemBalance += itemTransactionDetails.Where(p => p.UnitCode == x.ItemUnitCode).Sum(p => p.Indicator * p.Quantity * x.Factor);
                });
                // A non-empty result means some content stock is short and carries the serial of
                // the item being made.
                if (itemBalance < itemQty) itemCardSerials = item.ItemCardSerial;

            }

            return itemCardSerials;
        }

        /// <summary>
        /// Checks stock for every line of an outgoing document and throws one CustomException. The
        /// message lists items missing an expiry date, then items short of stock, separated by
        /// &lt;br/&gt;.
        /// </summary>
        private void ValidateItemBalance(StoreTransactionMasterDto model)
        {
            // The system-wide overdraft setting, read once for all lines.
            var storeTransactionOverdraft = _unitOfWork.StoreTransactionRepo.GetIsOverdraft();

            var itemCardSerials = new List<string>();
            var itemCardSerialsExpires = new List<string>();
            foreach (var transactionDetail in model.StoreTransactionDetails)
            {
                var itemCard = _unitOfWork.ItemCardRepo.GetById(transactionDetail.ItemCode);
                // Items of nature 3 are never stock-checked.
                if (itemCard.NatureItemCode == 3) continue;

                // The balance is taken in the line's own unit at the document's main store as of
                // its date, without this document's stored lines.
                var itemBalance = GetItemBalance(null, model.TransactionDate, transactionDetail.ExpireDate, transactionDetail.ItemCode, model.TransactionStoreCode, transactionDetail.UnitCode, model.StoreTransactionMasterCode);
                if (itemBalance == -1)
                {
                    itemCardSerialsExpires.Add(itemCard.ItemCardSerial);
                    continue;
                }
                // When both the system and the item allow overdraft, the balance may be overdrawn
                // by OverdraftQuantity. Example: balance 5 and overdraft 10 accept 12 but reject
                // 16.
                if (storeTransactionOverdraft && itemCard.Overdraft == true)
                {
                    if (itemBalance + itemCard.OverdraftQuantity.GetValueOrDefault() < transactionDetail.Quantity)
                    {
                        itemCardSerials.Add(itemCard.ItemCardSerial);
                        continue;
                    }
                }

                // Without the system setting, the plain balance must cover the line. With it on,
                // an item whose own Overdraft is not true gets no quantity check.
                if (!storeTransactionOverdraft && itemBalance < transactionDetail.Quantity)
                {
                    itemCardSerials.Add(itemCard.ItemCardSerial);
                }

            }

            var message = "";
            if (itemCardSerialsExpires.Count != 0) message = string.Format(Resource.INVCommonRes.StoreTransactionItemBalanceExpireDateInvalid, string.Join(',', itemCardSerialsExpires)) + " <br/>";
            if (itemCardSerials.Count != 0) message += string.Format(Resource.INVCommonRes.StoreTransactionItemBalanceInvalid, string.Join(',', itemCardSerials)); ;
            if (!string.IsNullOrEmpty(message))
            {
                throw new CustomException(message);
            }

        }

        /// <summary>
        /// Returns the serials of items that cannot be produced. These are items of nature 4 or 5
        /// that appear in no bill of materials, checked down through nested finished and
        /// semi-finished contents.
        /// </summary>
        private List<string> ValidateItemOperation(List<int> itemCodes, List<string>? itemCardSerials = null)
        {
            itemCardSerials ??= [];
            itemCodes.ForEach(p =>
            {
                var item = _unitOfWork.ItemCardRepo.GetById(p);
                var itemExistInBillMaterial = _unitOfWork.BillMaterialRepo.ItemCardExistInBillMaterial(null, p);

                // The is pattern binds before &&, so this reads as nature 4 or 5 and not present
                // in any bill of materials. Such an item is recorded and its deeper check is
                // skipped.
                if (item.NatureItemCode is 5 or 4 && !itemExistInBillMaterial)
                {
                    itemCardSerials.Add(item.ItemCardSerial);
                    return;
                }

                var itemCardBillMaterial = _unitOfWork.BillMaterialRepo.GetByItemCode(p, true);
                // A bill of materials with no content stops the whole validation at once with the
                // item's name, rather than being collected.
                if (itemCardBillMaterial.BillMaterialItemContent == null || itemCardBillMaterial.BillMaterialItemContent.Count == 0)
                {
                    // The current UI culture decides which item name goes into the message.
                    var lang = System.Globalization.CultureInfo.CurrentCulture.Name;
                    var name = $",{(lang == "ar-EG" ? item.Name : item.Arabic_Name)}";
                    throw new CustomException(string.Format(Resource.INVCommonRes.MsgItemDontHaveBillMaterialContent, name));
                }

                var itemCardCodeFromBillMaterial = itemCardBillMaterial.BillMaterialItemContent.Select(x => x.ItemCardCode).ToList();

                var itemCardSFromBillMaterial = _unitOfWork.ItemCardRepo.GetByIds(itemCardCodeFromBillMaterial);

                // Recurses into content items that are themselves finished or semi-finished, so
                // nested assemblies are checked down every level.
                itemCardSerials.AddRange(ValidateItemOperation(itemCardSFromBillMaterial.Where(x => x.NatureItemCode == ItemNatureType.FinishedProduct || x.NatureItemCode == ItemNatureType.SemiFinishedProduct).Select(x => x.ItemCardCode).ToList(), itemCardSerials));
            });
            return itemCardSerials;
        }

        /// <summary>
        /// Runs the content-stock check for each line at the document's main store and throws once
        /// with the serials of every short item.
        /// </summary>
        private void ValidateItemOperationBalance(StoreTransactionMasterDto model)
        {
            var itemCardSerials = new List<string>();
            model.StoreTransactionDetails.ForEach(x =>
            {
                var itemCard = _unitOfWork.ItemCardRepo.GetById(x.ItemCode);
                var itemBalance = GetItemOperationBalance(null, model.TransactionDate, x.ItemCode, model.TransactionStoreCode, x.Quantity);
                if (!string.IsNullOrEmpty(itemBalance))
                {
                    itemCardSerials.Add(itemCard.ItemCardSerial);
                }
            });
            if (itemCardSerials.Any())
            {
                throw new CustomException(string.Format(Resource.INVCommonRes.StoreTransactionItemOperationBalanceInvalid, string.Join(',', itemCardSerials)));
            }
        }

        /// <summary>
        /// Turns each entered line into an issue from TransactionStoreCode plus a matching receipt
        /// into TransactionToStoreCode. Example: two entered lines become four.
        /// </summary>
        private static void PrepareStoreTransactionDetailsForTransferOrOperation(StoreTransactionMasterDto model)
        {
            // The copies are taken before the originals are changed, so they keep the entered
            // values except store and indicator, which are set below.
            List<StoreTransactionDetailDto> storeTransactionDetailsToStore = model.StoreTransactionDetails.Select(StoreTransactionDetailDto.Copy).ToList();

            model.StoreTransactionDetails.ForEach(x =>
            {
                // انصرف من المخزن
                x.StoreCode = model.TransactionStoreCode;
                x.Indicator = -1;
            });

            storeTransactionDetailsToStore.ForEach(x =>
            {
                // الي المخزن
                x.StoreCode = model.TransactionToStoreCode.GetValueOrDefault();
                x.Indicator = 1;
            });

            // The receipt copies follow all the issue lines in the list.
            model.StoreTransactionDetails.AddRange(storeTransactionDetailsToStore);


        }

        /// <summary>
        /// Sets status, store and indicator on the model's lines according to the transaction type
        /// and runs the stock checks for that type, before the model is mapped to an entity.
        /// </summary>
        private void PrepareStoreTransactionDetails(StoreTransactionMasterDto model, TransactionType transactionType)
        {
            // Remove Quantity It's Zero
            model.StoreTransactionDetails.RemoveAll(p => p.Quantity == 0);

            // IsAllowToRepeatItemCard false then check item code to know is Repeat or not 
            if (!transactionType.IsAllowToRepeatItemCard)
            {
                // Zero lines have already been dropped, so they never count as repeats.
                var IsRepeatItemCode = model.StoreTransactionDetails.GroupBy(p => p.ItemCode).Any(p => p.Count() > 1);
                if (IsRepeatItemCode)
                    throw new CustomException(Resource.INVCommonRes.RepeatItemCardNotAllowed);
            }

            // Status is set before the indicator switch, so the stock checks below see the lines
            // with their final status.
            SetTransactionStatusProps(model, transactionType);

            switch (transactionType.IndicatorType)
            {
                //1- for addition indicator
                case 1:
                    {
                        // Foreach const 1 indicator and current store code
                        model.StoreTransactionDetails.ForEach(x =>
                        {
                            x.StoreCode = model.TransactionStoreCode;
                            x.Indicator = 1;
                        });
                        break;
                    }
                //2- for subtraction indicator
                case 2:
                    {
                        // Foreach const -1 indicator and current store code
                        model.StoreTransactionDetails.ForEach(x =>
                        {
                            x.StoreCode = model.TransactionStoreCode;
                            // The check reads the whole model at the main store, and at this point
                            // the lines do not yet have indicator -1.
                            ValidateItemBalance(model);
                            x.Indicator = -1;
                        });
                        break;
                    }
                //3- for transfer indicator
                case 3:
                    {
                        // Foreach const -1 indicator and current store code
                        model.StoreTransactionDetails.ForEach(x =>
                        {
                            x.StoreCode = model.TransactionStoreCode;
                            // Transfers check stock in the sending store before the lines are
                            // doubled.
                            ValidateItemBalance(model);
                            x.Indicator = -1;
                        });
                        // for current store code val store code move to other store
                        PrepareStoreTransactionDetailsForTransferOrOperation(model);
                        break;
                    }
                //4- for operation indicator (open and close in one transaction)
                case 4:
                    {


                        // Operations use bill-of-materials checks instead of ValidateItemBalance.
                        // The doubling that follows sets each line's store and indicator.
                        var itemCardSerials = ValidateItemOperation(model.StoreTransactionDetails.Select(p => p.ItemCode).ToList());
                        if (itemCardSerials.Count != 0)
                        {
                            throw new CustomException(string.Format(Resource.INVCommonRes.StoreTransactionItemOperationInvalid, string.Join(',', itemCardSerials)));
                        }

                        ValidateItemOperationBalance(model);
                        // for current store code val store code move to other store  
                        PrepareStoreTransactionDetailsForTransferOrOperation(model);

                        break;
                    }
            }
        }

        /// <summary>
        /// Types that need approval keep the document and all its lines pending (0) until
        /// SaveStoreTransactionSignature. Other types are approved at once, stamped from the audit
        /// data.
        /// </summary>
        private static void SetTransactionStatusProps(StoreTransactionMasterDto model, TransactionType transactionType)
        {
            if (transactionType.IsNeedApprove)
            {
                model.TransactionStatus = 0;
                model.StoreTransactionDetails.ForEach(x =>
                {
                    x.TransactionStatus = 0;
                });
            }
            else
            {
                // A model that already has a code counts as an edit, so the modifier and
                // modification date are used; otherwise the creator and creation date are used.
                var isEdit = model.StoreTransactionMasterCode != null;
                model.TransactionStatusBy = isEdit ? model.Audit.ModifiedBy : model.Audit.CreatedBy;
                model.TransactionStatusDate = isEdit ? model.Audit.ModificationDate : model.Audit.CreationDate;
                model.TransactionStatus = 1;
                model.StoreTransactionDetails.ForEach(x =>
                {
                    x.TransactionStatusBy = isEdit ? model.Audit.ModifiedBy : model.Audit.CreatedBy;
                    x.TransactionStatusDate = isEdit ? model.Audit.ModificationDate : model.Audit.CreationDate;
                    x.TransactionStatus = 1;
                });
            }
        }


        /// <summary>
        /// Weighted average cost per default unit as of a date, from approved receipts in the
        /// store. Stored rows are written from it by HandleOldStoreTransactions.
        /// </summary>
        private double CalcItemWeightedAverageCost(DateTime transactionDate, int itemCode, int storeCode)
        {
            var storeTransactions = _unitOfWork.StoreTransactionRepo.GetItemTransactions(null, transactionDate, null, itemCode, storeCode);
            var storeTransactionMasters = _mapper.Map<List<StoreTransactionMaster>>(storeTransactions);
            var itemTransactionDetails = GetStoreTransactionDetail(storeTransactionMasters);
            // Only receipts (indicator 1) count: the value received over the quantity received.
            var itemTransactionDetailsAdd = itemTransactionDetails.Where(p => p.Indicator == 1);

            // The item's units provide the factors that turn each receipt quantity into default
            // units.
            var itemCardUnits = _unitOfWork.ItemCardRepo.GetItemCardUnitByItemCode(itemCode);

            var itemBalance = 0d;
            double itemValue = 0d;
            itemCardUnits.ForEach(x =>
            {
                if (x.IsDefault)
                {
                    // The Factor cancels out, so each receipt adds Quantity × UnitPrice in its own
                    // unit; only the quantity side is scaled.
                    itemValue += itemTransactionDetailsAdd.Where(p => p.UnitCode == x.ItemUnitCode).Sum(p => p.Quantity * x.Factor * p.UnitPrice / x.Factor);
                    itemBalance += itemTransactionDetailsAdd.Where(p => p.UnitCode == x.ItemUnitCode).Sum(p => p.Indicator * p.Quantity);
                }

                else
                {
                    itemValue += itemTransactionDetailsAdd.Where(p => p.UnitCode == x.ItemUnitCode).Sum(p => p.Quantity * x.Factor * p.UnitPrice / x.Factor);
                    // The quantity received is in default units. Example: receipts of 10 at 2 and
                    // 10 at 4 with 5 issued give a value of 60 over 20 received, so 3.
                    itemBalance += itemTransactionDetailsAdd.Where(p => p.UnitCode == x.ItemUnitCode).Sum(p => p.Indicator * p.Quantity * x.Factor);
                }


            });

            return itemValue / itemBalance;
        }

        #region InventoryNotification
        /// <summary>
        /// Runs the five stock alarms for the same filter date and returns them together.
        /// </summary>
        public InventoryNotificationResultsDto GetAlarms(InventoryNotificationFiltersDto filters)
        {
            return new InventoryNotificationResultsDto()
            {
                ItemNearExpiredResult = GetItemNearExpiredAlarm(filters.FilterDate),
                ItemLimitMaximumResult = GetItemLimitMaximumAlarm(filters.FilterDate),
                ItemLimitMinimumResult = GetItemLimitMinimumAlarm(filters.FilterDate),
                ItemLimitDemandResult = GetItemLimitDemandAlarm(filters.FilterDate),
                ItemSlackPeriodResult = GetItemSlackPeriodAlarm(filters.FilterDate)
            };
        }
        /// <summary>
        /// Lists expiry dates of expiring items that fall within each item's ExpireAlarm days of
        /// the filter date and still have stock. Dates already passed are included.
        /// </summary>
        public List<ItemNearExpiredResultDto> GetItemNearExpiredAlarm(DateTime filterDate)
        {
            var itemCards = _unitOfWork.ItemCardRepo.FindBy(p => p.HaveExpireDate).ToList();
            var ItemNearExpiredResultList = new List<ItemNearExpiredResultDto>();
            if (itemCards.Count == 0) return ItemNearExpiredResultList;

            foreach (var item in itemCards)
            {
                // All lines of the item are read across every store and status to collect
                // candidate expiry dates.
                var storeTransactionDetails = _unitOfWork.StoreTransactionRepo.GetAsQueryable().SelectMany(st => st.StoreTransactionDetails).Where(d => d.ItemCode == item.ItemCardCode).ToList();

                // Example: ExpireAlarm 30 and a filter date of the 1st include an expiry on the
                // 20th, since 19 ≤ 30.
                var expireDates = storeTransactionDetails
                    .Where(d => d.ExpireDate.HasValue && (d.ExpireDate.Value.Date.Subtract(filterDate.Date).Days <= item.ExpireAlarm))
                    .Select(d => d.ExpireDate).Distinct().ToList();

                if (expireDates.Count != 0)
                {
                    foreach (var expireDate in expireDates)
                    {
                        if (expireDate.HasValue)
                        {
                            double balance;
                            try
                            {
                                // Store code 0 is passed with no unit, so the balance is in
                                // default units. Any failure just skips that date.
                                balance = GetItemBalance(null, filterDate, expireDate, item.ItemCardCode, 0, null);
                            }
                            catch
                            {
                                continue;
                            }
                            if (balance > 0)
                            {
                                // The unit name shown is the item's default unit, matching the
                                // default-unit balance.
                                var itemUnit = item.ItemCardUnit.FirstOrDefault(x => x.IsDefault).ItemUnit;

                                ItemNearExpiredResultList.Add(new ItemNearExpiredResultDto()
                                {
                                    ItemCardCode = item.ItemCardCode,
                                    ItemCardSerial = item.ItemCardSerial,
                                    ItemCardName = HeaderDataProperties.IsCurrentLanguageArabic ? item.Arabic_Name : item.Name,
                                    ItemUnitName = HeaderDataProperties.IsCurrentLanguageArabic ? itemUnit.Arabic_Name : itemUnit.Name,
                                    ExpireDate = expireDate.Value.Date,
                                    Balance = balance,
                                });
                            }
                        }
                    }
                }
            }

            return ItemNearExpiredResultList;
        }

        /// <summary>
        /// Lists items whose default-unit balance up to the filter date has reached MaximumUnit. An
        /// item whose balance lookup throws is skipped.
        /// </summary>
        public List<ItemLimitMaximumResultDto> GetItemLimitMaximumAlarm(DateTime filterDate)
        {
            var itemCards = _unitOfWork.ItemCardRepo.FindBy(p => p.MaximumUnit.HasValue).ToList();
            var ItemLimitMaximumResultList = new List<ItemLimitMaximumResultDto>();
            if (itemCards.Count == 0) return ItemLimitMaximumResultList;

            foreach (var item in itemCards)
            {

                double balance;
                try
                {
                    balance = GetItemBalance(null, filterDate, null, item.ItemCardCode, 0, null);
                }
                catch
                {
                    continue;
                }

                // The alarm fires once the balance has reached MaximumUnit, using the default-unit
                // balance.
                if (balance >= item.MaximumUnit)
                {
                    var itemUnit = item.ItemCardUnit.FirstOrDefault(x => x.IsDefault).ItemUnit;
                    ItemLimitMaximumResultList.Add(new ItemLimitMaximumResultDto()
                    {
                        ItemCardCode = item.ItemCardCode,
                        ItemCardSerial = item.ItemCardSerial,
                        ItemCardName = HeaderDataProperties.IsCurrentLanguageArabic ? item.Arabic_Name : item.Name,
                        ItemUnitName = HeaderDataProperties.IsCurrentLanguageArabic ? itemUnit.Arabic_Name : itemUnit.Name,
                        MaximumLimit = item.MaximumUnit.Value,
                        Balance = balance,
                    });
                }
            }

            return ItemLimitMaximumResultList;
        }

        /// <summary>
        /// Lists items whose default-unit balance is at or below MinimumUnit, so zero or negative
        /// stock is included. Items whose balance lookup fails are skipped.
        /// </summary>
        public List<ItemLimitMinimumResultDto> GetItemLimitMinimumAlarm(DateTime filterDate)
        {
            var itemCards = _unitOfWork.ItemCardRepo.FindBy(p => p.MinimumUnit.HasValue).ToList();
            var ItemLimitMinimumResultList = new List<ItemLimitMinimumResultDto>();
            if (itemCards.Count == 0) return ItemLimitMinimumResultList;

            foreach (var item in itemCards)
            {
                double balance;
                try
                {
                    balance = GetItemBalance(null, filterDate, null, item.ItemCardCode, 0, null);
                }
                catch
                {
                    continue;
                }

                // The comparison is inclusive. Example: MinimumUnit 10 with a balance of 10 raises
                // the alarm.
                if (balance <= item.MinimumUnit)
                {
                    var itemUnit = item.ItemCardUnit.FirstOrDefault(x => x.IsDefault).ItemUnit;
                    ItemLimitMinimumResultList.Add(new ItemLimitMinimumResultDto()
                    {
                        ItemCardCode = item.ItemCardCode,
                        ItemCardSerial = item.ItemCardSerial,
                        ItemCardName = HeaderDataProperties.IsCurrentLanguageArabic ? item.Arabic_Name : item.Name,
                        ItemUnitName = HeaderDataProperties.IsCurrentLanguageArabic ? itemUnit.Arabic_Name : itemUnit.Name,
                        MinimumLimit = item.MinimumUnit.Value,
                        Balance = balance,
                    });
                }
            }

            return ItemLimitMinimumResultList;
        }

        /// <summary>
        /// Lists items at or below their DemandLimit, with the same balance rules and failure
        /// skipping as the minimum alarm.
        /// </summary>
        public List<ItemLimitDemandResultDto> GetItemLimitDemandAlarm(DateTime filterDate)
        {

            var itemCards = _unitOfWork.ItemCardRepo.FindBy(p => p.DemandLimit.HasValue).ToList();
            var ItemLimitDemandResultList = new List<ItemLimitDemandResultDto>();
            if (itemCards.Count == 0) return ItemLimitDemandResultList;

            foreach (var item in itemCards)
            {
                double balance;
                try
                {
                    balance = GetItemBalance(null, filterDate, null, item.ItemCardCode, 0, null);
                }
                catch
                {
                    continue;
                }

                if (balance <= item.DemandLimit)
                {
                    var itemUnit = item.ItemCardUnit.FirstOrDefault(x => x.IsDefault).ItemUnit;
                    ItemLimitDemandResultList.Add(new ItemLimitDemandResultDto()
                    {
                        ItemCardCode = item.ItemCardCode,
                        ItemCardSerial = item.ItemCardSerial,
                        ItemCardName = HeaderDataProperties.IsCurrentLanguageArabic ? item.Arabic_Name : item.Name,
                        ItemUnitName = HeaderDataProperties.IsCurrentLanguageArabic ? itemUnit.Arabic_Name : itemUnit.Name,
                        DemandLimit = item.DemandLimit.Value,
                        Balance = balance,
                    });
                }
            }

            return ItemLimitDemandResultList;
        }

        /// <summary>
        /// Lists items whose latest issue is at least SlackPeriod days before the filter date.
        /// Items never issued have no group and produce no alarm.
        /// </summary>
        public List<ItemSlackPeriodResultDto> GetItemSlackPeriodAlarm(DateTime filterDate)
        {
            var itemCards = _unitOfWork.ItemCardRepo.FindBy(p => p.SlackPeriod.HasValue).ToList();
            // Issue lines (indicator -1) of every status are grouped by item; receipts do not
            // reset the slack period.
            var groupTransactionDetailResults = _unitOfWork.StoreTransactionRepo.GetAsQueryable()
                .SelectMany(st => st.StoreTransactionDetails).Where(p => p.Indicator == -1).GroupBy(p => p.ItemCode);

            var ItemSlackPeriodResultList = new List<ItemSlackPeriodResultDto>();
            foreach (var transactionDetailResult in groupTransactionDetailResults)
            {
                try
                {
                    // Example: last issue on the 1st and a filter date on the 15th give 14 days,
                    // so a SlackPeriod of 10 raises the alarm. An item without SlackPeriod
                    // compares against null and is not listed, and any failure skips that item.
                    if (filterDate.Date.Subtract(transactionDetailResult.OrderByDescending(p => p.StoreTransactionMaster.TransactionDate).FirstOrDefault().StoreTransactionMaster.TransactionDate.Date).Days >= transactionDetailResult.FirstOrDefault().Item.SlackPeriod)
                    {
                        ItemSlackPeriodResultList.Add(new ItemSlackPeriodResultDto()
                        {
                            ItemCardCode = transactionDetailResult.Key,
                            ItemCardSerial = transactionDetailResult.FirstOrDefault().Item.ItemCardSerial,
                            ItemCardName = HeaderDataProperties.IsCurrentLanguageArabic ? transactionDetailResult.FirstOrDefault().Item.Arabic_Name : transactionDetailResult.FirstOrDefault().Item.Name,
                            SlackPeriod = transactionDetailResult.FirstOrDefault().Item.SlackPeriod.Value,
                            LastTransactionDate = transactionDetailResult.OrderByDescending(p => p.StoreTransactionMaster.TransactionDate).FirstOrDefault().StoreTransactionMaster.TransactionDate.Date,
                        });
                    }
                }
                catch
                {
                }
            }
            return ItemSlackPeriodResultList;
        }
        #endregion
    }
}

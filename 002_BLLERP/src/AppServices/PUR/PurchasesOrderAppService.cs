/*
 * Business layer for purchase orders. Reads go through the order repository and come back as DTOs
 * mapped with AutoMapper. Writes set the approval status, check the editing rules, stage changes
 * on the shared unit of work and save them with one Commit, whose result is returned. Every write
 * method copies LogData onto the unit of work before it stages anything. Orders are either entered
 * directly through Save or built in bulk from a quotation comparison, one per supplier and linked
 * to that supplier's quotation. Save later refuses to edit these linked orders.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.PUR;
using DAL.ERP.Entities.PUR;
using DAL.ERP.Enums;
using DAL.ERP.IRepositories.Common;
using DAL.ERP.IRepositories;
using DAL.ERP.IRepositories.PUR;
using DAL.ERP.Model;
using DAL.ERP.Model.PUR;
using DAL.ERP.Entities.INV;
using EXA.ExtensionMethods;
using Microsoft.EntityFrameworkCore.Query.SqlExpressions;
using Models.ERP.Common;
using Models.ERP.INV.StoreTransaction;
using Models.ERP.PUR;
using Models.ERP.Resource;
using Org.BouncyCastle.Utilities;
using SharedKernel.ERP.Enums;
using SST.ArchitectureBase.IRepositories;
using SST.Enums;
using SST.ExtensionMethods.Paging;
using SST.Helpers;
using SST.QueryableExtensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace BLL.ERP.AppServices.PUR
{
    public class PurchasesOrderAppService : IPurchasesOrderAppService, ILogData
    {
        #region Properties

        private readonly IMapper _mapper;
        private readonly DAL.ERP.IUnitOfWork _unitOfWork;
        /// <summary>
        /// Set by the caller and copied onto the unit of work at the start of each write, before
        /// any change is staged.
        /// </summary>
        public DAL.ERP.LogData LogData { get; set; }

        #endregion Properties

        #region Constructors

        public PurchasesOrderAppService(DAL.ERP.IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        #endregion Constructors

        #region Actions

        public PurchasesOrderDto GetById(int id)
        {
            var entity = _unitOfWork.PurchasesOrderRepo.GetById(id);
            if (entity != null)
                return _mapper.Map<PurchasesOrderDto>(entity);

            throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesOrderNotExist);
        }

        public List<PurchasesOrderDto> SearchPurchasesOrders(SearchPurchasesOrderModel search)
        {
            var entities = _unitOfWork.PurchasesOrderRepo.SearchPurchasesOrders(search);
            if (entities != null)
                return _mapper.Map<List<PurchasesOrderDto>>(entities);

            throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesOrderNotExist);
        }

        public List<PurchasesOrderDto> GetPurchasesOrderWithoutInvoices(int purchasesOrderCode)
        {
            // Lists orders that have no invoice yet, plus the order with the given code whether or
            // not it has invoices; a code that matches no order gives only the uninvoiced ones.
            List<PurchasesOrder> entities = _unitOfWork.PurchasesOrderRepo.GetAsQueryable().Where(p => p.PurchasesInvoices.Count == 0 || p.PurchasesOrderCode == purchasesOrderCode).ToList();

            if (entities != null)
                return _mapper.Map<List<PurchasesOrderDto>>(entities);

            throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesOrderNotExist);
        }

        public PagingResult<PurchasesOrderGridDto> SearchPurchasesOrdersPaged(SearchPurchasesOrderModel search)
        {
            var entities = _unitOfWork.PurchasesOrderRepo.SearchPurchasesOrdersPaged(search);
            if (entities != null)
                return _mapper.Map<PagingResult<PurchasesOrderGridDto>>(entities);

            throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesOrderNotExist);
        }

        public List<PurchasesOrderDetailDto> GetPurchasesOrderDetails(int purchasesOrderCode)
        {
            var storeTransactionDetails = _unitOfWork.PurchasesOrderRepo.GetPurchasesOrderDetails(purchasesOrderCode);
            if (storeTransactionDetails != null)
                return _mapper.Map<List<PurchasesOrderDetailDto>>(storeTransactionDetails);

            throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesOrderNotExist);
        }

        /// <summary>
        /// Sets the approval state. An order that already has a code, or any order when the
        /// repository says approval is required, becomes Pending together with every detail line.
        /// Otherwise the header and every line become Approved and get the user and date from the
        /// Audit block.
        /// </summary>
        private void SetStatusProps(PurchasesOrderDto model)
        {
            if (model.PurchasesOrderCode.HasValue || _unitOfWork.PurchasesOrderRepo.GetIsPurchasesOrderNeedApprove())
            {
                model.Status = (byte)SignatureStatus.Pending;
                model.PurchasesOrderDetails.ForEach(x => x.Status = (byte)SignatureStatus.Pending);
            }
            else
            {
                // Picks the modifier or the creator fields of Audit, depending on whether the
                // model already has a code.
                bool isEdit = model.PurchasesOrderCode.HasValue;
                model.StatusBy = isEdit ? model.Audit.ModifiedBy : model.Audit.CreatedBy;
                model.StatusDate = isEdit ? model.Audit.ModificationDate : model.Audit.CreationDate;
                model.Status = (byte)SignatureStatus.Approved;
                model.PurchasesOrderDetails.ForEach(x =>
                {
                    x.StatusBy = isEdit ? model.Audit.ModifiedBy : model.Audit.CreatedBy;
                    x.StatusDate = isEdit ? model.Audit.ModificationDate : model.Audit.CreationDate;
                    x.Status = (byte)SignatureStatus.Approved;
                });
            }
        }

        /// <summary>
        /// Creates the order when id is 0 and otherwise replaces the order with that id. Returns
        /// the result of Commit and writes the stored code back into model.PurchasesOrderCode, so
        /// the caller has the key after a create.
        /// </summary>
        public int Save(PurchasesOrderDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            // Must run before mapping so the status fields are carried onto the entity.
            SetStatusProps(model);

            PurchasesOrder entity = _mapper.Map<PurchasesOrderDto, PurchasesOrder>(model);

            #region Validation

            // Refuses the save, new or existing, whenever the repository reports store
            // transactions for id; with id 0 the check runs against code 0.
            if (_unitOfWork.PurchasesOrderRepo.IsPurchasesOrderHasStoreTransactions(id))
            {
                throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesOrderHasStoreTransactions);
            }

            #endregion Validation

            if (id == 0)
            {
                _unitOfWork.PurchasesOrderRepo.Add(entity);
            }
            else
            {
                // GetById throws the not-exist error when no order has this id, so an edit of a
                // missing order stops here.
                var oldData = GetById(id);
                // Orders built by SaveFromCompare carry a quotation code, so they are refused at
                // this point.
                if (oldData.PurchasesQuotationCode != null)
                {
                    throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesOrderNotEditable);
                }
                // Only an order whose stored status is 0 can be edited; any other stored status is
                // refused.
                if (oldData.Status != 0)
                {
                    throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesOrderNotEditable);
                }
                // The key comes from id, not from the model, so id decides which row is replaced.
                entity.PurchasesOrderCode = id;
                _unitOfWork.PurchasesOrderRepo.Edit(entity);
            }
            int result = _unitOfWork.Commit();
            model.PurchasesOrderCode = entity.PurchasesOrderCode;
            return result;
        }

        /// <summary>
        /// Records an approval decision. Only the code and the status fields are copied into a new
        /// entity, and the repository gets both the loaded order and this partial entity to apply
        /// the change.
        /// </summary>
        public int SavePurchasesOrderSignature(PurchasesOrderSignatureDto model)
        {
            _unitOfWork.LogData = LogData;

            PurchasesOrder? oldData = _unitOfWork.PurchasesOrderRepo.GetById(model.PurchasesOrderCode);
            if (oldData == null)
                throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesOrderNotExist);

            PurchasesOrder DALPurchasesOrder = new PurchasesOrder
            {
                PurchasesOrderCode = model.PurchasesOrderCode,
                Status = model.Status,
                StatusBy = model.StatusBy,
                StatusDate = model.StatusDate,
                StatusComment = model.StatusComment
            };

            _unitOfWork.PurchasesOrderRepo.SavePurchasesOrderSignature(oldData, DALPurchasesOrder);

            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Turns a quotation comparison into purchase orders. The selection must not be empty, must
        /// list each item at most once and must cover every item quoted for the consolidated
        /// request. The lines are then grouped by supplier, and each group becomes one order. For
        /// example, items A and B from supplier 5 and item C from supplier 7 give two orders.
        /// </summary>
        public int SaveFromCompare(ComparePurchasesQuotationDto comparePurchasesQuotation)
        {
            #region ItemCardCodesValidation

            // The ?. chain gives the same error for a null argument, null details or an empty
            // list.
            if (comparePurchasesQuotation?.ComparePurchasesQuotationDetails?.Any() != true)
            {
                throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesQuotationCompareNoItemsSelected);
            }

            if (comparePurchasesQuotation.ComparePurchasesQuotationDetails.GroupBy(p => p.ItemCardCode).Any(p => p.Count() > 1))
            {
                throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesQuotationCompareItemSelectedManyTimes);
            }

            // The distinct item codes across all quotations for the consolidated request; each
            // must appear in the selection, or the whole comparison is refused.
            List<int> detailsNeeded = _unitOfWork.PurchasesQuotationRepo.GetByConslidatedCodeForCompare(comparePurchasesQuotation.ConslidatedPurchasesRequestCode).Select(p => p.ItemCardCode).Distinct().ToList();
            var detailsItemCodes = comparePurchasesQuotation.ComparePurchasesQuotationDetails.Select(p => p.ItemCardCode);

            if (!detailsNeeded.All(p => detailsItemCodes.Contains(p)))
            {
                throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesQuotationCompareNotAllItemsWereSelected);
            }
            #endregion ItemCardCodesValidation

            _unitOfWork.LogData = LogData;
            // One group per supplier code; the group key becomes the order's SupplierCode.
            List<IGrouping<int, ComparePurchasesQuotationDetailDto>> differentSuppliers = comparePurchasesQuotation.ComparePurchasesQuotationDetails.GroupBy(p => p.SupplierCode).ToList();
            List<PurchasesOrderDto> purchasesOrders = new List<PurchasesOrderDto>();

            differentSuppliers.ForEach(p =>
            {
                List<PurchasesOrderDetailDto>? purchasesOrderDetails = _mapper.Map<List<PurchasesOrderDetailDto>>(p.ToList());
                // Fetches this supplier's quotation for the consolidated request, with 0 as the
                // code argument. Its shipment date and code are copied onto the order, which links
                // the order to that quotation.
                PurchasesQuotation? purchasesQuotation = _unitOfWork.PurchasesQuotationRepo.GetPurchasesQuotationByCodeSupplierConslidated(0, p.Key, comparePurchasesQuotation.ConslidatedPurchasesRequestCode);
                PurchasesOrderDto PO = new PurchasesOrderDto()
                {
                    ConslidatedPurchasesRequestCode = comparePurchasesQuotation.ConslidatedPurchasesRequestCode,
                    SupplierCode = p.Key,
                    ShipmentDate = purchasesQuotation.ShipmentDate,
                    PurchasesQuotationCode = purchasesQuotation.PurchasesQuotationCode,
                    PurchasesOrderDate = comparePurchasesQuotation.PurchasesOrderDate,
                    Audit = comparePurchasesQuotation.Audit,
                    PurchasesOrderDetails = purchasesOrderDetails,
                };
                // A new order has no code, so its status depends only on the repository's approval
                // setting.
                SetStatusProps(PO);
                purchasesOrders.Add(PO);
            });

            // All orders are mapped and staged together, then saved by one Commit.
            List<PurchasesOrder>? entity = _mapper.Map<List<PurchasesOrder>>(purchasesOrders);

            _unitOfWork.PurchasesOrderRepo.Add(entity);
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Loads the order first, so an unknown id raises the not-exist error instead of reaching
        /// Remove.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            PurchasesOrder? StoreTransaction = _unitOfWork.PurchasesOrderRepo.GetById(id);
            if (StoreTransaction == null)
            {
                throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesOrderNotExist);
            }

            _unitOfWork.PurchasesOrderRepo.Remove(StoreTransaction);

            return _unitOfWork.Commit();
        }

        #endregion Actions
    }
}

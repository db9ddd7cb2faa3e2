/*
 * Business layer for supplier quotations on consolidated purchase requests. Lookups are mapped to
 * DTOs with AutoMapper and throw the not-exist error when the repository returns null. Writes
 * stage changes on the shared unit of work and save them with one Commit, whose result is
 * returned. It also builds the comparison lines that the purchase order service turns into orders,
 * and marks the cheapest offer for each item.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.PUR;
using DAL.ERP.Entities.PUR;
using DAL.ERP.Enums;
using DAL.ERP.IRepositories.Common;
using DAL.ERP.IRepositories.PUR;
using DAL.ERP.Model;
using DAL.ERP.Model.PUR;
using DAL.ERP.Entities.INV;
using EXA.ExtensionMethods;
using Microsoft.EntityFrameworkCore.Query.SqlExpressions;
using Models.ERP.Common;
using Models.ERP.PUR;
using Models.ERP.Resource;
using Org.BouncyCastle.Utilities;
using SharedKernel.ERP.Enums;
using SST.ArchitectureBase.IRepositories;
using SST.Enums;
using SST.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace BLL.ERP.AppServices.PUR
{
    public class PurchasesQuotationAppService : IPurchasesQuotationAppService, ILogData
    {
        #region Properties

        private readonly IMapper _mapper;
        private readonly DAL.ERP.IUnitOfWork _unitOfWork;
        public DAL.ERP.LogData LogData { get; set; }

        #endregion Properties

        #region Constructors

        public PurchasesQuotationAppService(DAL.ERP.IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        #endregion Constructors

        #region Actions

        public PurchasesQuotationDto GetById(int id)
        {
            var entity = _unitOfWork.PurchasesQuotationRepo.GetById(id);
            if (entity != null)
                return _mapper.Map<PurchasesQuotationDto>(entity);

            throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesQuotationNotExist);
        }

        public List<PurchasesQuotationDto> GetAll(int? supplierCode, int? conslidatedPurchasesRequestCode, DateTime? fromPurchasesQuotationDate,
            DateTime? toPurchasesQuotationDate, DateTime? fromShipmentDate, DateTime? toShipmentDate)
        {
            var entities = _unitOfWork.PurchasesQuotationRepo.GetAll(supplierCode, conslidatedPurchasesRequestCode, fromPurchasesQuotationDate,
                toPurchasesQuotationDate, fromShipmentDate, toShipmentDate);
            if (entities != null)
                return _mapper.Map<List<PurchasesQuotationDto>>(entities);

            throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesQuotationNotExist);
        }

        public PagingResult<PurchasesQuotationDto> GetAll_Read(SearchPurchasesQuotationModel search)
        {
            var entities = _unitOfWork.PurchasesQuotationRepo.GetAll_Read(search);
            if (entities != null)
                return _mapper.Map<PagingResult<PurchasesQuotationDto>>(entities);

            throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesQuotationNotExist);
        }

        /// <summary>
        /// Loads every quotation line for the consolidated request. Each line whose unit price
        /// equals the lowest price quoted for the same item is marked as best. All ties are marked,
        /// so prices 5, 3 and 3 for one item give two best lines. The inner scan over all lines
        /// makes this quadratic in the number of lines.
        /// </summary>
        public List<ComparePurchasesQuotationDetailDto> GetByConslidatedCodeForCompare(int conslidatedPurchasesRequestCode)
        {
            IList<PurchasesQuotationDetail>? entities = _unitOfWork.PurchasesQuotationRepo.GetByConslidatedCodeForCompare(conslidatedPurchasesRequestCode);

            List<ComparePurchasesQuotationDetailDto> details = entities != null
                ? _mapper.Map<List<ComparePurchasesQuotationDetailDto>>(entities)
                : throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesQuotationNotExist);

            details.ForEach(p =>
            {
                // The Min runs over all lines with the same ItemCardCode, including the current
                // one, so each item has at least one best line.
                p.IsBest = details.Where(x => x.ItemCardCode == p.ItemCardCode).Min(x => x.UnitPrice) == p.UnitPrice;
            });

            return details;
        }

        public List<PurchasesQuotationDetailDto> GetPurchasesQuotationDetails(int purchasesQuotationCode)
        {
            var purchasesQuotationDetails = _unitOfWork.PurchasesQuotationRepo.GetPurchasesQuotationDetails(purchasesQuotationCode);
            if (purchasesQuotationDetails != null)
                return _mapper.Map<List<PurchasesQuotationDetailDto>>(purchasesQuotationDetails);

            throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesQuotationNotExist);
        }

        /// <summary>
        /// Creates the quotation when id is 0 and otherwise replaces the quotation with that id;
        /// after Commit the stored code is written back into the model.
        /// </summary>
        public int Save(PurchasesQuotationDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            PurchasesQuotation entity = _mapper.Map<PurchasesQuotationDto, PurchasesQuotation>(model);

            #region Validation

            // If the repository returns a quotation for this supplier and consolidated request,
            // given the current id, the save is refused as a duplicate.
            if(_unitOfWork.PurchasesQuotationRepo.GetPurchasesQuotationByCodeSupplierConslidated(id, model.SupplierCode, model.ConslidatedPurchasesRequestCode) != null)
            {
                throw new SST.Exceptions.CustomException(INVCommonRes.DuplicatedConslidatedPurchasesRequestWithSupplier);
            }

            #endregion Validation

            if (id == 0)
            {
                _unitOfWork.PurchasesQuotationRepo.Add(entity);
            }
            else
            {
                // The key comes from id, not from the model.
                entity.PurchasesQuotationCode = id;
                _unitOfWork.PurchasesQuotationRepo.Edit(entity);
            }
            int result = _unitOfWork.Commit();
            model.PurchasesQuotationCode = entity.PurchasesQuotationCode;
            return result;
        }

        /// <summary>
        /// Throws the not-exist error for an unknown id; otherwise removes the quotation and
        /// commits.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            PurchasesQuotation? StoreTransaction = _unitOfWork.PurchasesQuotationRepo.GetById(id);
            if (StoreTransaction == null)
            {
                throw new SST.Exceptions.CustomException(INVCommonRes.PurchasesQuotationNotExist);
            }

            _unitOfWork.PurchasesQuotationRepo.Remove(StoreTransaction);

            return _unitOfWork.Commit();
        }
        #endregion Actions
    }
}

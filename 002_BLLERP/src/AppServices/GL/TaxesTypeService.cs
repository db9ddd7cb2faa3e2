/*
 * Manages tax types: lookup, paged and full listing, pick lists labelled with their rate, save,
 * delete and a purchases-only list. Rates come in from callers as percentages and are stored as
 * fractions, so Save divides by 100 and GetList multiplies by 100 for display. On update, Save
 * calls ValidateEditData before staging the edit, which stops a rate change once transactions use
 * the tax type.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.GL;
using DAL.ERP;
using DAL.ERP.Entities.GL;
using Models.ERP.GL;
using Models.ERP.Resource;
using SharedKernel.Global.Dto;
using SST.Exceptions;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP.AppServices.GL
{
    public class TaxesTypeService : ITaxesTypeService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public LogData LogData { get; set; }

        #region Constructor
        public TaxesTypeService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        #endregion

        #region CRUD
        public TaxesTypeDto GetById(int id)
        {
            var model = _unitOfWork.TaxesTypeRepo.GetById(id);

            if (model is not null)
                return _mapper.Map<TaxesTypeDto>(model);

            throw new CustomException(GLCommonRes.NotExistdata);
        }


        public PagingResult<TaxesTypeGridDto> GetAll(QuickSearchDto search)
        {
            var pagedResult = _unitOfWork.TaxesTypeRepo.GetPaged(search);

            // An empty page is reported as an exception rather than an empty result.
            if (pagedResult.Items is null || !pagedResult.Items.Any())
                throw new CustomException(GLCommonRes.NotExistdata);

            return _mapper.Map<PagingResult<TaxesTypeGridDto>>(pagedResult);
        }

        public List<TaxesTypeDto> GetAll()
        {
            var list = _unitOfWork.TaxesTypeRepo.GetAll();
            return _mapper.Map<List<TaxesTypeDto>>(list);
        }
       
        public List<TaxesTypeListDto> GetList()
        {
            var list = _unitOfWork.TaxesTypeRepo.GetAll();
            var models = _mapper.Map<List<TaxesTypeListDto>>(list);
            models.ForEach(p =>
            {
                // The stored fraction is shown as a percentage, so a rate of 0.15 on a type named
                // VAT is labelled "VAT - 15%".
                p.Name = $"{p.Name} - {p.TaxRate * 100f}%";
                p.Arabic_Name = $"{p.Arabic_Name} - {p.TaxRate * 100f}%";
            });
            return models;
        }

        public int Save(TaxesTypeDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            // This changes the caller's own DTO. A caller that sends 15 finds 0.15 in
            // model.TaxRate after Save returns.
            model.TaxRate /= 100f;
            var entity = _mapper.Map<TaxesTypeDto, TaxesType>(model);
            if (id == 0)
            {
                //Insert
                _unitOfWork.TaxesTypeRepo.Add(entity);
            }
            else
            {
                //Update
                model.TaxesTypeCode = id;
                // Validation runs only on update. By this point the rate is already a fraction,
                // the same unit as the stored value it is compared with.
                ValidateEditData(model);

                entity.TaxesTypeCode = id;
                _unitOfWork.TaxesTypeRepo.Edit(entity);
            }

            var result = _unitOfWork.Commit();
            // Copying the key after Commit lets an insert return its generated code through the
            // model.
            model.TaxesTypeCode = entity.TaxesTypeCode;
            return result;
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var entity = _unitOfWork.TaxesTypeRepo.GetById(id);

            if (entity is null)
                throw new CustomException(GLCommonRes.NotExistdata);
            _unitOfWork.TaxesTypeRepo.Remove(entity);
            return _unitOfWork.Commit();
        }
        private void ValidateEditData(TaxesTypeDto model)
        {
            // The lookup uses the model's TaxesTypeCode, which Save sets to the id argument
            // before calling this when updating.
            var taxesType = _unitOfWork.TaxesTypeRepo.GetById(model.TaxesTypeCode.GetValueOrDefault());

            // A rate change is blocked when any person, expense or advance-payment cash
            // transaction uses this type. For example, a stored 0.14 against a new 0.15 fails as
            // soon as one transaction exists.
            if (taxesType.TaxRate != model.TaxRate
                   && (taxesType.CashTransactionPersons.Count != 0
                       || taxesType.CashTransactionExpenses.Count != 0
                       || taxesType.AdvPayCashTransactionPersons.Count != 0)
                   )
            {
                throw new CustomException(GLCommonRes.ChangeTaxRateRelatedData);
            }
        }

        #endregion

        public List<TaxesTypeListDto> GetTaxTypesForPurchases()
        {
            // Only types that are visible and flagged for purchasing invoices are returned, and
            // their display names are filled by FillNames on each DTO.
            var list = _unitOfWork.TaxesTypeRepo.GetAllQueryable().Where(p => p.IsVisible && p.IsShownInPurchasingInvoice).ToList();

            var result = _mapper.Map<List<TaxesTypeListDto>>(list);

            result.ForEach(p =>
            {
                p.FillNames();
            });

            return result;
        }

    }
}

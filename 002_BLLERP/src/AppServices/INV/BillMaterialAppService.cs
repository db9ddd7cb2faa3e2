/*
 * Handles bill-of-materials records: lookup by key, list, paged search, next serial number,
 * validated save and removal. Data passes through the unit of work's repositories and is mapped
 * between entities and DTOs with AutoMapper. Save first copies the service's LogData onto the
 * shared unit of work, then validates the DTO, maps it, adds or edits it and commits. Remove takes
 * the same LogData-then-commit path. Failures at any step surface as CustomException with a
 * resource message and are not caught here.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.INV;
using DAL.ERP;
using DAL.ERP.Entities.INV;
using DAL.ERP.Model;
using Models.ERP.INV;
using Models.ERP.Resource;
using SST.ExtensionMethods.Paging;
using SST.Exceptions;

namespace BLL.ERP.AppServices.INV;


/// <summary>
/// LogData is set from outside on each use and forwarded to the unit of work before any write, so
/// commits carry it.
/// </summary>
public class BillMaterialAppService : IBillMaterialAppService, ILogData
{
    private readonly IMapper _mapper;
    private readonly IUnitOfWork _unitOfWork;
    public LogData LogData { get; set; }


    public BillMaterialAppService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }

    /// <summary>
    /// Throws instead of returning null, so callers never receive a null DTO for a missing key.
    /// </summary>
    public BillMaterialDto GetById(int id)
    {
        BillMaterial billMaterial = _unitOfWork.BillMaterialRepo.GetById(id);
        if (billMaterial != null)
        {
            return _mapper.Map<BillMaterialDto>(billMaterial);
        }
        else
        {
            throw new CustomException(INVCommonRes.BillMaterialNotExist);

        }
    }

    public List<BillMaterialDto> GetAll()
    {
        IEnumerable<BillMaterial> billMaterials = _unitOfWork.BillMaterialRepo.GetAll();
        return _mapper.Map<List<BillMaterialDto>>(billMaterials);
    }

    /// <summary>
    /// Checks run in a fixed order and the first failure throws, so the caller sees only one
    /// message. It returns true only when every check passes; Save ignores that value and relies on
    /// the exceptions.
    /// </summary>
    private bool ValidateBeforeSave(BillMaterialDto model)
    {
        var itemCard = _unitOfWork.ItemCardRepo.GetById(model.ItemCardCode);
        // The header item must be a semi-finished or finished product.
        if (itemCard.NatureItemCode != ItemNatureType.SemiFinishedProduct && itemCard.NatureItemCode != ItemNatureType.FinishedProduct)
            throw new CustomException(BillMaterialRes.ItemCardShouldBeSimiFinishOrFinishProduct);

        if (_unitOfWork.BillMaterialRepo.ItemCardExistInBillMaterial(model.BillMaterialCode, model.ItemCardCode))
            throw new CustomException(BillMaterialRes.ItemCardExistInActiveBillMaterial);

        if (!_unitOfWork.ItemCardRepo.CheckUnitExistInCard(model.ItemCardCode, model.ItemUnitCode))
            throw new CustomException(BillMaterialRes.ItemUnitNotExistInItemCard);

        // Each content line must use a unit defined on its own item card and must be a raw
        // material or a semi-finished product.
        foreach (var item in model.BillMaterialItemContent)
        {
            if (!_unitOfWork.ItemCardRepo.CheckUnitExistInCard(item.ItemCardCode, item.ItemUnitCode))
            {
                // The message lists the card's valid units, each with a leading comma: two units
                // "Kg" and "Box" give ",Kg,Box". Arabic names are used only when the current
                // culture is exactly "ar-EG".
                string units = null;
                var units2 = _unitOfWork.ItemCardRepo.GetItemUnitByCard(item.ItemCardCode);
                var card = _unitOfWork.ItemCardRepo.GetById(item.ItemCardCode);
                var local = System.Globalization.CultureInfo.CurrentCulture.Name;

                foreach (var un in units2)
                {
                    units += "," + (local == "ar-EG" ? un.Arabic_Name : un.Name);
                }
                var CardName = "," + (local == "ar-EG" ? card.Arabic_Name : card.Name);
                throw new CustomException(string.Format(BillMaterialRes.ItemUnitNotExistInItemCard, CardName, units));
            }
            var CardContent = _unitOfWork.ItemCardRepo.GetById(item.ItemCardCode);
            if (CardContent.NatureItemCode != ItemNatureType.SemiFinishedProduct && CardContent.NatureItemCode != ItemNatureType.RawMaterials)
            {
                throw new CustomException(BillMaterialRes.ItemContentCardShouldBeSimiFinishOrRawMaterial);
            }

        }

        if(_unitOfWork.BillMaterialRepo.CheckSerialNoExistInBillMaterial(model.SerialNo, model.BillMaterialCode))
        { throw new CustomException(INVCommonRes.MsgSerialNoAlreadyExist);  }

        return true;
    }

    /// <summary>
    /// An id of 0 means insert. Any other id overrides the mapped key and edits that record.
    /// </summary>
    public int Save(BillMaterialDto model, int id = 0)
    {
        _unitOfWork.LogData = LogData;
        // Validation runs before mapping, so nothing reaches the repository when a check fails.
        ValidateBeforeSave(model);
        var billMaterial = _mapper.Map<BillMaterialDto, BillMaterial>(model);
        if (id == 0)
        {
            _unitOfWork.BillMaterialRepo.Add(billMaterial);

        }
        else
        {
            billMaterial.BillMaterialCode = id;
            _unitOfWork.BillMaterialRepo.Edit(billMaterial);
        }
        var result = _unitOfWork.Commit();
        // Copies the key back into the caller's DTO after commit, so an insert exposes its newly
        // stored key.
        model.BillMaterialCode = billMaterial.BillMaterialCode;
        return result;
    }

    public int Remove(int id)
    { 
        _unitOfWork.LogData = LogData;
        var billMaterial = _unitOfWork.BillMaterialRepo.GetById(id);
        if(billMaterial == null)
            throw new CustomException(INVCommonRes.BillMaterialNotExist);

        _unitOfWork.BillMaterialRepo.Remove(billMaterial);
        return _unitOfWork.Commit();
    }

    public PagingResult<BillMaterialDto> GetBillMaterial(SearchBillMaterialModel search)
    {
        var billMaterials = _unitOfWork.BillMaterialRepo.GetBillMaterial(search);
        return _mapper.Map<PagingResult<BillMaterialDto>>(billMaterials);
    }

    public int GetNextSerialNo()
    {
        return _unitOfWork.BillMaterialRepo.GetNextSerialNo();
    }

}

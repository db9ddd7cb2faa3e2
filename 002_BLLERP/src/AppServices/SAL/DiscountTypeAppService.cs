using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.SAL;
using DAL.ERP;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.SAL;
using DAL.ERP.Model;
using Models.ERP.SAL;
using OfficeOpenXml;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;
using Models.ERP.Resource;
using SST.Exceptions;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using DAL.ERP.Entities.GL;

namespace BLL.ERP.AppServices.SAL;

/// <summary>
/// Service for discount types. Each type carries either a rate or a fixed value, never both, and
/// saving one as default clears the default flag on the others first.
/// </summary>
public class DiscountTypeAppService : IDiscountTypeAppService, ILogData
{
	private readonly IMapper _mapper;
	private readonly IUnitOfWork _unitOfWork;

	public LogData LogData { get; set; }

	public DiscountTypeAppService(IUnitOfWork unitOfWork, IMapper mapper)
	{
		_unitOfWork = unitOfWork;
		_mapper = mapper;
		// EPPlus needs a license context set before any package is created. It is a static
		// setting, so setting it here affects every later ExcelPackage in the process.
		ExcelPackage.LicenseContext = LicenseContext.Commercial;
	}


	/// <summary>
	/// Get Maximum DiscountType SerialNo
	/// </summary>
	/// <returns></returns>
	public int GetSerial()
	{
		return _unitOfWork.DiscountTypeRepo.GetSerial();
	}

	/// <summary>
	/// Get DiscountType by Id
	/// </summary>
	/// <returns></returns>
	public DiscountTypeDto GetById(int id)
	{
		var data = _unitOfWork.DiscountTypeRepo.GetById(id);
		if (data is not null) return _mapper.Map<DiscountTypeDto>(data);

		throw new CustomException(GLCommonRes.NotExistdata);
	}

	/// <summary>
	/// Get DiscountType List
	/// </summary>
	/// <returns></returns>
	public PagingResult<DiscountTypeGridDto> GetAll(QuickSearchDto search)
	{
		var data = _unitOfWork.DiscountTypeRepo.GetPaged(search);
		// An empty page is reported as an error instead of being returned as an empty result, so
		// callers must handle the exception.
		if (data.Items is null || !data.Items.Any()) throw new CustomException(GLCommonRes.NotExistdata);

		return _mapper.Map<PagingResult<DiscountTypeGridDto>>(data);
	}

	/// <summary>
	/// Get DiscountType List
	/// </summary>
	/// <returns></returns>
	public List<DiscountTypeDto> GetAll()
	{
		var data = _unitOfWork.DiscountTypeRepo.GetAll();
		if (data == null || !data.Any()) throw new CustomException(GLCommonRes.NotExistdata);

		return _mapper.Map<List<DiscountTypeDto>>(data);
	}

	/// <summary>
	/// Defaults sort first. Each display name gets the discount appended, for example rate 0.15
	/// gives "Name - 15%" and value 12.5 gives "Name - 12.50".
	/// </summary>
	public List<DiscountTypeListDto> GetList()
	{
		// order by IsDefault  
		var data = _unitOfWork.DiscountTypeRepo.GetAll().OrderByDescending(p => p.IsDefault);
		var result = _mapper.Map<List<DiscountTypeListDto>>(data);
        	// If the value is numerical format it based on what if rate or value.
		result.ForEach(p =>
		{
			// Rate is checked first, so when both are positive only the percentage is shown.
			if (p.Rate > 0)
			{
				p.Name += $" - {p.Rate * 100}%";
				p.Arabic_Name += $" - {p.Rate * 100}%";
			}
			else if (p.Value > 0)
			{
                                p.Name += $" - {p.Value:0.00}";
				p.Arabic_Name += $" - {p.Value:0.00}";
			}
			
		});
		return result;

	}

	/// <summary>
	/// Save DiscountType
	/// </summary>
	public int Save(DiscountTypeDto model, int id = 0)
	{
		_unitOfWork.LogData = LogData;
		// Validation runs on the raw input, before the rate is scaled down below.
		ValidateBeforeSave(model);
        	// if the model value is precentage then save the decimal value.
		model.Rate = model.Rate / 100;
		var entity = _mapper.Map<DiscountType>(model);
        	// before saving check if the DiscountType is a default one then reset the db default discountType.
        	// then set the new Default Item.
		if (model.IsDefault) _unitOfWork.DiscountTypeRepo.ResetIsDefault();
		if (id == 0)
			_unitOfWork.DiscountTypeRepo.Add(entity);
		else
		{
			// On edit the route id overrides any code in the model.
			entity.DiscountTypeCode = id;
			_unitOfWork.DiscountTypeRepo.Edit(entity);
		}

		var commit = _unitOfWork.Commit();
		// The generated key is written back to the model only after the commit.
		model.DiscountTypeCode = entity.DiscountTypeCode;
		return commit;
	}
        	/// <summary>
        	/// Sets the serial of a new DiscountType and checks that only a rate or a value is given
        	/// </summary>
	private void ValidateBeforeSave(DiscountTypeDto model)
	{
		
                // Only a new record, with no code, gets a serial number. An existing record keeps
                // the one it has.
                if (!model.DiscountTypeCode.HasValue)
			SetSerial(model);
                // Checks if teh model has both Rate and Value fields with values
                // DiscountType model can hold either a value or a rate.
		if (model.Rate > 0 && model.Value > 0)
			throw new CustomException(
			SALCommonRes.DiscountTypeValueOrRateIsAllowed);
		
	}



	#region Validate and Save Items

	private void SetSerial(DiscountTypeDto model)
	{
		var maxCode = GetSerial();
		model.SerialNo = maxCode;
	}

	#endregion

	/// <summary>
	/// Remove DiscountType By Id
	/// </summary>
	public int Remove(int id)
	{
		_unitOfWork.LogData = LogData;
		// Id 0 is rejected as a predefined type before any lookup is made.
		if (id == 0)
			throw new CustomException(SALCommonRes.DiscountTypeIsPredefined);
		var curData = _unitOfWork.DiscountTypeRepo.GetById(id) ??
		              throw new CustomException(GLCommonRes.NotExistdata);
		_unitOfWork.DiscountTypeRepo.Remove(curData);
		return _unitOfWork.Commit();
	}

	/// <summary>
	/// Checks if the record is Default or not and if exists
	/// </summary>
	/// <param name="discountTypeCode">DiscountType Code, can be null in add case</param>
	/// <returns></returns>
	public bool CheckIfExistDefaultItem(int? discountTypeCode)
	{
		return _unitOfWork.DiscountTypeRepo.CheckIfExistDefaultItem(discountTypeCode);
	}
}

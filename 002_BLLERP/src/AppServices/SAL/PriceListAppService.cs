/*
 * Serves sales price lists. Reads return each list with only the newest detail per item and unit
 * pair. Saves take details typed by the user or imported from an uploaded .xlsx workbook. A
 * generated template lists every item unit in the same column layout the import reads. Save runs
 * ValidateBeforeSave, which may call ImportFromFile and ValidateUploadFile; any problems found are
 * collected on the model's PostedFile, and Save then returns 0 without committing. LogData must be
 * assigned before Save or Remove, because both copy it onto the unit of work before changing
 * anything.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.SAL;
using BLL.ERP.AppServices.Common;
using DAL.ERP;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.SAL;
using DAL.ERP.Model;
using DAL.ERP.Model.SAL;
using Models.ERP.INV;
using Models.ERP.SAL;
using OfficeOpenXml;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;
using Models.ERP.Resource;
using SharedKernel.Global.Resource;
using SST.Exceptions;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;
using ExcelNs = OfficeOpenXml;

namespace BLL.ERP.AppServices.SAL;

public class PriceListAppService : CommonAppService, IPriceListAppService, ILogData
{
	private readonly IMapper _mapper;
	private readonly IUnitOfWork _unitOfWork;

	public LogData LogData { get; set; }

	/// <summary>
	/// ExcelPackage.LicenseContext is static in EPPlus, so this setting applies to every package
	/// the process opens, not just this service's.
	/// </summary>
	public PriceListAppService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork, mapper)
	{
		_unitOfWork = unitOfWork;
		_mapper = mapper;
		ExcelPackage.LicenseContext = LicenseContext.Commercial;
	}

	/// <summary>
	/// Get PriceList By Id
	/// </summary>
	/// <returns></returns>
	public PriceListDto GetById(int id)
	{
		var result = _unitOfWork.PriceListRepo.GetById(id) ??
		             throw new CustomException(INVCommonRes.NotExistData);


		PriceListDto priceListDto = _mapper.Map<PriceListDto>(result);

            // Use a dictionary to track the latest PriceListDetail for each ItemCardCode-ItemUnitCode pair
            Dictionary<(int ItemCardCode, int ItemUnitCode), PriceListDetailDto> mostRecentPriceListDetailsDict = new();

            // Keeps one detail per (ItemCardCode, ItemUnitCode) key, choosing the latest
            // Audit.CreationDate. Example: two rows for item 5, unit 2, created on the 1st and the
            // 3rd, collapse to the one from the 3rd. On equal dates the first row seen stays,
            // because the comparison is strictly greater.
            priceListDto.PriceListDetails.ForEach(item =>
            {
                var key = (item.ItemCardCode, item.ItemUnitCode);
                if (!mostRecentPriceListDetailsDict.TryGetValue(key, out PriceListDetailDto itemDto) ||
                    item.Audit.CreationDate > itemDto.Audit.CreationDate)
                    mostRecentPriceListDetailsDict[key] = item;
            });
			// add only the latest version of the price list detail 
            priceListDto.PriceListDetails = mostRecentPriceListDetailsDict.Values.ToList();
            return priceListDto;
	}

	/// <summary>
	/// Search PriceList
	/// </summary>
	/// <returns></returns>
	public List<PriceListDto> SearchPriceLists(SearchPriceListModel search)
	{
		// Throws only when the repository returns null; an empty result maps to an empty list.
		var data = _unitOfWork.PriceListRepo.SearchPriceLists(search);
		if (data != null) return _mapper.Map<List<PriceListDto>>(data);

		throw new CustomException(INVCommonRes.NotExistData);
	}

	/// <summary>
	/// Get PriceList List
	/// </summary>
	/// <returns></returns>
	public List<PriceListListDto> GetList(bool isAll = true)
	{
		var result = _unitOfWork.PriceListRepo.GetAll(isAll);
		return _mapper.Map<List<PriceListListDto>>(result);
	}

	/// <summary>
	/// Search PriceList Paged
	/// </summary>
	/// <returns></returns>
	public PagingResult<PriceListGridDto> SearchPriceListsPaged(SearchPriceListModel search)
	{
		// Only a null paging result raises the not-exist error; an empty page maps normally.
		var data = _unitOfWork.PriceListRepo.SearchPriceListsPaged(search) ??
		           throw new CustomException(INVCommonRes.NotExistData);
		return _mapper.Map<PagingResult<PriceListGridDto>>(data);
	}

	/// <summary>
	/// Get PriceList Details Price List
	/// </summary>
	/// <returns></returns>
	public List<PriceListDetailDto> GetPriceListDetails(int priceListCode)
	{
		var data = _unitOfWork.PriceListRepo.GetPriceListDetails(priceListCode);
		if (data != null) return _mapper.Map<List<PriceListDetailDto>>(data);

		throw new CustomException(INVCommonRes.NotExistData);
	}
	/// <summary>
	/// With an existing code (edit), an uploaded file replaces the details; without a file, at
	/// least one detail is required. With no code (add), a file combined with any non-null details
	/// list, even an empty one, is rejected. A file alone is imported. Neither a file nor details
	/// passes, and Save then saves an empty detail list.
	/// </summary>
	private void ValidateBeforeSave(PriceListDto model)
	{
		if (model.PriceListCode.HasValue)
		{
			if (model.PostedFile is not null)
				ImportFromFile(model);
			else if (model.PriceListDetails == null || model.PriceListDetails.Count == 0)
				throw new CustomException(SALCommonRes.PriceListDetailsRequired);
		}
		else
		{
			if (model.PostedFile is not null && model.PriceListDetails is not null)
				throw new CustomException(SALCommonRes.PriceListAddMixModeNotAllowed);
			else if (model.PostedFile is not null)
				ImportFromFile(model);
		}
	}

	/// <summary>
	/// Save PriceList
	/// </summary>
	public int Save(PriceListDto model, int id = 0)
	{
		_unitOfWork.LogData = LogData;
		ValidateBeforeSave(model);

		// Check if uploaded file is invalid then return 0
		if (model.PostedFile is not null && model.PostedFile.Problems is { Count: > 0 })
		{
			// The import found bad rows, so nothing is saved. The caller reads the per-item
			// messages from model.PostedFile.Problems.
			return 0;
		}
		// all Prices  Lists details must have the same Audit of the PricelList Header
		(model.PriceListDetails ??= []).ForEach(p =>
		{
			p.Audit = CreationDto.CreateFactory(id == 0 ? model.Audit.CreatedBy.Value : model.Audit.ModifiedBy.Value,
				id == 0 ? model.Audit.CreationDate.Value : model.Audit.ModificationDate.Value);
			// Details take the header's audit. When the model has a PriceListCode, each detail
			// gets the id and the modifier and modification date. Otherwise it gets the creator
			// and creation date. The .Value calls throw if the chosen audit fields are null.
			if (model.PriceListCode.HasValue)
			{
				p.PriceListCode = id;
				p.Audit = CreationDto.CreateFactory(
					model.Audit.ModifiedBy.Value,
					model.Audit.ModificationDate.Value);
			}
			else
				p.Audit = CreationDto.CreateFactory(model.Audit.CreatedBy.Value, model.Audit.CreationDate.Value);
		});
		var entity = _mapper.Map<PriceListDto, PriceList>(model);
		// Clear the navigation properties of the details before saving
		entity.PriceListDetails.ForAll(p => { p.ItemCard = null; p.ItemUnit = null; });

		// An id of 0 means a new list. Any other id edits the entity whose key came from the
		// mapped model.
		if (id == 0)
			_unitOfWork.PriceListRepo.Add(entity);
		else
			_unitOfWork.PriceListRepo.Edit(entity);

		var commit = _unitOfWork.Commit();

		// Copies the key back after Commit, so an added list exposes its new code to the caller.
		model.PriceListCode = entity.PriceListCode;
		return commit;
	}

	/// <summary>
	/// Overwrites any existing details with the rows parsed from the file. Rows with problems are
	/// not included.
	/// </summary>
	public void ImportFromFile(PriceListDto model)
	{
		var priceListDetails = ValidateUploadFile(model.PostedFile);
		model.PriceListDetails = priceListDetails;
	}

	#region ValidateUploadFile

	// ReSharper disable once MethodTooLong
	public List<PriceListDetailDto> ValidateUploadFile(
		PostedFileDataDto fileData)
	{
		// The extension check ignores case, so ".XLSX" is accepted; any other format is rejected
		// before the content is read.
		if (fileData.FileExtension.ToLower() != ".xlsx")
			throw new CustomException(CommonRes.InvalidFileExtension);

		// Only the first worksheet is read. Row 1 is treated as the header, matching the template
		// written by DownloadTemplateFile.
		using var package = new ExcelPackage(new MemoryStream(fileData.FileContent));
		var worksheet = package.Workbook.Worksheets[0];
        	// do validate upload file
		var priceListdetails=new List<PriceListDetailDto>();
                // Start from row 2
		for (var row = 2; row <= worksheet.Dimension.End.Row; row++)
		{
                	// Cell[row, 1] => price
                	// Cell[row, 2] => ItemCardSerial
			var priceParseResult = decimal.TryParse(worksheet.Cells[row,1].Text, out var price);
			var itemCardSerial = worksheet.Cells[row, 2].Text;
			// Cell[row, 4] => ItemUnitCode
			var itemUnitParseResult = int.TryParse(worksheet.Cells[row, 4].Text, out var itemUnitCode);
			// A price that fails to parse or is negative is reported. A zero price is accepted.
			if (!priceParseResult||(priceParseResult&&price<0))
			{				
				GetItemProblem(fileData, worksheet, row, itemCardSerial,
					Models.ERP.Resource.SALCommonRes.PriceListValidationInvalidPrice);
			}
			if (!itemUnitParseResult)
			{
				GetItemProblem(fileData, worksheet, row, itemCardSerial,
					Models.ERP.Resource.SALCommonRes.PriceListValidationInvalidItemUnit);
			}
			// Looks the item card up by the serial text from column B and takes the first match.
			var itemCard = _unitOfWork.ItemCardRepo.GetItemCardList(
						new SearchItemCardModel { SrchItemCardCode = itemCardSerial }).FirstOrDefault();
			// A missing card is reported alone. Otherwise, the card must own a unit with the
			// parsed code. An unparsable unit code leaves itemUnitCode at 0, so that row usually
			// also fails this check.
			if (itemCard is null || itemCard.ItemCardCode == 0)
				GetItemProblem(fileData, worksheet, row, itemCardSerial, Models.ERP.Resource.SALCommonRes.PriceListValidationInvalidItemCard);
			
			else if(itemCard is not null &&
				!itemCard.ItemCardUnit.Any(p => p.ItemUnitCode == itemUnitCode))
					GetItemProblem(fileData, worksheet, row,itemCardSerial, Models.ERP.Resource.SALCommonRes.PriceListValidationUnitNotRelatedToItem);

			// A row is added only while the whole file has no problems so far. Once any row fails,
			// later rows are still checked, so every error is collected, but they are no longer
			// added.
			if(fileData.Problems==null||fileData.Problems.Count==0)
			{
				priceListdetails.Add(new PriceListDetailDto
				{
                                    Price  = price,
                                    ItemCardCode = itemCard.ItemCardCode,
                                    ItemUnitCode = itemUnitCode
				});	
			}

		}
		return priceListdetails;
	}

	/// <summary>
	/// Groups messages by item card serial. Example: two rows with serial "A7" and bad prices give
	/// one problem holding two message lines. Its name comes from column C of the first failing
	/// row.
	/// </summary>
	private static void GetItemProblem(PostedFileDataDto fileData, ExcelWorksheet worksheet, int row,
		string itemCardSerial, string errorMessage)
	{
		fileData.Problems ??= [];
		var problemIndex = fileData.Problems.FindIndex(p => p.Code == itemCardSerial);
		var problem = problemIndex != -1
			? fileData.Problems[problemIndex]
			: new PostedFileProblem { Code = itemCardSerial, Name = worksheet.Cells[row, 3].Text };

		problem.DescriptionStringBuilder.AppendLine(errorMessage);

		if (problemIndex == -1)
			fileData.Problems.Add(problem);
	}

	#endregion

	/// <summary>
	/// Writes one row per item card unit, prefilled with that unit's SellPrice. Import reads only
	/// columns A, B and D; the other columns are reference data. Names are written in Arabic or
	/// English according to the current request language.
	/// </summary>
	public PostedFileDataDto DownloadTemplateFile()
	{
		// get item cards and write a row for each item unit
		var itemCards = _unitOfWork.ItemCardRepo.GetAll(false);
		var result = _mapper.Map<List<ItemCardDto>>(itemCards);
		ExcelPackage.LicenseContext = LicenseContext.Commercial;
		using var package = new ExcelPackage(new MemoryStream());
		var sheet1 = package.Workbook.Worksheets.Add("PriceLists");
		sheet1.Cells["A1"].Value = SALCommonRes.ItemPrice;
		sheet1.Cells["B1"].Value = SALCommonRes.ItemCardSerial;
		sheet1.Cells["C1"].Value = SALCommonRes.ItemCardName;
		sheet1.Cells["D1"].Value = SALCommonRes.ItemUnitCode;
		sheet1.Cells["E1"].Value = SALCommonRes.ItemUnitName;
		sheet1.Cells["F1"].Value = SALCommonRes.ItemNatureCode;
		sheet1.Cells["G1"].Value = SALCommonRes.ItemNatureName;
		sheet1.Cells["H1"].Value = SALCommonRes.ItemCategoryCode;
		sheet1.Cells["I1"].Value = SALCommonRes.ItemCategoryName;
		sheet1.Cells["J1"].Value = SALCommonRes.ItemGroupCode;
		sheet1.Cells["K1"].Value = SALCommonRes.ItemGroupName;
		sheet1.Cells["L1"].Value = SALCommonRes.ItemTypeCode;
		sheet1.Cells["M1"].Value = SALCommonRes.ItemTypeName;
		var row = 2;
		// The ForEach lambda runs synchronously inside each loop pass, so result[i] and the shared
		// row counter refer to the current card when each row is written.
		for (var i = 0; i < result.Count; i++)
		result[i].ItemCardUnit.ForEach(itemUnit =>
		{
			sheet1.Cells[$"A{row}"].Value =itemUnit.SellPrice;
			sheet1.Cells[$"B{row}"].Value = result[i].ItemCardSerial;
			sheet1.Cells[$"C{row}"].Value = HeaderDataProperties.IsCurrentLanguageArabic
				? result[i].Arabic_Name
				: result[i].Name;
			sheet1.Cells[$"D{row}"].Value = itemUnit.ItemUnitCode;
			sheet1.Cells[$"E{row}"].Value = HeaderDataProperties.IsCurrentLanguageArabic
				? itemUnit.ItemUnit.Arabic_Name
				: itemUnit.ItemUnit.Name;
			sheet1.Cells[$"F{row}"].Value = result[i].NatureItemCode;
			sheet1.Cells[$"G{row}"].Value = HeaderDataProperties.IsCurrentLanguageArabic
				? result[i].NatureItem.Arabic_Name
				: result[i].NatureItem.Name;
			sheet1.Cells[$"H{row}"].Value = result[i].ItemCategoryCode;
			sheet1.Cells[$"I{row}"].Value = HeaderDataProperties.IsCurrentLanguageArabic
				? result[i].ItemCategory.Arabic_Name
				: result[i].ItemCategory.Name;
			sheet1.Cells[$"J{row}"].Value = result[i].ItemGroupCode;
			sheet1.Cells[$"K{row}"].Value = HeaderDataProperties.IsCurrentLanguageArabic
				? result[i].ItemGroup.Arabic_Name
				: result[i].ItemGroup.Name;
			sheet1.Cells[$"L{row}"].Value = result[i].ItemTypeCode;
			sheet1.Cells[$"M{row}"].Value = HeaderDataProperties.IsCurrentLanguageArabic
				? result[i].ItemType.Arabic_Name
				: result[i].ItemType.Name;
			row++;
		});
		package.Save();
		// Returns the workbook bytes ready to download; nothing is stored.
		return new PostedFileDataDto { FileExtension = ".xlsx", FileContent = package.GetAsByteArray() };
	}

	/// <summary>
	/// Remove PriceList By Id
	/// </summary>
	public int Remove(int id)
	{
		_unitOfWork.LogData = LogData;
		var entity = _unitOfWork.PriceListRepo.GetById(id) ?? throw new CustomException(INVCommonRes.NotExistData);
		// A list used by any sales quotation cannot be removed.
		if(entity.SalesQuotations.Count>0)
			throw new CustomException(SALCommonRes.PriceListRelatedToSalesQuotations);
		_unitOfWork.PriceListRepo.Remove(entity);
		return _unitOfWork.Commit();
	}

	/// <summary>
	/// Get the Newest Item Price from active pricelist if exists
	/// </summary>
	/// <returns></returns>
	public decimal GetNewestItemPriceFromPriceList(int priceListCode, int itemCode, int unitCode)
	{
		var priceListDetails = _unitOfWork.PriceListRepo.GetNewestItemPriceFromPriceList(priceListCode, itemCode,
			unitCode);
		// Returns 0 when no matching detail exists, so a caller cannot tell a missing price from a
		// zero price.
		return priceListDetails?.Price ?? 0;
	}
}

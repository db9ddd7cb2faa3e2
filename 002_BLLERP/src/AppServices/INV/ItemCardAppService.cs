/*
 * Manages item cards by reading through repositories on a shared unit of work, mapping entities to
 * DTOs with AutoMapper and throwing CustomException when a record is missing or a rule is broken.
 * Save always runs ValidateBeforeSave first; when an id is given it also runs
 * ValidateBeforeEditing before Edit, then commits. Before Save and Remove write anything, the
 * LogData set by the caller is copied onto the unit of work. ImportFromFile opens the first
 * worksheet of an .xlsx upload, and ValidateUploadFile turns each row into either a new
 * ItemCardDto or an error entry. The valid cards are added in one batch and committed, and the
 * errors are returned to the caller.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using DAL.ERP;
using DAL.ERP.Entities.INV;
using DAL.ERP.Model;
using Models.ERP.INV;
using Models.ERP.Resource;
using OfficeOpenXml;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Resource;
using SST.ExtensionMethods.Paging;
using BLL.ERP._IAppServices.INV;
using SST.Exceptions;
using SST.ArchitectureBase.Services;

namespace BLL.ERP.AppServices.INV
{
    /// <summary>
    /// Application service for item cards; it also implements ILogData, so callers can attach audit
    /// data that write operations pass to the unit of work.
    /// </summary>
    public class ItemCardAppService : IItemCardAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        /// <summary>
        /// Set by the caller before Save or Remove; those methods copy it onto the unit of work
        /// before committing.
        /// </summary>
        public LogData LogData { get; set; }
        public ItemCardAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        /// <summary>
        /// Returns the mapped card, or throws ItemCardNotExist when the repository returns null
        /// instead of returning null itself.
        /// </summary>
        public ItemCardDto GetById(int id)
        {
            var obj = _unitOfWork.ItemCardRepo.GetById(id);
            if (obj != null)
            {
                return _mapper.Map<ItemCardDto>(obj);
            }
            throw new CustomException(INVCommonRes.ItemCardNotExist);
        }
        public List<ItemCardDto> GetAll()
        {
            var itemCardList = _unitOfWork.ItemCardRepo.GetAll();
            return _mapper.Map<List<ItemCardDto>>(itemCardList);
        }
        public List<ItemCardListDto> GetItemCardByStoreCode(int storeCode)
        {
            // When GetIsOverdraft returns true the storeCode is ignored and every item card is
            // returned; otherwise only the cards linked to that store are returned.
            var itemCardList = _unitOfWork.StoreTransactionRepo.GetIsOverdraft() ? _unitOfWork.ItemCardRepo.GetAll():_unitOfWork.ItemCardRepo.GetItemCardByStoreCode(storeCode);
            return _mapper.Map<List<ItemCardListDto>>(itemCardList);
        }
        public List<ItemCardDto> GetItemCardHaveBillMaterial()
        {
            var itemCardList = _unitOfWork.ItemCardRepo.GetItemCardHaveBillMaterial();
            return _mapper.Map<List<ItemCardDto>>(itemCardList);
        }
        public List<ItemCardDto> GetAllIncludeForGrid()
        {
            var itemCardList = _unitOfWork.ItemCardRepo.GetAllIncludeForGrid();
            return _mapper.Map<List<ItemCardDto>>(itemCardList);
        }
        /// <summary>
        /// The four nullable search codes are passed unchanged to the repository, which decides how
        /// a null code filters.
        /// </summary>
        public List<ItemCardDto> GetItemCarForRequest(int? srchNatureItemCode, int? srchItemCategoryCode, int? srchItemGroupCode, int? srchItemTypeCode)
        {
            var itemCardList = _unitOfWork.ItemCardRepo.GetItemCardForRequest(srchNatureItemCode, srchItemCategoryCode, srchItemGroupCode, srchItemTypeCode);
            return _mapper.Map<List<ItemCardDto>>(itemCardList);
        }
        /// <summary>
        /// Either throws a CustomException for the first rule that fails or returns true; Save
        /// ignores the return value and relies on the exception alone.
        /// </summary>
        private bool ValidateBeforeSave(ItemCardDto model)
        {
            #region validations BarCode
            // All barcodes on the model are sent to the repository in one call, together with the
            // card's own code; the ItemCardUnitBarCode collection must not be null.
            if (model.ItemCardUnitBarCode.Count > 0)
            {
                var barCodes = model.ItemCardUnitBarCode.Select(p => p.BarCode).ToList();
                if (_unitOfWork.ItemCardRepo.CheckBarCodeExistInCard(barCodes, model.ItemCardCode))
                {
                    throw new CustomException(INVCommonRes.BarCodeExistInCard);
                }
            }
            #endregion
            #region validations ItemCardUnit
            // A card needs at least one unit, and this check runs before the duplicate and
            // default-unit checks that depend on it.
            if (model.ItemCardUnit.Count == 0)
            {
                throw new CustomException(INVCommonRes.ItemCardShouldContianAtLeastOneUnit);
            }
            // Duplicates show up as a gap between total and distinct counts, e.g. unit codes [3,
            // 5, 3] give 3 rows but 2 distinct codes, so the card is rejected.
            int DistinctCount = model.ItemCardUnit.Select(p => p.ItemUnitCode).Distinct().Count();
            if (model.ItemCardUnit.Count != DistinctCount)
            {
                throw new CustomException(INVCommonRes.MsgDuplicatedItemUnitInItemCardUnit);
            }
            // More than one default unit is rejected, but zero default units passes this check.
            if (model.ItemCardUnit.Count(p => p.IsDefault == true) > 1)
            {
                throw new CustomException(INVCommonRes.MsgShouldBeHaveOneUnitDefault);
            }
            // Exactly one unit must have factor 1: factors [1, 12, 1] count 2 and [12, 24] count
            // 0, and both throw. The factor-1 unit does not have to be the one marked default.
            if (model.ItemCardUnit.Count(p => p.Factor == 1) != 1)
            {
                throw new CustomException(INVCommonRes.MsgShouldBeHaveOneUnitDefaultAndFactorEqualOne);
            }

            #endregion
            #region validations ItemCardAlternative
            // Same count-versus-distinct test as for units, applied to alternative item codes; an
            // empty list skips it.
            if (model.ItemCardAlternative.Count > 0)
            {
                int AlternativeDistinctCount = model.ItemCardAlternative.Select(p => p.AlternativeItemCardCode).Distinct().Count();
                if (model.ItemCardAlternative.Count != AlternativeDistinctCount)
                {
                    throw new CustomException(INVCommonRes.MsgDuplicatedItemdAlternativeInItemCard);
                }
            }

            #endregion
            // The serial is checked together with the card code, so the repository can tell the
            // card's own serial from one used by another card.
            if (_unitOfWork.ItemCardRepo.CheckSerialNoExistInCard(model.ItemCardSerial, model.ItemCardCode))
            {
                throw new CustomException(INVCommonRes.MsgItemCardCodeAlreadyExist);
            }
            return true;
        }
        /// <summary>
        /// Locks parts of a card once it appears in any store transaction; a card with no
        /// transactions passes with no checks.
        /// </summary>
        private bool ValidateBeforeEditing(ItemCardDto model)
        {

            // GetValueOrDefault turns a missing ItemCardCode into 0 for the lookup.
            var storeTransactions = _unitOfWork.StoreTransactionRepo.GetStoreTransByItemCode(model.ItemCardCode.GetValueOrDefault()).ToList();
            if (storeTransactions.Count >0)
            {
                var itemCardInDataBase = _unitOfWork.ItemCardRepo.GetById(model.ItemCardCode.GetValueOrDefault());
                if (itemCardInDataBase.HaveExpireDate != model.HaveExpireDate)
                {
                    throw new CustomException(INVCommonRes.MsgCantChangeHaveExpireDate);
                }
                // FirstOrDefault yields 0 when no unit is marked default, so a card with no
                // default both before and after the edit passes; changing default unit 4 to 7
                // throws.
                var OldDefaultUnit = itemCardInDataBase.ItemCardUnit.Where(p => p.IsDefault == true).Select(p => p.ItemUnitCode).FirstOrDefault();
                var NewDefaultUnit = model.ItemCardUnit.Where(p => p.IsDefault == true).Select(p => p.ItemUnitCode).FirstOrDefault();
                if (OldDefaultUnit != NewDefaultUnit)
                {
                    throw new CustomException(INVCommonRes.MsgCantChangeDefaultUnit);
                }
                // Collects every unit code this item was moved in, across all of its store
                // transaction detail lines.
                List<int> ItemCardUnitCodesInTransactin = new List<int>();
                foreach (var storeTran in storeTransactions)
                {
                    ItemCardUnitCodesInTransactin.AddRange(storeTran.StoreTransactionDetails.Where(w => w.ItemCode == model.ItemCardCode).Select(p => p.UnitCode).ToList());
                }
                List<int> ItemCardUnitCodesInModel = model.ItemCardUnit.Select(p => p.ItemUnitCode).ToList();
                // Except leaves the units used in transactions that the edited card no longer has.
                // For example, used {2, 4} against model {2, 3} leaves 4 and throws; adding new
                // units is allowed.
                if (ItemCardUnitCodesInTransactin.Except(ItemCardUnitCodesInModel).Any())
                {
                    throw new CustomException(INVCommonRes.MsgCantDeleteUnit);
                }


            }

            return true;
        }


        /// <summary>
        /// An id of 0 adds a new card; any other id edits that card and overrides the code carried
        /// in the model.
        /// </summary>
        public int Save(ItemCardDto model, int id = 0)
        {
            if (id != 0)
            {
                // Set before validation so the barcode and serial checks use the card being edited
                // rather than whatever code the client sent.
                model.ItemCardCode = id;
            }
            ValidateBeforeSave(model);
            // Must be set before Commit so the unit of work records the audit data with the
            // change.
            _unitOfWork.LogData = LogData;
            var itemCard = _mapper.Map<ItemCard>(model);
            if (id == 0)
            {
                _unitOfWork.ItemCardRepo.Add(itemCard);
            }
            else
            {
                // Reassigned after mapping so the entity passed to Edit carries the id from the
                // call.
                itemCard.ItemCardCode = id;
                // Runs before Edit, so a rule failure throws before anything is staged for this
                // card.
                ValidateBeforeEditing(model);
                _unitOfWork.ItemCardRepo.Edit(itemCard);
            }
            // Commit's integer result is what Save returns.
            var result = _unitOfWork.Commit();
            // Copies the key back after the commit so the caller's model holds the generated code
            // of a newly added card.
            model.ItemCardCode = itemCard.ItemCardCode;
            return result;
        }
        /// <summary>
        /// Throws ItemCardNotExist when the card is not found; otherwise removes it and returns the
        /// Commit result.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var itemCard = _unitOfWork.ItemCardRepo.GetById(id);
            if (itemCard == null)
            {
                throw new CustomException(INVCommonRes.ItemCardNotExist);
            }
            _unitOfWork.ItemCardRepo.Remove(itemCard);
            return _unitOfWork.Commit();
        }




        public ItemCardUnitBarCodeDto GetItemCardUnitByBarCode(string barCode)
        {
            var itemCardUnitBarCode = _unitOfWork.ItemCardRepo.GetItemCardUnitByBarCode(barCode);
            return _mapper.Map<ItemCardUnitBarCodeDto>(itemCardUnitBarCode);
        }


        /// <summary>
        /// Pure pass-through; how shownPrice selects the price is decided by the repository.
        /// </summary>
        public double GetItemCardUnitPrice(int itemCardCode, int itemUnitCode, int shownPrice)
        {
            return _unitOfWork.ItemCardRepo.GetItemCardUnitPrice(itemCardCode, itemUnitCode, shownPrice);
        }

        /// <summary>
        /// Throws only when the repository returns null; an empty list is mapped and returned as
        /// empty.
        /// </summary>
        public List<ItemUnitDto> GetItemUnitByCard(int itemCardCode)
        {

            var itemUnit = _unitOfWork.ItemCardRepo.GetItemUnitByCard(itemCardCode);
            if (itemUnit != null)
            {
                return _mapper.Map<List<ItemUnitDto>>(itemUnit);
            }
            throw new CustomException(INVCommonRes.ItemUnitNotExist);
        }

        /// <summary>
        /// Same null-only check as GetItemUnitByCard: missing codes in the list just shorten the
        /// result.
        /// </summary>
        public List<ItemCardDto> GetItemCardsByCodesList(List<int> itemCardCodes)
        {
            var itemCardList = _unitOfWork.ItemCardRepo.GetByIds(itemCardCodes);
            if (itemCardList != null)
            {
                return _mapper.Map<List<ItemCardDto>>(itemCardList);
            }
            throw new CustomException(INVCommonRes.ItemCardNotExist);
        }


        public int GetDefaultItemUnitByCard(int itemCardCode)
        {
            var defaultItemUnitItemCardCode = _unitOfWork.ItemCardRepo.GetDefaultItemUnitByCard(itemCardCode);
            return defaultItemUnitItemCardCode;
        }

        /// <summary>
        /// The whole paging result is mapped, so page metadata and items both go through
        /// AutoMapper.
        /// </summary>
        public PagingResult<ItemCardDto> GetItemCard(SearchItemCardModel search)
        {
            var itemCardList = _unitOfWork.ItemCardRepo.GetItemCard(search);
            return _mapper.Map<PagingResult<ItemCardDto>>(itemCardList);
        }

        public List<ItemCardListDto> GetItemCardListSearch(SearchItemCardModel search)
        {
            var itemCardList = _unitOfWork.ItemCardRepo.GetItemCardList(search);
            return _mapper.Map<List<ItemCardListDto>>(itemCardList);

        }
        /// <summary>
        /// Returns the serial the repository proposes; it is not reserved, so Save still checks it
        /// for uniqueness.
        /// </summary>
        public string GetNextSerialNo()
        {
            var serialNO= _unitOfWork.ItemCardRepo.GetNextSerialNo();
            return serialNO;
        }
        /// <summary>
        /// Collects the lookup lists that the import sheet's name columns are matched against; only
        /// nature items are read asynchronously.
        /// </summary>
        public async Task<ItemCardGetExcelTemplateDataDto> GetDataForExcelTemplate()
        {
            var customtData = new ItemCardGetExcelTemplateDataDto();


            var natureItems = await _unitOfWork.CommonRepo.GetAllNatureItem();
            customtData.NatureItems = _mapper.Map<List<NatureItemDto>>(natureItems);

            var itemUnits = _unitOfWork.ItemUnitRepo.GetAll();
            customtData.ItemUnits = _mapper.Map<List<ItemUnitListDto>>(itemUnits);

            var itemTypes = _unitOfWork.ItemTypeRepo.GetAll();
            customtData.ItemTypes = _mapper.Map<List<ItemTypeListDto>>(itemTypes);

            var itemGroups = _unitOfWork.ItemGroupRepo.GetAll();
            customtData.ItemGroups = _mapper.Map<List<ItemGroupListDto>>(itemGroups);

            var itemCategories = _unitOfWork.ItemCategoryRepo.GetAll();
            customtData.ItemCategories = _mapper.Map<List<ItemCategoryListDto>>(itemCategories);




            return customtData;
        }
        public async Task<List<ItemCardExcelDataErrorsDto>> ImportFromFile(PostedFileDataDto fileData)
        {
            // The comparison is case-insensitive through ToLower, so ".XLSX" is accepted and
            // ".xls" is rejected.
            if (fileData.FileExtension.ToLower() != ".xlsx")
            {
                throw new CustomException(CommonRes.InvalidFileExtension);
            }
            // EPPlus requires a license context before an ExcelPackage is created.
            ExcelPackage.LicenseContext = LicenseContext.Commercial;
            using var package = new ExcelPackage(new MemoryStream(fileData.FileContent));
            // Only the first worksheet is read; any other sheets in the workbook are ignored.
            ExcelWorksheet worksheet = package.Workbook.Worksheets[0];
            var natureItemLst = await _unitOfWork.CommonRepo.GetAllNatureItem();
            var itemCards = ValidateUploadFile(worksheet,fileData.Audit.CreatedBy,fileData.Audit.CreationDate, natureItemLst, out List<ItemCardExcelDataErrorsDto> errorsList);
            var itemCardValidLst = _mapper.Map<List<ItemCard>>(itemCards);
            // Rows with errors have already been dropped, so one bad row does not block the rest;
            // all valid cards go into a single Commit.
            _unitOfWork.ItemCardRepo.AddRange(itemCardValidLst);
            _unitOfWork.Commit();
            // The Commit result is discarded; an empty error list means every data row was
            // imported.
            return errorsList;

        }
        //validate before add if not any error return list valid and remove errors becouse is already dont add it
        public List<ItemCardDto> ValidateUploadFile(ExcelWorksheet worksheet, int createdBy , DateTime creationDate, IEnumerable<DAL.ERP.Entities.INV.NatureItem> natureItemLst, out List<ItemCardExcelDataErrorsDto> errorsList)
        {
            // Builds one ItemCardDto per valid row and one error entry per rejected row, so each
            // data row ends up in exactly one of the two lists.
            var items = new List<ItemCardDto>();
            errorsList = new List<ItemCardExcelDataErrorsDto>();
            var itemUnitLst = _unitOfWork.ItemUnitRepo.GetAll();
            var itemTypeLst = _unitOfWork.ItemTypeRepo.GetAll();
            var itemGroupLst = _unitOfWork.ItemGroupRepo.GetAll();
            var itemCategoryLst = _unitOfWork.ItemCategoryRepo.GetAll();
            // Existing serials and lookup tables are loaded once before the loop instead of being
            // queried for each row.
            var serialInDB = _unitOfWork.ItemCardRepo.GetItemCardSerialList();

            // Row 1 is the header; data is read from row 2 to the last used row in the sheet.
            int rowCount = worksheet.Dimension.End.Row;
            for (int row = 2; row <= rowCount; row++)
            {

                // Fixed column layout: 1 serial, 2 name, 3 Arabic name, 4 and 5 descriptions, then
                // nature, category, group, type and unit names in columns 6 to 10.
                string itemCardSerial = worksheet.Cells[row, 1].Text;
                string name = worksheet.Cells[row, 2].Text;
                string arabicName = worksheet.Cells[row, 3].Text;
                string descriptionAr = worksheet.Cells[row, 4].Text;
                string descriptionEn = worksheet.Cells[row, 5].Text;
                string natureItemName = worksheet.Cells[row, 6].Text;
                string itemCategoryName = worksheet.Cells[row, 7].Text;
                string itemGroupName = worksheet.Cells[row, 8].Text;
                string itemTypeName = worksheet.Cells[row, 9].Text;
                string itemUnitName = worksheet.Cells[row, 10].Text;
                // Required fields are checked in column order, and the first empty one records its
                // error and skips the row, so each row reports at most one error.
                if (string.IsNullOrEmpty(itemCardSerial))
                {
                    errorsList.Add(new ItemCardExcelDataErrorsDto()
                    {
                        ItemCardSerial = "",
                        Massage = INVCommonRes.ItemCardSerialRequired,
                        Row = row
                    });
                    continue;

                }
                if (string.IsNullOrEmpty(name))
                {
                    errorsList.Add(new ItemCardExcelDataErrorsDto()
                    {
                        ItemCardSerial = itemCardSerial,
                        Massage = INVCommonRes.NameRequired,
                        Row = row
                    });
                    continue;

                }
                if (string.IsNullOrEmpty(arabicName))
                {
                    errorsList.Add(new ItemCardExcelDataErrorsDto()
                    {
                        ItemCardSerial = itemCardSerial,
                        Massage = INVCommonRes.Arabic_NameRequired,
                        Row = row
                    });
                    continue;

                }
                if (string.IsNullOrEmpty(descriptionAr))
                {
                    errorsList.Add(new ItemCardExcelDataErrorsDto()
                    {
                        ItemCardSerial = itemCardSerial,
                        Massage = INVCommonRes.DescriptionArRequired,
                        Row = row
                    });
                    continue;

                }
                if (string.IsNullOrEmpty(descriptionEn))
                {
                    errorsList.Add(new ItemCardExcelDataErrorsDto()
                    {
                        ItemCardSerial = itemCardSerial,
                        Massage = INVCommonRes.DescriptionEnRequired,
                        Row = row
                    });
                    continue;

                }
                if (string.IsNullOrEmpty(natureItemName))
                {
                    errorsList.Add(new ItemCardExcelDataErrorsDto()
                    {
                        ItemCardSerial = itemCardSerial,
                        Massage = INVCommonRes.NatureItemCodeEnterdRequired,
                        Row = row
                    });
                    continue;

                }
                if (string.IsNullOrEmpty(itemCategoryName))
                {
                    errorsList.Add(new ItemCardExcelDataErrorsDto()
                    {
                        ItemCardSerial = itemCardSerial,
                        Massage = INVCommonRes.ItemCategoryCodeEnterdRequired,
                        Row = row
                    });
                    continue;

                }
                if (string.IsNullOrEmpty(itemGroupName))
                {
                    errorsList.Add(new ItemCardExcelDataErrorsDto()
                    {
                        ItemCardSerial = itemCardSerial,
                        Massage = INVCommonRes.ItemGroupCodeEnterdRequired,
                        Row = row
                    });
                    continue;

                }
                if (string.IsNullOrEmpty(itemTypeName))
                {
                    errorsList.Add(new ItemCardExcelDataErrorsDto()
                    {
                        ItemCardSerial = itemCardSerial,
                        Massage = INVCommonRes.ItemTypeCodeEnterdRequired,
                        Row = row
                    });
                    continue;

                }
                // Last of the required-field checks; after it, every column in the row has text.
                if (string.IsNullOrEmpty(itemUnitName))
                {
                   
                    errorsList.Add(new ItemCardExcelDataErrorsDto()
                    {
                        ItemCardSerial = itemCardSerial,
                        Massage = INVCommonRes.ItemUnitCodeEnterdRequired,
                        Row = row
                    });
                    continue;

                }
                // A serial is a duplicate if it is already in the database or on a row accepted
                // earlier in this file. If row 3 and row 7 both hold "A", row 7 is rejected; rows
                // rejected earlier do not count.
                if (serialInDB.Contains(itemCardSerial) || items.Select(p=> p.ItemCardSerial).ToList().Contains(itemCardSerial))
                {
                    errorsList.Add(new ItemCardExcelDataErrorsDto()
                    {
                        ItemCardSerial = itemCardSerial,
                        Massage = INVCommonRes.MsgItemCardCodeAlreadyExist,
                        Row = row
                    });
                    continue;

                }
                // Each name must exactly match an Arabic_Name in its lookup list; one combined
                // error is recorded without saying which column failed.
                if (!natureItemLst.Any(p => p.Arabic_Name == natureItemName) || 
                    !itemCategoryLst.Any(p => p.Arabic_Name == itemCategoryName) || 
                    !itemGroupLst.Any(p => p.Arabic_Name == itemGroupName) || 
                    !itemTypeLst.Any(p => p.Arabic_Name == itemTypeName) ||
                    !itemUnitLst.Any(p=>p.Arabic_Name == itemUnitName))
                {
                    errorsList.Add(new ItemCardExcelDataErrorsDto()
                    {
                        ItemCardSerial = itemCardSerial,
                        Massage = INVCommonRes.MsgErrorInSomeInputData,
                        Row = row
                    });
                    continue;
                }
                // The match is guaranteed by the check above, so FirstOrDefault does not fall back
                // to 0 here.
                var defaultUnit = itemUnitLst.Where(p => p.Arabic_Name == itemUnitName).Select(p=>p.ItemUnitCode).FirstOrDefault();

                // Each imported card gets a single unit marked default with factor 1, which
                // matches the unit rules Save enforces; these rows are not passed through
                // ValidateBeforeSave.
                items.Add(new ItemCardDto()
                {
                    ItemCardSerial = itemCardSerial,
                    Name = name,
                    Arabic_Name = arabicName,
                    DescriptionAr = descriptionAr,
                    DescriptionEn = descriptionEn,
                    NatureItemCode = natureItemLst.Where(p => p.Arabic_Name == natureItemName).Select(p => p.NatureItemCode).FirstOrDefault(),
                    ItemCategoryCode = itemCategoryLst.Where(p => p.Arabic_Name == itemCategoryName).Select(p => p.ItemCategoryCode).FirstOrDefault(),
                    ItemGroupCode = itemGroupLst.Where(p => p.Arabic_Name == itemGroupName).Select(p => p.ItemGroupCode).FirstOrDefault(),
                    ItemTypeCode = itemTypeLst.Where(p => p.Arabic_Name == itemTypeName).Select(p => p.ItemTypeCode).FirstOrDefault(),
                    ItemCardUnit = new List<ItemCardUnitDto>() { 
                    new ItemCardUnitDto()
                    {
                         // The unit named in column 10 becomes the card's only and default unit.
                         ItemUnitCode = defaultUnit,
                         IsDefault = true,
                         Factor = 1
                    }
                    },
                    Audit = CreateModifyDto.CreateFactory(createdBy, creationDate)

                });
            }

            // Only valid cards are returned; the rejected rows leave through the out parameter.
            return items;
        }
    }
}

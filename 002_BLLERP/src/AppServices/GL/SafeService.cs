/*
 * Manages safe records: lookup, paged and full listing, a currency-labelled pick list, save,
 * delete, an Excel template download and an Excel bulk import. Every read and write goes through
 * the shared unit of work, and changes are persisted only when Commit is called. Save, Remove and
 * ImportFromFile stage changes in a repository and then commit, and Save and Remove pass LogData
 * to the unit of work before committing. The template produced by DownloadTemplateFile has the
 * same column layout that ValidateUploadFile reads during import.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.GL;
using DAL.ERP;
using DAL.ERP.Entities.Common;
using DAL.ERP.Entities.GL;
using DAL.ERP.Model;
using Models.ERP.Common;
using Models.ERP.GL;
using Models.ERP.Resource;
using OfficeOpenXml;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Resource;
using SST.ArchitectureBase;
using SST.Exceptions;
using SST.ExtensionMethods;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP.AppServices.GL
{
    public class SafeService : ISafeService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public LogData LogData { get; set; }

        #region Constructor
        public SafeService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;

            // LicenseContext is a static EPPlus setting, so this assignment applies to the whole
            // process and must happen before any ExcelPackage is created.
            ExcelPackage.LicenseContext = LicenseContext.Commercial;
        }
        #endregion

        #region CRUD
        public SafeDto GetById(int id)
        {
            var model = _unitOfWork.SafeRepo.GetById(id);

            if (model is not null)
                return _mapper.Map<SafeDto>(model);

            // A missing id ends in an exception instead of a null result, so callers never receive
            // a null DTO.
            throw new CustomException(GLCommonRes.NotExistdata);
        }


        public PagingResult<SafeDto> GetAll(SafeSearchModel search)
        {
            // The currency filter is added only when SrchCurrencyCode has a value, so an empty
            // filter returns safes of every currency.
            var pagedResult = _unitOfWork.SafeRepo.
                                          GetPaged(search).
                                          WhereIf(search.SrchCurrencyCode.HasValue, p => p.CurrencyCode == search.SrchCurrencyCode).
                                          ToPagingResult(search.PagingRequest);

            // An empty page is reported as an exception rather than an empty result, so a search
            // with no matches reaches the caller as a CustomException.
            if (pagedResult.Items is null || !pagedResult.Items.Any())
                throw new CustomException(GLCommonRes.NotExistdata);

            return _mapper.Map<PagingResult<SafeDto>>(pagedResult);
        }

        public List<SafeDto> GetAll()
        {
            var list = _unitOfWork.SafeRepo.GetAll();
            return _mapper.Map<List<SafeDto>>(list);
        }

        public List<SafeListDto> GetList()
        {
            var list = _unitOfWork.SafeRepo.GetAll();
            var currenciesList = _unitOfWork.CurrencyRepo.GetAll();
            // Each safe's label has its currency's name appended, found by a linear search of the
            // loaded currency list. For example, a safe named Main whose currency is named Dollar
            // becomes "Main - Dollar".
            return list.Select(p => new SafeListDto
            {
                SafeCode = p.SafeCode,
                Name = p.Name + " - " + currenciesList.FirstOrDefault(x => x.CurrencyCode == p.CurrencyCode).Name,
                Arabic_Name = p.Arabic_Name + " - " + currenciesList.FirstOrDefault(x => x.CurrencyCode == p.CurrencyCode).Arabic_Name,
            }).ToList();
        }

        public int Save(SafeDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<SafeDto, Safe>(model);

            // Validation reads the DTO, not the mapped entity, so its SafeCode and CurrencyCode
            // decide which existing safe is checked.
            ValidateSave(model);

            // An id of 0 means insert. Any other id overwrites the entity key, so the update
            // targets that row whatever key the DTO carried.
            if (id == 0)
            {
                //Insert
                _unitOfWork.SafeRepo.Add(entity);
            }
            else
            {
                //Update
                entity.SafeCode = id;
                _unitOfWork.SafeRepo.Edit(entity);
            }

            var result = _unitOfWork.Commit();
            // The key is copied back only after Commit, which lets an insert return its generated
            // SafeCode to the caller through the same model.
            model.SafeCode = entity.SafeCode;
            return result;
        }

        public int Remove(int id)
        {
            // LogData is handed to the unit of work before Commit so the commit can use it for the
            // removal.
            _unitOfWork.LogData = LogData;
            var entity = _unitOfWork.SafeRepo.GetById(id);

            if (entity is null)
                throw new CustomException(GLCommonRes.NotExistdata);
            _unitOfWork.SafeRepo.Remove(entity);
            return _unitOfWork.Commit();
        }

        #endregion

        #region Import

        public object ImportFromFile(PostedFileDataDto fileData)
        {

            // The extension check ignores case, so ".XLSX" is accepted, and any other format is
            // rejected before the content is opened.
            if (fileData.FileExtension.ToLower() != ".xlsx")
            {
                throw new CustomException(CommonRes.InvalidFileExtension);
            }

            using (var excelWorkBook = new ExcelPackage(new MemoryStream(fileData.FileContent)))
            {
                var worksheet = excelWorkBook.Workbook.Worksheets[0];

                // Every row is validated before anything is added, so one bad row aborts the whole
                // import and nothing is saved.
                var models = ValidateUploadFile(worksheet, fileData.Audit.CreatedBy, fileData.Audit.CreationDate);
                var entities = _mapper.Map<List<Safe>>(models);

                _unitOfWork.SafeRepo.Add(entities);
                _unitOfWork.Commit();

                return true;
            }
        }

        public List<SafeDto> ValidateUploadFile(ExcelWorksheet worksheet, int createdBy, DateTime creationDate)
        {
            var result = new List<SafeDto>();

            // Row 1 is the header written by DownloadTemplateFile. Columns A to D hold name,
            // Arabic name, accounts chart code and overdraft value.
            for (int row = 2; row <= worksheet.Dimension.End.Row; row++)
            {

                string name = worksheet.Cells[row, 1].Text;
                string arabicName = worksheet.Cells[row, 2].Text;
                bool parseIntResult = int.TryParse(worksheet.Cells[row, 3].Text, out int accountsChartCode);
                bool parseDoubleResult = double.TryParse(worksheet.Cells[row, 4].Text, out double overDraftValue);

                // Parsing runs before the blank-row check, so a row whose code or overdraft cell
                // does not parse throws even when its names are empty.
                if (!parseDoubleResult || !parseIntResult)
                {
                    // The reported number counts data rows, so sheet row 5 is reported as row 4.
                    throw new CustomException(string.Format(GLCommonRes.ImportDataError, (row - 1)));
                }

                // Rows with a missing name, a missing Arabic name or a chart code of 0 are skipped
                // without an error.
                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(arabicName) && accountsChartCode != 0)
                {
                    // Each kept row costs one repository lookup, and an unknown chart code fails
                    // the import with that row's number.
                    var accountsChart = _unitOfWork.AccountsChartRepo.GetById(accountsChartCode);

                    if (accountsChart is null)
                    {
                        throw new CustomException(string.Format(GLCommonRes.ImportDataError, (row - 1)));
                    }
                    result.Add(new SafeDto
                    {
                        Name = name,
                        Arabic_Name = arabicName,
                        AccountsChartCode = accountsChartCode,
                        IsVisible = true,
                        OverDraftValue = overDraftValue,
                        Audit = CreateModifyDto.CreateFactory(createdBy, creationDate),
                    });
                }
            }

            return result;
        }
        #endregion


        #region Download Template
        /// <summary>
        /// Builds a two-sheet workbook in memory. The Safes sheet holds only the import headers,
        /// and the AccountsCharts sheet lists every chart code with its serial number and names, as
        /// a reference for filling column C.
        /// </summary>
        public PostedFileDataDto DownloadTemplateFile()
        {

            var accountsChartsList = this._unitOfWork.AccountsChartRepo.GetAll();

            var accountsChartsDto = this._mapper.Map<List<AccountsChartDto>>(accountsChartsList);


            ExcelPackage.LicenseContext = LicenseContext.Commercial;
            using (var excelWorkBook = new ExcelPackage(new MemoryStream()))
            {
                var worksheet = excelWorkBook.Workbook.Worksheets.Add("Safes");

                worksheet.Cells["A1"].Value = "Name";
                worksheet.Cells["B1"].Value = "Arabic_Name";
                worksheet.Cells["C1"].Value = "AccountsChartCode";
                worksheet.Cells["D1"].Value = "OverDraftValue";


                var accountsChartWorksheet = excelWorkBook.Workbook.Worksheets.Add("AccountsCharts");
                accountsChartWorksheet.Cells["A1"].Value = "AccountsChartCode";
                accountsChartWorksheet.Cells["B1"].Value = "SerialNo";
                accountsChartWorksheet.Cells["C1"].Value = "Name";
                accountsChartWorksheet.Cells["D1"].Value = "Arabic_Name";
                // Data rows start at row 2 below the header, so list item i goes to row i + 2.
                for (int i = 0; i < accountsChartsDto.Count; i++)
                {
                    accountsChartWorksheet.Cells[$"A{i + 2}"].Value = accountsChartsDto[i].AccountsChartCode;
                    accountsChartWorksheet.Cells[$"B{i + 2}"].Value = accountsChartsDto[i].SerialNo;
                    accountsChartWorksheet.Cells[$"C{i + 2}"].Value = accountsChartsDto[i].Name;
                    accountsChartWorksheet.Cells[$"D{i + 2}"].Value = accountsChartsDto[i].Arabic_Name;
                }


                excelWorkBook.Save();


                // GetAsByteArray returns the whole saved package, which is the only thing the
                // caller receives besides the extension.
                return new PostedFileDataDto
                {
                    FileExtension = ".xlsx",
                    FileContent = excelWorkBook.GetAsByteArray(),
                };
            }
        }
        #endregion



        #region Methods

        /// <summary>
        /// الحركة على الخزينة
        /// </summary>
        /// <param name="safeCode">كود الخزينة</param>
        /// <returns>الرصيد</returns>
        public double GetSafeBalance(int safeCode)
        {
            // The balance is computed entirely by the repository, and ValidateSave uses this same
            // method for its overdraft check.
            return this._unitOfWork.SafeRepo.GetBalance(safeCode);
        }

        private void ValidateSave(SafeDto model)
        {
            // The checks against the stored safe run only when the DTO carries a SafeCode, so a
            // new safe skips straight to the default-flag checks.
            if (model.SafeCode.HasValue)
            {
                var safe = _unitOfWork.SafeRepo.GetById(model.SafeCode.GetValueOrDefault());

                // The currency may change only while no cash transaction, in either direction,
                // refers to this safe.
                if (safe.CurrencyCode != model.CurrencyCode
                    && (safe.FromCashTransactions.Count != 0
                        || safe.ToCashTransactions.Count != 0)
                    )
                {
                    throw new CustomException(GLCommonRes.ChangeCurrencyRelatedData);
                }

                //validate that the current balance does not exceed the overdraft limit
                var oldOverDraftValue = -model.OverDraftValue;
                var safeCurrentBalance = GetSafeBalance(model.SafeCode.GetValueOrDefault());
                // The balance may not fall below the negative overdraft limit. With OverDraftValue
                // 500, a balance of -600 is rejected (-600 < -500) and a balance of -400 passes.
                if (safeCurrentBalance < oldOverDraftValue)
                {
                    throw new CustomException(GLCommonRes.SafeOverDraftValueNotValid);
                }
            }
            //validate for default token - No more than one default safe for Purchases per currency
            if (model.IsDefaultPurchases)
            {
                // At most one safe per currency may be the purchases default. The safe being saved
                // is excluded from the search, so re-saving the current default does not conflict
                // with itself.
                if (_unitOfWork.SafeRepo.FindBy(p => p.IsDefaultPurchases
                                                    && p.CurrencyCode == model.CurrencyCode)
                                                    .WhereIf(model.SafeCode.HasValue,
                                                    p => p.SafeCode != model.SafeCode.GetValueOrDefault()).Any())
                {
                    throw new CustomException(GLCommonRes.SafeDefaultPurchasesNotValid);
                }
            }

            //validate for default token - No more than one default safe for Sales per currency
            if (model.IsDefaultSales)
            {
                // The same one-per-currency rule applies to the sales default, again excluding the
                // safe being saved.
                if (_unitOfWork.SafeRepo.FindBy(p => p.IsDefaultSales
                                                    && p.CurrencyCode == model.CurrencyCode)
                                                    .WhereIf(model.SafeCode.HasValue,
                                                    p => p.SafeCode != model.SafeCode.GetValueOrDefault())
                                                    .Any())
                {
                    throw new CustomException(GLCommonRes.SafeDefaultSalesNotValid);
                }
            }
        }
        #endregion

    }
}

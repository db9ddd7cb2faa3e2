/*
 * Manages the opening balances of the general ledger. It loads them with display names for their
 * detail lines, searches them in plain and paged form, saves and removes them, and turns them into
 * journal entries. Save runs ValidateSave before mapping, and ValidateSave writes the serial,
 * financial year, date and journal type into the model. Posting builds one journal header per
 * financial branch from every stored opening balance and links each header back to its opening
 * balances. Cancel posting changes the status of the linked headers and deletes those link rows.
 */
using AutoMapper;
using BLL.ERP._IAppServices.GL;
using BLL.ERP._IAppServices;
using BLL.ERP.AppServices.Common;
using DAL.ERP;
using DAL.ERP.Entities.Common;
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities;
using DAL.ERP.Model;
using Models.ERP._GRID;
using Models.ERP.Common;
using Models.ERP.GL;
using Models.ERP.MapperProfile.DataAccess.GL;
using Models.ERP.Resource;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SharedKernel.Global.Entities.Features;
using SharedKernel.Global.Helper;
using SharedKernel.Repositories;
using SST.Exceptions;
using System.Text;
using SST.ExtensionMethods.Paging;
using System.Linq.Expressions;


namespace BLL.ERP.AppServices.GL
{
    /// <summary>
    /// Passes the unit of work and mapper to CommonAppService and keeps its own references. The
    /// caller sets LogData, and Save and Remove copy it onto the unit of work before they commit.
    /// </summary>
    public class OpeningBalanceService : CommonAppService, IOpeningBalanceService, ILogData
    {

        #region Constructor
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public LogData LogData { get; set; }

        public OpeningBalanceService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork, mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        #endregion

        #region Selection
        /// <summary>
        /// Throws CustomException when the record is missing. Otherwise it fills each detail's
        /// AccountsChartCategoryDataName from the repository for the header's category, in Arabic
        /// or English according to HeaderDataProperties.IsCurrentLanguageArabic.
        /// </summary>
        public OpeningBalanceDto GetById(int id)
        {
            var newEntity =  _unitOfWork.OpeningBalanceRepo.GetById(id);

            if (newEntity == null)
                throw new CustomException(GLCommonRes.NotExistdata);

            var openingBalancesDto = _mapper.Map<OpeningBalanceDto>(newEntity);

            // The category is read once from the header, so every detail line is resolved against
            // the same repository. The null-forgiving cast still throws if the header has no
            // category code.
            var accountsChartCategoryCode = (AccountsChartCategories)openingBalancesDto.AccountsChartCategoryCode!;
            openingBalancesDto.OpeningBalancesDetails.ForEach(openingBalancesDetail =>
            {
                switch (accountsChartCategoryCode)
                {
                    case AccountsChartCategories.Clients:
                    case AccountsChartCategories.Vendors:
                        // Clients and Vendors are both stored as persons, so one lookup serves
                        // both cases.
                        var person = _unitOfWork.PersonRepo.GetById(openingBalancesDetail.AccountsChartCategoryDataCode);
                        openingBalancesDetail.AccountsChartCategoryDataName = HeaderDataProperties.IsCurrentLanguageArabic ? person.Arabic_Name : person.Name;
                        break;

                    case AccountsChartCategories.Safes:
                        var safe = _unitOfWork.SafeRepo.GetById(openingBalancesDetail.AccountsChartCategoryDataCode);
                        openingBalancesDetail.AccountsChartCategoryDataName = HeaderDataProperties.IsCurrentLanguageArabic ? safe.Arabic_Name : safe.Name;
                        break;

                    case AccountsChartCategories.BanksAccounts:
                        // A bank account is shown as the bank name, then " - ", then its
                        // currency's name. The full currency list is loaded again for each bank
                        // detail line.
                        var BanksAccount = _unitOfWork.BankRepo.GetBankAccountByCode(openingBalancesDetail.AccountsChartCategoryDataCode);
                        var currenciesList = _unitOfWork.CurrencyRepo.GetAll();
                        openingBalancesDetail.AccountsChartCategoryDataName = HeaderDataProperties.IsCurrentLanguageArabic ?
                        BanksAccount.Bank.Arabic_Name + " - " + currenciesList.FirstOrDefault(x => x.CurrencyCode == BanksAccount.CurrencyCode)!.Arabic_Name :
                        BanksAccount.Bank.Name + " - " + currenciesList.FirstOrDefault(x => x.CurrencyCode == BanksAccount.CurrencyCode)!.Name;
                        break;

                    case AccountsChartCategories.Expenses:
                        var expense = _unitOfWork.ExpenseRepo.GetById(openingBalancesDetail.AccountsChartCategoryDataCode);
                        openingBalancesDetail.AccountsChartCategoryDataName = HeaderDataProperties.IsCurrentLanguageArabic ? expense.Arabic_Name : expense.Name;
                        break;

                    // Any other category leaves the detail name unset.
                    default:
                        break;
                }
            });
            return openingBalancesDto;
        }

        /// <summary>
        /// Returns every match without paging. An empty result is reported as a CustomException,
        /// not as an empty list.
        /// </summary>
        public List<OpeningBalanceGridDto> SearchOpeningBalances(SearchOpeningBalanceModel search)
        {
            var openingBalancesList = _unitOfWork.OpeningBalanceRepo.SearchOpeningBalances(search).ToList();

            if (openingBalancesList is null || !openingBalancesList.Any())
                throw new CustomException(GLCommonRes.NotExistdata);

            return _mapper.Map<List<OpeningBalanceGridDto>>(openingBalancesList);
        }

        public PagingResult<OpeningBalanceGridDto> SearchOpeningBalancesPaged(SearchOpeningBalanceModel search)
        {
            // When the caller sends no sort order, the newest serial comes first.
            search.PagingRequest.Sort ??= [new SortObject { ColumnName = "OpeningBalanceSerial", SortDirection = SortDirection.Desc }];

            // Projects inside the query so only the grid columns are read. Amount adds the total
            // debit to the total credit of the details, so a header with debit 100 and credit 100
            // shows 200.
            var result1 =  _unitOfWork.OpeningBalanceRepo.SearchOpeningBalances(search).Select(p => new OpeningBalanceGridDto()
            {
                OpeningBalanceCode = p.OpeningBalanceCode,
                OpeningBalanceSerial = p.OpeningBalanceSerial,
                AccountsChartName = p.AccountsChart.Name,
                AccountsChartNameAr = p.AccountsChart.Arabic_Name,
                DescriptionAr = p.DescriptionAr,
                DescriptionEn = p.DescriptionEn,

                FinancialBranchAr = p.FinancialBranch.Arabic_Name,
                FinancialBranchEn = p.FinancialBranch.Name,
                FinancialYearCode = p.FinancialYearCode,
                Amount = (decimal)(p.OpeningBalancesDetails.Sum(p => p.Debit) + p.OpeningBalancesDetails.Sum(p => p.Credit)),

                AccountsChartCategoryCode = p.AccountsChartCategoryCode,
                FinancialBranchCode = p.FinancialBranchCode,
                AccountsChartCode = p.AccountsChartCode

            }).ToPagingResult(search.PagingRequest);

            // An empty page also throws instead of returning no rows.
            if (result1.Items is null || !result1.Items.Any())
                throw new CustomException(GLCommonRes.NotExistdata);

            return result1;
        }

        #endregion

        #region Modification
        /// <summary>
        /// An id of 0 inserts a new record, and any other id overwrites the record with that code.
        /// Validation must run before mapping because it sets fields on the model that the entity
        /// then takes.
        /// </summary>
        public int Save(OpeningBalanceDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;

            ValidateSave(model);

            var entity = _mapper.Map<OpeningBalance>(model);

            if (id == 0)
            {
                _unitOfWork.OpeningBalanceRepo.Add(entity);
            }
            else
            {
                entity.OpeningBalanceCode = id;
                // Points each detail line at the header code being edited, so the edit writes them
                // against that existing record.
                entity.OpeningBalancesDetails.ToList().ForEach(p =>
                {
                    p.OpeningBalanceCode = entity.OpeningBalanceCode;
                });

                _unitOfWork.OpeningBalanceRepo.Edit(entity);
            }

            // The returned value is the commit result. The generated code and serial are copied
            // back onto the model afterwards, so the caller can read them.
            var recordsEffected = _unitOfWork.Commit();

            model.OpeningBalanceCode = entity.OpeningBalanceCode;
            model.OpeningBalanceSerial = entity.OpeningBalanceSerial;

            return recordsEffected;
        }

        /// <summary>
        /// Rejects a record with no detail lines or with repeated cost centers. It then forces the
        /// date, year and journal type, so the values the client sent for these are replaced.
        /// </summary>
        private void ValidateSave(OpeningBalanceDto model)
        {

            if (model.OpeningBalancesDetails.Count <= 0)
                throw new CustomException(GLCommonRes.NoOpeningBalancesDetailsExists);

            // A serial is assigned only when the model has no OpeningBalanceCode. A model that
            // carries a code keeps the serial it came with.
            if (model.OpeningBalanceCode is null)
                SetSerial(model);

            // Each cost center may appear once per opening balance. GroupBy also puts null keys
            // together, so two lines that both lack a cost center are rejected as well.
            var groupCostCenters = model.OpeningBalancesDetails.GroupBy(p => p.CostCenterChartCode);

            if (groupCostCenters.Any(x => x.Count() > 1))
                throw new CustomException(GLCommonRes.NotAllowedToDuplicateCostCenter);

            // Every opening balance is dated to the start of the first financial year and belongs
            // to that year.
            var fisrtfinancialYear = _unitOfWork.FinancialYearRepo.GetFirstFinancialYear();
            model.FinancialYearCode = fisrtfinancialYear.FinancialYearCode;
            model.OpeningBalanceDate = fisrtfinancialYear.StartingYearDate;
            model.JournalTypeCode = (int)JournalTypes.Ordinary;

        }

        private void SetSerial(OpeningBalanceDto model)
        {
            model.OpeningBalanceSerial = _unitOfWork.OpeningBalanceRepo.GetOpeningBalanceSerial();
        }

        /// <summary>
        /// Throws CustomException if the id does not exist. Otherwise it deletes the record and
        /// commits with the current LogData.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;

            var entity = _unitOfWork.OpeningBalanceRepo.GetById(id);

            if (entity == null)
                throw new CustomException(GLCommonRes.NotExistdata);

            _unitOfWork.OpeningBalanceRepo.Remove(entity);

            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Builds headers from every stored opening balance and refuses the whole posting if any
        /// header's equivalent debit and credit totals differ. For example, one branch with debit
        /// 1000 and credit 900 stops the posting, and no header is added. Otherwise all headers are
        /// saved in a single commit.
        /// </summary>
        public int OpeningBalancesPosting(CreateModifyDto value)
        {
            var audit = _mapper.Map<CreateModify>(value);

            var openingBalances = _unitOfWork.OpeningBalanceRepo.GetAll();

            var journalHeaders = GenerateJournalHeaderFromOpeningBalancesForPosting(audit, openingBalances);

            if (journalHeaders.Any(p => p.EqTotalDebit != p.EqTotalCredit))
                throw new CustomException(GLCommonRes.JournalEntryNotBalanced);

            _unitOfWork.JournalHeaderRepo.Add(journalHeaders);

            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Makes one header per distinct financial branch, dated and placed in the first financial
        /// year. It adds one footer per detail line of each of that branch's opening balances and
        /// gathers the balances' descriptions one per line.
        /// </summary>
        private List<JournalHeader> GenerateJournalHeaderFromOpeningBalancesForPosting(CreateModify audit, List<OpeningBalance> openingBalances)
        {
            List<JournalHeader> journalHeaders = new();

            var financialBranchesCode = openingBalances.Select(p => p.FinancialBranchCode).Distinct().ToList();
            var firstfinancialYear = _unitOfWork.FinancialYearRepo.GetFirstFinancialYear();
            financialBranchesCode.ForEach(financialBranchCode =>
            {

                var journalHeader = new JournalHeader()
                {
                    JournalDate = firstfinancialYear.StartingYearDate,
                    FinancialBranchCode = financialBranchCode,
                    JournalTypeCode = (int)JournalTypes.Ordinary,
                    JournalStatus = (byte)JournalStatusEnum.Regular,
                    Audit = new CreateModify
                    {
                        CreatedBy = audit.CreatedBy,
                        CreationDate = audit.CreationDate
                    },
                    FinancialYearCode = firstfinancialYear.FinancialYearCode
                };

                var journalArabicDescription = new StringBuilder();
                var journalDescription = new StringBuilder();
                var openingBalancesBranch = openingBalances.Where(p => p.FinancialBranchCode == financialBranchCode).ToList();
                openingBalancesBranch.ForEach(openingBalance =>
                {
                    journalArabicDescription.AppendLine(openingBalance.DescriptionAr);
                    journalDescription.AppendLine(openingBalance.DescriptionEn);

                    // Footers are collected per opening balance and then appended to the branch
                    // header.
                    List<JournalFooter> journalFooters = new();
                    openingBalance.OpeningBalancesDetails.ToList().ForEach(openingBalancesDetail =>
                    {
                        var accountsChartCategoryCode = (AccountsChartCategories)openingBalance.AccountsChartCategoryCode!;
                        var journalFooter = new JournalFooter()
                        {
                            AccountsChartCode = (int)openingBalance.AccountsChartCode!,
                            CostCenterChartCode1 = openingBalancesDetail.CostCenterChartCode,
                            Debit = openingBalancesDetail.Debit is not null || openingBalancesDetail.Debit > 0 ? openingBalancesDetail.Debit : null,
                            EqDebit = openingBalancesDetail.Debit is not null || openingBalancesDetail.Debit > 0 ? openingBalancesDetail.Debit : null,
                            Credit = openingBalancesDetail.Credit is not null || openingBalancesDetail.Credit > 0 ? openingBalancesDetail.Credit : null,
                            EqCredit = openingBalancesDetail.Credit is not null || openingBalancesDetail.Credit > 0 ? openingBalancesDetail.Credit : null,

                            CurrencyCode = (byte)CurrencyCodes.EGP,
                            ExchangeRate = 1,
                            JournalArabicDescription = openingBalancesDetail.DescriptionAr,
                            JournalDescription = openingBalancesDetail.DescriptionEn,
                            AccountsChartCategoryCode = openingBalance.AccountsChartCategoryCode
                        };

                        if (accountsChartCategoryCode == AccountsChartCategories.Safes)
                        {
                            var safe = _unitOfWork.SafeRepo.GetById(openingBalancesDetail.AccountsChartCategoryDataCode);
                            journalFooter.CurrencyCode = safe!.CurrencyCode;
                            if (safe.CurrencyCode != (byte)CurrencyCodes.EGP)
                                journalFooter.ExchangeRate = _unitOfWork.ExchangeRateRepo.GetExchangeRate(safe.CurrencyCode, firstfinancialYear.StartingYearDate);

                        }
                        else if (accountsChartCategoryCode == AccountsChartCategories.BanksAccounts)
                        {
                            var bank = _unitOfWork.BankRepo.GetBankAccountByCode(openingBalancesDetail.AccountsChartCategoryDataCode);
                            journalFooter.CurrencyCode = bank!.CurrencyCode;
                            if (bank.CurrencyCode != (byte)CurrencyCodes.EGP)
                                journalFooter.ExchangeRate = _unitOfWork.ExchangeRateRepo.GetExchangeRate(bank.CurrencyCode, firstfinancialYear.StartingYearDate);
                        }

                        // These calls come after the currency and exchange rate are set on the
                        // footer.
                        journalFooter.SetCategoryData(openingBalance.AccountsChartCategoryCode, openingBalancesDetail.AccountsChartCategoryDataCode);
                        journalFooter.SetEqDebitCredit();


                        journalFooters.Add(journalFooter);
                    });

                    journalHeader.JournalFooters.AddRange(journalFooters);
                });

                // One link row per opening balance ties it to this header. Cancel posting and
                // GetIsOpeningBalancesHasJournalEntries both read these links.
                journalHeader.OpeningBalancesJournalHeaders = openingBalancesBranch.Select(openingBalance =>
                {
                    return new OpeningBalancesJournalHeader
                    {
                        OpeningBalanceCode = openingBalance.OpeningBalanceCode,
                    };
                }).ToList();

                // Null amounts count as zero. These totals are what OpeningBalancesPosting
                // compares to decide whether a header is balanced.
                journalHeader.EqTotalDebit = journalHeader.JournalFooters.Sum(p => p.EqDebit.GetValueOrDefault());
                journalHeader.EqTotalCredit = journalHeader.JournalFooters.Sum(p => p.EqCredit.GetValueOrDefault());

                // Descriptions longer than 500 characters are cut to their first 500.
                journalHeader.JournalArabicDescription = journalArabicDescription.ToString().Length > 500 ? journalArabicDescription.ToString()[..500] : journalArabicDescription.ToString();
                journalHeader.JournalDescription = journalDescription.ToString().Length > 500 ? journalDescription.ToString()[..500] : journalDescription.ToString();

                journalHeaders.Add(journalHeader);
            });

            // Line numbers restart at 1 in each header and follow the order in which the footers
            // were added.
            journalHeaders.ForEach(journalHeader =>
            {
                int linenumber = 1;
                journalHeader.JournalFooters.ToList().ForEach(p =>
                {
                    p.LineNumber = linenumber++;
                });
            });

            return journalHeaders;
        }

        /// <summary>
        /// Each linked journal header is kept, but its status is set to AutomativeJournal with the
        /// caller's user and date. All link rows are then removed, and everything is committed
        /// together.
        /// </summary>
        public void OpeningBalancesCancelPosting(CreateModifyDto value)
        {
            var audit = _mapper.Map<CreateModify>(value);

            var openingBalancesJournalHeaders = _unitOfWork.OpeningBalanceRepo.GetOpeningBalancesJournalHeaders();

            openingBalancesJournalHeaders.ForEach(openingBalanceJournalHeader =>
            {
                _unitOfWork.JournalHeaderRepo.SetStatus(openingBalanceJournalHeader.JournalHeaderCode, JournalStatusEnum.AutomativeJournal, audit.CreatedBy, audit.CreationDate);
            });

            _unitOfWork.OpeningBalanceRepo.RemoveOpeningBalanceJournalHeader();

            _unitOfWork.Commit();
        }

        /// <summary>
        /// Lists the records that can be chosen for an account's category as code and name pairs. A
        /// null CategoryCode makes the cast throw, and an unhandled category returns an empty list.
        /// </summary>
        public List<LookupDto> GetCategoryDataByAccountsChartCode(int accountsChartCode)
        {
            var accountsChart = _unitOfWork.AccountsChartRepo.GetById(accountsChartCode);

            var currenciesList = _unitOfWork.CurrencyRepo.GetAll();

            var returnList = new List<LookupDto>();

            switch ((AccountsChartCategories)accountsChart.CategoryCode!)
            {
                case AccountsChartCategories.Clients:
                case AccountsChartCategories.Vendors:
                    // Clients look up Client person rows, and Vendors look up Supplier person
                    // rows.
                    var supplierRowType = accountsChart.CategoryCode!.Value == (int)AccountsChartCategories.Clients ? (int)PersonRowType.Client : (int)PersonRowType.Supplier;

                    var supplierGroups = _unitOfWork.PersonGroupRepo.GetPersonGroupByAccountsChartCode(supplierRowType, accountsChartCode);

                    List<Person> suppliers = new ();
                    supplierGroups.ForEach(supplierGroup =>
                    {
                        // Persons are gathered from every matching group. DistinctBy then keeps
                        // one entry per PersonCode, so a person who is in two groups is listed
                        // once.
                        suppliers.AddRange(_unitOfWork.PersonRepo.GetByParent(supplierGroup.PersonGroupCode, supplierRowType, supplierGroup.AccountsChartCode));
                    });

                    returnList = suppliers.DistinctBy(p => p.PersonCode).Select(x => new LookupDto()
                    {
                        LookupCode = x.PersonCode,
                        LookupName = x.PersonSerial + " - " + (HeaderDataProperties.IsCurrentLanguageArabic ? x.Arabic_Name : x.Name),
                    }).ToList();
                    break;

                case AccountsChartCategories.Safes:
                    // Safes are labelled with their name and currency name, in the current
                    // language.
                    returnList = _unitOfWork.SafeRepo.GetByAccountsChartCode(accountsChartCode).Select(p => new LookupDto()
                    {
                        LookupCode = p.SafeCode,
                        LookupName = (HeaderDataProperties.IsCurrentLanguageArabic ? p.Arabic_Name + " - " + currenciesList.FirstOrDefault(x => x.CurrencyCode == p.CurrencyCode)!.Arabic_Name :
                        p.Name + " - " + currenciesList.FirstOrDefault(x => x.CurrencyCode == p.CurrencyCode)!.Name),
                    }).ToList();
                    break;

                case AccountsChartCategories.BanksAccounts:
                    returnList = _unitOfWork.BankRepo.GetByAccountsChartCode(accountsChartCode).Select(p => new LookupDto()
                    {
                        LookupCode = p.BanksAccountCode,
                        LookupName = (HeaderDataProperties.IsCurrentLanguageArabic ? p.Bank.Arabic_Name + " - " + currenciesList.FirstOrDefault(x => x.CurrencyCode == p.CurrencyCode)!.Arabic_Name :
                        p.Bank.Name + " - " + currenciesList.FirstOrDefault(x => x.CurrencyCode == p.CurrencyCode)!.Name),
                    }).ToList();
                    break;

                case AccountsChartCategories.Expenses:
                    returnList = _unitOfWork.ExpenseRepo.GetByAccountsChartCode(accountsChartCode).Select(p => new LookupDto()
                    {
                        LookupCode = p.ExpenseCode,
                        LookupName = HeaderDataProperties.IsCurrentLanguageArabic ? p.Arabic_Name : p.Name,
                    }).ToList();
                    break;

                default:
                    break;
            }

            return returnList;
        }

        /// <summary>
        /// True once posting has created link rows, and false again after cancel posting removes
        /// them.
        /// </summary>
        public bool GetIsOpeningBalancesHasJournalEntries() => _unitOfWork.OpeningBalanceRepo.GetOpeningBalancesJournalHeaders().Count > 0;

        #endregion
    }
}

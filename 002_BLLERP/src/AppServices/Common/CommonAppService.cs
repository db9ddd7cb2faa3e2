/*
 * Serves shared ERP operations: localized enum lookup lists, financial-year checks for a date,
 * attachment files on local storage, cash-transaction validation, turning payment, receipt and
 * transfer vouchers into pending journal entries, and listing unpaid invoices and returns that a
 * cash transaction can settle. Reads and writes go through the injected unit of work, and the
 * injected mapper converts entities to DTOs. GetFinancialYearCodeByDate,
 * ValidateFinancialYearPeriod and GetVoucherSerial all call GetFinancialYearByDate, so they fail
 * the same way on a missing, closed, inactive or suspended year. SaveAttachmentsFiles writes under
 * the names SetAttachmentRowValues assigns, so names must be set first.
 */
using AutoMapper;
using BLL.ERP._IAppServices.Common;
using DAL.ERP;
using DAL.ERP.Entities.GL;
using Models.ERP.Common;
using Models.ERP.GL;
using Models.ERP.INV;
using Models.ERP.PUR;
using Models.ERP.Resource;
using SharedKernel.BLL;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using SST.Exceptions;
using SST.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace BLL.ERP.AppServices.Common
{
    /// <summary>
    /// Instance state is only the injected unit of work and mapper, set once in the constructor.
    /// The attachment methods create their own LocalStorageManagement on each call, and the temp
    /// cleanup reads the ambient ApplicationContext instead of instance fields.
    /// </summary>
    public class CommonAppService : ICommonAppService
    {
        /// <summary>
        /// Converts repository entities to DTOs for the read methods, and DTOs to entities in
        /// SaveCashTransactionInvoiceReturn.
        /// </summary>
        private readonly IMapper _mapper;
        /// <summary>
        /// Gives access to every repository used here and to Commit. Only
        /// SaveCashTransactionInvoiceReturn commits; the other methods read data or build objects
        /// without saving them.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;

        public CommonAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// Awaits the repository query, then maps the whole list in one call, keeping the
        /// repository's order.
        /// </summary>
        public async Task<List<NatureItemDto>> GetAllNatureItem()
        {
            var data = await _unitOfWork.CommonRepo.GetAllNatureItem();
            return _mapper.Map<List<NatureItemDto>>(data);
        }

        /// <summary>
        /// Follows the same pattern as GetAllNatureItem for recipes: load, then map the list.
        /// </summary>
        public async Task<List<RecipeDto>> GetRecipe()
        {
            var data = await _unitOfWork.CommonRepo.GetRecipe();
            return _mapper.Map<List<RecipeDto>>(data);
        }

        /// <summary>
        /// Builds a fresh list on each call. LookupCode is the enum's integer value, which stays
        /// stable for storage and comparison. LookupName is the matching resource string, so only
        /// the displayed text varies. Items appear in the order written here, which need not match
        /// the enum's numeric order.
        /// </summary>
        public List<LookupDto> GetAccountsChartCategories()
        {
            return
            [
                new() { LookupCode = (int)AccountsChartCategory.Suppliers, LookupName = GLCommonRes.AccountsChartCategories_Suppliers },
                new() { LookupCode = (int)AccountsChartCategory.Customers, LookupName = GLCommonRes.AccountsChartCategories_Customers },
                new() { LookupCode = (int)AccountsChartCategory.Saves, LookupName = GLCommonRes.AccountsChartCategories_Saves },
                new() { LookupCode = (int)AccountsChartCategory.Banks, LookupName = GLCommonRes.AccountsChartCategories_Banks },
                new() { LookupCode = (int)AccountsChartCategory.Employees, LookupName = GLCommonRes.AccountsChartCategories_Employees },
                new() { LookupCode = (int)AccountsChartCategory.Expenses, LookupName = GLCommonRes.AccountsChartCategories_Expenses },
                new() { LookupCode = (int)AccountsChartCategory.FixedAssets, LookupName = GLCommonRes.AccountsChartCategories_FixedAssets },
                new() { LookupCode = (int)AccountsChartCategory.PurchasesExpenses, LookupName = GLCommonRes.AccountsChartCategories_PurchasesExpenses },
                new() { LookupCode = (int)AccountsChartCategory.ItemCards, LookupName = GLCommonRes.AccountsChartCategories_ItemCards }
            ];
        }

        /// <summary>
        /// Statuses come in the order Cancelled, Draft, Pending, Approved. Their codes must match
        /// what journal headers store in JournalStatus, such as the Pending value that the posting
        /// generators below assign to every journal they build.
        /// </summary>
        public List<LookupDto> GetJournalStatus()
        {
            return
            [
                new() { LookupCode = (int)JournalStatus.Cancelled, LookupName = GLCommonRes.JournalStatusCancelled },
                new() { LookupCode = (int)JournalStatus.Draft, LookupName = GLCommonRes.JournalStatusDraft },
                new() { LookupCode = (int)JournalStatus.Pending, LookupName = GLCommonRes.JournalStatusPending },
                new() { LookupCode = (int)JournalStatus.Approved, LookupName = GLCommonRes.JournalStatusApproved }
            ];
        }

        /// <summary>
        /// These are the target types that CashTransactionValidateData switches on. A code taken
        /// from this list selects one of that method's five branches.
        /// </summary>
        public List<LookupDto> GetCashTransactionTargetType()
        {
            return
            [
                new() { LookupCode = (int)CashTransactionTargetType.Customer, LookupName = GLCommonRes.CashTransactionTargetTypeCustomer },
                new() { LookupCode = (int)CashTransactionTargetType.Supplier, LookupName = GLCommonRes.CashTransactionTargetTypeSupplier },
                new() { LookupCode = (int)CashTransactionTargetType.AccountNO, LookupName = GLCommonRes.CashTransactionTargetTypeAccountNO },
                new() { LookupCode = (int)CashTransactionTargetType.Expenses, LookupName = GLCommonRes.CashTransactionTargetTypeExpenses },
                new() { LookupCode = (int)CashTransactionTargetType.ExpenseDue, LookupName = GLCommonRes.CashTransactionTargetTypeExpenseDue }
            ];
        }

        /// <summary>
        /// Only the three voucher kinds are offered, matching the three journal generators below
        /// for payment, receipt and transfer.
        /// </summary>
        public List<LookupDto> GetCashTransactionType()
        {
            return
            [
                new() { LookupCode = (int)CashTransactionTypeEnum.VoucherReceipt, LookupName = GLCommonRes.CashTransactionTypeVoucherReceipt },
                new() { LookupCode = (int)CashTransactionTypeEnum.VoucherPayment, LookupName = GLCommonRes.CashTransactionTypeVoucherPayment },
                new() { LookupCode = (int)CashTransactionTypeEnum.VoucherTransfer, LookupName = GLCommonRes.CashTransactionTypeVoucherTransfer }
            ];
        }

        /// <summary>
        /// Two statuses only, with names from the inventory resource class.
        /// </summary>
        public List<LookupDto> GetPurchasesInvoiceStatus()
        {
            return
            [
                new() { LookupCode = (int)PurchasesInvoiceStatus.Draft, LookupName = INVCommonRes.PurchasesInvoiceStatusDraft },
                new() { LookupCode = (int)PurchasesInvoiceStatus.Approved, LookupName = INVCommonRes.PurchasesInvoiceStatusApproved }
            ];
        }

        /// <summary>
        /// Quotation statuses take their names from the sales resource class.
        /// </summary>
        public List<LookupDto> GetSalesQuotationStatus()
        {
            return
            [
                new() { LookupCode = (int)SalesQuotationStatus.Active, LookupName = SALCommonRes.SalesQuotationStatusActive },
                new() { LookupCode = (int)SalesQuotationStatus.Closed, LookupName = SALCommonRes.SalesQuotationStatusClosed }
            ];
        }

        /// <summary>
        /// Sales invoice statuses read their names from the inventory resource class, like the
        /// purchase statuses above.
        /// </summary>
        public List<LookupDto> GetSalesInvoiceStatus()
        {
            return
            [
                new() { LookupCode = (int)SalesInvoiceStatus.Draft, LookupName = INVCommonRes.SalesInvoiceStatusDraft },
                new() { LookupCode = (int)SalesInvoiceStatus.Approved, LookupName = INVCommonRes.SalesInvoiceStatusApproved }
            ];
        }

        /// <summary>
        /// Loads the year that contains currentDate and rejects it in three steps, each with a
        /// CustomException: no year found, year closed or inactive, or date not past the chosen
        /// suspend period. It either returns a usable year or throws, never null, and the other
        /// year-dependent methods here rely on that.
        /// </summary>
        public FinancialYearDto GetFinancialYearByDate(DateTime currentDate)
        {
            // The repository may return null. The ?? throw turns that into the first rejection
            // before any mapping happens.
            var financialYearEntity = _unitOfWork.FinancialYearRepo.GetFinancialYearByDate(currentDate) ?? throw new CustomException(GLCommonRes.NoFinancialYearExist);
            var financialYear = _mapper.Map<FinancialYearDto>(financialYearEntity);
            // The check runs on the mapped DTO, so the mapper must carry IsClosed and IsActive
            // across.
            if (financialYear.IsClosed || !financialYear.IsActive)
            {
                throw new CustomException(GLCommonRes.FinancialYearClosedOrDisActive);
            }

            // Only the suspend period with the highest SuspendPeriodActionCode is checked, not
            // necessarily the one with the latest date. With no periods, FirstOrDefault gives
            // null.
            var suspendPeriod = financialYear.FinancialYearsSuspendPeriod.OrderByDescending(p => p.SuspendPeriodActionCode).FirstOrDefault();
            // This is a lifted comparison: a null period or a null date yields false and the year
            // passes. Otherwise any currentDate on or before the suspend date is refused. The
            // comparison includes the time of day, so a currentDate later on the suspend day than
            // the stored time passes.
            if (suspendPeriod?.SuspendPeriodDate >= currentDate)
            {
                // The message shows the suspend date through the resource format string. Value is
                // safe to read here because the comparison above was true only for a non-null
                // date.
                throw new CustomException(string.Format(GLCommonRes.MsgSuspendPeriod, suspendPeriod.SuspendPeriodDate.Value.ToString("{yyyy-MM-dd}")));
            }

            return financialYear;
        }

        /// <summary>
        /// Returns only the code, but every check in GetFinancialYearByDate still runs, so this can
        /// throw for a closed, inactive or suspended year, not only a missing one.
        /// </summary>
        public int GetFinancialYearCodeByDate(DateTime currentDate)
        {
            // GetFinancialYearByDate never returns null, so this ?? catches only a year whose
            // FinancialYearCode is null, reported with the same no-year message.
            var financialYearCode = GetFinancialYearByDate(currentDate)?.FinancialYearCode ?? throw new CustomException(GLCommonRes.NoFinancialYearExist);
            return financialYearCode;
        }

        /// <summary>
        /// Prepares attachment rows in place before they are saved. Each row gets a stored
        /// FileName, the owning record's code and the record type as an integer, so
        /// SaveAttachmentsFiles can write them and later reads can find them.
        /// </summary>
        public void SetAttachmentRowValues(List<AttachmentRowDto> attachmentRows, int code, AttachmentRelatedRowTypeEnum attachmentRelatedRowTypeEnum)
        {
            attachmentRows.ForEach(p =>
            {
                // Takes the text before the first dot as the name to test, so "a.b.pdf" gives "a".
                // Every row needs a FrontFileName for this split.
                var fileName = p.FrontFileName.Split('.').FirstOrDefault();
                // A GUID in hyphenated form is 36 characters in five groups. A name with that
                // shape is treated as already in stored form and kept unchanged. The test checks
                // shape only, so any 36-character name with four hyphens passes.
                if (fileName.Length == 36 && fileName.Split('-').Length == 5) //Guid
                {
                    p.FileName = p.FrontFileName;
                }
                else
                {
                    // New names keep only the text after the last dot. "scan.pdf" becomes "<new
                    // guid>.pdf". A name with no dot, such as "report", becomes "<new
                    // guid>.report", because LastOrDefault then returns the whole name.
                    p.FileName = $"{Guid.NewGuid()}.{p.FrontFileName.Split('.').LastOrDefault()}";
                }

                // Set on every row, whichever branch chose the file name.
                p.RelatedRowCode = code;
                p.AttachmentRelatedRowTypeCode = (int)attachmentRelatedRowTypeEnum;
            });
        }

        /// <summary>
        /// Makes sure the folder exists, writes rows that carry content, clears each row's temp
        /// upload, and then removes the files listed for deletion. Deletions run last, so a name
        /// present in both lists ends up removed.
        /// </summary>
        public void SaveAttachmentsFiles(List<AttachmentRowDto> attachmentRows, List<string> deletedAttachmentFiles, string destinationPath)
        {
            var localStorageManagement = new LocalStorageManagement();
            // The folder is created before any write so CreateFile has a target.
            localStorageManagement.CreateFolder(destinationPath);

            attachmentRows.ForEach(row =>
            {
                // Save attachment file where attachments exist
                if (row.FileContent != null && row.FileContent.Length > 0)
                {
                    // Rows with null or empty content are not written, so a row loaded without
                    // content leaves its file on disk as it is. Content is written under
                    // row.FileName, which must already be set by SetAttachmentRowValues.
                    using var ms = new MemoryStream(row.FileContent);
                    localStorageManagement.CreateFile(destinationPath, row.FileName, ms);
                    ms.Close();
                }

                // Delete temp attachment file
                DeleteTempFiles(row.FrontFileName);
            });

            // Delete attachment file
            deletedAttachmentFiles.ForEach(p =>
            {
                // Each entry is a stored file name inside destinationPath, not a full path.
                localStorageManagement.DeleteFile(destinationPath, p);
            });
        }

        /// <summary>
        /// Removes the stored files of the given rows from destinationPath. The folder itself and
        /// any temp uploads are left in place.
        /// </summary>
        public void DeleteAttachmentsFiles(List<AttachmentRowDto> attachmentRows, string destinationPath)
        {
            var localStorageManagement = new LocalStorageManagement();
            // Uses FileName, the stored name assigned by SetAttachmentRowValues, not the
            // FrontFileName the user supplied.
            var attachedFileNames = attachmentRows.Select(p => p.FileName).ToList();

            // Delete attachment file
            attachedFileNames.ForEach(p =>
            {
                localStorageManagement.DeleteFile(destinationPath, p);
            });
        }

        /// <summary>
        /// Fills each row's FileContent in place from destinationPath and the row's FileName.
        /// Nothing is returned; the caller's list holds the result.
        /// </summary>
        public void GetAttachmentFiles(List<AttachmentRowDto> attachmentRows, string destinationPath)
        {
            var _localStorageManagement = new LocalStorageManagement();
            attachmentRows.ForEach(attachmentRow =>
            {
                // Reads one file per row. Every content stays in the row's byte array after the
                // loop finishes.
                attachmentRow.FileContent = _localStorageManagement.ReadFile(destinationPath, attachmentRow.FileName);
            });
        }

        /// <summary>
        /// Removes the uploaded temp copy of one file from the current user's temp folder. A file
        /// that is not there is skipped.
        /// </summary>
        private static void DeleteTempFiles(string fileName)
        {
            // The user code comes from the ambient connection context's ActionBy, formatted with
            // the configured pattern, so each user has a separate temp folder.
            var userCode = ApplicationContext.ConnectionManager.ActionBy.ToString(ApplicationContext.AppConfiguration.StringUserCodeFormat);
            // TempArchiveFolder and the user code are joined by plain string concatenation, with
            // no separator added. Only the file name is appended through Path.Combine.
            var destinationPath = Path.Combine(ApplicationContext.AppConfiguration.TempArchiveFolder + userCode, fileName);
            // The existence check skips rows that have no temp copy, such as attachments that were
            // saved earlier.
            if (File.Exists(destinationPath))
                File.Delete(destinationPath);
        }

        /// <summary>
        /// With the flag off, the serial alone is returned. With it on, yearMonth and serial are
        /// joined by a hyphen, so yearMonth 1203 and serial 15 give "1203-15", while the flag off
        /// gives "15".
        /// </summary>
        public string GetYearMonthSerial(bool saveJournalSerialWithDate, int yearMonth, int serial)
        {
            if (!saveJournalSerialWithDate)
                return serial.ToString();
            return $"{yearMonth}-{serial}";
        }

        /// <summary>
        /// Checks a cash transaction and trims it in place to fit its target type. The source safe
        /// or bank account must stay within its overdraft. Each target must carry the person or
        /// expense data it needs. Rows the target does not use are cleared, and one counter-account
        /// code is dropped depending on the transaction type code.
        /// </summary>
        public void CashTransactionValidateData(CashTransactionDto model, int? targetTypeCode)
        {
            if (model.FromSafeCode != null)
            {
                // The safe is fetched only for its OverDraftValue.
                var safe = _unitOfWork.SafeRepo.GetById((int)model.FromSafeCode);
                // Fails when the current balance is below minus the overdraft allowance. With
                // OverDraftValue 500, a balance of -600 throws because -600 < -500, while -500
                // passes. An allowance of 0 rejects any negative balance.
                if (_unitOfWork.SafeRepo.GetBalance((int)model.FromSafeCode) < -safe.OverDraftValue)
                    throw new CustomException(GLCommonRes.SafeBalanceLessThanOverDraftValue);
            }
            if (model.FromBanksAccountCode != null)
            {
                // Applies the same overdraft rule to a bank account, looked up by its account
                // code.
                var bankAccount = _unitOfWork.BankRepo.GetBankAccountByCode((int)model.FromBanksAccountCode);
                if (_unitOfWork.BankRepo.GetBalance((int)model.FromBanksAccountCode) < -bankAccount.OverDraftValue)
                    throw new CustomException(GLCommonRes.BankAccountBalanceLessThanOverDraftValue);
            }

            // targetTypeCode must have a value, because .Value on null throws
            // InvalidOperationException. Codes outside the five handled types fall through with no
            // checks and no trimming.
            switch ((CashTransactionTargetType)targetTypeCode.Value)
            {
                case CashTransactionTargetType.Customer:
                    {
                        // Only the first person row is used, so this branch expects at least one
                        // row.
                        var customer = model.CashTransactionPersons.FirstOrDefault();
                        // An amount of null or 0 needs no account, but a positive amount without
                        // an account is refused.
                        if (customer.AccountsChartCode == null && customer.AccountsChartAmount != null && customer.AccountsChartAmount > 0)
                            throw new CustomException(GLCommonRes.CashTransactionCustomerAccountChart);

                        // Applies the same rule to the advance-payment part.
                        if (customer.AdvPayAccountsChartCode == null && customer.AdvPayAccountsChartAmount != null && customer.AdvPayAccountsChartAmount > 0)
                            throw new CustomException(GLCommonRes.CashTransactionCustomerAdvPayAccountChart);

                        // If no person is found, the type check is skipped. Only an existing
                        // person of another row type is refused.
                        var person = _unitOfWork.PersonRepo.GetById(customer.PersonCode);
                        if (person != null && person.RowType != (int)PersonTypeEnum.Customer)
                            throw new CustomException(GLCommonRes.CashTransactionCustomerNotMatchCustomer);

                        // Customer vouchers carry no expense rows. Clearing them keeps the posting
                        // generators from adding expense lines.
                        model.CashTransactionExpenses.Clear();

                        // For this type code the credit counter-account is dropped, and for the
                        // Pay code below the debit one is. The generators add a full-amount
                        // counter-line for whichever code stays set, so dropping it removes that
                        // line.
                        if(model.CashTransactionTypeCode == (int)CashTransactionTypeEnum.Receipt)
                            model.AccountsChartCodeC=null;

                        if (model.CashTransactionTypeCode == (int)CashTransactionTypeEnum.Pay)
                        {
                             model.AccountsChartCodeD = null;
                        }
                        break;

                    }
                case CashTransactionTargetType.Supplier:
                    {
                        // Mirrors the customer branch for suppliers: same amount rules, a type
                        // check against Supplier, expense rows cleared and one account code
                        // dropped by type.
                        var supplier = model.CashTransactionPersons.FirstOrDefault();
                        if (supplier.AccountsChartCode == null && supplier.AccountsChartAmount != null && supplier.AccountsChartAmount > 0)
                            throw new CustomException(GLCommonRes.CashTransactionSupplierAccountChart);

                        if (supplier.AdvPayAccountsChartCode == null && supplier.AdvPayAccountsChartAmount != null && supplier.AdvPayAccountsChartAmount > 0)
                            throw new CustomException(GLCommonRes.CashTransactionSupplierAdvPayAccountChart);

                        var person = _unitOfWork.PersonRepo.GetById(supplier.PersonCode);
                        if (person != null && person.RowType != (int)PersonTypeEnum.Supplier)
                            throw new CustomException(GLCommonRes.CashTransactionSupplierNotMatchSupplier);

                        model.CashTransactionExpenses.Clear();

                        if (model.CashTransactionTypeCode == (int)CashTransactionTypeEnum.Receipt)
                            model.AccountsChartCodeC = null;

                        if (model.CashTransactionTypeCode == (int)CashTransactionTypeEnum.Pay)
                        {
                            model.AccountsChartCodeD = null;
                        }
                        break;
                    }
                // For a direct account target, person and expense rows are cleared but both
                // account codes are kept. The generators then post the counter-line from
                // AccountsChartCodeD or AccountsChartCodeC.
                case CashTransactionTargetType.AccountNO:
                    {
                        model.CashTransactionPersons.Clear();
                        model.CashTransactionExpenses.Clear();
                        break;
                    }
                case CashTransactionTargetType.Expenses:
                    {
                        // Expense targets keep their expense rows and drop the person rows.
                        model.CashTransactionPersons.Clear();

                        if (model.CashTransactionTypeCode == (int)CashTransactionTypeEnum.Receipt)
                            model.AccountsChartCodeC = null;

                        if (model.CashTransactionTypeCode == (int)CashTransactionTypeEnum.Pay)
                            model.AccountsChartCodeD = null;

                        // At least one expense row is required for this target.
                        if (model.CashTransactionExpenses.Count == 0)
                            throw new CustomException(GLCommonRes.CashTransactionExpensesRequired);
                        break;
                    }
                case CashTransactionTargetType.ExpenseDue:
                    {
                        // Expense rows are kept in this branch, but the generators use the due
                        // entry instead of them whenever ExpenseDueCode is set.
                        model.CashTransactionPersons.Clear();

                        if (model.CashTransactionTypeCode == (int)CashTransactionTypeEnum.Receipt)
                            model.AccountsChartCodeC = null;

                        if (model.CashTransactionTypeCode == (int)CashTransactionTypeEnum.Pay)
                            model.AccountsChartCodeD = null;

                        // The due reference is what produces the counter-line for this target, so
                        // it is required.
                        if(model.ExpenseDueCode == null)
                            throw new CustomException(GLCommonRes.CashTransactionExpensesDueRequired);

                        break;
                    }
            }
        }

        /// <summary>
        /// Runs the full year checks only for their exceptions and discards the returned year.
        /// </summary>
        public void ValidateFinancialYearPeriod(DateTime currentDate)
        {
            GetFinancialYearByDate(currentDate);
        }

        /// <summary>
        /// Builds the next voucher number for a type within the year of the given date. The year is
        /// validated first, the repository then returns the serial, and GetYearMonthSerial formats
        /// it.
        /// </summary>
        public string GetVoucherSerial(DateTime financialYearDate, CashTransactionTypeEnum cashTransactionType)
        {
            var financialYear = GetFinancialYearByDate(financialYearDate);
            var yearMonth = SharedKernel.ERP.HelperFunctions.GetYearMonth(financialYearDate);
            // yearMonth is passed only when the year numbers serials per month; otherwise null is
            // passed. A year with a null code is passed as 0 through GetValueOrDefault.
            var serial = _unitOfWork.CashTransactionRepo.GetCashTransactionSerial((int)cashTransactionType, financialYear.FinancialYearCode.GetValueOrDefault(), financialYear.SaveJournalSerialWithDate ? yearMonth : null);
            // Uses the same flag as the repository call, so per-month numbering with serial 7
            // gives "<yearMonth>-7" and otherwise "7".
            return GetYearMonthSerial(financialYear.SaveJournalSerialWithDate, yearMonth, serial);
        }

        /// <summary>
        /// A plain read and map, with no filtering here.
        /// </summary>
        public List<PurchasesQuotationCompareTypeDto> GetPurchasesQuotationCompareTypes()
        {
            var purchasesQuotationCompareTypes = _unitOfWork.CommonRepo.GetPurchasesQuotationCompareTypes();
            return _mapper.Map<List<PurchasesQuotationCompareTypeDto>>(purchasesQuotationCompareTypes);
        }

        #region Journal Header

        /// <summary>
        /// Builds one Pending journal per payment voucher. The first line credits the cash source.
        /// Debit lines follow for the first person's amounts, then for an expense due or each
        /// expense with its tax, and finally for AccountsChartCodeD. Nothing is saved here.
        /// EqTotalCredit and EqTotalDebit are copied from EqAmount, not summed from the lines.
        /// </summary>
        public List<JournalHeader> GenerateJournalHeaderFromVoucherPaymentForPosting(
            int financialYearCode,
            int journalTypeCode,
            DateTime postingDate,
            string Description,
            string ArabicDescription,
            CreateModify audit,
            List<CashTransaction> cashTransactions)
        {
            var journalHeaders = new List<JournalHeader>();
            cashTransactions.ForEach(cashTransaction =>
            {
                // Audit takes the modifier and modification date when present, otherwise the
                // creator and creation date. CashTransactionJournalHeaders links the journal back
                // to the voucher and the posting date.
                var journalHeader = new JournalHeader()
                {
                    JournalDate = postingDate,
                    FinancialBranchCode = cashTransaction.FromFinancialBranchCode,
                    JournalTypeCode = journalTypeCode,
                    JournalArabicDescription = ArabicDescription,
                    JournalDescription = Description,
                    JournalStatus = (int)JournalStatus.Pending,
                    Audit = new CreateModify { CreatedBy = audit.ModifiedBy ?? audit.CreatedBy, CreationDate = audit.ModificationDate ?? audit.CreationDate },
                    ActualNumber = cashTransaction.CashTransactionSerial.ToString(),
                    EqTotalCredit = cashTransaction.EqAmount,
                    EqTotalDebit = cashTransaction.EqAmount,
                    FinancialYearCode = financialYearCode,
                    YearMonth = cashTransaction.YearMonth,
                    JournalFooters = new List<JournalFooter>
                    {
                        new JournalFooter
                        {
                            // The source is the bank account when FromBanksAccountCode is set,
                            // otherwise the safe, and the chosen navigation (FromBanksAccount or
                            // FromSafe) must be loaded. Credit is in the voucher currency and
                            // EqCredit converts it, so Amount 100 at rate 3.75 gives 375.
                            AccountsChartCode = cashTransaction.FromBanksAccountCode != null ? cashTransaction.FromBanksAccount.AccountsChartCode : cashTransaction.FromSafe.AccountsChartCode,
                            AccountsChartCategoryCode = cashTransaction.FromBanksAccountCode != null ? (int)AccountsChartCategory.Banks : (int)AccountsChartCategory.Saves,
                            BankAccountCode = cashTransaction.FromBanksAccountCode,
                            SafeCode = cashTransaction.FromSafeCode,
                            Credit = cashTransaction.Amount,
                            EqCredit = cashTransaction.ExchangeRate * cashTransaction.Amount,
                            CurrencyCode = cashTransaction.CurrencyCode,
                            ExchangeRate = cashTransaction.ExchangeRate
                        }
                    },
                    CashTransactionJournalHeaders = new List<CashTransactionJournalHeader> { new CashTransactionJournalHeader { PostingDate = postingDate, CashTransactionCode = cashTransaction.CashTransactionCode } },
                };

                // Only the first person row is posted, which matches CashTransactionValidateData
                // reading only that row.
                if (cashTransaction.CashTransactionPersons.Count > 0)
                {
                    var person = cashTransaction.CashTransactionPersons.FirstOrDefault();
                    // Each of the four person parts gets a debit line only when its account code
                    // is set. These lines use currency code 0 and rate 1 and copy the amount into
                    // both Debit and EqDebit, so the two are equal whatever the voucher currency.
                    if (person.AccountsChartCode != null)
                    {
                        // The category is Customers when TargetTypeCodeD is Customer and Suppliers
                        // for any other value. CustomerCode is filled only for Customer and
                        // SupplierCode only for Supplier.
                        journalHeader.JournalFooters.Add(new JournalFooter
                        {
                            AccountsChartCode = (int)person.AccountsChartCode,
                            AccountsChartCategoryCode = cashTransaction.TargetTypeCodeD == (int)CashTransactionTargetType.Customer ? (int)AccountsChartCategory.Customers : (int)AccountsChartCategory.Suppliers,
                            CustomerCode = cashTransaction.TargetTypeCodeD == (int)CashTransactionTargetType.Customer ? person.PersonCode : null,
                            SupplierCode = cashTransaction.TargetTypeCodeD == (int)CashTransactionTargetType.Supplier ? person.PersonCode : null,
                            Debit = person.AccountsChartAmount,
                            EqDebit = person.AccountsChartAmount,
                            CurrencyCode = 0,
                            ExchangeRate = 1,
                        });
                    }
                    // Tax on the person amount is debited with TaxValue to its own account.
                    if (person.TaxAccountsChartCode != null)
                    {
                        journalHeader.JournalFooters.Add(new JournalFooter
                        {
                            AccountsChartCode = (int)person.TaxAccountsChartCode,
                            AccountsChartCategoryCode = cashTransaction.TargetTypeCodeD == (int)CashTransactionTargetType.Customer ? (int)AccountsChartCategory.Customers : (int)AccountsChartCategory.Suppliers,
                            CustomerCode = cashTransaction.TargetTypeCodeD == (int)CashTransactionTargetType.Customer ? person.PersonCode : null,
                            SupplierCode = cashTransaction.TargetTypeCodeD == (int)CashTransactionTargetType.Supplier ? person.PersonCode : null,
                            Debit = person.TaxValue,
                            EqDebit = person.TaxValue,
                            CurrencyCode = 0,
                            ExchangeRate = 1,
                        });
                    }

                    // The advance-payment part and its tax below follow the same pattern, each
                    // with its own account and amount.
                    if (person.AdvPayAccountsChartCode != null)
                    {
                        journalHeader.JournalFooters.Add(new JournalFooter
                        {
                            AccountsChartCode = (int)person.AdvPayAccountsChartCode,
                            AccountsChartCategoryCode = cashTransaction.TargetTypeCodeD == (int)CashTransactionTargetType.Customer ? (int)AccountsChartCategory.Customers : (int)AccountsChartCategory.Suppliers,
                            CustomerCode = cashTransaction.TargetTypeCodeD == (int)CashTransactionTargetType.Customer ? person.PersonCode : null,
                            SupplierCode = cashTransaction.TargetTypeCodeD == (int)CashTransactionTargetType.Supplier ? person.PersonCode : null,
                            Debit = person.AdvPayAccountsChartAmount,
                            EqDebit = person.AdvPayAccountsChartAmount,
                            CurrencyCode = 0,
                            ExchangeRate = 1,
                        });
                    }
                    if (person.AdvPayTaxAccountsChartCode != null)
                    {
                        journalHeader.JournalFooters.Add(new JournalFooter
                        {
                            AccountsChartCode = (int)person.AdvPayTaxAccountsChartCode,
                            AccountsChartCategoryCode = cashTransaction.TargetTypeCodeD == (int)CashTransactionTargetType.Customer ? (int)AccountsChartCategory.Customers : (int)AccountsChartCategory.Suppliers,
                            CustomerCode = cashTransaction.TargetTypeCodeD == (int)CashTransactionTargetType.Customer ? person.PersonCode : null,
                            SupplierCode = cashTransaction.TargetTypeCodeD == (int)CashTransactionTargetType.Supplier ? person.PersonCode : null,
                            Debit = person.AdvPayTaxValue,
                            EqDebit = person.AdvPayTaxValue,
                            CurrencyCode = 0,
                            ExchangeRate = 1,
                        });
                    }
                }

                // An expense due takes precedence over expense rows: when ExpenseDueCode is set,
                // the rows are ignored.
                if (cashTransaction.CashTransactionExpenses.Count > 0 || cashTransaction.ExpenseDueCode != null)
                {
                    if (cashTransaction.ExpenseDueCode != null)
                    {
                        // The due line uses the due's own currency and rate, so EqDebit is rate
                        // times DueAmount. ExpenseDue must be loaded.
                        journalHeader.JournalFooters.Add(new JournalFooter
                        {
                            AccountsChartCode = cashTransaction.ExpenseDue.DueAccountsChartCode,
                            Debit = cashTransaction.ExpenseDue.DueAmount,
                            EqDebit = cashTransaction.ExpenseDue.ExchangeRate * cashTransaction.ExpenseDue.DueAmount,
                            CurrencyCode = cashTransaction.ExpenseDue.CurrencyCode,
                            ExchangeRate = cashTransaction.ExpenseDue.ExchangeRate,
                        });
                    }
                    else
                    {
                        // Each expense row gives an Expenses-category debit, plus a tax debit when
                        // TaxesAccountsChartCode is set. Both use currency 0 and rate 1.
                        cashTransaction.CashTransactionExpenses.ToList().ForEach(cashTransactionExpense =>
                        {
                            journalHeader.JournalFooters.Add(new JournalFooter
                            {
                                AccountsChartCode = cashTransactionExpense.AccountsChartCode,
                                AccountsChartCategoryCode = (int)AccountsChartCategory.Expenses,
                                ExpenseCode = cashTransactionExpense.ExpenseCode,
                                Debit = cashTransactionExpense.ExpenseAmount,
                                EqDebit = cashTransactionExpense.ExpenseAmount,
                                CurrencyCode = 0,
                                ExchangeRate = 1,
                            });

                            // The tax line carries only the account and amount, with no category
                            // or expense code.
                            if (cashTransactionExpense.TaxesAccountsChartCode != null)
                            {
                                journalHeader.JournalFooters.Add(new JournalFooter
                                {
                                    AccountsChartCode = (int)cashTransactionExpense.TaxesAccountsChartCode,
                                    Debit = cashTransactionExpense.TaxValue,
                                    EqDebit = cashTransactionExpense.TaxValue,
                                    CurrencyCode = 0,
                                    ExchangeRate = 1,
                                });
                            }
                        });
                    }
                }

                // This is the counter-account line for the full voucher amount in the voucher
                // currency. CashTransactionValidateData clears this code on person and expense
                // targets when the type code is Pay, so the line is then absent.
                if (cashTransaction.AccountsChartCodeD != null)
                {
                    journalHeader.JournalFooters.Add(new JournalFooter
                    {
                        AccountsChartCode = (int)cashTransaction.AccountsChartCodeD,
                        Debit = cashTransaction.Amount,
                        EqDebit = cashTransaction.ExchangeRate * cashTransaction.Amount,
                        CurrencyCode = cashTransaction.CurrencyCode,
                        ExchangeRate = cashTransaction.ExchangeRate
                    });
                }

                journalHeaders.Add(journalHeader);
            });

            // Line numbers are assigned after all lines exist, counting 1, 2, 3 in the order the
            // lines were added. ToList copies the list but not the footer objects, so the numbers
            // land on the journal's own lines.
            journalHeaders.ForEach(journalHeader =>
            {
                var linenumber = 1;
                journalHeader.JournalFooters.ToList().ForEach(p => p.LineNumber = linenumber++);
            });

            return journalHeaders;
        }

        /// <summary>
        /// Mirrors the payment generator for receipts. The first line debits the cash destination.
        /// The person, expense and AccountsChartCodeC lines are credits, and person categories
        /// follow TargetTypeCodeC instead of TargetTypeCodeD.
        /// </summary>
        public List<JournalHeader> GenerateJournalHeaderFromVoucherReceiptForPosting(
            int financialYearCode,
            int journalTypeCode,
            DateTime postingDate,
            string Description,
            string ArabicDescription,
            CreateModify audit,
            List<CashTransaction> cashTransactions)
        {
            var journalHeaders = new List<JournalHeader>();
            cashTransactions.ForEach(cashTransaction =>
            {
                var journalHeader = new JournalHeader()
                {
                    JournalDate = postingDate,
                    FinancialBranchCode = cashTransaction.FromFinancialBranchCode,
                    JournalTypeCode = journalTypeCode,
                    JournalArabicDescription = ArabicDescription,
                    JournalDescription = Description,
                    JournalStatus = (int)JournalStatus.Pending,
                    Audit = new CreateModify { CreatedBy = audit.ModifiedBy ?? audit.CreatedBy, CreationDate = audit.ModificationDate ?? audit.CreationDate },
                    ActualNumber = cashTransaction.CashTransactionSerial.ToString(),
                    EqTotalCredit = cashTransaction.EqAmount,
                    EqTotalDebit = cashTransaction.EqAmount,
                    FinancialYearCode = financialYearCode,
                    YearMonth = cashTransaction.YearMonth,
                    JournalFooters = new List<JournalFooter>
                    {
                        new JournalFooter
                        {
                            // Uses the destination side, so ToBanksAccount or ToSafe must be
                            // loaded. Amount 100 at rate 3.75 gives EqDebit 375.
                            AccountsChartCode = cashTransaction.ToBanksAccountCode != null ? cashTransaction.ToBanksAccount.AccountsChartCode : cashTransaction.ToSafe.AccountsChartCode,
                            AccountsChartCategoryCode = cashTransaction.ToBanksAccountCode != null ? (int)AccountsChartCategory.Banks : (int)AccountsChartCategory.Saves,
                            BankAccountCode = cashTransaction.ToBanksAccountCode,
                            SafeCode = cashTransaction.ToSafeCode,
                            Debit = cashTransaction.Amount,
                            EqDebit = cashTransaction.ExchangeRate * cashTransaction.Amount,
                            CurrencyCode = cashTransaction.CurrencyCode,
                            ExchangeRate = cashTransaction.ExchangeRate
                        }
                    },
                    CashTransactionJournalHeaders = new List<CashTransactionJournalHeader> { new CashTransactionJournalHeader { PostingDate = postingDate, CashTransactionCode = cashTransaction.CashTransactionCode } },
                };

                // Only the first person row is posted, and each of its four parts gives a credit
                // line only when its account code is set, in currency 0 at rate 1.
                if (cashTransaction.CashTransactionPersons.Count > 0)
                {
                    var person = cashTransaction.CashTransactionPersons.FirstOrDefault();
                    if (person.AccountsChartCode != null)
                    {
                        journalHeader.JournalFooters.Add(new JournalFooter
                        {
                            AccountsChartCode = (int)person.AccountsChartCode,
                            AccountsChartCategoryCode = cashTransaction.TargetTypeCodeC == (int)CashTransactionTargetType.Customer ? (int)AccountsChartCategory.Customers : (int)AccountsChartCategory.Suppliers,
                            CustomerCode = cashTransaction.TargetTypeCodeC == (int)CashTransactionTargetType.Customer ? person.PersonCode : null,
                            SupplierCode = cashTransaction.TargetTypeCodeC == (int)CashTransactionTargetType.Supplier ? person.PersonCode : null,
                            Credit = person.AccountsChartAmount,
                            EqCredit = person.AccountsChartAmount,
                            CurrencyCode = 0,
                            ExchangeRate = 1,
                        });
                    }
                    if (person.TaxAccountsChartCode != null)
                    {
                        journalHeader.JournalFooters.Add(new JournalFooter
                        {
                            AccountsChartCode = (int)person.TaxAccountsChartCode,
                            AccountsChartCategoryCode = cashTransaction.TargetTypeCodeC == (int)CashTransactionTargetType.Customer ? (int)AccountsChartCategory.Customers : (int)AccountsChartCategory.Suppliers,
                            CustomerCode = cashTransaction.TargetTypeCodeC == (int)CashTransactionTargetType.Customer ? person.PersonCode : null,
                            SupplierCode = cashTransaction.TargetTypeCodeC == (int)CashTransactionTargetType.Supplier ? person.PersonCode : null,
                            Credit = person.TaxValue,
                            EqCredit = person.TaxValue,
                            CurrencyCode = 0,
                            ExchangeRate = 1,
                        });
                    }
                    if (person.AdvPayAccountsChartCode != null)
                    {
                        journalHeader.JournalFooters.Add(new JournalFooter
                        {
                            AccountsChartCode = (int)person.AdvPayAccountsChartCode,
                            AccountsChartCategoryCode = cashTransaction.TargetTypeCodeC == (int)CashTransactionTargetType.Customer ? (int)AccountsChartCategory.Customers : (int)AccountsChartCategory.Suppliers,
                            CustomerCode = cashTransaction.TargetTypeCodeC == (int)CashTransactionTargetType.Customer ? person.PersonCode : null,
                            SupplierCode = cashTransaction.TargetTypeCodeC == (int)CashTransactionTargetType.Supplier ? person.PersonCode : null,
                            Credit = person.AdvPayAccountsChartAmount,
                            EqCredit = person.AdvPayAccountsChartAmount,
                            CurrencyCode = 0,
                            ExchangeRate = 1,
                        });
                    }
                    if (person.AdvPayTaxAccountsChartCode != null)
                    {
                        journalHeader.JournalFooters.Add(new JournalFooter
                        {
                            AccountsChartCode = (int)person.AdvPayTaxAccountsChartCode,
                            AccountsChartCategoryCode = cashTransaction.TargetTypeCodeC == (int)CashTransactionTargetType.Customer ? (int)AccountsChartCategory.Customers : (int)AccountsChartCategory.Suppliers,
                            CustomerCode = cashTransaction.TargetTypeCodeC == (int)CashTransactionTargetType.Customer ? person.PersonCode : null,
                            SupplierCode = cashTransaction.TargetTypeCodeC == (int)CashTransactionTargetType.Supplier ? person.PersonCode : null,
                            Credit = person.AdvPayTaxValue,
                            EqCredit = person.AdvPayTaxValue,
                            CurrencyCode = 0,
                            ExchangeRate = 1,
                        });
                    }
                }

                // As for payments, an expense due takes precedence over the expense rows.
                if (cashTransaction.CashTransactionExpenses.Count > 0 || cashTransaction.ExpenseDueCode != null)
                {
                    if (cashTransaction.ExpenseDueCode != null)
                    {
                        journalHeader.JournalFooters.Add(new JournalFooter
                        {
                            AccountsChartCode = cashTransaction.ExpenseDue.DueAccountsChartCode,
                            Credit = cashTransaction.ExpenseDue.DueAmount,
                            EqCredit = cashTransaction.ExpenseDue.ExchangeRate * cashTransaction.ExpenseDue.DueAmount,
                            CurrencyCode = cashTransaction.ExpenseDue.CurrencyCode,
                            ExchangeRate = cashTransaction.ExpenseDue.ExchangeRate,
                        });
                    }
                    else
                    {
                        cashTransaction.CashTransactionExpenses.ToList().ForEach(cashTransactionExpense =>
                        {
                            journalHeader.JournalFooters.Add(new JournalFooter
                            {
                                AccountsChartCode = cashTransactionExpense.AccountsChartCode,
                                AccountsChartCategoryCode = (int)AccountsChartCategory.Expenses,
                                ExpenseCode = cashTransactionExpense.ExpenseCode,
                                Credit = cashTransactionExpense.ExpenseAmount,
                                EqCredit = cashTransactionExpense.ExpenseAmount,
                                CurrencyCode = 0,
                                ExchangeRate = 1,
                            });

                            if (cashTransactionExpense.TaxesAccountsChartCode != null)
                            {
                                journalHeader.JournalFooters.Add(new JournalFooter
                                {
                                    AccountsChartCode = (int)cashTransactionExpense.TaxesAccountsChartCode,
                                    Credit = cashTransactionExpense.TaxValue,
                                    EqCredit = cashTransactionExpense.TaxValue,
                                    CurrencyCode = 0,
                                    ExchangeRate = 1,
                                });
                            }
                        });
                    }
                }

                // This is the counter-account credit. CashTransactionValidateData clears
                // AccountsChartCodeC on person and expense targets when the type code is Receipt.
                if (cashTransaction.AccountsChartCodeC != null)
                {
                    journalHeader.JournalFooters.Add(new JournalFooter
                    {
                        AccountsChartCode = (int)cashTransaction.AccountsChartCodeC,
                        Credit = cashTransaction.Amount,
                        EqCredit = cashTransaction.ExchangeRate * cashTransaction.Amount,
                        CurrencyCode = cashTransaction.CurrencyCode,
                        ExchangeRate = cashTransaction.ExchangeRate
                    });
                }

                journalHeaders.Add(journalHeader);
            });

            // Lines are numbered from 1 in the order added, the same way as in the payment
            // generator.
            journalHeaders.ForEach(journalHeader =>
            {
                var linenumber = 1;
                journalHeader.JournalFooters.ToList().ForEach(p => p.LineNumber = linenumber++);
            });

            return journalHeaders;
        }

        /// <summary>
        /// Builds transfer journals of two lines each: a credit to the source safe or bank and a
        /// debit to the destination. Rows whose type code is not VoucherTransfer are dropped.
        /// Same-branch transfers come first in the result and different-branch pairs after them, so
        /// the output order need not follow the input order.
        /// </summary>
        public List<JournalHeader> GenerateJournalHeaderFromVoucherTransferForPosting(
            int financialYearCode,
            int journalTypeCode,
            DateTime postingDate,
            string Description,
            string ArabicDescription,
            CreateModify audit,
            List<CashTransaction> cashTransactions)
        {
            var journalHeaders = new List<JournalHeader>();

            #region Same branch

            // One journal is built when both branch codes are equal. A null ToFinancialBranchCode
            // never equals a set From code, so such rows go to the different-branch part.
            cashTransactions.Where(p => p.FromFinancialBranchCode == p.ToFinancialBranchCode && p.CashTransactionTypeCode == (int)CashTransactionTypeEnum.VoucherTransfer).ToList().ForEach(cashTransaction =>
            {
                var journalFooters = new List<JournalFooter>();
                // LineNumber is fixed here instead of being counted afterwards as in the other
                // generators.
                journalFooters.Add(new JournalFooter
                {
                    LineNumber = 1,
                    AccountsChartCode = cashTransaction.FromBanksAccountCode != null ? cashTransaction.FromBanksAccount.AccountsChartCode : cashTransaction.FromSafe.AccountsChartCode,
                    AccountsChartCategoryCode = cashTransaction.FromBanksAccountCode != null ? (int)AccountsChartCategory.Banks : (int)AccountsChartCategory.Saves,
                    BankAccountCode = cashTransaction.FromBanksAccountCode,
                    SafeCode = cashTransaction.FromSafeCode,
                    Credit = cashTransaction.Amount,
                    EqCredit = cashTransaction.ExchangeRate * cashTransaction.Amount,
                    CurrencyCode = cashTransaction.CurrencyCode,
                    ExchangeRate = cashTransaction.ExchangeRate
                });
                // The debit side takes ToCurrencyCode, or 0 when it is null. EqDebit uses the same
                // rate and amount as the credit side, so both Eq values match: 100 at 3.75 gives
                // 375 each.
                journalFooters.Add(new JournalFooter
                {
                    LineNumber = 2,
                    AccountsChartCode = cashTransaction.ToBanksAccountCode != null ? cashTransaction.ToBanksAccount.AccountsChartCode : cashTransaction.ToSafe.AccountsChartCode,
                    AccountsChartCategoryCode = cashTransaction.ToBanksAccountCode != null ? (int)AccountsChartCategory.Banks : (int)AccountsChartCategory.Saves,
                    BankAccountCode = cashTransaction.ToBanksAccountCode,
                    SafeCode = cashTransaction.ToSafeCode,
                    Debit = cashTransaction.Amount,
                    EqDebit = cashTransaction.ExchangeRate * cashTransaction.Amount,
                    CurrencyCode = cashTransaction.ToCurrencyCode.GetValueOrDefault(),
                    ExchangeRate = cashTransaction.ExchangeRate
                });

                // Totals are copied from EqAmount, as in the other generators, and the single
                // journal sits under the source branch.
                var journalHeader = new JournalHeader()
                {
                    JournalDate = postingDate,
                    FinancialBranchCode = cashTransaction.FromFinancialBranchCode,
                    JournalTypeCode = journalTypeCode,
                    JournalArabicDescription = ArabicDescription,
                    JournalDescription = Description,
                    JournalStatus = (int)JournalStatus.Pending,
                    Audit = new CreateModify { CreatedBy = audit.ModifiedBy ?? audit.CreatedBy, CreationDate = audit.ModificationDate ?? audit.CreationDate },
                    ActualNumber = cashTransaction.CashTransactionSerial.ToString(),
                    EqTotalCredit = cashTransaction.EqAmount,
                    EqTotalDebit = cashTransaction.EqAmount,
                    FinancialYearCode = financialYearCode,
                    JournalFooters = journalFooters,
                    CashTransactionJournalHeaders = new List<CashTransactionJournalHeader> { new CashTransactionJournalHeader { PostingDate = postingDate, CashTransactionCode = cashTransaction.CashTransactionCode } },
                };

                journalHeaders.Add(journalHeader);
            });

            #endregion

            #region Different branch

            // Transfers between branches get two journals, one under each branch, both linked to
            // the same voucher and serial.
            cashTransactions.Where(p => p.FromFinancialBranchCode != p.ToFinancialBranchCode && p.CashTransactionTypeCode == (int)CashTransactionTypeEnum.VoucherTransfer).ToList().ForEach(cashTransaction =>
            {
                var fromFinancialBranchJournalFooters = new List<JournalFooter>();
                // Each journal gets its own footer objects, built identically, so changing one
                // journal's lines does not touch the other's.
                fromFinancialBranchJournalFooters.Add(new JournalFooter
                {
                    LineNumber = 1,
                    AccountsChartCode = cashTransaction.FromBanksAccountCode != null ? cashTransaction.FromBanksAccount.AccountsChartCode : cashTransaction.FromSafe.AccountsChartCode,
                    AccountsChartCategoryCode = cashTransaction.FromBanksAccountCode != null ? (int)AccountsChartCategory.Banks : (int)AccountsChartCategory.Saves,
                    BankAccountCode = cashTransaction.FromBanksAccountCode,
                    SafeCode = cashTransaction.FromSafeCode,
                    Credit = cashTransaction.Amount,
                    EqCredit = cashTransaction.ExchangeRate * cashTransaction.Amount,
                    CurrencyCode = cashTransaction.CurrencyCode,
                    ExchangeRate = cashTransaction.ExchangeRate
                });
                fromFinancialBranchJournalFooters.Add(new JournalFooter
                {
                    LineNumber = 2,
                    AccountsChartCode = cashTransaction.ToBanksAccountCode != null ? cashTransaction.ToBanksAccount.AccountsChartCode : cashTransaction.ToSafe.AccountsChartCode,
                    AccountsChartCategoryCode = cashTransaction.ToBanksAccountCode != null ? (int)AccountsChartCategory.Banks : (int)AccountsChartCategory.Saves,
                    BankAccountCode = cashTransaction.ToBanksAccountCode,
                    SafeCode = cashTransaction.ToSafeCode,
                    Debit = cashTransaction.Amount,
                    EqDebit = cashTransaction.ExchangeRate * cashTransaction.Amount,
                    CurrencyCode = cashTransaction.CurrencyCode,
                    ExchangeRate = cashTransaction.ExchangeRate
                });

                // The destination branch's journal repeats the same two lines, both in the
                // voucher's CurrencyCode.
                var toFinancialBranchJournalFooters = new List<JournalFooter>();
                toFinancialBranchJournalFooters.Add(new JournalFooter
                {
                    LineNumber = 1,
                    AccountsChartCode = cashTransaction.FromBanksAccountCode != null ? cashTransaction.FromBanksAccount.AccountsChartCode : cashTransaction.FromSafe.AccountsChartCode,
                    AccountsChartCategoryCode = cashTransaction.FromBanksAccountCode != null ? (int)AccountsChartCategory.Banks : (int)AccountsChartCategory.Saves,
                    BankAccountCode = cashTransaction.FromBanksAccountCode,
                    SafeCode = cashTransaction.FromSafeCode,
                    Credit = cashTransaction.Amount,
                    EqCredit = cashTransaction.ExchangeRate * cashTransaction.Amount,
                    CurrencyCode = cashTransaction.CurrencyCode,
                    ExchangeRate = cashTransaction.ExchangeRate
                });
                toFinancialBranchJournalFooters.Add(new JournalFooter
                {
                    LineNumber = 2,
                    AccountsChartCode = cashTransaction.ToBanksAccountCode != null ? cashTransaction.ToBanksAccount.AccountsChartCode : cashTransaction.ToSafe.AccountsChartCode,
                    AccountsChartCategoryCode = cashTransaction.ToBanksAccountCode != null ? (int)AccountsChartCategory.Banks : (int)AccountsChartCategory.Saves,
                    BankAccountCode = cashTransaction.ToBanksAccountCode,
                    SafeCode = cashTransaction.ToSafeCode,
                    Debit = cashTransaction.Amount,
                    EqDebit = cashTransaction.ExchangeRate * cashTransaction.Amount,
                    CurrencyCode = cashTransaction.CurrencyCode,
                    ExchangeRate = cashTransaction.ExchangeRate
                });

                // The source-branch journal is added first and the destination one right after it,
                // so each pair sits together in the result.
                var fromFinancialBranchJournalHeader = new JournalHeader()
                {
                    JournalDate = postingDate,
                    FinancialBranchCode = cashTransaction.FromFinancialBranchCode,
                    JournalTypeCode = journalTypeCode,
                    JournalArabicDescription = ArabicDescription,
                    JournalDescription = Description,
                    JournalStatus = (int)JournalStatus.Pending,
                    Audit = new CreateModify { CreatedBy = audit.ModifiedBy ?? audit.CreatedBy, CreationDate = audit.ModificationDate ?? audit.CreationDate },
                    ActualNumber = cashTransaction.CashTransactionSerial.ToString(),
                    EqTotalCredit = cashTransaction.EqAmount,
                    EqTotalDebit = cashTransaction.EqAmount,
                    FinancialYearCode = financialYearCode,
                    JournalFooters = fromFinancialBranchJournalFooters,
                    CashTransactionJournalHeaders = new List<CashTransactionJournalHeader> { new CashTransactionJournalHeader { PostingDate = postingDate, CashTransactionCode = cashTransaction.CashTransactionCode } },
                };

                journalHeaders.Add(fromFinancialBranchJournalHeader);

                // A null ToFinancialBranchCode becomes branch 0 here.
                var toFinancialBranchJournalHeader = new JournalHeader()
                {
                    JournalDate = postingDate,
                    FinancialBranchCode = cashTransaction.ToFinancialBranchCode.GetValueOrDefault(),
                    JournalTypeCode = journalTypeCode,
                    JournalArabicDescription = ArabicDescription,
                    JournalDescription = Description,
                    JournalStatus = (int)JournalStatus.Pending,
                    Audit = new CreateModify { CreatedBy = audit.ModifiedBy ?? audit.CreatedBy, CreationDate = audit.ModificationDate ?? audit.CreationDate },
                    ActualNumber = cashTransaction.CashTransactionSerial.ToString(),
                    EqTotalCredit = cashTransaction.EqAmount,
                    EqTotalDebit = cashTransaction.EqAmount,
                    FinancialYearCode = financialYearCode,
                    JournalFooters = toFinancialBranchJournalFooters,
                    CashTransactionJournalHeaders = new List<CashTransactionJournalHeader> { new CashTransactionJournalHeader { PostingDate = postingDate, CashTransactionCode = cashTransaction.CashTransactionCode } },
                };

                journalHeaders.Add(toFinancialBranchJournalHeader);
            });

            #endregion

            return journalHeaders;
        }

        #endregion

        /// <summary>
        /// Lists vouchers of one type and reason for a person that still have an unsettled amount,
        /// as code-and-title pairs.
        /// </summary>
        public List<CashTransactionListDto> GetCashTransactionsNotFullPaid(CashTransactionTypeEnum cashTransactionTypeEnum, int personCode, int cashTransReasonCode)
        {
            // The filters require a matching type and reason, and no Cancelled journal on the
            // voucher; All is true when there are no journals, so unposted vouchers qualify. The
            // person must appear in any person row, and the linked amounts must sum below the
            // voucher amount. Amount 1000 with 400 linked qualifies, while 1000 linked does not.
            var data = _unitOfWork.CashTransactionRepo.FindBy(p => p.CashTransactionTypeCode == (int)cashTransactionTypeEnum && p.CashTransReasonCode == cashTransReasonCode &&
                                                            p.CashTransactionJournalHeaders.All(x => x.JournalHeader.JournalStatus != (int)JournalStatus.Cancelled) &&
                                                            p.CashTransactionPersons.Any(x => x.PersonCode == personCode) &&
                                                            p.CashTransactionInvoiceReturns.Sum(x => (decimal)x.Amount) < (decimal)p.Amount).
            Select(p => new CashTransactionListDto
            {
                CashTransactionCode = p.CashTransactionCode,
                Title = p.FinancialYear.SaveJournalSerialWithDate ? string.Format("#{0}-{1}___{2}{3:yyyy-MM-dd}___{4}{5}___{6}{7}", new object[] { p.YearMonth, p.CashTransactionSerial, SharedKernel.Global.Resource.CommonRes.Date, p.CashTransactionDate, Models.ERP.Resource.GLCommonRes.Amount, p.Amount, Models.ERP.Resource.GLCommonRes.RemainingAmount, (double)((decimal)p.Amount - p.CashTransactionInvoiceReturns.Sum(x => (decimal)x.Amount)) }) :
                                                                                                             string.Format("#{0}___{1}{2:yyyy-MM-dd}___{3}{4}___{5}{6}", new object[] { p.CashTransactionSerial, SharedKernel.Global.Resource.CommonRes.Date, p.CashTransactionDate, Models.ERP.Resource.GLCommonRes.Amount, p.Amount, Models.ERP.Resource.GLCommonRes.RemainingAmount, (double)((decimal)p.Amount - p.CashTransactionInvoiceReturns.Sum(x => (decimal)x.Amount)) })
            });

            // The query runs here. Each Title is "#" plus the serial, prefixed by yearMonth and a
            // hyphen when the year numbers per month, then the date, amount and remaining amount
            // joined by three underscores. A voucher of 1000 with 400 linked shows a remaining
            // 600.
            return data.ToList();
        }

        /// <summary>
        /// Summarizes how much of one voucher is already assigned to invoices and returns, and how
        /// much is left.
        /// </summary>
        public CashTransactionInvoiceReturnDto GetCashTransactionsPayDetails(int cashTransactionCode, int? code = default)
        {
            var cashTransaction = _unitOfWork.CashTransactionRepo.GetById(cashTransactionCode);
            var result = new CashTransactionInvoiceReturnDto();
            result.TotalAmount = (decimal)cashTransaction.Amount;
            // When code is given, that pay row is left out so an edit does not count its own old
            // amount. With rows of 300 and 200 on a 1000 voucher and code set to the 200 row,
            // PaidAmount is 300.
            result.PaidAmount = _unitOfWork.CashTransactionInvoiceReturnRepo.FindBy(p => p.CashTransactionCode == cashTransactionCode).WhereIf(code.HasValue, p => p.CashTransactionInvoiceReturnCode != code).Sum(p => p.Amount);
            // Runs the same query again instead of reusing PaidAmount. With the example above,
            // RemainingAmount is 1000 - 300 = 700.
            result.RemainingAmount = (decimal)cashTransaction.Amount - _unitOfWork.CashTransactionInvoiceReturnRepo.FindBy(p => p.CashTransactionCode == cashTransactionCode).WhereIf(code.HasValue, p => p.CashTransactionInvoiceReturnCode != code).Sum(p => p.Amount);
            // The full voucher DTO is attached alongside the totals.
            result.CashTransaction = _mapper.Map<CashTransactionDto>(cashTransaction);

            return result;
        }

        #region UnPaid Invoices And Returns

        /// <summary>
        /// Approved sales invoices of the cash transaction's customer that are not fully paid.
        /// Payments of this cash transaction itself are not counted, so on edit the invoices it
        /// already settles are listed again. Amount is the unpaid part, oldest invoice first.
        /// </summary>
        public List<CashTransactionInvoiceReturnDto> GetCustomerUnPaidSalesInvoices(int cashTransactionCode, bool isFillNavigations = true)
        {
            // Throws when the voucher does not exist. A voucher with no person rows yields code 0.
            var personCode = GetCashTransactionPersonCode(cashTransactionCode);
            // Sorting by date and then serial fixes the order that
            // SelectItemsMatchingCashTransactionAmount follows when it takes items from the front.
            var salesInvoices = _unitOfWork.SalesInvoiceRepo.FindBy(p => p.CustomerCode == personCode && p.Status == 1) // approved
                                                            .OrderBy(p => p.SalesInvoiceDate).ThenBy(p => p.SalesInvoiceSerial).ToList();
            var result = new List<CashTransactionInvoiceReturnDto>();
            salesInvoices.ForEach(p =>
            {
                // GetUnPaidItem leaves out this voucher's own payments, so the invoices it
                // currently settles show their full unpaid part again.
                var item = GetUnPaidItem(cashTransactionCode, p.SalesInvoiceSerial, p.SalesInvoiceDate, p.NetPrice, p.CashTransactionInvoiceReturns);
                // Documents that other vouchers fully cover, or cover beyond the net price, are
                // left out.
                if (item.Amount <= 0)
                    return;
                item.SalesInvoiceCode = p.SalesInvoiceCode;
                // Passing false skips mapping the document itself, leaving only its code and the
                // amounts.
                if (isFillNavigations)
                    item.SalesInvoice = _mapper.Map<Models.ERP.SAL.SalesInvoiceDto>(p);
                result.Add(item);
            });
            return result;
        }

        /// <summary>
        /// Approved sales invoice returns of the cash transaction's customer that are not fully
        /// paid back, in the same form as GetCustomerUnPaidSalesInvoices.
        /// </summary>
        public List<CashTransactionInvoiceReturnDto> GetCustomerUnPaidSalesInvoiceReturns(int cashTransactionCode, bool isFillNavigations = true)
        {
            var personCode = GetCashTransactionPersonCode(cashTransactionCode);
            // Returns are matched to the customer through their invoice, since the filter reads
            // SalesInvoice.CustomerCode.
            var salesInvoiceReturns = _unitOfWork.SalesInvoiceReturnRepo.FindBy(p => p.SalesInvoice.CustomerCode == personCode && p.Status == 1) // approved
                                                                        .OrderBy(p => p.SalesInvoiceReturnDate).ThenBy(p => p.SalesInvoiceReturnSerial).ToList();
            var result = new List<CashTransactionInvoiceReturnDto>();
            salesInvoiceReturns.ForEach(p =>
            {
                // Uses the return's own serial, date and net price, and its own pay rows.
                var item = GetUnPaidItem(cashTransactionCode, p.SalesInvoiceReturnSerial, p.SalesInvoiceReturnDate, p.NetPrice, p.CashTransactionInvoiceReturns);
                if (item.Amount <= 0)
                    return;
                item.SalesInvoiceReturnCode = p.SalesInvoiceReturnCode;
                if (isFillNavigations)
                    item.SalesInvoiceReturn = _mapper.Map<Models.ERP.SAL.SalesInvoiceReturnDto>(p);
                result.Add(item);
            });
            return result;
        }

        /// <summary>
        /// Approved purchases invoices of the cash transaction's supplier that are not fully paid,
        /// in the same form as GetCustomerUnPaidSalesInvoices.
        /// </summary>
        public List<CashTransactionInvoiceReturnDto> GetSupplierUnPaidPurchasesInvoices(int cashTransactionCode, bool isFillNavigations = true)
        {
            var personCode = GetCashTransactionPersonCode(cashTransactionCode);
            // Invoices are matched on their SupplierCode.
            var purchasesInvoices = _unitOfWork.PurchasesInvoiceRepo.FindBy(p => p.SupplierCode == personCode && p.Status == 1) // approved
                                                                    .OrderBy(p => p.PurchasesInvoiceDate).ThenBy(p => p.PurchasesInvoiceSerial).ToList();
            var result = new List<CashTransactionInvoiceReturnDto>();
            purchasesInvoices.ForEach(p =>
            {
                var item = GetUnPaidItem(cashTransactionCode, p.PurchasesInvoiceSerial, p.PurchasesInvoiceDate, p.NetPrice, p.CashTransactionInvoiceReturns);
                if (item.Amount <= 0)
                    return;
                item.PurchasesInvoiceCode = p.PurchasesInvoiceCode;
                if (isFillNavigations)
                    item.PurchasesInvoice = _mapper.Map<PurchasesInvoiceDto>(p);
                result.Add(item);
            });
            return result;
        }

        /// <summary>
        /// Approved purchases invoice returns of the cash transaction's supplier that are not
        /// fully paid back, in the same form as GetCustomerUnPaidSalesInvoices.
        /// </summary>
        public List<CashTransactionInvoiceReturnDto> GetSupplierUnPaidPurchasesInvoiceReturns(int cashTransactionCode, bool isFillNavigations = true)
        {
            var personCode = GetCashTransactionPersonCode(cashTransactionCode);
            // Purchase returns reach the supplier through PurchasesInvoice.
            var purchasesInvoiceReturns = _unitOfWork.PurchasesInvoiceReturnRepo.FindBy(p => p.PurchasesInvoice.SupplierCode == personCode && p.Status == 1) // approved
                                                                                .OrderBy(p => p.PurchasesInvoiceReturnDate).ThenBy(p => p.PurchasesInvoiceReturnSerial).ToList();
            var result = new List<CashTransactionInvoiceReturnDto>();
            purchasesInvoiceReturns.ForEach(p =>
            {
                var item = GetUnPaidItem(cashTransactionCode, p.PurchasesInvoiceReturnSerial, p.PurchasesInvoiceReturnDate, p.NetPrice, p.CashTransactionInvoiceReturns);
                if (item.Amount <= 0)
                    return;
                item.PurchasesInvoiceReturnCode = p.PurchasesInvoiceReturnCode;
                if (isFillNavigations)
                    item.PurchasesInvoiceReturn = _mapper.Map<PurchasesInvoiceReturnDto>(p);
                result.Add(item);
            });
            return result;
        }

        /// <summary>
        /// The customer or supplier of a cash transaction is its first person row.
        /// </summary>
        private int GetCashTransactionPersonCode(int cashTransactionCode)
        {
            // A missing voucher throws NotExistdata. FirstOrDefault over the int codes yields 0
            // when the voucher has no person rows.
            var cashTransaction = _unitOfWork.CashTransactionRepo.GetById(cashTransactionCode) ?? throw new CustomException(GLCommonRes.NotExistdata);
            return cashTransaction.CashTransactionPersons.Select(p => p.PersonCode).FirstOrDefault();
        }

        /// <summary>
        /// One unpaid document as a pay row of the cash transaction: PaidAmount counts the other
        /// cash transactions only, Amount is what is still unpaid, and RemainingAmount is what is
        /// left after this row, as CashTransactionInvoiceReturnService computes it on save.
        /// </summary>
        private static CashTransactionInvoiceReturnDto GetUnPaidItem(int cashTransactionCode, int serial, DateTime date, decimal netPrice, IEnumerable<CashTransactionInvoiceReturn> cashTransactionInvoiceReturns)
        {
            // Take a net price of 500, with other vouchers having paid 120 and this voucher 100.
            // Then PaidAmount is 120 and Amount is 380. RemainingAmount works out as netPrice
            // minus (paid plus netPrice minus paid), which is always 0: the row proposes paying
            // the whole unpaid part.
            var paidAmount = cashTransactionInvoiceReturns.Where(x => x.CashTransactionCode != cashTransactionCode).Sum(x => x.Amount);
            // The same Amount is shown as the remaining figure in Title. A document overpaid by
            // other vouchers gives a negative Amount, which every caller here skips.
            var amount = netPrice - paidAmount;
            return new CashTransactionInvoiceReturnDto
            {
                CashTransactionCode = cashTransactionCode,
                Title = string.Format("#{0}___{1}{2:yyyy-MM-dd}___{3}{4}___{5}{6}", serial, SharedKernel.Global.Resource.CommonRes.Date, date, Models.ERP.Resource.GLCommonRes.Amount, netPrice, Models.ERP.Resource.GLCommonRes.RemainingAmount, amount),
                TotalAmount = netPrice,
                PaidAmount = paidAmount,
                Amount = amount,
                RemainingAmount = netPrice - (paidAmount + amount),
            };
        }

        #endregion

        /// <summary>
        /// Takes items from the front while the running total stays within the voucher amount, and
        /// stops at the first item that would exceed it, even if later ones would fit. With amounts
        /// 300, 500, 100 against 700, 300 is taken, then 300+500=800 exceeds, so the result holds
        /// only 300. Items are taken whole, never split.
        /// </summary>
        public List<CashTransactionInvoiceReturnDto> SelectItemsMatchingCashTransactionAmount(List<CashTransactionInvoiceReturnDto> cashTransactionInvoiceReturns, CashTransactionDto model)
        {
            var data = new List<CashTransactionInvoiceReturnDto>();
            foreach (var item in cashTransactionInvoiceReturns)
            {
                // Recomputes the sum of the chosen items on each pass. An exact match, such as
                // 300+400 against 700, is accepted by <=.
                if (data.Sum(p => p.Amount) + item.Amount <= model.Amount)
                    data.Add(item);
                else
                    break;
            }

            return data;
        }

        /// <summary>
        /// Stamps, maps and inserts new pay rows, then commits and returns the commit's result.
        /// </summary>
        public int SaveCashTransactionInvoiceReturn(List<CashTransactionInvoiceReturnDto> cashTransactionInvoiceReturns, CashTransactionDto model)
        {
            // Every row gets the voucher's audit: the last modifier and modification date when
            // set, otherwise the creator and creation date.
            cashTransactionInvoiceReturns.ForEach(p => p.Audit = new CreateModifyDto { CreatedBy = model.Audit.ModifiedBy ?? model.Audit.CreatedBy, CreationDate = model.Audit.ModificationDate ?? model.Audit.CreationDate });
            var cashTransactionInvoiceReturn = _mapper.Map<List<CashTransactionInvoiceReturn>>(cashTransactionInvoiceReturns);
            // The rows are added as new. Nothing here removes earlier rows for the same voucher.
            _unitOfWork.CashTransactionInvoiceReturnRepo.Add(cashTransactionInvoiceReturn);
            // Commit runs inside this method, and its int result is returned to the caller.
            return _unitOfWork.Commit();
        }
    }
}

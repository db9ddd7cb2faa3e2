/*
 * Defines the data-transfer shapes for the general-ledger cash transaction, cost center chart and
 * expense screens, plus FluentValidation validators for two of them. Several entities come in up
 * to three variants. A full Dto carries codes, nested related Dtos and child lists. A Grid variant
 * adds flattened display names and flags such as IsEditable, IsDeletable or IsPosted. A List
 * variant keeps only a few fields. Parent and child Dtos refer to each other in both directions,
 * such as a cash transaction and its expense and person rows, or an expense due and its details.
 * Apart from the DisplayData labels and two constructor defaults, the types compute nothing:
 * amounts, tax values and rates hold whatever callers set.
 */
using FluentValidation;
using Models.ERP.Common;
using Models.ERP.INV;
using Models.ERP.PUR;
using Models.ERP.Resource;
using Models.ERP.SAL;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;

namespace Models.ERP.GL
{
    /// <summary>
    /// Full shape of one cash transaction. Branches, bank accounts, safes and chart accounts are
    /// held only as codes. Only the financial year, the two currencies and the audit data are
    /// nested as objects.
    /// </summary>
    public class CashTransactionDto
    {
        /// <summary>
        /// Starts the person and expense rows as empty lists so callers can Add to them without a
        /// null check. AttachmentRows gets no list here and stays null until assigned, and the
        /// nested Dtos such as Audit and Currency are null as well.
        /// </summary>
        public CashTransactionDto()
        {
            CashTransactionPersons = new List<CashTransactionPersonDto>();
            CashTransactionExpenses = new List<CashTransactionExpenseDto>();
        }

        /// <summary>
        /// Nullable, so the Dto can exist without a code. The serial, type code and date are value
        /// types and read as 0 or DateTime.MinValue when left unset.
        /// </summary>
        public int? CashTransactionCode { get; set; }
        public int CashTransactionTypeCode { get; set; }
        public int? CashTransReasonCode { get; set; }
        public int CashTransactionSerial { get; set; }
        public DateTime CashTransactionDate { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// CurrencyCode and ToCurrencyCode are bytes, so currency codes range from 0 to 255.
        /// ToCurrencyCode is nullable while CurrencyCode is not, and each has a matching nested
        /// CurrencyListDto.
        /// </summary>
        public byte CurrencyCode { get; set; }
        public string CheckNO { get; set; }
        public DateTime? CheckDueDate { get; set; }
        /// <summary>
        /// The source side has a required branch code with an optional bank account and safe. The
        /// destination side makes even its branch optional. Nothing in the Dto enforces which of
        /// bank account or safe is filled on either side.
        /// </summary>
        public int FromFinancialBranchCode { get; set; }
        public int? FromBanksAccountCode { get; set; }
        public int? FromSafeCode { get; set; }
        public int? ToFinancialBranchCode { get; set; }
        public int? ToBanksAccountCode { get; set; }
        public int? ToSafeCode { get; set; }
        /// <summary>
        /// TargetTypeCodeD with AccountsChartCodeD, and TargetTypeCodeC with AccountsChartCodeC,
        /// form two parallel pairs of a target type and a chart account, all optional.
        /// </summary>
        public int? TargetTypeCodeD { get; set; }
        public int? AccountsChartCodeD { get; set; }
        public int? TargetTypeCodeC { get; set; }
        public int? AccountsChartCodeC { get; set; }
        /// <summary>
        /// سعر الصرف
        /// </summary>
        public decimal ExchangeRate { get; set; }
        /// <summary>
        /// المقدار المعادل بالعملة الأساسية
        /// </summary>
        public decimal EqAmount { get; set; }
        public int FinancialYearCode { get; set; }
        /// <summary>
        /// العام و الشهر
        /// </summary>
        public int? YearMonth { get; set; }
        public int? ExpenseDueCode { get; set; }
        public byte? ToCurrencyCode { get; set; }
        public string? Notes { get; set; }
        /// <summary>
        /// These are the same two values that CashTransactionJournalHeaderDto carries for the link
        /// between this transaction and a journal header. There they are non-nullable; here they
        /// are optional.
        /// </summary>
        public int? JournalHeaderCode { get; set; }
        public DateTime? PostingDate { get; set; }
        public FinancialYearDto FinancialYear { get; set; }
        public CurrencyListDto Currency { get; set; }
        public CurrencyListDto ToCurrency { get; set; }
        public CreateModifyDto Audit { get; set; }
        public List<CashTransactionPersonDto> CashTransactionPersons { get; set; }
        public List<CashTransactionExpenseDto> CashTransactionExpenses { get; set; }
        public List<AttachmentRowDto> AttachmentRows { get; set; } // للمرفقات
        /// <summary>
        /// المبلغ المتبقي
        /// الغرض منه استخدام هذا الحقل عند القبض و الدفع لإختيار الفواتير للسداد
        /// لذا فهو لم يُرسم كحقل في قاعدة البيانات
        /// </summary>
        public decimal RemainingAmount { get; set; } 
    }
    /// <summary>
    /// Read-side variant for grids. It repeats the stored fields of CashTransactionDto and adds
    /// English and Arabic names as flat strings. It also adds the edit, delete and posted flags,
    /// and nested list Dtos for each referenced branch, account, safe, type, reason, currency and
    /// journal header. Having no constructor, it leaves CashTransactionPersons null unless filled,
    /// and it carries no expense rows, attachments or audit data.
    /// </summary>
    public class CashTransactionGridDto
    {
        public int? CashTransactionCode { get; set; }
        public int CashTransactionTypeCode { get; set; }
        public int? CashTransReasonCode { get; set; }
        public int CashTransactionSerial { get; set; }
        public DateTime CashTransactionDate { get; set; }
        public decimal Amount { get; set; }
        public byte CurrencyCode { get; set; }
        public string CheckNO { get; set; }
        public DateTime? CheckDueDate { get; set; }
        public int FromFinancialBranchCode { get; set; }
        public int? FromBanksAccountCode { get; set; }
        public int? FromSafeCode { get; set; }
        public int? ToFinancialBranchCode { get; set; }
        public int? ToBanksAccountCode { get; set; }
        public int? ToSafeCode { get; set; }
        public int? TargetTypeCodeD { get; set; }
        public int? AccountsChartCodeD { get; set; }
        public int? TargetTypeCodeC { get; set; }
        public int? AccountsChartCodeC { get; set; }
        /// <summary>
        /// سعر الصرف
        /// </summary>
        public decimal ExchangeRate { get; set; }
        /// <summary>
        /// المقدار المعادل بالعملة الأساسية
        /// </summary>
        public decimal EqAmount { get; set; }
        public int FinancialYearCode { get; set; }
        /// <summary>
        /// العام و الشهر
        /// </summary>
        public int? YearMonth { get; set; }
        public int? ExpenseDueCode { get; set; }
        public string? Notes { get; set; }
        /// <summary>
        /// These flags are plain settable values. Nothing here derives them from JournalHeaderCode
        /// or PostingDate, so they hold whatever the code filling the grid assigns.
        /// </summary>
        public bool IsEditable { get; set; }
        public bool IsDeletable { get; set; }
        public int? JournalHeaderCode { get; set; }
        public DateTime? PostingDate { get; set; }
        public string FromFinancialBranchName { get; set; }//لإستخدامه في خاصية البحث
        public string FromFinancialBranchNameAr { get; set; }//لإستخدامه في خاصية البحث
        public string ToFinancialBranchName { get; set; }//لإستخدامه في خاصية البحث
        public string ToFinancialBranchNameAr { get; set; }//لإستخدامه في خاصية البحث
        public string CashTransactionTypeNameAr { get; set; }//لإستخدامه في خاصية البحث
        public string CashTransactionTypeName { get; set; }//لإستخدامه في خاصية البحث
        public byte? ToCurrencyCode { get; set; }
        public FinancialBranchListDto FromFinancialBranch { get; set; }
        public FinancialBranchListDto ToFinancialBranch { get; set; }
        public CashTransactionTypeDto CashTransactionType { get; set; }
        public CashTransReasonDto CashTransReason { get; set; }
        public AccountsChartListDto AccountsChartD { get; set; }
        public AccountsChartListDto AccountsChartC { get; set; }
        public JournalHeaderGridDto JournalHeader { get; set; }
        public BanksAccountListDto FromBanksAccount { get; set; }
        public SafeListDto FromSafe { get; set; }
        public BanksAccountListDto ToBanksAccount { get; set; }
        public SafeListDto ToSafe { get; set; }
        public CurrencyListDto Currency { get; set; }
        public CurrencyListDto ToCurrency { get; set; }
        public FinancialYearDto FinancialYear { get; set; }
        public List<CashTransactionPersonDto> CashTransactionPersons { get; set; }
        public bool IsPosted { get; set; }
    }
    /// <summary>
    /// Compact variant with a Title field and a single FinancialBranchCode in place of the From and
    /// To branch fields. It nests only the currency.
    /// </summary>
    public class CashTransactionListDto
    {
        public int? CashTransactionCode { get; set; }
        public string Title { get; set; }
        public int CashTransactionTypeCode { get; set; }
        public int? CashTransReasonCode { get; set; }
        public int FinancialBranchCode { get; set; }
        public int CashTransactionSerial { get; set; }
        public DateTime CashTransactionDate { get; set; }
        public decimal Amount { get; set; }
        public byte CurrencyCode { get; set; }
        public string Notes { get; set; }
        public CurrencyListDto Currency { get; set; }
    }
    /// <summary>
    /// Link row between one cash transaction and one journal header. Its own code, both foreign
    /// codes and the posting date are all non-nullable, so an unset value reads as 0 or
    /// DateTime.MinValue.
    /// </summary>
    public class CashTransactionJournalHeaderDto
    {
        public int CashTransactionJournalHeaderCode { get; set; }
        public int CashTransactionCode { get; set; }
        public int JournalHeaderCode { get; set; }
        public DateTime PostingDate { get; set; }
        public CashTransactionDto CashTransaction { get; set; }
        public JournalHeaderDto JournalHeader { get; set; }
    }
    /// <summary>
    /// One expense line of a cash transaction. Its fields mirror ExpenseDueDetailDto, and the
    /// optional ExpenseDueDetailCode can point at such a due line. The tax fields are nullable
    /// while ExpenseAmount and TotalAmount are not, and no property here computes TotalAmount from
    /// the others.
    /// </summary>
    public class CashTransactionExpenseDto
    {
        public int? CashTransactionExpenseCode { get; set; }
        public int CashTransactionCode { get; set; }
        public int? ExpenseDueDetailCode { get; set; }
        public int ExpensesCategoryCode { get; set; }
        public int ExpenseCode { get; set; }
        public int AccountsChartCode { get; set; }
        /// <summary>
        /// قيمة المصروف قبل إضافة الضريبة
        /// </summary>
        public decimal ExpenseAmount { get; set; }
        public int? TaxesTypeCode { get; set; }
        /// <summary>
        /// حساب الضريبة في الشجرة
        /// </summary>
        public int? TaxesAccountsChartCode { get; set; }
        /// <summary>
        ///  معدل الضريبة - غير مخزن في قاعدة البيانات
        /// </summary>
        public decimal? TaxRate { get; set; }
        /// <summary>
        ///  قيمة الضريبة - غير مخزن في قاعدة البيانات
        /// </summary>
        public decimal? TaxValue { get; set; }
        /// <summary>
        /// قيمة المصروف شاملة الضريبة
        /// </summary>
        public decimal TotalAmount { get; set; }
        /// <summary>
        /// Points back to the parent whose CashTransactionExpenses list holds this row. A fully
        /// populated graph is therefore cyclic, and anything that walks it recursively, such as a
        /// serializer, must stop at the back reference.
        /// </summary>
        public CashTransactionDto CashTransaction { get; set; }
        public ExpenseDueDetailDto ExpenseDueDetail { get; set; }
        public ExpensesCategoryDto ExpensesCategory { get; set; }
        public ExpenseDto Expense { get; set; }
        public AccountsChartDto AccountsChart { get; set; }
        public TaxesTypeDto TaxesType { get; set; }
        public AccountsChartDto TaxesAccountsChart { get; set; }
    }
    /// <summary>
    /// Footer line of a cash transaction: an amount against one target type and chart account, with
    /// optional notes. Amount is a double here while the other amounts in this file are decimal, so
    /// copying between them needs an explicit conversion in C#.
    /// </summary>
    public class CashTransactionFooterDto
    {
        public int? CashTransactionFooterCode { get; set; }
        public int CashTransactionCode { get; set; }
        public double Amount { get; set; }
        public int TargetTypeCode { get; set; }
        public int AccountsChartCode { get; set; }
        public string? Notes { get; set; }
        public CashTransactionDto CashTransaction { get; set; }
        public AccountsChartDto AccountsChart { get; set; }
    }
    /// <summary>
    /// Ties a cash transaction to a purchases or sales invoice or return through four optional
    /// keys; nothing in the type requires exactly one of them to be set. TotalAmount, PaidAmount,
    /// RemainingAmount and Amount are independent decimals with no derived relation in this class.
    /// </summary>
    public class CashTransactionInvoiceReturnDto
    {
        public int? CashTransactionInvoiceReturnCode { get; set; }
        public string Title { get; set; }
        public int CashTransactionCode { get; set; }
        public int? PurchasesInvoiceCode { get; set; }
        public int? PurchasesInvoiceReturnCode { get; set; }
        public int? SalesInvoiceCode { get; set; }
        public int? SalesInvoiceReturnCode { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal PaidAmount { get; set; }
        public decimal RemainingAmount { get; set; }
        public decimal Amount { get; set; }
        public CreateModifyDto Audit { get; set; }
        public bool IsEditable { get; set; }
        public CashTransactionDto CashTransaction { get; set; }
        public PurchasesInvoiceDto PurchasesInvoice { get; set; }
        public PurchasesInvoiceReturnDto PurchasesInvoiceReturn { get; set; }
        public SalesInvoiceDto SalesInvoice { get; set; }
        public SalesInvoiceReturnDto SalesInvoiceReturn { get; set; }
    }
    /// <summary>
    /// One person row of a cash transaction, with two parallel groups of fields. The first is a
    /// chart account code and amount, a tax chart account, tax type, rate and value, and an Amount;
    /// the second is the same group prefixed AdvPay. Everything except PersonCode and IsAutoPay is
    /// nullable, and each code has a matching nested Dto, such as TaxesTypeCode with TaxesType.
    /// </summary>
    public class CashTransactionPersonDto
    {
        public int? CashTransactionPersonCode { get; set; }
        /// <summary>
        /// Nullable here, unlike on CashTransactionExpenseDto, so a person row can exist without a
        /// parent code.
        /// </summary>
        public int? CashTransactionCode { get; set; }
        public int PersonCode { get; set; }
        public int? AccountsChartCode { get; set; }
        /// <summary>
        /// المبلغ المستحق أو المدفوع
        /// </summary>
        public decimal? AccountsChartAmount { get; set; }
        public int? TaxAccountsChartCode { get; set; }
        public decimal? TaxRate { get; set; }
        public decimal? TaxValue { get; set; }
        public decimal? Amount { get; set; }
        /// <summary>
        /// كود حساب السداد المعجل
        /// </summary>
        public int? AdvPayAccountsChartCode { get; set; }
        /// <summary>
        /// مبلغ السداد المعجل
        /// </summary>
        public decimal? AdvPayAccountsChartAmount { get; set; }
        /// <summary>
        /// السداد المعجل ضريبة
        /// </summary>
        public int? AdvPayTaxAccountsChartCode { get; set; }
        public decimal? AdvPayTaxRate { get; set; }
        /// <summary>
        /// السداد المعجل ضريبة
        /// </summary>
        public decimal? AdvPayTaxValue { get; set; }
        public decimal? AdvPayAmount { get; set; }
        public bool IsAutoPay { get; set; }
        public PersonDto Person { get; set; }
        public CashTransactionDto CashTransaction { get; set; }
        public AccountsChartDto AccountsChart { get; set; }
        public AccountsChartDto TaxAccountsChart { get; set; }
        public AccountsChartDto AdvPayAccountsChart { get; set; }
        public AccountsChartDto AdvPayTaxAccountsChart { get; set; }
        public int? TaxesTypeCode { get; set; }
        public int? AdvPayTaxesTypeCode { get; set; }
        public TaxesTypeDto TaxesType { get; set; }
        public TaxesTypeDto AdvPayTaxesType { get; set; }
    }
    /// <summary>
    /// Request for posting a batch of cash transactions: every code in CashTransactionsCodes shares
    /// the single posting date, descriptions, transaction type, branch and journal type given here.
    /// The list has no default and is null until assigned.
    /// </summary>
    public class CashTransactionsPostingDto
    {
        public DateTime PostingDate { get; set; }
        public string Description { get; set; }
        public string ArabicDescription { get; set; }
        public int CashTransactionTypeCode { get; set; }
        public int FinancialBranchCode { get; set; }
        public int JournalTypeCode { get; set; }
        public List<int> CashTransactionsCodes { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
    public class CashTransactionTypeDto
    {
        public int? CashTransactionTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsPredefined { get; set; }
        /// <summary>
        /// توضيح كود إدراج الحركة
        /// 1-اليومية العامة
        /// 2-القبض - الصرف - المحول
        /// </summary>
        public byte EffectTypeCode { get; set; }
    }
    public class CashTransReasonDto
    {
        public int? CashTransReasonCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsPredefined { get; set; }
    }
    #region CostCenterChart
    /// <summary>
    /// Node of the cost center chart. ParentId refers to another node's code and is nullable, so a
    /// node may have no parent. The level is held both as a code and as a copied level name, which
    /// nothing here keeps in step.
    /// </summary>
    public class CostCenterChartDto
    {
        public int? CostCenterChartCode { get; set; }
        public string SerialNo { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? ParentId { get; set; }
        public bool IsVisible { get; set; }
        public bool IsMain { get; set; }
        public int? CostCenterChartLevelCode { get; set; }
        public string CostCenterChartLevelName { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
    /// <summary>
    /// Same fields as CostCenterChartDto plus the IsAddAllowed flag.
    /// </summary>
    public class CostCenterChartGridDto
    {
        public int? CostCenterChartCode { get; set; }
        public string SerialNo { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int? ParentId { get; set; }
        public bool IsVisible { get; set; }
        public bool IsMain { get; set; }
        public int? CostCenterChartLevelCode { get; set; }
        public string CostCenterChartLevelName { get; set; }
        public CreateModifyDto Audit { get; set; }
        public bool IsAddAllowed { get; set; }
    }
    public class CostCenterChartListDto
    {
        public int? CostCenterChartCode { get; set; }
        public string SerialNo { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
    #region CostCenterChartLevel
    /// <summary>
    /// Level of the cost center chart. The constructor gives Audit a fresh CreateModifyDto, so it
    /// is not null on a new instance, unlike the other Dtos here whose Audit starts null.
    /// </summary>
    public class CostCenterChartLevelDto
    {
        public CostCenterChartLevelDto()
        {
            Audit = new CreateModifyDto();
        }

        public int? CostCenterChartLevelCode { get; set; }
        public int CostCenterChartLevelSerial { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Both values are stored as given. Nothing in this type checks them against each other or
        /// against CostCenterChartLevelSerial.
        /// </summary>
        public int PrevDigitsSum { get; set; }
        public int NumberOfDigits { get; set; }
        public bool IsEditable { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
    public class CostCenterChartLevelGridDto
    {
        public int? CostCenterChartLevelCode { get; set; }
        public int CostCenterChartLevelSerial { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public int PrevDigitsSum { get; set; }
        public int NumberOfDigits { get; set; }
        public bool IsEditable { get; set; }
        public bool IsDeletable { get; set; }
    }
    public class CostCenterChartLevelValidator : AbstractValidator<CostCenterChartLevelDto>
    {
        public CostCenterChartLevelValidator()
        {
        }
    }
    #endregion

    #endregion
    /// <summary>
    /// Its code is a plain int, not nullable like most codes in this file, so an unset status reads
    /// as 0.
    /// </summary>
    public class CostCenterStatusDto
    {
        public int CostCenterStatusCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
    /// <summary>
    /// Expense master record. It belongs to one category through ExpensesCategoryCode and refers to
    /// one chart account through AccountsChartCode. Of the two, only the category is also nested as
    /// an object.
    /// </summary>
    public class ExpenseDto
    {
        public int? ExpenseCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }
        public bool IsDefault { get; set; }
        public bool IsActive { get; set; }
        public int ExpensesCategoryCode { get; set; }
        public int AccountsChartCode { get; set; }
        public ExpensesCategoryDto ExpensesCategory { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
    public class ExpenseListDto
    {
        public int? ExpenseCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int ExpensesCategoryCode { get; set; }
    }
    /// <summary>
    /// Grid variant that replaces the nested category with category names in two languages and adds
    /// the account chart name as a flat string.
    /// </summary>
    public class ExpenseGridDto
    {
        public int? ExpenseCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }
        public bool IsActive { get; set; }
        public int ExpensesCategoryCode { get; set; }
        public int AccountsChartCode { get; set; }
        public string ExpensesCategoryAr { get; set; }
        public string ExpensesCategoryen { get; set; }
        public string AccountChartName { get; set; }
    }
    /// <summary>
    /// Checks only Name and Arabic_Name. In each chain WithMessage binds to the rule just before
    /// it, so NotEmpty reports the Required resource while NotNull keeps FluentValidation's default
    /// text. Under the default cascade mode a null name therefore fails both rules, and NotEmpty
    /// also rejects whitespace-only strings.
    /// </summary>
    public class ExpenseValidator : AbstractValidator<ExpenseDto>
    {
        public ExpenseValidator()
        {
            // Length with a minimum of 0 only caps the length, and the Length rule skips null
            // values. If NameMaxLength were 50, a 51-character name would fail with
            // NameExceededMaxLength. An empty string passes this rule and is caught by NotEmpty
            // instead.
            RuleFor(x => x.Name).NotNull().NotEmpty().WithMessage(INVCommonRes.NameRequired)
                .Length(0, PropertiesLengthFields.NameMaxLength).WithMessage(INVCommonRes.NameExceededMaxLength);
            // Same chain for Arabic_Name, with its own resource messages and the separate
            // Arabic_NameMaxLength limit, so the two names are capped independently.
            RuleFor(x => x.Arabic_Name).NotNull().NotEmpty().WithMessage(INVCommonRes.Arabic_NameRequired)
                .Length(0, PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(INVCommonRes.Arabic_NameExceededMaxLength);
        }
    }
    /// <summary>
    /// One line of an expense due. CashTransactionExpenseDto uses the same field set and can
    /// reference a line through ExpenseDueDetailCode. ExpenseDue points back to the parent that
    /// lists this line in ExpenseDueDetails.
    /// </summary>
    public class ExpenseDueDetailDto
    {
        public int? ExpenseDueDetailCode { get; set; }
        public int ExpenseDueCode { get; set; }
        public int ExpensesCategoryCode { get; set; }
        public int ExpenseCode { get; set; }
        public int AccountsChartCode { get; set; }
        /// <summary>
        /// قيمة المصروف
        /// </summary>
        public decimal ExpenseAmount { get; set; }
        public int? TaxesTypeCode { get; set; }
        /// <summary>
        /// حساب الضريبة في الشجرة
        /// </summary>
        public int? TaxesAccountsChartCode { get; set; }
        /// <summary>
        ///  معدل الضريبة - غير مخزن في قاعدة البيانات
        /// </summary>
        public decimal? TaxRate { get; set; }
        /// <summary>
        ///  قيمة الضريبة - غير مخزن في قاعدة البيانات
        /// </summary>
        public decimal? TaxValue { get; set; }
        /// <summary>
        /// قيمة المصروف شاملة الضريبة
        /// </summary>
        public decimal TotalAmount { get; set; }
        public ExpenseDueDto ExpenseDue { get; set; }
        public ExpensesCategoryDto ExpensesCategory { get; set; }
        public ExpenseDto Expense { get; set; }
        public AccountsChartDto AccountsChart { get; set; }
        public TaxesTypeDto TaxesType { get; set; }
        public AccountsChartDto TaxesAccountsChart { get; set; }
    }
    /// <summary>
    /// Header of an expense due: a due chart account and amount in one currency, its detail lines,
    /// attachments, and an optional nested posting request and journal link. No constructor runs,
    /// so ExpenseDueDetails and AttachmentRows are null until assigned.
    /// </summary>
    public class ExpenseDueDto
    {
        public int? ExpenseDueCode { get; set; }
        public int ExpenseDueSerial { get; set; }
        public DateTime ExpenseDueDate { get; set; }
        public string? Notes { get; set; }
        public int DueAccountsChartCode { get; set; }
        public decimal DueAmount { get; set; }
        /// <summary>
        /// سعر الصرف
        /// </summary>
        public decimal ExchangeRate { get; set; }
        /// <summary>
        /// المقدار المعادل بالعملة الأساسية
        /// </summary>
        public decimal EqDueAmount { get; set; }
        public int FinancialYearCode { get; set; }
        /// <summary>
        /// العام و الشهر
        /// </summary>
        public int? YearMonth { get; set; }
        public byte CurrencyCode { get; set; }
        public string JournalDescription { get; set; }
        public string JournalArabicDescription { get; set; }
        /// <summary>
        /// Read-only label rebuilt on every get. It joins the serial, padded to at least four
        /// digits, and the date as year, month and day with hyphens. Serial 7 gives 0007 followed
        /// by the date, while serial 12345 keeps all five digits. The date is formatted with the
        /// current culture, so that culture's calendar decides the year shown.
        /// </summary>
        public string DisplayData
        {
            get
            {
                return $"{ExpenseDueSerial:0000}-{ExpenseDueDate:yyyy-MM-dd}";
            }
        }
        public CreateModifyDto Audit { get; set; }
        public AccountsChartDto DueAccountsChart { get; set; }
        public FinancialYearDto FinancialYear { get; set; }
        public CurrencyListDto Currency { get; set; }
        public List<ExpenseDueDetailDto> ExpenseDueDetails { get; set; }
        public List<AttachmentRowDto> AttachmentRows { get; set; } // للمرفقات
        public ExpenseDuesPostingDto ExpenseDuesPosting { get; set; }
        public ExpenseDueJournalHeaderDto ExpenseDueJournalHeader { get; set; }
    }
    /// <summary>
    /// Grid variant that adds the due account names in two languages and IsPosted. It keeps the
    /// nested journal link but carries no detail lines, attachments or posting request.
    /// </summary>
    public class ExpenseDueGridDto
    {
        public int? ExpenseDueCode { get; set; }
        public int ExpenseDueSerial { get; set; }
        public DateTime ExpenseDueDate { get; set; }
        public string? Notes { get; set; }
        public int DueAccountsChartCode { get; set; }
        public decimal DueAmount { get; set; }
        /// <summary>
        /// سعر الصرف
        /// </summary>
        public decimal ExchangeRate { get; set; }
        /// <summary>
        /// المقدار المعادل بالعملة الأساسية
        /// </summary>
        public decimal EqDueAmount { get; set; }
        public int FinancialYearCode { get; set; }
        /// <summary>
        /// العام و الشهر
        /// </summary>
        public int? YearMonth { get; set; }
        public byte CurrencyCode { get; set; }
        public string DueAccountsChartName { get; set; }
        public string DueAccountsChartNameAr { get; set; }
        public bool IsPosted { get; set; }
        /// <summary>
        /// Same label as ExpenseDueDto.DisplayData. The three copies in this file produce identical
        /// text only while their format strings match.
        /// </summary>
        public string DisplayData
        {
            get
            {
                return $"{ExpenseDueSerial:0000}-{ExpenseDueDate:yyyy-MM-dd}";
            }
        }
        public CreateModifyDto Audit { get; set; }
        public AccountsChartDto DueAccountsChart { get; set; }
        public FinancialYearDto FinancialYear { get; set; }
        public ExpenseDueJournalHeaderDto ExpenseDueJournalHeader { get; set; }
        public CurrencyListDto Currency { get; set; }
    }
    /// <summary>
    /// Same fields as the grid variant minus Audit and every nested Dto, keeping the flat account
    /// names, IsPosted and the label.
    /// </summary>
    public class ExpenseDueListDto
    {
        public int? ExpenseDueCode { get; set; }
        public int ExpenseDueSerial { get; set; }
        public DateTime ExpenseDueDate { get; set; }
        public string? Notes { get; set; }
        public int DueAccountsChartCode { get; set; }
        public decimal DueAmount { get; set; }
        /// <summary>
        /// سعر الصرف
        /// </summary>
        public decimal ExchangeRate { get; set; }
        /// <summary>
        /// المقدار المعادل بالعملة الأساسية
        /// </summary>
        public decimal EqDueAmount { get; set; }
        public int FinancialYearCode { get; set; }
        /// <summary>
        /// العام و الشهر
        /// </summary>
        public int? YearMonth { get; set; }
        public byte CurrencyCode { get; set; }
        public string DueAccountsChartName { get; set; }
        public string DueAccountsChartNameAr { get; set; }
        public bool IsPosted { get; set; }
        /// <summary>
        /// Same serial-and-date label as the other two expense due variants.
        /// </summary>
        public string DisplayData
        {
            get
            {
                return $"{ExpenseDueSerial:0000}-{ExpenseDueDate:yyyy-MM-dd}";
            }
        }
    }
    /// <summary>
    /// Link between an expense due and a journal header. Unlike CashTransactionJournalHeaderDto,
    /// its own code is nullable.
    /// </summary>
    public class ExpenseDueJournalHeaderDto
    {
        public int? ExpenseDueJournalHeaderCode { get; set; }
        public int ExpenseDueCode { get; set; }
        public int JournalHeaderCode { get; set; }
        public DateTime PostingDate { get; set; }
        public ExpenseDueDto ExpenseDue { get; set; }
        public JournalHeaderDto JournalHeader { get; set; }
    }
    /// <summary>
    /// Batch posting request for expense dues, shaped like CashTransactionsPostingDto but without a
    /// transaction type. ExpenseDuesCodes is null until assigned.
    /// </summary>
    public class ExpenseDuesPostingDto
    {
        public DateTime PostingDate { get; set; }
        public string Description { get; set; }
        public string ArabicDescription { get; set; }
        public int FinancialBranchCode { get; set; }
        public int JournalTypeCode { get; set; }
        public List<int> ExpenseDuesCodes { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
    /// <summary>
    /// IsDefault and IsActive are independent flags. Nothing here limits how many categories carry
    /// IsDefault.
    /// </summary>
    public class ExpensesCategoryDto
    {
        public int? ExpensesCategoryCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }
        public bool IsDefault { get; set; }
        public bool IsActive { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
    public class ExpensesCategoryListDto
    {
        public int? ExpensesCategoryCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsDefault { get; set; }
    }
}

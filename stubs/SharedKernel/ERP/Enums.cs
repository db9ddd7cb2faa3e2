// Stand-in for the maker's library SharedKernel (SharedKernel.ERP): the ERP's code lists, under the names the parts use.
namespace SharedKernel.ERP
{
    /// <summary>
    /// Journal header status (same codes as JournalStatusEnum).
    /// </summary>
    public enum JournalStatus
    {
        Cancelled = -2,
        Draft = -1,
        Pending = 0,
        Approved = 1
    }

    public enum EnumJournalStatus
    {
        Cancelled = -2,
        Draft = -1,
        Pending = 0,
        Approved = 1
    }

    /// <summary>
    /// What an account of the chart is kept for (AccountsChartCategoryCode): 1 suppliers,
    /// 2 customers, 3 safes, 4 banks, 5 employees, 6 expenses, 7 fixed assets, 8 purchases expenses,
    /// 9 item cards.
    /// </summary>
    public enum AccountsChartCategory
    {
        Suppliers = 1,
        Customers = 2,
        Saves = 3,
        Banks = 4,
        Employees = 5,
        Expenses = 6,
        FixedAssets = 7,
        PurchasesExpenses = 8,
        ItemCards = 9
    }

    public enum AccountsChartCategories
    {
        Supplier = 1,
        Vendors = Supplier,
        Customer = 2,
        Clients = Customer,
        Safe = 3,
        Safes = Safe,
        BankAccount = 4,
        BanksAccounts = BankAccount,
        Employee = 5,
        Expense = 6,
        Expenses = Expense,
        FixedAssets = 7,
        ItemCard = 9
    }

    public enum AccountsChartCategoies
    {
        Vendors = 1,
        Customers = 2,
        Safes = 3,
        Banks = 4,
        Outcome = 6
    }

    public enum AccountsChartCategoryEnum
    {
        Person = 1,
        Item = 9
    }

    public enum AccountsChartCategoriesEnum
    {
        CustomerAccount = 2,
        SalesReturn = 9
    }

    /// <summary>
    /// Who the other side of a cash transaction is (TargetTypeCodeC / TargetTypeCodeD).
    /// </summary>
    public enum CashTransactionTargetType
    {
        Customer = 1,
        Supplier = 2,
        AccountNO = 3,
        Expenses = 4,
        ExpenseDue = 5
    }

    public enum TargetTypeCEnum
    {
        Customers = CashTransactionTargetType.Customer,
        Suppliers = CashTransactionTargetType.Supplier
    }

    public enum PersonCategoryEnum
    {
        Clients = CashTransactionTargetType.Customer,
        Suppliers = CashTransactionTargetType.Supplier
    }

    public enum TargetType
    {
        Person = CashTransactionTargetType.Customer
    }

    /// <summary>
    /// Person.RowType: 1 supplier, 2 customer.
    /// </summary>
    public enum PersonTypeEnum
    {
        Supplier = 1,
        Customer = 2
    }

    public enum PersonRowType
    {
        Supplier = 1,
        Client = 2
    }

    /// <summary>
    /// Reasons of a cash transaction (table Acc.CashTransReasons): 1 liability, 2 prepayments,
    /// 3 cash payment made by the system with an invoice.
    /// </summary>
    public enum CashTransReasonEnum
    {
        Receive = 1,
        Deposit = 2,
        AutoPayment = 3,
        PurchaseInvoice = AutoPayment
    }

    public enum CashTransactionReasonEnum
    {
        NormalVouchersPayment = 1,
        AccountPayment = 2,
        RepaymentCustodyAmount = 3
    }

    public enum CashTransReasonListEnum
    {
        Return = 3
    }

    public enum CashTransactionTypeListEnum
    {
        OutPut = CashTransactionTypeEnum.Pay
    }

    public enum AttachmentRelatedTypeEnum
    {
        GLVouchers = AttachmentRelatedRowTypeEnum.GLVouchers
    }

    public enum CurrencyCodes : byte
    {
        EGP = 1
    }

    public enum PurchasesInvoiceStatus
    {
        Draft = 0,
        Approved = 1
    }

    public enum SalesInvoiceStatus
    {
        Draft = 0,
        Approved = 1
    }

    public enum SalesQuotationStatus
    {
        Active = 0,
        Closed = 1
    }

    /// <summary>
    /// Status of an invoice row: 1 active (approved), 0 not.
    /// </summary>
    public enum Status
    {
        Disabled = 0,
        Actived = 1
    }
}

namespace SharedKernel.Global
{
    /// <summary>
    /// Store transaction status (TransactionStatus): 0 pending, 1 approved, 2 rejected.
    /// </summary>
    public enum OperationStatusTypes
    {
        Pending = 0,
        Approved = 1,
        Rejected = 2
    }
}

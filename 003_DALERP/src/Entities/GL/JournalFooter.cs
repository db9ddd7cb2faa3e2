using DAL.ERP.Entities.INV;
using SharedKernel.ERP;

namespace DAL.ERP.Entities.GL;

/// <summary>
/// كل قيد مؤشر له ثلاثة أسطر إجباريه واحد مدين والآخر دائن والثالث سطر تحليلي إلزامي 
/// إذا لم يوجد غير مكان واحد يسجل ما بصالح الدين في السطر التحليلي 
/// يجب أن يكون إجمالي المدين مساوي لإجمالي الدائن
/// لا يوجد حد أقصى لعدد السطور في القيد
/// لا يكون مدين أو دائن في سطر واحد و لا يمكن أن يكون صفر
/// </summary>
public class JournalFooter
{
    /// <summary>
    /// Primary key of the line. JournalHeaderCode ties it to its header, and LineNumber orders the
    /// lines within that header.
    /// </summary>
    public int JournalFooterCode { get; set; }
    public int JournalHeaderCode { get; set; }
    public int LineNumber { get; set; }
    public int AccountsChartCode { get; set; }
    public byte CurrencyCode { get; set; }
    /// <summary>
    /// Per the class rule, a line holds either a debit or a credit, never both and never zero. The
    /// other side is left null.
    /// </summary>
    public double? Debit { get; set; }
    public double? Credit { get; set; }
    /// <summary>
    /// Equivalent amounts in the local currency, filled by SetEqDebitCredit. They stay null until
    /// that method runs.
    /// </summary>
    public double? EqDebit { get; set; }
    public double? EqCredit { get; set; }
    public int? CostCenterChartCode1 { get; set; }
    public int? CostCenterChartCode2 { get; set; }
    public int? CostCenterChartCode3 { get; set; }
    public string? JournalDescription { get; set; }
    public string? JournalArabicDescription { get; set; }
    public string? ActualNumber { get; set; }
    /// <summary>
    /// Multiplier from the line currency to the local currency. It is not nullable, so an unset
    /// value is 0, and SetEqDebitCredit would then yield zero equivalents.
    /// </summary>
    public double ExchangeRate { get; set; }
    public int? AccountsChartCategoryCode { get; set; }
    public int? SupplierCode { get; set; }
    public int? CustomerCode { get; set; }
    public int? SafeCode { get; set; }
    public int? BankAccountCode { get; set; }
    public int? EmployeeCode { get; set; }
    public int? ExpenseCode { get; set; }
    public int? FixedAssetCode { get; set; }
    public int? ItemCardCode { get; set; }
    public virtual JournalHeader JournalHeader { get; set; }
    public virtual AccountsChart AccountsChart { get; set; }
    public virtual CostCenterChart CostCenterChart1 { get; set; }
    public virtual CostCenterChart CostCenterChart2 { get; set; }
    public virtual CostCenterChart CostCenterChart3 { get; set; }
    public virtual Common.Currency Currency { get; set; }
    /// <summary>
    /// Stores categoryData in the one code field that matches the category. An unknown category
    /// code matches no case and changes nothing. Calling it again with another category leaves the
    /// earlier field set.
    /// </summary>
    public void SetCategoryData(int categoryCode, int categoryData)
    {
        switch ((AccountsChartCategories)categoryCode)
        {
            case AccountsChartCategories.Supplier: SupplierCode = categoryData; break;
            case AccountsChartCategories.Customer: CustomerCode = categoryData; break;
            case AccountsChartCategories.Safe: SafeCode = categoryData; break;
            case AccountsChartCategories.BankAccount: BankAccountCode = categoryData; break;
            case AccountsChartCategories.Employee: EmployeeCode = categoryData; break;
            case AccountsChartCategories.Expense: ExpenseCode = categoryData; break;
            case AccountsChartCategories.FixedAssets: FixedAssetCode = categoryData; break;
            case AccountsChartCategories.ItemCard: ItemCardCode = categoryData; break;
        }
    }
    /// <summary>
    /// Call this after Debit, Credit and ExchangeRate are set. A null side keeps its old equivalent
    /// value. For example, a Debit of 100 at a rate of 3.5 gives an EqDebit of 350.
    /// </summary>
    public void SetEqDebitCredit()
    {
        if (Debit.HasValue)
            EqDebit = Debit * ExchangeRate;
        if (Credit.HasValue)
            EqCredit = Credit * ExchangeRate;
    }
}

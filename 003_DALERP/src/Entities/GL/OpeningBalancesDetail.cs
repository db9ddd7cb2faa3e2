namespace DAL.ERP.Entities.GL;

/// <summary>
/// الحسابات ------------------------------------------------------------------------ مراكز التكلفة
/// الحسابات لها مستويات متعددة       ------------------------------------------------خلاف هذا == لا
/// بما فيهم المستويات التحليلية ---------------------------------------------------- == أول مستوى
/// ليست كل المستويات تحليلية       ----------------------------===================================
/// المستوى الأعلى لا تسجل عليه افتتاحيات
/// الممنوع حصرا في هذا الجدول
/// 1-------تسجيل افتتاحيات على مستوى أعلى من المستوى التحليلي
/// 2-------تسجيل افتتاحيات على حساب لم يحدد مركز تكلفة
/// 3-------تسجيل افتتاحيات على مراكز تكلفة على غير المستوى الاول
/// </summary>
public class OpeningBalancesDetail
{
    /// <summary>
    /// One amount per category data row, for example a single customer or safe under the header's
    /// category.
    /// </summary>
    public int OpeningBalancesDetailCode { get; set; }
    public int OpeningBalanceCode { get; set; }
    public int AccountsChartCategoryDataCode { get; set; }
    /// <summary>
    /// Per the class rule, this must be set and must point to a first-level cost center. Nothing in
    /// this class enforces that.
    /// </summary>
    public int? CostCenterChartCode { get; set; }
    /// <summary>
    /// Debit and Credit are nullable. As with journal lines, one side is expected per row.
    /// </summary>
    public double? Debit { get; set; }
    public double? Credit { get; set; }
    public string DescriptionAr { get; set; }
    public string? DescriptionEn { get; set; }
    /// <summary>
    /// Each detail belongs to exactly one OpeningBalance through OpeningBalanceCode.
    /// </summary>
    public virtual OpeningBalance OpeningBalance { get; set; }
    public virtual CostCenterChart? CostCenterChart { get; set; }
}

using DAL.ERP.Entities.Common;
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL;

/// <summary>
/// يسجل فيه بيانات أجهزة الخزائن
/// لا يجوز أن يتعامل المستخدم مع أجهزة خزائن غير خزنته المرتبطة به.
/// </summary>
public class Safe
{
    public int SafeCode { get; set; }
    public string Name { get; set; }
    public string? Arabic_Name { get; set; }
    /// <summary>
    /// Ledger account that cash movements through this safe post to.
    /// </summary>
    public int AccountsChartCode { get; set; }
    public bool IsVisible { get; set; }
    /// <summary>
    /// Allowed overdraft on the safe balance, in the safe's own currency.
    /// </summary>
    public double OverDraftValue { get; set; }
    public byte CurrencyCode { get; set; }
    /// <summary>
    /// Defaults for purchases and sales. Nothing here limits how many safes carry each flag.
    /// </summary>
    public bool IsDefaultPurchases { get; set; }
    public bool IsDefaultSales { get; set; }
    public virtual AccountsChart AccountsChart { get; set; }
    public virtual Currency Currency { get; set; }
    public virtual CreateModify Audit { get; set; }
    /// <summary>
    /// Two collections, because a cash transaction references a source safe and a destination safe.
    /// </summary>
    public virtual ICollection<CashTransaction> FromCashTransactions { get; set; }
    public virtual ICollection<CashTransaction> ToCashTransactions { get; set; }
}

using SharedKernel.Global.Entities;
using System;

namespace DAL.ERP.Entities.Common;

/// <summary>
/// تسجيل اسعار الصرف اليومية
/// لا يمكن التلاعب في السعر بعد حفظه مرة
/// </summary>
public class ExchangeRate
{
    /// <summary>
    /// Daily rate for one currency. Per the class rule, a saved rate is not edited afterwards.
    /// </summary>
    public int ExchangeRateId { get; set; }
    public byte CurrencyCode { get; set; }
    public double Rate { get; set; }
    /// <summary>
    /// Rate date. Journal lines dated on a given day are expected to use that day's rate.
    /// </summary>
    public DateTime RateDate { get; set; }
    public virtual CreateModify Audit { get; set; }
    public virtual Currency Currency { get; set; }
}

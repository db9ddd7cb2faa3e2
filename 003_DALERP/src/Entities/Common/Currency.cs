using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.PUR;
using DAL.ERP.Entities.SAL;
using Microsoft.VisualBasic.FileIO;
using SharedKernel.Global.Entities;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection.Emit;
using System.Security.Cryptography;

namespace DAL.ERP.Entities.Common;

/// <summary>
/// سجل العملات الاجنبية و أسعار تحويلها للعملة المحلية
/// لا يجوز رفع سعر صرف عملة في يوم معين ثم تسجل حركة مالية في نفس اليوم بسعر صرف مغاير
/// لا يجوز تسجيل عمليات بتاريخ قديم بسعر صرف أحدث من التاريخ – السعر الصحيح في التاريخ المخزن
/// لا يجوز تعديل العملة الاساسية
/// تخصم عملة النقل نفس خصم العملة الأساسية
/// </summary>
public class Currency
{
    /// <summary>
    /// A byte key, which allows at most 256 currencies. Every referencing table must use a byte
    /// column as well.
    /// </summary>
    public byte CurrencyCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    /// <summary>
    /// Current rate to the local currency. It may be null, while the daily history lives in
    /// ExchangeRates.
    /// </summary>
    public double? Rate { get; set; }
    public string? ArabicPiaster { get; set; }
    public string? EnglishAPiaster { get; set; }
    public string? NetSalariesAccount { get; set; }
    public string? Serial { get; set; }
    /// <summary>
    /// Closed is nullable, so callers must treat null explicitly.
    /// </summary>
    public bool? Closed { get; set; }
    public virtual CreateModify Audit { get; set; }
    public virtual ICollection<ExchangeRate> ExchangeRates { get; set; }
    public virtual ICollection<BanksAccount> BankAccounts { get; set; }
    public virtual ICollection<CashTransaction> FromCashTransactions { get; set; }
    public virtual ICollection<CashTransaction> ToCashTransactions { get; set; }
    public virtual ICollection<ExpenseDue> ExpenseDues { get; set; }
    /// <summary>
    /// Journal lines, safes, bank accounts and documents all reference this currency. Deleting one
    /// breaks those references.
    /// </summary>
    public virtual ICollection<JournalFooter> JournalFooters { get; set; }
    public virtual ICollection<Safe> Safes { get; set; }
    public virtual ICollection<PurchasesInvoice> PurchasesInvoices { get; set; }
    public virtual ICollection<PurchasesInvoiceReturn> PurchasesInvoiceReturns { get; set; }
    public virtual ICollection<PurchasesOrder> PurchasesOrders { get; set; }
    public virtual ICollection<SalesInvoice> SalesInvoices { get; set; }
    public virtual ICollection<SalesInvoiceReturn> SalesInvoiceReturns { get; set; }
    public virtual ICollection<SalesOrder> SalesOrders { get; set; }
}

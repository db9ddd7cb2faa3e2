/*
 * Describes one tax type: its rate, the account it is tied to and whether it is visible. For
 * purchase invoices and sales invoices separately, it also records whether the tax is shown and
 * which effect code applies. The remaining members are inverse navigations, so other documents
 * reach a tax type through their own foreign keys and this class lists them back. Purchase and
 * sales invoices, their returns and the detail lines of each appear five times, suffixed 1 to 5,
 * with one collection for each relationship from that document to TaxesType.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL;

/// <summary>
/// أنواع الضرائب
/// </summary>
public class TaxesType
{
    public int TaxesTypeCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    /// <summary>
    /// TaxRate is a float, while related amounts such as ExchangeRate.Rate are double. Widening a
    /// float keeps its rounding, so 0.1f becomes 0.10000000149011612 as a double.
    /// </summary>
    public float TaxRate { get; set; }
    /// <summary>
    /// The code is a non-nullable int, so a tax type always holds an account code.
    /// AccountsChartNavigation is the account entity it points at.
    /// </summary>
    public int AccountsChartCode { get; set; }
    public bool IsVisible { get; set; }
    /// <summary>
    /// The shown flag and the effect code are kept per invoice side, so a tax can appear on
    /// purchase invoices without appearing on sales invoices.
    /// </summary>
    public bool IsShownInPurchasingInvoice { get; set; }
    /// <summary>
    /// The effect is a bare int, and this class defines no enum or range for its values.
    /// </summary>
    public int EffectOnPurchasingInvoice { get; set; }
    public bool IsShownInSalesInvoice { get; set; }
    public int EffectOnSalesInvoice { get; set; }
    public virtual CreateModify Audit { get; set; }
    public virtual ICollection<AccountChartTaxesType> AccountChartTaxesTypeNavigation { get; set; }
    public virtual AccountsChart AccountsChartNavigation { get; set; }
    public virtual ICollection<CashTransactionExpense> CashTransactionExpenses { get; set; }
    public virtual ICollection<ExpenseDueDetail> ExpenseDueDetails { get; set; }
    public virtual ICollection<CashTransactionPerson> CashTransactionPersons { get; set; }
    /// <summary>
    /// AdvPayCashTransactionPersons is a second relationship from CashTransactionPerson to
    /// TaxesType, separate from CashTransactionPersons, so one person line can point at two tax
    /// types.
    /// </summary>
    public virtual ICollection<CashTransactionPerson> AdvPayCashTransactionPersons { get; set; }
    /// <summary>
    /// The five PurchasesInvoice collections are distinct relationships. EF Core cannot pair
    /// several navigations between the same two types by convention, so each must stay matched to
    /// its counterpart in the relationship configuration, and renaming one breaks that pairing.
    /// </summary>
    public virtual ICollection<PUR.PurchasesInvoice> PurchasesInvoices1 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoice> PurchasesInvoices2 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoice> PurchasesInvoices3 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoice> PurchasesInvoices4 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoice> PurchasesInvoices5 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoiceDetail> PurchasesInvoiceDetails1 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoiceDetail> PurchasesInvoiceDetails2 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoiceDetail> PurchasesInvoiceDetails3 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoiceDetail> PurchasesInvoiceDetails4 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoiceDetail> PurchasesInvoiceDetails5 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoiceReturn> PurchasesInvoiceReturns1 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoiceReturn> PurchasesInvoiceReturns2 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoiceReturn> PurchasesInvoiceReturns3 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoiceReturn> PurchasesInvoiceReturns4 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoiceReturn> PurchasesInvoiceReturns5 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoiceReturnDetail> PurchasesInvoiceReturnDetails1 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoiceReturnDetail> PurchasesInvoiceReturnDetails2 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoiceReturnDetail> PurchasesInvoiceReturnDetails3 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoiceReturnDetail> PurchasesInvoiceReturnDetails4 { get; set; }
    public virtual ICollection<PUR.PurchasesInvoiceReturnDetail> PurchasesInvoiceReturnDetails5 { get; set; }
    public virtual ICollection<SAL.SalesInvoice> SalesInvoices1 { get; set; }
    public virtual ICollection<SAL.SalesInvoice> SalesInvoices2 { get; set; }
    public virtual ICollection<SAL.SalesInvoice> SalesInvoices3 { get; set; }
    public virtual ICollection<SAL.SalesInvoice> SalesInvoices4 { get; set; }
    public virtual ICollection<SAL.SalesInvoice> SalesInvoices5 { get; set; }
    public virtual ICollection<SAL.SalesInvoiceDetail> SalesInvoiceDetails1 { get; set; }
    public virtual ICollection<SAL.SalesInvoiceDetail> SalesInvoiceDetails2 { get; set; }
    public virtual ICollection<SAL.SalesInvoiceDetail> SalesInvoiceDetails3 { get; set; }
    public virtual ICollection<SAL.SalesInvoiceDetail> SalesInvoiceDetails4 { get; set; }
    public virtual ICollection<SAL.SalesInvoiceDetail> SalesInvoiceDetails5 { get; set; }
    public virtual ICollection<SAL.SalesInvoiceReturn> SalesInvoiceReturns1 { get; set; }
    public virtual ICollection<SAL.SalesInvoiceReturn> SalesInvoiceReturns2 { get; set; }
    public virtual ICollection<SAL.SalesInvoiceReturn> SalesInvoiceReturns3 { get; set; }
    public virtual ICollection<SAL.SalesInvoiceReturn> SalesInvoiceReturns4 { get; set; }
    public virtual ICollection<SAL.SalesInvoiceReturn> SalesInvoiceReturns5 { get; set; }
    /// <summary>
    /// Return detail lines follow the same five-slot pattern as the invoice detail lines above.
    /// </summary>
    public virtual ICollection<SAL.SalesInvoiceReturnDetail> SalesInvoiceReturnDetails1 { get; set; }
    public virtual ICollection<SAL.SalesInvoiceReturnDetail> SalesInvoiceReturnDetails2 { get; set; }
    public virtual ICollection<SAL.SalesInvoiceReturnDetail> SalesInvoiceReturnDetails3 { get; set; }
    public virtual ICollection<SAL.SalesInvoiceReturnDetail> SalesInvoiceReturnDetails4 { get; set; }
    public virtual ICollection<SAL.SalesInvoiceReturnDetail> SalesInvoiceReturnDetails5 { get; set; }
}

/*
 * Stores one person line of a cash transaction in two parallel groups of fields: a normal group
 * (account, account amount, tax account, tax type, rate, value, amount) and an AdvPay group with
 * the same shape. Every field in both groups is nullable, so a line can fill either group and
 * leave the other empty.
 */
namespace DAL.ERP.Entities.GL
{
    public class CashTransactionPerson
    {
        public int CashTransactionPersonCode { get; set; }
        public int CashTransactionCode { get; set; }
        public int PersonCode { get; set; }
        public int? AccountsChartCode { get; set; }
        public double? AccountsChartAmount { get; set; }
        public int? TaxAccountsChartCode { get; set; }
        public double? TaxRate { get; set; }
        public double? TaxValue { get; set; }
        public double? Amount { get; set; }
        public int? AdvPayAccountsChartCode { get; set; }
        public double? AdvPayAccountsChartAmount { get; set; }
        public int? AdvPayTaxAccountsChartCode { get; set; }
        public double? AdvPayTaxRate { get; set; }
        public double? AdvPayTaxValue { get; set; }
        public double? AdvPayAmount { get; set; }
        /// <summary>
        /// Apart from the two keys, this is the only value that every line must hold.
        /// </summary>
        public bool IsAutoPay { get; set; }



        public virtual Person Person { get; set; }
        public virtual CashTransaction CashTransaction { get; set; }
        public virtual AccountsChart AccountsChart { get; set; }
        public virtual AccountsChart TaxAccountsChart { get; set; }
        public virtual AccountsChart AdvPayAccountsChart { get; set; }
        public virtual AccountsChart AdvPayTaxAccountsChart { get; set; }
        public int? TaxesTypeCode { get; set; }
        public int? AdvPayTaxesTypeCode { get; set; }
        public virtual TaxesType TaxesType { get; set; }
        public virtual TaxesType AdvPayTaxesType { get; set; }
    }
}

/*
 * One extra ledger line of a cash transaction, with its own amount, target type, account and
 * notes; CashTransaction.CashTransactionFooters collects these lines.
 */
namespace DAL.ERP.Entities.GL
{
    public class CashTransactionFooter
    {
        public int CashTransactionFooterCode { get; set; }
        public int CashTransactionCode { get; set; }
        public double Amount { get; set; }
        public int TargetTypeCode { get; set; }
        public int AccountsChartCode { get; set; }
        public string Notes { get; set; }

        public virtual CashTransaction CashTransaction { get; set; }
        public virtual AccountsChart AccountsChart { get; set; }
    }
}

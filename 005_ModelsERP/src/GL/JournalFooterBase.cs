/*
 * Describes one journal line: its account, its currency, amounts in the line currency and in
 * equivalent values, an exchange rate, up to three cost centers and the party codes tied to the
 * line. JournalFooterDto adds nothing; it is the type that JournalFooterValidator and
 * JournalHeaderDto use.
 */
using Models.ERP.Common;
using Models.ERP.INV;
using SharedKernel.Global.Dto;

namespace Models.ERP.GL
{
    public class JournalFooterDraftDto
    {
        public int? JournalFooterCode { get; set; }
        public int? JournalHeaderCode { get; set; }
        public int LineNumber { get; set; }
        public int AccountsChartCode { get; set; }
        public byte CurrencyCode { get; set; }
        /// <summary>
        /// JournalFooterValidator lets only one side of each pair be nonzero: Debit or Credit, and
        /// EqDebit or EqCredit.
        /// </summary>
        public decimal? Debit { get; set; }
        public decimal? Credit { get; set; }
        public decimal? EqDebit { get; set; }
        public decimal? EqCredit { get; set; }
        public int? CostCenterChartCode1 { get; set; }
        public int? CostCenterChartCode2 { get; set; }
        public int? CostCenterChartCode3 { get; set; }
        public string JournalDescription { get; set; }
        public string JournalArabicDescription { get; set; }
        public string ActualNumber { get; set; }
        public decimal ExchangeRate { get; set; }
        public int? AccountsChartCategoryCode { get; set; }
        public int? SupplierCode { get; set; }
        public int? CustomerCode { get; set; }
        public int? SafeCode { get; set; }
        public int? BankAccountCode { get; set; }
        public int? EmployeeCode { get; set; }
        public int? ExpenseCode { get; set; }
        public int? FixedAssetCode { get; set; }
        public int? ItemCardCode { get; set; }

        public string AccountsChartCategoryName { get; set; }
        public string AccountsChartCategoryDetailName { get; set; }
        /// <summary>
        /// A line can point back to its header, which lists its lines, so a filled object graph can
        /// loop.
        /// </summary>
        public JournalHeaderDto JournalHeader { get; set; }
        public AccountsChartDto AccountsChart { get; set; }
        public CostCenterChartDto CostCenterChart1 { get; set; }
        public CostCenterChartDto CostCenterChart2 { get; set; }
        public CostCenterChartDto CostCenterChart3 { get; set; }
        public Common.CurrencyListDto Currency { get; set; }
    }

    public class JournalFooterDto : JournalFooterDraftDto
    {

    }
}

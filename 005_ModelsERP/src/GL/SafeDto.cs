/*
 * Safe record in a full shape, with its account, currency, overdraft value and default flags for
 * purchases and sales, and in a short list shape.
 */
using Models.ERP.INV;
using SharedKernel.Global.Dto;

namespace Models.ERP.GL
{
    public class SafeDto
    {
        public int? SafeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int AccountsChartCode { get; set; }
        public bool IsVisible { get; set; }
        /// <summary>
        /// Held as double, while journal amounts use decimal.
        /// </summary>
        public double OverDraftValue { get; set; }
        public byte CurrencyCode { get; set; }
        public bool IsDefaultPurchases { get; set; }
        public bool IsDefaultSales { get; set; }

        public AccountsChartListDto AccountsChart { get; set; }
        public Common.CurrencyListDto Currency { get; set; }
        public CreateModifyDto Audit { get; set; }
    }

    /// <summary>
    /// Short shape keeping only the code, the names and the currency code.
    /// </summary>
    public class SafeListDto
    {
        public int? SafeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public byte CurrencyCode { get; set; }
    }
}

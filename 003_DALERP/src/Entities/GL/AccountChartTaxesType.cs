/*
 * Links an account chart entry to a taxes type by their codes, with navigation properties to both
 * related entities.
 */
namespace DAL.ERP.Entities.GL
{
    public class AccountChartTaxesType
    {
        public int? AccountChartTaxesTypeCode { get; set; }

        public int? AccountsChartCode { get; set; }

        public int TaxesTypeCode { get; set; }

        public virtual AccountsChart AccountChartNavigation { get; set; }

        public virtual TaxesType TaxesTypeNavigation { get; set; }
    }
}

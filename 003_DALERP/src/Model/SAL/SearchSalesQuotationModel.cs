/*
 * Nullable sales quotation filters: date and amount ranges, customer, payment term and price list.
 * It matches the sales order search except that a price list code takes the place of the quotation
 * code.
 */
using SharedKernel.Global.Dto;
using System;

namespace DAL.ERP.Model.SAL
{
    public class SearchSalesQuotationModel : QuickSearchDto
    {
        public DateTime? SrchFromDate { get; set; }
        public DateTime? SrchToDate { get; set; }

        public int? SrchCustomerCode { get; set; }
        public int? SrchPaymentTermCode { get; set; }

        public int? SrchPriceListCode { get; set; }
        public decimal? SrchFromAmount { get; set; }
        public decimal? SrchToAmount { get; set; }

    }
}

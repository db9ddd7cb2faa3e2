/*
 * Nullable sales order filters: date and amount ranges, customer, payment term and the source
 * sales quotation code; unlike the invoice search, it has no serial range.
 */
using SharedKernel.Global.Dto;
using System;

namespace DAL.ERP.Model.SAL
{
    public class SearchSalesOrderModel : QuickSearchDto
    {
        public DateTime? SrchFromDate { get; set; }
        public DateTime? SrchToDate { get; set; }

        public int? SrchCustomerCode { get; set; }
        public int? SrchPaymentTermCode { get; set; }

        public int? SrchSalesQuotationCode { get; set; }

        
        public decimal? SrchFromAmount { get; set; }
        public decimal? SrchToAmount { get; set; }

    }
}

/*
 * Sales invoice search filters laid out like the purchase invoice search, with a customer code in
 * place of the supplier: serial, date and amount ranges plus payment term.
 */
using SharedKernel.Global.Dto;
using System;

namespace DAL.ERP.Model.SAL
{
    public class SearchSalesInvoiceModel : QuickSearchDto
    {
        public int? SrchFromSerial { get; set; }
        public int? SrchToSerial { get; set; }

        public DateTime? SrchFromDate { get; set; }
        public DateTime? SrchToDate { get; set; }

        public int? SrchCustomerCode { get; set; }
        public int? SrchPaymentTermCode { get; set; }

        public decimal? SrchFromAmount { get; set; }
        public decimal? SrchToAmount { get; set; }

    }
}

/*
 * Filters for purchase invoice searches: serial, date and amount ranges given as From/To pairs,
 * plus supplier and payment term codes, each nullable so it can be left unset.
 */
using SharedKernel.Global.Dto;
using System;

namespace DAL.ERP.Model.PUR
{
    public class SearchPurchasesInvoiceModel : QuickSearchDto
    {
        public int? SrchFromSerial { get; set; }
        public int? SrchToSerial { get; set; }      

        public DateTime? SrchFromDate { get; set; }    
        public DateTime? SrchToDate { get; set; }

        public int? SrchSupplierCode { get; set; }
        public int? SrchPaymentTermCode { get; set; }

        public decimal? SrchFromAmount { get; set; }
        public decimal? SrchToAmount { get; set; }

    }
}

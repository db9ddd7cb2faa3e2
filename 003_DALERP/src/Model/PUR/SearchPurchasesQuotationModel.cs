/*
 * Same filter shape as the purchase order search, with quotation dates in place of order dates:
 * supplier, consolidated request, and date ranges for quotation and shipment.
 */
using SharedKernel.Global.Dto;
using System;

namespace DAL.ERP.Model.PUR
{
    public class SearchPurchasesQuotationModel: QuickSearchDto
    {
        public int? SupplierCode { get; set; }
        public int? ConslidatedPurchasesRequestCode { get; set; }

        public DateTime? FromPurchasesQuotationDate { get; set; }
        public DateTime? ToPurchasesQuotationDate { get; set; }

        public DateTime? FromShipmentDate { get; set; }
        public DateTime? ToShipmentDate { get; set; }
    }
}

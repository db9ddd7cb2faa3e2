/*
 * Nullable filters for purchase order searches: a supplier, a consolidated request, and From/To
 * ranges on the order date and the shipment date.
 */
using SharedKernel.Global.Dto;
using System;

namespace DAL.ERP.Model.PUR
{
    public class SearchPurchasesOrderModel : QuickSearchDto                     
    {
        public int? SupplierCode { get; set; } 
        public int? ConslidatedPurchasesRequestCode { get; set; }

        public DateTime? FromPurchasesOrderDate { get; set; }
        public DateTime? ToPurchasesOrderDate { get; set; }

        public DateTime? FromShipmentDate { get; set; }
        public DateTime? ToShipmentDate { get; set; }


    }
}

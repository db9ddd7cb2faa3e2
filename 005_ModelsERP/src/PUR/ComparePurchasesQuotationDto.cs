using Models.ERP.Common;
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;

namespace Models.ERP.PUR
{
    /// <summary>
    /// The lines chosen from a quotation comparison; saving it makes one purchases order per
    /// supplier of the chosen lines.
    /// </summary>
    public class ComparePurchasesQuotationDto
    {
        public int ConslidatedPurchasesRequestCode { get; set; }
        public DateTime PurchasesOrderDate { get; set; }

        public CreateModifyDto Audit { get; set; }

        public List<ComparePurchasesQuotationDetailDto> ComparePurchasesQuotationDetails { get; set; }
    }

    /// <summary>
    /// One quotation line in a comparison, with its supplier; IsBest marks the lowest unit price
    /// among the quotations for the same item.
    /// </summary>
    public class ComparePurchasesQuotationDetailDto
    {
        public int? PurchasesQuotationDetailCode { get; set; }
        public int PurchasesQuotationCode { get; set; }
        public int SupplierCode { get; set; }
        public int ItemCardCode { get; set; }
        public int ItemUnitCode { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal TotalPrice { get; set; }
        public bool IsBest { get; set; }

        public PersonDto? Supplier { get; set; }
        public Models.ERP.INV.ItemCardDto? ItemCard { get; set; }
        public Models.ERP.INV.ItemUnitDto? ItemUnit { get; set; }
    }
}

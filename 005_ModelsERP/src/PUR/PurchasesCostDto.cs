/*
 * Two shapes of an additional purchase cost type: the full record, with descriptions, its ledger
 * account code, flags and audit data, and a slim list row that keeps only key, names and the
 * default flag.
 */
using SharedKernel.Global.Dto;

namespace Models.ERP.PUR
{
    /// <summary>
    /// Additional purchase cost type, posted to its ledger account when an invoice is journalled.
    /// </summary>
    public class PurchasesCostDto
    {
        public int? PurchasesCostCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }
        public int AccountsChartCode { get; set; }
        public bool IsDefault { get; set; }
        public bool IsActive { get; set; }

        public CreateModifyDto? Audit { get; set; }
    }

    /// <summary>
    /// The list row's code is a non-nullable int, unlike PurchasesCostCode on the full record.
    /// </summary>
    public class PurchasesCostListDto
    {
        public int PurchasesCostCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public bool IsDefault { get; set; }
    }
}

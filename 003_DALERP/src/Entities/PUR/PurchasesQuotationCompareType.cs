/*
 * A named lookup with English and Arabic names plus IsDefault and IsActive flags; it has no audit
 * or navigation properties.
 */
using SharedKernel.Global.Entities;

namespace DAL.ERP.Entities.PUR
{
    public class PurchasesQuotationCompareType : ITenantEntity
    {
        public int PurchasesQuotationCompareTypeCode { get; set; }
        public string Name { get; set; }
        public string? Arabic_Name { get; set; }
        public bool IsDefault {  get; set; }
        public bool IsActive { get; set; }
    }
}

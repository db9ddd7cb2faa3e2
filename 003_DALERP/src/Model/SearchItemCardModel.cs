/*
 * Item card search filters. The item code is taken as a string, and the two has-flags are nullable
 * booleans, so a search can ask for true, for false, or leave them unset.
 */
using SharedKernel.Global.Dto;

namespace DAL.ERP.Model
{
    public class SearchItemCardModel : QuickSearchDto
    {
        public string? SrchItemCardCode { get; set; }
        public string? SrchItemCardName { get; set; }
        public string? SrchBarCode { get; set; }
        public int? SrchNatureItemCode { get; set; }
        public int? SrchItemCategoryCode { get; set; }
        public int? SrchItemGroupCode { get; set; }
        public int? SrchItemTypeCode { get; set; }
        public bool? SrchHaveExpireDate { get; set; }
        public bool? SrchHaveBillMaterial { get; set; }
        public int? SrchStoreCode { get; set; }
    }


 
}

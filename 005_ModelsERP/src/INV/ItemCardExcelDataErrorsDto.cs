/*
 * Carries two things for an item-card spreadsheet: the lookup lists a template needs (natures,
 * categories, groups, types and units) and one error record for each failing row. An error record
 * has the item serial, the message text in Massage and the row number.
 */
using System.Collections.Generic;

namespace Models.ERP.INV
{
    public class ItemCardGetExcelTemplateDataDto
    {
        public List<NatureItemDto> NatureItems { get; set; }
        public List<ItemCategoryListDto> ItemCategories { get; set; }
        public List<ItemGroupListDto> ItemGroups { get; set; }
        public List<ItemTypeListDto> ItemTypes { get; set; }
        public List<ItemUnitListDto> ItemUnits { get; set; }
    }
    public class ItemCardExcelDataErrorsDto
    {
        public string ItemCardSerial { get; set; }
        public string Massage { get; set; }
        public int Row { get; set; }
    }
}

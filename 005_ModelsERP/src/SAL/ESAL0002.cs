/*
 * Carries price lists in three shapes: a header that owns a list of per-item, per-unit price
 * lines, a grid shape without the lines or posted file, and a minimal list shape of code and
 * names. Each line points back to its header through PriceListCode and, optionally, the PriceList
 * object, so filling both sides forms a cycle in the object graph.
 */
using Models.ERP.INV;
using SharedKernel.Global.Dto;
namespace Models.ERP.SAL;

#region Detail
public class PriceListDetailDto
{
    /// <summary>
    /// Nullable, unlike the three codes after it, which are plain ints and read 0 when unset.
    /// </summary>
    public int? PriceListDetailCode { get; set; }
    public int PriceListCode { get; set; }
    public int ItemCardCode { get; set; }
    public int ItemUnitCode { get; set; }
    public string? ItemCardName { get; set; } = default!;
    public string? ItemUnitName { get; set; } = default!;
    public decimal Price { get; set; }
    public PriceListDto? PriceList { get; set; }
    public ItemCardDto? ItemCard { get; set; }
    public ItemUnitDto? ItemUnit { get; set; }
    public CreationDto? Audit { get; set; }
}

#endregion

#region Header

public class PriceListDto
{
    public int? PriceListCode { get; set; }
    public string? Name { get; set; } = default!;
    public string? Arabic_Name { get; set; } = default!;
    public string? DescriptionEn { get; set; }
    public string? DescriptionAr { get; set; }
    public bool IsActive { get; set; }
    public List<PriceListDetailDto>? PriceListDetails { get; set; }
    public CreateModifyDto? Audit { get; set; }
    public PostedFileDataDto? PostedFile { get; set; }
}
#endregion
#region grid
public class PriceListGridDto
{
    public int? PriceListCode { get; set; }
    public string? Name { get; set; } = default!;
    public string? Arabic_Name { get; set; } = default!;
    public string? DescriptionEn { get; set; }
    public string? DescriptionAr { get; set; }
    public bool IsActive { get; set; }
    public CreateModifyDto? Audit { get; set; }
}
#endregion
#region list
public class PriceListListDto
{
    public int? PriceListCode { get; set; }
    public string? Name { get; set; } = default!;
    public string? Arabic_Name { get; set; } = default!;
}
#endregion

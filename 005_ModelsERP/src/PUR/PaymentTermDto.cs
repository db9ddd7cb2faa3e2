using SharedKernel.Global.Dto;

namespace Models.ERP.PUR
{
    /// <summary>
    /// Payment term shared by purchase and sales documents; saving one with IsDefault clears the
    /// flag on the others.
    /// </summary>
    public class PaymentTermDto
    {
        public int? PaymentTermCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }
        public bool IsDefault { get; set; }
        public bool IsActive { get; set; }

        public CreateModifyDto? Audit { get; set; }
    }

    public class PaymentTermListDto
    {
        public int PaymentTermCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public bool IsDefault { get; set; }
    }
}

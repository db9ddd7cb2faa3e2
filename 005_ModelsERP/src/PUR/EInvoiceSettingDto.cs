using SharedKernel.Global.Dto;

namespace Models.ERP.PUR
{
    /// <summary>
    /// E-invoicing credentials; the e-invoice service signs in with Client_Id and Client_Secret.
    /// </summary>
    public class EInvoiceSettingDto
    {
        public int? EInvoiceSettingCode { get; set; }
        public string? RegistrationNumber { get; set; }
        public string? Client_Id { get; set; }
        public string? Client_Secret { get; set; }

        public CreateModifyDto? Audit { get; set; }
    }
}

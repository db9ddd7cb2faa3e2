/*
 * Holds an optional registration number and an optional client id and secret pair, alongside audit
 * data.
 */
using SharedKernel.Global.Entities;

namespace DAL.ERP.Entities.PUR
{
    public class EInvoiceSetting : ITenantEntity
    {
        public int EInvoiceSettingCode { get; set; }
        public string? RegistrationNumber { get; set; }
        public string? Client_Id { get; set; }
        public string? Client_Secret { get; set; }

        public virtual CreateModify Audit { get; set; }
    }
}

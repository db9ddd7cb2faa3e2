/*
 * A named cost type tied to one account chart entry, whose amounts on each invoice are recorded in
 * PurchasesInvoicePurchasesCost rows.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.PUR
{
    public class PurchasesCost : ITenantEntity
    {
        public int PurchasesCostCode { get; set; }
        public string Name { get; set; }
        public string? Arabic_Name { get; set; }
        public string? DescriptionEn { get; set; }
        public string? DescriptionAr { get; set; }
        public int AccountsChartCode { get; set; }
        public bool IsDefault { get; set; }
        public bool IsActive { get; set; }

        public virtual CreateModify Audit { get; set; }

        /// <summary>
        /// AccountsChartCode is a non-nullable int, so each cost type must reference an account.
        /// The navigation name differs from the key name, which is why the explicit attribute is
        /// needed.
        /// </summary>
        [ForeignKey("AccountsChartCode")]
        public virtual DAL.ERP.Entities.GL.AccountsChart AccountChartNavigation { get; set; }

        public virtual ICollection<PurchasesInvoicePurchasesCost> PurchasesInvoicePurchasesCosts { get; set; }
    }
}

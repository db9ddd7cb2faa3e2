/*
 * Links a purchase invoice return to a GL journal header with a posting date, as the return-side
 * counterpart of PurchasesInvoiceJournalHeader. A return can hold several such links through
 * PurchasesInvoiceReturnJournalHeaders.
 */
using DAL.ERP.Entities.GL;
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.PUR
{
    public class PurchasesInvoiceReturnJournalHeader : ITenantEntity
    {
        public int PurchasesInvoiceReturnJournalHeaderCode { get; set; }
        public int PurchasesInvoiceReturnCode { get; set; }
        public int JournalHeaderCode { get; set; }
        public DateTime PostingDate { get; set; }

        [ForeignKey("PurchasesInvoiceReturnCode")]
        public virtual PurchasesInvoiceReturn PurchasesInvoiceReturn { get; set; }

        [ForeignKey("JournalHeaderCode")]
        public virtual DAL.ERP.Entities.GL.JournalHeader JournalHeader { get; set; }
    }
}

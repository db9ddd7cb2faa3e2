/*
 * Links a purchase invoice to a GL journal header with the date it was posted. An invoice can hold
 * several such links through its PurchasesInvoiceJournalHeaders collection, each with its own
 * PostingDate.
 */
using DAL.ERP.Entities.GL;
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.PUR
{
    public class PurchasesInvoiceJournalHeader : ITenantEntity
    {
        public int PurchasesInvoiceJournalHeaderCode { get; set; }
        public int PurchasesInvoiceCode { get; set; }
        public int JournalHeaderCode { get; set; }
        public DateTime PostingDate { get; set; }

        [ForeignKey("PurchasesInvoiceCode")]
        public virtual PurchasesInvoice PurchasesInvoice { get; set; }

        [ForeignKey("JournalHeaderCode")]
        public virtual DAL.ERP.Entities.GL.JournalHeader JournalHeader { get; set; }
    }
}

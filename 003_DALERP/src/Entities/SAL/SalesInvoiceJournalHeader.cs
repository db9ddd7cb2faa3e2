/*
 * Link row between a sales invoice and a journal header, with the posting date; an invoice lists
 * these in a collection, so it can carry more than one posting.
 */
using DAL.ERP.Entities.GL;
using System;

namespace DAL.ERP.Entities.SAL
{
    public class SalesInvoiceJournalHeader
    {
        public int SalesInvoiceJournalHeaderCode { get; set; }
        public int SalesInvoiceCode { get; set; }
        public int JournalHeaderCode { get; set; }
        public DateTime PostingDate { get; set; }


        // Navigation properties 
        public virtual SalesInvoice SalesInvoice { get; set; }
        public virtual JournalHeader JournalHeader { get; set; }
    }
}

/*
 * Link between a sales invoice return and a journal header, with its posting date; the return
 * keeps these as a collection, so it can carry several postings.
 */
using DAL.ERP.Entities.GL;
using System;

namespace DAL.ERP.Entities.SAL
{
    public class SalesInvoiceReturnJournalHeader
    {
        public int SalesInvoiceReturnJournalHeaderCode { get; set; }
        public int SalesInvoiceReturnCode { get; set; }
        public int JournalHeaderCode { get; set; }
        public DateTime PostingDate { get; set; }


        // Navigation properties 
        public virtual SalesInvoiceReturn SalesInvoiceReturn { get; set; }
        public virtual JournalHeader JournalHeader { get; set; }

        /// <summary>
        /// The constructor is empty, so every field keeps its default until it is set.
        /// </summary>
        public SalesInvoiceReturnJournalHeader()
        {

        }
    }
}

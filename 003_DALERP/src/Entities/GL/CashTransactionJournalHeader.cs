/*
 * Join row between a cash transaction and a journal header, carrying the posting date; since
 * CashTransaction holds a collection of these rows, one voucher can link to several journal
 * entries.
 */
using System;

namespace DAL.ERP.Entities.GL
{
    public class CashTransactionJournalHeader
    {
        public int CashTransactionJournalHeaderCode { get; set; }
        public int CashTransactionCode { get; set; }
        public int JournalHeaderCode { get; set; }
        public DateTime PostingDate { get; set; }

        public virtual CashTransaction CashTransaction { get; set; }
        public virtual JournalHeader JournalHeader { get; set; }
    }
}

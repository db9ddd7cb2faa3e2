/*
 * Join row linking an expense due to a journal header, with its posting date; one expense due can
 * hold several of these rows.
 */
using System;

namespace DAL.ERP.Entities.GL
{
    public class ExpenseDueJournalHeader
    {
        public int ExpenseDueJournalHeaderCode { get; set; }
        public int ExpenseDueCode { get; set; }
        public int JournalHeaderCode { get; set; }
        public DateTime PostingDate { get; set; }


        public virtual ExpenseDue ExpenseDue { get; set; }
        public virtual JournalHeader JournalHeader { get; set; }
    }
}

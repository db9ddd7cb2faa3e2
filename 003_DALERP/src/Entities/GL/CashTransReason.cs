/*
 * Lookup of named reasons that a cash transaction may point to through its optional
 * CashTransReasonCode, with an IsPredefined flag kept on each row.
 */
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL
{
    public class CashTransReason
    {
        public int CashTransReasonCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsPredefined { get; set; }

        public virtual ICollection<CashTransaction> CashTransactions { get; set; }

    }
}

/*
 * Lookup of cash transaction types, each with names, a predefined flag and a byte EffectTypeCode;
 * CashTransaction.CashTransactionTypeCode points here.
 */
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL
{
    public class CashTransactionType
    {
        public int CashTransactionTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsPredefined { get; set; }
        public byte EffectTypeCode { get; set; }

        public virtual ICollection<CashTransaction> CashTransactions { get; set; }
    }
}

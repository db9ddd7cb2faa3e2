/*
 * Defines a kind of store transaction with English and Arabic names and flags for indicator type,
 * shown price, journal entries, repeated item cards and approval, along with per-user privileges.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.INV
{
    public class TransactionType
    {
        #region Columns

        public int TransactionTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public byte IndicatorType { get; set; }
        public byte ShownPrice { get; set; }
        public bool IsPredefined { get; set; }
        public string? Color { get; set; }
        public bool IsMakeJournalEntry { get; set; }
        public bool IsAllowToRepeatItemCard { get; set; }
        public bool IsNeedApprove { get; set; }

        #endregion

        public virtual ICollection<TransactionTypeUserPrivilege> TransactionTypeUserPrivileges { get; set; }
        public virtual CreateModify Audit { get; set; }
        /// <summary>
        /// The setter is internal, so code outside this assembly can read the transaction headers
        /// but cannot replace the collection.
        /// </summary>
        public virtual ICollection<StoreTransactionMaster> StoreTransactionMasters { get; internal set; }

        public TransactionType()
        {
            Audit = new CreateModify(); 
        }
    }
}

/*
 * Gives one security user, by code, ViewPrice and CanEdit flags for one transaction type; the
 * constructor creates Audit so it starts non-null.
 */
using SharedKernel.Global.Entities;

namespace DAL.ERP.Entities.INV
{
    public class TransactionTypeUserPrivilege
    {
        public int TransactionTypeUserPrivilegeCode { get; set; }
        public int TransactionTypeCode { get; set; }
        public int SecurityUserCode { get; set; }
        public bool ViewPrice { get; set; }
        public bool CanEdit { get; set; }

        public virtual TransactionType TransactionType { get; set; }
        public virtual CreateModify Audit { get; set; }
        public TransactionTypeUserPrivilege()
        {
            Audit = new CreateModify();
        }
    }
}

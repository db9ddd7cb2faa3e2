/*
 * Gives one security user, by code, a privilege on one store; Audit is a non-virtual Creation
 * object created in the constructor.
 */
using SharedKernel.Global.Entities;

namespace DAL.ERP.Entities.INV
{
    public class StoreUserPrivilege
    {
        public int StoreUserPrivilegeCode { get; set; }
        public int SecurityUserCode { get; set; }
        public int StoreCode { get; set; }

        public Creation Audit { get; set; } 
        public virtual Store Store { get; set; }

        public StoreUserPrivilege()
        {
            Audit = new Creation();
        }
    }
}

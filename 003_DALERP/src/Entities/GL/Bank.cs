/*
 * Stores a bank by name and SWIFT code with a visibility flag; the accounts held at it are
 * BanksAccount rows whose BankCode points back here.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.GL
{
    public class Bank
    {
        public int BankCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string SwiftCode { get; set; }
        public bool IsVisible { get; set; }
        public virtual CreateModify Audit { get; set; }
        public virtual ICollection<BanksAccount> BankAccounts { get; set; }
    }
}

/*
 * Describes a financial branch and gathers the stores, journal headers, cash transactions and
 * opening balances that refer to it. It also holds at most one purchases setting and one sales
 * setting.
 */
using SharedKernel.Global.Entities;

namespace DAL.ERP.Entities.INV
{
    public class FinancialBranch : ITenantEntity
    {
        public int FinancialBranchCode { get; set; }
        public string Name { get; set; }
        public string? Arabic_Name { get; set; }
        public string? BranchSerial { get; set; }

        public virtual CreateModify Audit { get; set; }

        public virtual ICollection<Store> Stores { get; set; }
        public virtual ICollection<DAL.ERP.Entities.GL.JournalHeader> JournalHeaders { get; set; }
        /// <summary>
        /// Two CashTransaction collections point here, so each must match a separate relationship
        /// from CashTransaction.
        /// </summary>
        public virtual ICollection<DAL.ERP.Entities.GL.CashTransaction> FromCashTransactions { get; set; }
        public virtual ICollection<DAL.ERP.Entities.GL.CashTransaction> ToCashTransactions { get; set; }
        public virtual ICollection<DAL.ERP.Entities.GL.OpeningBalance> OpeningBalances { get; set; }
        /// <summary>
        /// These are single references; the foreign key sits on the setting side as a nullable
        /// FinancialBranchCode.
        /// </summary>
        public virtual DAL.ERP.Entities.PUR.PurchasesSetting PurchasesSetting { get; set; }
        public virtual DAL.ERP.Entities.SAL.SalesSetting SalesSetting { get; set; }

        public FinancialBranch()
        { 
            Audit = new CreateModify();
        }
    }
}

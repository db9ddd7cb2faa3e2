/*
 * A journal line tied to a store transaction header, with amount, date, notes, account and cost
 * center. It also holds an IsSynced flag and a SyncDateTime that record whether and when the line
 * was synced.
 */
using DAL.ERP.Entities.GL;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.INV
{
    [Table("Inv.SyncJournals")]
    public class SyncJournal
    {
        #region Columns
        [Key]
        public int SyncJournalCode { get; set; }
        /// <summary>
        /// LineType is a nullable single char whose values are not defined in this class.
        /// </summary>
        public char? LineType { get; set; }
        public int? FinancialBranchCode { get; set; }
        public int? StoreTransactionMasterCode { get; set; }
        /// <summary>
        /// Amount is decimal, while the quantities and prices elsewhere in this module are double.
        /// </summary>
        public decimal? Amount { get; set; }
        public DateTime? TransactionDate { get; set; }
        public string Notes { get; set; }
        public int? TransactionTypeCode { get; set; }
        public byte? IndicatorType { get; set; }
        public bool IsSynced { get; set; }
        public int? AccountsChartCode { get; set; }
        public int? CostCenterChartCode { get; set; }
        public DateTime? SyncDateTime { get; set; }
        #endregion

        public virtual StoreTransactionMaster StoreTransactionMaster { get; set; }
        public virtual AccountsChart AccountsChart { get; set; }
        public virtual CostCenterChart CostCenterChart { get; set; }
    }
}

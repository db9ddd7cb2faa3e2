/*
 * Flattens a store transaction line and its header into one row, mapped to the table given by the
 * single string Inv.StoreTransactions. The key is the detail code, so there is one row for each
 * detail line, and the header columns repeat across the lines of the same transaction.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace DAL.ERP.Entities.INV
{
    [Table("Inv.StoreTransactions")]
    public class StoreTransaction
    {
        #region MasterColumns

        [Key]
        public int StoreTransactionDetailCode { get; set; }

        public int StoreTransactionMasterCode { get; set; }
        public int StoreTransactionMasterSerial { get; set; }
        public DateTime TransactionDate { get; set; }
        public int TransactionStoreCode { get; set; }
        public int TransactionTypeCode { get; set; }
        public int? SupplierCode { get; set; }
        public int? CustomerCode { get; set; }
        public int? AccountsChartCode { get; set; }
        public int? CostCenterChartCode { get; set; }
        /// <summary>
        /// Header status fields carry a Master prefix and line status fields a Detail prefix,
        /// because both sets appear in the same row.
        /// </summary>
        public byte MasterTransactionStatus { get; set; }
        public DateTime? MasterTransactionStatusDate { get; set; }
        public int? MasterTransactionStatusBy { get; set; }

        #endregion

        #region Columns
        public int StoreCode { get; set; }
        public int ItemCode { get; set; }
        public int UnitCode { get; set; }
        public double Quantity { get; set; }
        public int Indicator { get; set; }
        public double UnitPrice { get; set; }
        public DateTime? ExpireDate { get; set; }
        public byte DetailTransactionStatus { get; set; }
        public DateTime? DetailTransactionStatusDate { get; set; }
        public int? DetailTransactionStatusBy { get; set; }
        #endregion
    }
}

/*
 * Defines a store transaction line and the MasterTableAttribute that tags detail entities with
 * their parent table. A line refers to its header, store, item and unit by code and by navigation
 * property. It keeps its own status, status date, status user and comment, apart from the
 * header's.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.ERP.Entities.INV
{
    /// <summary>
    /// Maps to StoreTransactionDetail in Inv, and MasterTableAttribute names StoreTransactionMaster
    /// in Inv as its master.
    /// </summary>
    [Table("StoreTransactionDetail", Schema = "Inv")]
    [MasterTable("StoreTransactionMaster", "Inv")]
    public class StoreTransactionDetail
    {
        #region Columns

        public int StoreTransactionDetailCode { get; set; }
        public int StoreTransactionMasterCode { get; set; }
        public int StoreCode { get; set; }
        public int ItemCode { get; set; }
        public int UnitCode { get; set; }
        public double Quantity { get; set; }
        public int Indicator { get; set; }
        public double UnitPrice { get; set; }
        public DateTime? ExpireDate { get; set; }
        public string NoteEn { get; set; }
        public string NoteAr { get; set; }
        public byte TransactionStatus { get; set; }
        public DateTime? TransactionStatusDate { get; set; }
        public int? TransactionStatusBy { get; set; }
        public string TransactionStatusComment { get; set; }
        public double? AdditionalUnit { get; set; }

        #endregion

        public virtual StoreTransactionMaster StoreTransactionMaster { get; set; }
        public virtual Store Store { get; set; }
        public virtual ItemCard Item { get; set; }
        public virtual ItemUnit Unit { get; set; }
    }

    /// <summary>
    /// Can be applied several times to one class; the attribute only stores the name and schema
    /// passed to its constructor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class MasterTableAttribute : Attribute
    {
        /// <summary>
        /// Schema defaults to dbo when it is omitted, which is why both detail classes pass Inv
        /// explicitly.
        /// </summary>
        public MasterTableAttribute(string name, string schema = "dbo")
        {
            Name = name;
            Schema = schema;
        }

        public virtual string Name { get; }
        public virtual string Schema { get; }
    }
}

/*
 * Carries one line of a store transaction: the item, unit, quantity, unit price, store and
 * optional expiry date, along with its own approval status fields and optional navigation objects.
 * Copy builds a new detail from an existing one field by field.
 */
using Models.ERP.Common;

namespace Models.ERP.INV
{
    public class StoreTransactionDetailDto
    {
        public int? StoreTransactionDetailCode { get; set; }

        public int? StoreTransactionMasterCode { get; set; }

        public int StoreCode { get; set; }

        public int ItemCode { get; set; }

        public int UnitCode { get; set; }

        public double Quantity { get; set; }

        public int Indicator { get; set; }

        public double UnitPrice { get; set; }

        public DateTime? ExpireDate { get; set; }

        public string? NoteEn { get; set; }

        public string? NoteAr { get; set; }

        /// <summary>
        /// The line keeps its own status, date, user and comment, separate from those on
        /// StoreTransactionMasterDto.
        /// </summary>
        public byte TransactionStatus { get; set; }

        public DateTime? TransactionStatusDate { get; set; }

        public int? TransactionStatusBy { get; set; }

        public string? TransactionStatusComment { get; set; }

        public double? AdditionalUnit { get; set; }

        public StoreTransactionMasterDto? StoreTransactionMaster { get; set; }

        public StoreDto? Store { get; set; }

        public ItemCardListDto? Item { get; set; }

        public ItemUnitListDto? Unit { get; set; }

        /// <summary>
        /// Copy assigns the listed scalar fields and the StoreTransactionMaster reference, so the
        /// new detail shares the same master object rather than a clone. AdditionalUnit, Store,
        /// Item and Unit are not assigned and stay null. A null source throws
        /// NullReferenceException on the first property read.
        /// </summary>
        public static StoreTransactionDetailDto Copy(StoreTransactionDetailDto source)
        {
            return new StoreTransactionDetailDto
            {
                StoreTransactionMaster = source.StoreTransactionMaster,
                UnitCode = source.UnitCode,
                Quantity = source.Quantity,
                ExpireDate = source.ExpireDate,
                ItemCode = source.ItemCode,
                Indicator = source.Indicator,
                StoreTransactionMasterCode = source.StoreTransactionMasterCode,
                StoreCode = source.StoreCode,
                NoteEn = source.NoteEn,
                NoteAr = source.NoteAr,
                StoreTransactionDetailCode = source.StoreTransactionDetailCode,
                TransactionStatus = source.TransactionStatus,
                TransactionStatusBy = source.TransactionStatusBy,
                TransactionStatusComment = source.TransactionStatusComment,
                TransactionStatusDate = source.TransactionStatusDate,
                UnitPrice = source.UnitPrice,
            };
        }
    }
}

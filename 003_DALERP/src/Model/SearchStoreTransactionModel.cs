/*
 * Store transaction search filters: a date range, store, transaction type, serial, item and unit
 * barcode, all nullable.
 */
using SharedKernel.Global.Dto;
using System;

namespace DAL.ERP.Model
{
    public class SearchStoreTransactionModel : QuickSearchDto
    {
        public DateTime? SrchTransactionDateFrom { get; set; }

        public DateTime? SrchTransactionDateTo { get; set; }

        public int? SrchStoreCode { get; set; }

        public int? SrchTransactionTypeCode { get; set; }

        public int? SrchSerialNo { get; set; }

        public int? SrchItemCode { get; set; }

        public string? SrchItemUnitBarcode { get; set; }

        /// <summary>
        /// The three status flags are plain booleans that default to false, so unlike the nullable
        /// filters they cannot be left unset.
        /// </summary>
        public bool SrchPending { get; set; }

        public bool SrchAccepted { get; set; }

        public bool SrchRefused { get; set; }

        public int? MasterRequestCode { get; set; }
    }
}

/*
 * Named discount that sales invoice detail rows can reference, with bilingual names and
 * descriptions, a fixed Value, a Rate, and default and active flags.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities.SAL
{
    public class DiscountType
    {
        public int DiscountTypeCode { get; set; }
        public int SerialNo { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string DescriptionEn { get; set; }
        public string DescriptionAr { get; set; }

        /// <summary>
        /// Both amounts default to 0, and nothing in this class chooses which of the two applies.
        /// </summary>
        public decimal Value { get; set; }
        public decimal Rate { get; set; }

        public bool IsDefault { get; set; }
        public bool IsActive { get; set; }

        public virtual CreateModify Audit { get; set; }
        public virtual ICollection<SalesInvoiceDetail> SalesInvoiceDetails { get; set; }

    }
}

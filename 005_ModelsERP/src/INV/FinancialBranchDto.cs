/*
 * Holds a financial branch's code, English and Arabic names, optional serial and audit data, in
 * two same-shaped classes for full records and grid rows.
 */
using SharedKernel.Global.Dto;

namespace Models.ERP.INV
{
    public class FinancialBranchDto
    {
        public int? FinancialBranchCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string? BranchSerial { get; set; }

        /// <summary>
        /// Not initialized here, so it is null until a caller assigns it.
        /// </summary>
        public CreateModifyDto Audit { get; set; }
    }

    public class FinancialBranchGridDto
    {
        public int? FinancialBranchCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string? BranchSerial { get; set; }

        public CreateModifyDto Audit { get; set; }
    }
}

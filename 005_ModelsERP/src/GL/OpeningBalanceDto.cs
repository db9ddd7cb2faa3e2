/*
 * Holds an opening balance header in two shapes. The edit shape lists its detail lines; the grid
 * shape has no lines but adds display names and an Amount. Each refers to its year, branch,
 * journal type, account and journal header both by code and by navigation object.
 */
using Models.ERP.INV;
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;

namespace Models.ERP.GL
{
    public class OpeningBalanceDto
    {
        /// <summary>
        /// Nullable, unlike the other codes here, so it may be absent.
        /// </summary>
        public int? OpeningBalanceCode { get; set; }
        public int OpeningBalanceSerial { get; set; }
        public int FinancialYearCode { get; set; }
        public int FinancialBranchCode { get; set; }
        public int JournalTypeCode { get; set; }
        public DateTime OpeningBalanceDate { get; set; }
        public int AccountsChartCode { get; set; }
        public int AccountsChartCategoryCode { get; set; }
        public string DescriptionAr { get; set; }
        public string DescriptionEn { get; set; }
        public CreateModifyDto Audit { get; set; }

        public FinancialYearDto FinancialYear { get; set; }
        public FinancialBranchDto FinancialBranch { get; set; }
        public JournalTypeDto JournalType { get; set; }
        public AccountsChartDto AccountsChart { get; set; }
        public JournalHeaderDto JournalHeader { get; set; }
        /// <summary>
        /// Detail lines; their OpeningBalanceCode field refers back to this header's code.
        /// </summary>
        public List<OpeningBalancesDetailDto> OpeningBalancesDetails { get; set; }

    }

    /// <summary>
    /// Not derived from OpeningBalanceDto. It repeats its fields and navigations and adds flat name
    /// fields and Amount for grid rows.
    /// </summary>
    public class OpeningBalanceGridDto
    {
        public int? OpeningBalanceCode { get; set; }
        public int OpeningBalanceSerial { get; set; }
        public int FinancialYearCode { get; set; }
        public int FinancialBranchCode { get; set; }
        public int JournalTypeCode { get; set; }
        public DateTime OpeningBalanceDate { get; set; }
        public int AccountsChartCode { get; set; }
        public int AccountsChartCategoryCode { get; set; }
        public string DescriptionAr { get; set; }
        public string DescriptionEn { get; set; }
        public CreateModifyDto Audit { get; set; }

        public FinancialYearDto FinancialYear { get; set; }
        public FinancialBranchDto FinancialBranch { get; set; }
        public JournalTypeDto JournalType { get; set; }
        public AccountsChartDto AccountsChart { get; set; }
        public JournalHeaderDto JournalHeader { get; set; }
        public string AccountsChartName { get; set; }
        public string AccountsChartNameAr { get; set; }
        public string FinancialBranchAr { get; set; }
        public string FinancialBranchEn { get; set; }
        /// <summary>
        /// A single decimal, while detail lines keep Debit and Credit as separate doubles.
        /// </summary>
        public decimal Amount { get; set; }
    }
}

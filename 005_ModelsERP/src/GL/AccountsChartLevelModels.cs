/*
 * Defines the chart-of-accounts level as an edit DTO and a grid DTO, plus a FluentValidation
 * validator for the edit DTO. The grid form adds IsDeletable and drops Audit. The edit form
 * creates its Audit object in its constructor, so Audit is not null on a new instance.
 */
using FluentValidation;
using Models.ERP.Resource;
using SharedKernel.Global.Dto;
using System.ComponentModel.DataAnnotations;

namespace Models.ERP.GL
{
    public class AccountsChartLevelDto
    {
        public AccountsChartLevelDto() {
            Audit = new CreateModifyDto();
        }
        [AllowCopy]
        public int? AccountsChartLevelCode { get; set; }
        
        [AllowCopy]
        public int AccountsChartLevelSerial { get; set; }
        
        /// <summary>
        /// Required is a DataAnnotations attribute, and the FluentValidation validator below does
        /// not read it; it takes effect only where DataAnnotations validation runs.
        /// </summary>
        [Required,AllowCopy]
        public string? Arabic_Name { get; set; }
        
        [Required, AllowCopy]
        public string? Name { get; set; }

        [AllowCopy]
        public int PrevDigitsSum { get; set; }

        [AllowCopy]
        public int NumberOfDigits { get; set; }

        [AllowCopy]
        public bool IsEditable { get; set; }

        public CreateModifyDto? Audit { get; set; }
    }
    public class AccountsChartLevelGridDto
    {

        public AccountsChartLevelGridDto() { }
        [AllowCopy]
        public int? AccountsChartLevelCode { get; set; }
        
        [AllowCopy]
        public int AccountsChartLevelSerial { get; set; }
        
        [AllowCopy]
        public string? Arabic_Name { get; set; }
        
        [AllowCopy]
        public string? Name { get; set; }

        [AllowCopy]
        public int PrevDigitsSum { get; set; }

        [AllowCopy]
        public int NumberOfDigits { get; set; }

        [AllowCopy]
        public bool IsEditable { get; set; }
        [AllowCopy]
        public bool IsDeletable { get; set; }
    }

    public class AccountsChartLevelValidator : AbstractValidator<AccountsChartLevelDto>
    {
        /// <summary>
        /// No rules are registered, so this validator reports every AccountsChartLevelDto as valid.
        /// </summary>
        public AccountsChartLevelValidator()
        {
        }
    }
}

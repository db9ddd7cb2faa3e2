/*
 * Holds the short form of a chart-of-accounts entry (code, serial, names and cost center status),
 * as used for the parent reference in AccountsChartGridDto.
 */
using FluentValidation;
using Models.ERP.Common;
using Models.ERP.Resource;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;

namespace Models.ERP.GL
{
    public  class AccountsChartListDto
    {
        
        [AllowCopy]
        public int? AccountsChartCode { get; set; }
        
        [AllowCopy]
        public string? SerialNo { get; set; }
       
        [AllowCopy]
        public string? Name { get; set; }
        
        [AllowCopy]
        public string? Arabic_Name { get; set; }
        
        [AllowCopy]
        public int CostCenterStatusCode { get; set; }

    }
}

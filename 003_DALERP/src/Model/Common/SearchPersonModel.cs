/*
 * Person search filters added to the quick-search base. The code filter is a string, while
 * Person.PersonCode is an int, and SrchRowType is a nullable int like Person.RowType.
 */
using SharedKernel.Global.Dto;

namespace DAL.ERP.Model.Common
{
    public class SearchPersonModel : QuickSearchDto
    {
        public string SrchPersonCode { get; set; }
        public string SrchPersonName { get; set; }
        public int? SrchPersonGroupCode { get; set; }
        public int? SrchAccountsChartCode { get; set; }
        public string TaxIdNo { get; set; }
        public string TaxFileNo { get; set; }
        public int? SrchRowType { get; set; }
    }
}

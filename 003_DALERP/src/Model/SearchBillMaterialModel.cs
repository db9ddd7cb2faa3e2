/*
 * Extends QuickSearchDto with four criteria: an item card code, a date, a serial number and an
 * item unit code. Each is nullable, so any of them can be left unset.
 */
using SharedKernel.Global.Dto;
namespace DAL.ERP.Model
{
    public class SearchBillMaterialModel : QuickSearchDto
    {
        public int? SrchItemCardCode { get; set; }
        public DateTime? SrchDate { get; set; }
        public int? SerialNo { get; set; }
        public int? ItemUnitCode { get; set; }
    }
}

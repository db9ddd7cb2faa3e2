/*
 * Adds one optional currency code to the fields inherited from QuickSearchDto; it is a nullable
 * byte, so it can stay unset.
 */
using SharedKernel.Global.Dto;

namespace DAL.ERP.Model;
public class SafeSearchModel : QuickSearchDto
{
    public byte? SrchCurrencyCode { get; set; }
}

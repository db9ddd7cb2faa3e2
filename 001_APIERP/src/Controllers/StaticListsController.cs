/*
 * Serves fixed lookup lists over HTTP GET, each entry pairing an enum's integer value with a
 * display name from the StaticListsRes resources. Each action builds its list on every request,
 * returns it through GetOk, and passes any exception to GetProblem; both come from the base
 * controller.
 */
using DAL.ERP;
using Microsoft.AspNetCore.Mvc;
using Models.ERP.Common;
using Models.ERP.Project;
using Models.ERP.Resource;
using SST.ApiCoreBase;
using SST.ExtensionMethods;
using SST.Integration;

namespace API.ERP.Controllers
{
    /// <summary>
    /// The [controller] token resolves to "StaticLists", so actions are reached at paths such as
    /// StaticLists/GetIndicatorTypes.
    /// </summary>
    [Route("[controller]")]
    [ApiController]
    public class StaticListsController(IConfiguration configuration, IIntegrationManagerForCore integrationManager)
        : SSTControllerBaseController(configuration, integrationManager)
    {
        [Route("GetIndicatorTypes")]
        [HttpGet]
        public async Task<IActionResult> GetIndicatorTypes()
        {
            try
            {
                // LookupCode is the enum cast to int, so renumbering IndicatorType changes the
                // codes clients receive; entries are returned in this order.
                List<LookupDto> clsTypes =
                [
                    new() { LookupCode = (int)IndicatorType.Increase, LookupName = StaticListsRes.IndicatorTypeIncrease },
                    new() { LookupCode = (int)IndicatorType.Decrease, LookupName = StaticListsRes.IndicatorTypeDecrease },
                    new() { LookupCode = (int)IndicatorType.Transfer, LookupName = StaticListsRes.IndicatorTypeTransfer },
                    new() { LookupCode = (int)IndicatorType.Operation, LookupName = StaticListsRes.IndicatorTypeOperation },
                ];
                return GetOk(clsTypes);
            }
            catch (Exception ex)
            {
                // GetProblem is awaited, and its result becomes the response.
                return await GetProblem(ex);
            }
        }

        [Route("GetShownPriceTypes")]
        [HttpGet]
        public async Task<IActionResult> GetShownPriceTypes()
        {
            try
            {
                // Built the same way from the ShownStockRequsetPriceType values Cost, Sale and
                // Purchase.
                var clsTypes = new List<LookupDto>(){
                        new() { LookupCode = (int)ShownStockRequsetPriceType.Cost, LookupName = StaticListsRes.Cost } ,
                        new() { LookupCode = (int)ShownStockRequsetPriceType.Sale, LookupName = StaticListsRes.Sale } ,
                        new() { LookupCode = (int)ShownStockRequsetPriceType.Purchase, LookupName = StaticListsRes.Purchase } ,
                    };
                return GetOk(clsTypes);
            }
            catch (Exception ex)
            {
                return await GetProblem(ex);
            }
        }
    }
}

using Newtonsoft.Json.Linq;

namespace ERP.Tests
{
    public class StaticListsTests
    {
        [Fact]
        public async Task GetIndicatorTypes_lists_the_four_types_by_culture()
        {
            using var host = new ErpHost();
            var client = host.Client();
            var response = await client.GetAsync("/StaticLists/GetIndicatorTypes");
            Assert.Equal(200, (int)response.StatusCode);
            var list = JArray.Parse(await response.Content.ReadAsStringAsync());
            Assert.Equal(new[] { 1, 2, 3, 4 }, list.Select(x => (int)x["lookupCode"]));
            Assert.Equal("Increase", (string)list[0]["lookupName"]);
        }

        [Fact]
        public async Task GetShownPriceTypes_lists_cost_sale_purchase()
        {
            using var host = new ErpHost();
            var response = await host.Client().GetAsync("/StaticLists/GetShownPriceTypes");
            var list = JArray.Parse(await response.Content.ReadAsStringAsync());
            Assert.Equal(3, list.Count);
        }
    }
}

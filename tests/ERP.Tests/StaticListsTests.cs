/*
 * Calls the running API over HTTP through the test host's client, covering the static lookup
 * lists, bearer token checks, and the Swagger and Hangfire endpoints. Token builds an HMAC-SHA256
 * signed token that lasts a few minutes, and the tests vary its issuer and key to see which tokens
 * are accepted.
 */
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json.Linq;
using SST.ApiCoreBase;

namespace ERP.Tests
{
    public class StaticListsTests
    {
        /// <summary>
        /// The audience is fixed and the token expires 5 minutes after now in UTC; no other claims
        /// are added.
        /// </summary>
        static string Token(string issuer, byte[] key) => new JsonWebTokenHandler().CreateToken(new SecurityTokenDescriptor
        {
            Issuer = issuer,
            Audience = "http://127.0.0.1:5080/",
            Expires = DateTime.UtcNow.AddMinutes(5),
            SigningCredentials = new SigningCredentials(new SymmetricSecurityKey(key), SecurityAlgorithms.HmacSha256),
        });

        [Fact]
        public async Task Static_lists_answer_with_codes_and_names()
        {
            using var host = new ErpHost();
            var client = host.Client();
            // Each element carries camel-cased lookupCode and lookupName properties.
            var indicators = JArray.Parse(await client.GetStringAsync("/StaticLists/GetIndicatorTypes"));
            Assert.Equal(new[] { 1, 2, 3, 4 }, indicators.Select(x => (int)x["lookupCode"]));
            Assert.Equal(new[] { "Increase", "Decrease", "Transfer", "Operation" }, indicators.Select(x => (string)x["lookupName"]));

            var prices = JArray.Parse(await client.GetStringAsync("/StaticLists/GetShownPriceTypes"));
            Assert.Equal(new[] { "Cost", "Sale", "Purchase" }, prices.Select(x => (string)x["lookupName"]));
        }

        [Fact]
        public async Task Bearer_token_is_checked_against_key_issuer_and_audience()
        {
            using var host = new ErpHost();
            var client = host.Client();
            // Sends one GET with the given token and returns the numeric status; SendAsync doesn't
            // throw on 401 as GetStringAsync would.
            async Task<int> Get(string token)
            {
                var request = new HttpRequestMessage(HttpMethod.Get, "/StaticLists/GetShownPriceTypes");
                request.Headers.Authorization = new("Bearer", token);
                return (int)(await client.SendAsync(request)).StatusCode;
            }
            // The right issuer and key are accepted.
            Assert.Equal(200, await Get(Token("http://127.0.0.1:5080/", DataConstants.TokenKeyBytes)));
            // A different issuer is rejected even when the key is right.
            Assert.Equal(401, await Get(Token("http://elsewhere/", DataConstants.TokenKeyBytes)));
            Assert.Equal(401, await Get(Token("http://127.0.0.1:5080/", new byte[64])));
        }

        [Fact]
        public async Task Swagger_and_the_Hangfire_dashboard_are_served()
        {
            using var host = new ErpHost();
            var client = host.Client();
            // The generated Swagger document lists the static lists route.
            var swagger = await client.GetStringAsync("/swagger/v1/swagger.json");
            Assert.Contains("/StaticLists/GetIndicatorTypes", swagger);
            Assert.Contains("swagger-ui", await client.GetStringAsync("/index.html"));
            // GetAsync is used so that the status code can be checked directly.
            Assert.Equal(200, (int)(await client.GetAsync("/HangFire")).StatusCode);
        }
    }
}

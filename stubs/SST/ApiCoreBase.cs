// Stand-in for the maker's library SST (SST.ApiCoreBase): API constants and the controllers' base.
using System.Text;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using SST.Exceptions;
using SST.Integration;

namespace SST.ApiCoreBase
{
    public static class DataConstants
    {
        /// <summary>
        /// The key that signs and checks the API's bearer tokens (HMAC, 256 bits or more).
        /// </summary>
        public static readonly byte[] TokenKeyBytes = Encoding.UTF8.GetBytes("SST.ApiCoreBase.TokenKey.ERP-back-end-signing-key");
    }

    public abstract class SSTControllerBaseController : ControllerBase
    {
        protected SSTControllerBaseController(IConfiguration configuration, IIntegrationManagerForCore integrationManager)
        {
            Configuration = configuration;
            IntegrationManager = integrationManager;
        }

        protected IConfiguration Configuration { get; }
        protected IIntegrationManagerForCore IntegrationManager { get; }

        /// <summary>
        /// 200 with the value as body.
        /// </summary>
        protected IActionResult GetOk(object value) => Ok(value);

        /// <summary>
        /// A problem response carrying the exception's message: 400 for a broken business rule
        /// (CustomException), 500 for anything else.
        /// </summary>
        protected async Task<IActionResult> GetProblem(Exception exception)
        {
            var statusCode = exception is CustomException ? StatusCodes.Status400BadRequest : StatusCodes.Status500InternalServerError;
            return Problem(detail: exception.Message, statusCode: statusCode, title: exception.GetType().Name);
        }
    }
}

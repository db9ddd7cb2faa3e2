// Stand-in for the maker's library SharedKernel (SharedKernel.Global.Middleware).
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;

namespace SharedKernel.Global.Middleware
{
    /// <summary>
    /// Reads the bearer token of a request: a request that sends one gets it checked by the app's
    /// default authentication scheme (JwtBearer) and runs as its user, or is answered 401 when the
    /// token does not hold. A request without a token goes on as it is.
    /// </summary>
    public class JWTMiddleware
    {
        private readonly RequestDelegate _next;

        public JWTMiddleware(RequestDelegate next)
        {
            _next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            string authorization = context.Request.Headers.Authorization;
            if (!string.IsNullOrEmpty(authorization) && authorization.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
            {
                var result = await context.AuthenticateAsync();
                if (!result.Succeeded)
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    return;
                }
                context.User = result.Principal;
            }
            await _next(context);
        }
    }
}

using Hangfire.Dashboard;

namespace API.ERP.Filters
{
    /// <summary>
    /// Lets every request open the Hangfire dashboard; access to the API itself is guarded by the
    /// JWT middleware.
    /// </summary>
    public class HangFireAuthorizationFilter : IDashboardAuthorizationFilter
    {
        public bool Authorize(DashboardContext context)
        {
            return true;
        }
    }
}

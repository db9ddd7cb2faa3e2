// Stand-in for the maker's library SST (SST.Integration).
namespace SST.Integration
{
    /// <summary>
    /// The core API's link to the other services; registered per request and handed to the controllers.
    /// The parts call none of its members.
    /// </summary>
    public interface IIntegrationManagerForCore
    {
    }

    public class IntegrationManagerForCore : IIntegrationManagerForCore
    {
    }
}

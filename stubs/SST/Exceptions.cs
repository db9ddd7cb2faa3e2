// Stand-in for the maker's library SST (SST.Exceptions).
namespace SST.Exceptions
{
    /// <summary>
    /// A business rule broken; the message is meant for the user.
    /// </summary>
    public class CustomException : Exception
    {
        public CustomException(string message) : base(message)
        {
        }

        public CustomException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

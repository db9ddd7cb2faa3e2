// Stand-in for the maker's library SST (SST.ExtensionMethods): query and collection helpers.
using System.Linq.Expressions;
using SST.ExtensionMethods.Paging;

namespace SST.ExtensionMethods
{
    public static class IQueryableExtension
    {
        /// <summary>
        /// Adds the filter only when the condition holds.
        /// </summary>
        public static IQueryable<T> WhereIf<T>(this IQueryable<T> source, bool condition, Expression<Func<T, bool>> predicate)
            => condition ? source.Where(predicate) : source;

        public static PagingResult<T> ToPagingResult<T>(this IQueryable<T> source, PagingRequest request)
            => PagingExtension.Paginate(source, request);
    }

    public static class CollectionExtension
    {
        /// <summary>
        /// Runs the action on every element.
        /// </summary>
        public static void ForAll<T>(this IEnumerable<T> source, Action<T> action)
        {
            if (source == null)
            {
                return;
            }
            foreach (var item in source)
            {
                action(item);
            }
        }
    }

    public static class ExceptionExtension
    {
        /// <summary>
        /// The message of the exception and of each inner exception, one per line.
        /// </summary>
        public static string GetAllMessages(this Exception exception)
        {
            var messages = new List<string>();
            for (var e = exception; e != null; e = e.InnerException)
            {
                messages.Add(e.Message);
            }
            return string.Join(Environment.NewLine, messages);
        }
    }
}

namespace SST.ExtensionMethods.SqlHelper
{
    /// <summary>
    /// A loaded list handed out as a plain sequence.
    /// </summary>
    public class SearchEnumerable<T> : IEnumerable<T>
    {
        private readonly List<T> _items;

        public SearchEnumerable(IEnumerable<T> items)
        {
            _items = items?.ToList() ?? new List<T>();
        }

        public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

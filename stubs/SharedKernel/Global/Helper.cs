// Stand-in for the maker's library SharedKernel (SharedKernel.Global.Helper): collection helpers.
namespace SharedKernel.Global.Helper
{
    public static class CollectionHelper
    {
        /// <summary>Adds each of the items to the collection.</summary>
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
                collection.Add(item);
        }
    }
}

// Stand-in for the maker's library SST (SST.ExtensionMethods.Paging): paged results and the paging request.
using System.Linq.Expressions;
using System.Reflection;

namespace SST.ExtensionMethods.Paging
{
    public enum SortDirection
    {
        Asc = 0,
        Desc = 1,
        // the same two values under the other spellings the callers use
        Ascending = Asc,
        Descending = Desc,
        asc = Asc,
        desc = Desc
    }

    public class SortObject
    {
        public string ColumnName { get; set; }
        public SortDirection SortDirection { get; set; }
    }

    /// <summary>
    /// What the screen asks for: the page (1-based), its size and the sort columns, first one first.
    /// A page size of 0 or less means all rows on one page.
    /// </summary>
    public class PagingRequest
    {
        public int PageNumber { get; set; } = 1;
        public int PageSize { get; set; } = 10;
        public SortObject[] Sort { get; set; }
    }

    public class PagingResult<T>
    {
        public List<T> Items { get; set; } = new List<T>();
        public int TotalCount { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public int TotalPages { get; set; }
    }

    public static class PagingExtension
    {
        /// <summary>
        /// Pages any sequence; an IQueryable stays a query (counted and paged by the database).
        /// </summary>
        public static PagingResult<T> ToPagingResult<T>(this IEnumerable<T> source, PagingRequest request)
            => Paginate(source.AsQueryable(), request);

        public static IQueryable<T> WhereIf<T>(this IEnumerable<T> source, bool condition, Expression<Func<T, bool>> predicate)
            => condition ? source.AsQueryable().Where(predicate) : source.AsQueryable();

        internal static PagingResult<T> Paginate<T>(IQueryable<T> query, PagingRequest request)
        {
            request ??= new PagingRequest();
            query = ApplySort(query, request.Sort);
            var total = query.Count();
            var pageSize = request.PageSize;
            var pageNumber = request.PageNumber < 1 ? 1 : request.PageNumber;
            List<T> items;
            if (pageSize <= 0)
            {
                items = query.ToList();
                pageSize = total;
                pageNumber = 1;
            }
            else
            {
                items = query.Skip((pageNumber - 1) * pageSize).Take(pageSize).ToList();
            }
            return new PagingResult<T>
            {
                Items = items,
                TotalCount = total,
                PageNumber = pageNumber,
                PageSize = pageSize,
                TotalPages = pageSize <= 0 ? (total > 0 ? 1 : 0) : (int)Math.Ceiling(total / (double)pageSize)
            };
        }

        /// <summary>
        /// Orders by the named columns (property names, case-insensitive, dotted paths allowed);
        /// unknown names are skipped. Without a usable sort the query keeps its own order.
        /// </summary>
        internal static IQueryable<T> ApplySort<T>(IQueryable<T> query, SortObject[] sort)
        {
            if (sort == null || sort.Length == 0)
            {
                return query;
            }
            var first = true;
            foreach (var s in sort)
            {
                if (s == null || string.IsNullOrWhiteSpace(s.ColumnName))
                {
                    continue;
                }
                var parameter = Expression.Parameter(typeof(T), "p");
                Expression body = parameter;
                var valid = true;
                foreach (var part in s.ColumnName.Split('.'))
                {
                    var property = body.Type.GetProperty(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (property == null)
                    {
                        valid = false;
                        break;
                    }
                    body = Expression.Property(body, property);
                }
                if (!valid)
                {
                    continue;
                }
                var descending = s.SortDirection == SortDirection.Desc;
                var method = first ? (descending ? "OrderByDescending" : "OrderBy") : (descending ? "ThenByDescending" : "ThenBy");
                var keySelector = Expression.Lambda(body, parameter);
                query = (IQueryable<T>)query.Provider.CreateQuery<T>(Expression.Call(typeof(Queryable), method,
                    new[] { typeof(T), body.Type }, query.Expression, Expression.Quote(keySelector)));
                first = false;
            }
            return query;
        }
    }
}

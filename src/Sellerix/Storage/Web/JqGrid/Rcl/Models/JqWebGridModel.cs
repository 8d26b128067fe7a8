using System.Reflection;
using Microsoft.AspNetCore.Http;
using Sellerix.JqGrid.Rcl;

namespace Sellerix.Storage.Web.JqGrid.Rcl.Models
{
    /// <summary>
    /// One page of grid rows and the [GridData] columns of their type, for _JqWebGrid.cshtml.
    /// </summary>
    public class JqWebGridModel
    {
        public const int PageSize = 20;
        public Dictionary<PropertyInfo, GridDataAttribute> Columns { get; protected set; }
        public List<object> Rows { get; protected set; }
        public int PageCount { get; protected set; }
    }

    public class JqWebGridModel<T> : JqWebGridModel
    {
        /// <summary>
        /// Searches, sorts and pages (up to the last page) the rows as the query's searchField, searchString, sidx and sord ask.
        /// </summary>
        public JqWebGridModel(IEnumerable<T> rows, int? page, IQueryCollection query)
        {
            Columns = typeof(T).GetProperties().Where(p => p.IsDefined(typeof(GridDataAttribute))).ToDictionary(p => p, p => p.GetCustomAttribute<GridDataAttribute>());
            var search = Columns.Keys.FirstOrDefault(p => p.Name == query["searchField"] && Columns[p].CanSearch);
            string text = query["searchString"];
            if (search != null && !string.IsNullOrEmpty(text))
                rows = rows.Where(row => $"{search.GetValue(row)}".Contains(text, StringComparison.OrdinalIgnoreCase));
            var sort = Columns.Keys.FirstOrDefault(p => p.Name == query["sidx"] && Columns[p].CanSort);
            if (sort != null)
                rows = query["sord"] == "desc" ? rows.OrderByDescending(row => sort.GetValue(row)) : rows.OrderBy(row => sort.GetValue(row));
            var all = rows.Cast<object>().ToList();
            PageCount = (all.Count + PageSize - 1) / PageSize;
            Rows = all.Skip((Math.Min(page ?? 1, PageCount) - 1) * PageSize).Take(PageSize).ToList();
        }
    }
}

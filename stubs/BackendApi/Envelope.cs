using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Cirrus.Core;
using Cirrus.Core.Models;

namespace BackendApi;

/// <summary>
/// Stand-in helpers: answers in the back ends' envelope, and the request rules that every route shares.
/// </summary>
public static class Envelope
{
    public static IResult Ok(object data)
        => Results.Json(new HttpBackendApiResult<object> { success = true, errors = [], data = data });

    public static IResult Fail(params string[] errors)
        => Results.Json(new HttpBackendApiResult<object> { success = false, errors = errors });

    /// <summary>
    /// The messages of the model's own DataAnnotations rules, as the real APIs check them.
    /// </summary>
    public static string[] Validate(object model)
    {
        var results = new List<ValidationResult>();
        Validator.TryValidateObject(model, new ValidationContext(model), results, validateAllProperties: true);
        return results.Select(r => r.ErrorMessage).ToArray();
    }

    /// <summary>
    /// A failure with the model's validation messages, or null when the model is valid.
    /// </summary>
    public static IResult Invalid(object model)
        => Validate(model) is { Length: > 0 } errors ? Fail(errors) : null;

    /// <summary>
    /// The organisation that the call names in X-ORG-ID, or Guid.Empty.
    /// </summary>
    public static Guid OrganisationId(HttpRequest request)
        => Guid.TryParse(request.Headers["X-ORG-ID"], out var id) ? id : Guid.Empty;

    /// <summary>
    /// Sorts by the row property named SortColumn when there is one, fills the paging data and
    /// answers the rows of the asked page.
    /// </summary>
    public static List<T> Page<T>(IEnumerable<T> rows, PaginationViewModel page, int currentPage, int pageSize, string sortColumn, bool sortDescending)
    {
        var property = typeof(T).GetProperty(sortColumn ?? "", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        if (property != null)
        {
            rows = sortDescending ? rows.OrderByDescending(r => property.GetValue(r)) : rows.OrderBy(r => property.GetValue(r));
        }

        var all = rows.ToList();
        page.CurrentPage = Math.Max(currentPage, 1);
        page.PageSize = pageSize > 0 ? pageSize : 10;
        page.RowCount = all.Count;
        page.PageCount = Math.Max(1, (all.Count + page.PageSize - 1) / page.PageSize);
        return all.Skip((page.CurrentPage - 1) * page.PageSize).Take(page.PageSize).ToList();
    }

    /// <summary>
    /// True when the filter is empty or the text holds it, whatever the case.
    /// </summary>
    public static bool Matches(string filter, params string[] texts)
        => string.IsNullOrEmpty(filter) || texts.Any(t => t != null && t.Contains(filter, StringComparison.OrdinalIgnoreCase));
}

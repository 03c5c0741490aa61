/*
 * Paging, sorting and search-term criteria for an organisation search.
 */
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiTenants.Organisations.Requests;

public class SearchOrganisationsPaginesRequest
{
    /// <summary>
    /// Required cannot fail on these non-nullable int and bool members; among the Required members,
    /// only SortColumn is rejected when null or empty.
    /// </summary>
    [Required(ErrorMessage = "{0} is required")]
    public int CurrentPage { get; set; }
    [Required(ErrorMessage = "{0} is required")]
    public int PageSize { get; set; }
    [Required(ErrorMessage = "{0} is required")]
    public string? SortColumn { get; set; }
    [Required(ErrorMessage = "{0} is required")]
    public bool SortDescending { get; set; }
    /// <summary>
    /// Starts non-null; SearchTenantsFilters holds only a search term.
    /// </summary>
    public SearchTenantsFilters Filters { get; set; } = new SearchTenantsFilters();
}

public class SearchTenantsFilters
{
    public string? SearchTerm { get; set; }
}

/*
 * Paged user search request: an optional search term and organisation filter, plus page, page size
 * and sort settings.
 */
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;

public class SearchUsersPaginesRequest
{
    public SearchUsersFilters Filters { get; set; } = new();

    /// <summary>
    /// As value types, these int and bool fields always pass Required; only SortColumn can actually
    /// fail it.
    /// </summary>
    [Required(ErrorMessage = "{0} is required")]
    public int CurrentPage { get; set; }

    [Required(ErrorMessage = "{0} is required")]
    public int PageSize { get; set; }

    [Required(ErrorMessage = "{0} is required")]
    public string SortColumn { get; set; }

    [Required(ErrorMessage = "{0} is required")]
    public bool SortDescending { get; set; }
}

public class SearchUsersFilters
{
    public string SearchTerm { get; set; }
    public System.Guid? FilterByOrganisationId { get; set; }
}

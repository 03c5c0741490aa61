/*
 * Paged tenant search request: an optional filter, made of a search term and an organisation id,
 * plus page number, page size and sort settings.
 */
using System.ComponentModel.DataAnnotations;



namespace Cirrus.Core.Models.ApiTenants.Tenants.Requests
{
    public class SearchTenantsPaginesRequest
    {
        public SearchTenantsFilters Filters { get; set; } = new SearchTenantsFilters();

        /// <summary>
        /// Required on int and bool properties never fails validation, because value types cannot
        /// be null; an unset value arrives as 0 or false.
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

    public class SearchTenantsFilters
    {
        public string SearchTerm { get; set; }
        public System.Guid? FilterByOrganisationId { get; set; }
    }
}

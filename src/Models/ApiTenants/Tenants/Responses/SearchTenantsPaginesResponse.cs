/*
 * Page of tenant search results: the pagination counters from PaginationViewModel plus one summary
 * row per tenant with organisation, name, level, API key, company name and creation time.
 */
using System.Collections.Generic;

namespace Cirrus.Core.Models.ApiTenants.Tenants.Responses
{
    public class SearchTenantsPaginesResponse : PaginationViewModel
    {
        /// <summary>
        /// Starts empty, so a page with no matches serializes as an empty list, not null.
        /// </summary>
        public List<TenantInfoViewModel> Tenants { get; set; } = new();
    }

    public class TenantInfoViewModel
    {
        public string OrganisationName { get; set; }
        public System.Guid OrganisationId { get; set; }
        public System.Guid TenantId { get; set; }
        public string TenantName { get; set; }
        public int TenantNiveau { get; set; }
        public string TenantApiKey { get; set; }

        public string RaisonSociale { get; set; }

        public System.DateTime DateCreationUtc { get; set; }
    }
}

/*
 * Posts tenant search criteria to the Tenants client.
 */
using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.Core.Models.ApiTenants.Tenants.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Tenants;

/// <summary>
/// Paged tenant search through the Tenants API.
/// </summary>
public class SearchTenantService(IHttpClientFactory httpClientFactory) : ISearchTenantService
{
    /// <summary>
    /// No organisation id is passed; paging and filters are in the body.
    /// </summary>
    public Task<HttpBackendApiResult<SearchTenantsPaginesResponse>> SearchTenant(SearchTenantsPaginesRequest request)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Tenants))
            .DoPostAsync<SearchTenantsPaginesResponse>("tenants/search", request);
}

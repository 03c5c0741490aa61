/*
 * Posts organisation search criteria to the Tenants client.
 */
using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Models.ApiTenants.Organisations.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Organisations;

/// <summary>
/// Paged organisation search through the Tenants API.
/// </summary>
public class SearchOrganisationService(IHttpClientFactory httpClientFactory) : ISearchOrganisationService
{
    /// <summary>
    /// Paging, sort and filters all travel in the body; no organisation id is passed.
    /// </summary>
    public Task<HttpBackendApiResult<SearchOrganisationsPaginesResponse>> SearchOrganisation(SearchOrganisationsPaginesRequest request)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Tenants))
            .DoPostAsync<SearchOrganisationsPaginesResponse>("organisations/search", request);
}

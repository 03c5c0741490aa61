/*
 * Posts user search criteria to the utilisateurs/search route of the Tenants client.
 */
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Tenants;

/// <summary>
/// Paged user search through the Tenants API.
/// </summary>
public class SearchUsersService(IHttpClientFactory httpClientFactory) : ISearchUsersService
{
    /// <summary>
    /// No organisation id is passed; paging and filters travel in the body.
    /// </summary>
    public Task<HttpBackendApiResult<SearchUsersPaginesResponse>> SearchUsers(SearchUsersPaginesRequest request)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Tenants))
            .DoPostAsync<SearchUsersPaginesResponse>("utilisateurs/search", request);
}

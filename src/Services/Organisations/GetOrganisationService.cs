/*
 * Reads one organisation from the Tenants client by its id.
 */
using Cirrus.Core.Models.ApiTenants.Organisations.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Organisations;

/// <summary>
/// Reads one organisation through the Tenants API.
/// </summary>
public class GetOrganisationService(IHttpClientFactory httpClientFactory) : IGetOrganisationService
{
    /// <summary>
    /// The same id serves both in the path and as the organisation argument.
    /// </summary>
    public Task<HttpBackendApiResult<OrganisationLireResponse>> GetOrganisation(Guid organisationId)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Tenants))
            .DoGetAsync<OrganisationLireResponse>($"organisations/{organisationId}", organisationId.ToString());
}

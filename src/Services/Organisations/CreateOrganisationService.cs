/*
 * Posts a new organisation to the Tenants client.
 */
using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Models.ApiTenants.Organisations.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Organisations;

/// <summary>
/// Creates an organisation through the Tenants API.
/// </summary>
public class CreateOrganisationService(IHttpClientFactory httpClientFactory) : ICreateOrganisationService
{
    /// <summary>
    /// No organisation id is passed, since the organisation does not exist yet; the owner is named
    /// in the request.
    /// </summary>
    public Task<HttpBackendApiResult<OrganisationCreationResponse>> CreateOrganisation(OrganisationCreationRequest request)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Tenants))
            .DoPostAsync<OrganisationCreationResponse>("organisations", request);
}

/*
 * Sends a changed tenant address with PUT to the Tenants client.
 */
using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.core.Models.ApiTenants.Tenants.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Tenants;

/// <summary>
/// Changes a tenant address through the Tenants API.
/// </summary>
public class ModifierTenantAdresseService(IHttpClientFactory httpClientFactory) : IModifierTenantAdresseService
{
    /// <summary>
    /// Unlike the address creation call, the organisation id here is passed as a Guid, to
    /// DoPutAsync.
    /// </summary>
    public Task<HttpBackendApiResult<TenantModificationAdresseResponse>> ModifierTenantAdresse(TenantModificationAdresseRequest model)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Tenants))
            .DoPutAsync<TenantModificationAdresseResponse>("tenants/adresses", model, model.OrganisationId);
}

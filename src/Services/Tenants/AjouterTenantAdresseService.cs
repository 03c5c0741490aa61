/*
 * Posts a new address for a tenant to the Tenants client.
 */
using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.core.Models.ApiTenants.Tenants.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Tenants;

/// <summary>
/// Adds an address to a tenant through the Tenants API.
/// </summary>
public class AjouterTenantAdresseService(IHttpClientFactory httpClientFactory) : IAjouterTenantAdresseService
{
    /// <summary>
    /// The model's OrganisationId goes along as a string; the tenant itself is identified inside
    /// the model.
    /// </summary>
    public Task<HttpBackendApiResult<TenantCreationAdresseResponse>> AjouterTenantAdresse(TenantCreationAdresseRequest model)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Tenants))
            .DoPostAsync<TenantCreationAdresseResponse>("tenants/adresses", model, model.OrganisationId.ToString());
}

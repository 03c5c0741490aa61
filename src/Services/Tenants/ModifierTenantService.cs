/*
 * Sends a tenant change to the tenants route of the Tenants client, with either PUT or PATCH on
 * the same model.
 */
using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.core.Models.ApiTenants.Tenants.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Tenants;

/// <summary>
/// Changes a tenant, or only its name, through the Tenants API.
/// </summary>
public class ModifierTenantService(IHttpClientFactory httpClientFactory) : IModifierTenantService
{
    /// <summary>
    /// With PUT, the whole model is sent.
    /// </summary>
    public Task<HttpBackendApiResult<TenantModificationResponse>> ModifierTenant(TenantModificationRequest model)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Tenants))
            .DoPutAsync<TenantModificationResponse>("tenants", model, model.OrganisationId);

    /// <summary>
    /// Same route, model and organisation argument as ModifierTenant; only the HTTP verb differs,
    /// so which fields are applied is decided by the back end's PATCH handling.
    /// </summary>
    public Task<HttpBackendApiResult<TenantModificationResponse>> ModifierTenantBase(TenantModificationRequest model)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Tenants))
            .DoPatchAsync<TenantModificationResponse>("tenants", model, model.OrganisationId);
}

using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.core.Models.ApiTenants.Tenants.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Tenants;

/// <summary>
/// Creates a tenant in its organisation through the Tenants API.
/// </summary>
public class CreerTenantService(IHttpClientFactory httpClientFactory) : ICreerTenantService
{
    public Task<HttpBackendApiResult<TenantCreationResponse>> CreerTenant(TenantCreationRequest model)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Tenants))
            .DoPostAsync<TenantCreationResponse>("tenants", model, model.OrganisationId.ToString());
}

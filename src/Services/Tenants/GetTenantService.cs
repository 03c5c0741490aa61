using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.core.Models.ApiTenants.Tenants.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Tenants;

/// <summary>
/// Reads a tenant of an organisation through the Tenants API.
/// </summary>
public class GetTenantService(IHttpClientFactory httpClientFactory) : IGetTenantService
{
    public Task<HttpBackendApiResult<TenantLireResponse>> GetTenant(Guid organisationId, Guid tenantId)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Tenants))
            .DoGetAsync<TenantLireResponse>($"tenants/{tenantId}", organisationId.ToString());
}

using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.core.Models.ApiTenants.Tenants.Responses;

namespace Cirrus.Core.Services.Tenants;

/// <summary>
/// Tenant creation.
/// </summary>
public interface ICreerTenantService
{
    /// <summary>
    /// Creer un nouveau tenant
    /// </summary>
    /// <param name="model">Parametres d'entrée</param>
    /// <returns>Tenant </returns>
    Task<HttpBackendApiResult<TenantCreationResponse>> CreerTenant(TenantCreationRequest model);
}

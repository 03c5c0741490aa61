using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.core.Models.ApiTenants.Tenants.Responses;

namespace Cirrus.Core.Services.Tenants;

/// <summary>
/// Both methods take the same request. ModifierTenantBase is documented as a name-only change.
/// </summary>
public interface IModifierTenantService
{
    /// <summary>
    /// Modifier un tenant
    /// </summary>
    /// <param name="model">Parametres d'entrée</param>
    Task<HttpBackendApiResult<TenantModificationResponse>> ModifierTenant(TenantModificationRequest model);

    /// <summary>
    /// Modifier le nom d'un tenant
    /// </summary>
    /// <param name="model">Parametres d'entrée</param>
    Task<HttpBackendApiResult<TenantModificationResponse>> ModifierTenantBase(TenantModificationRequest model);
}

using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.core.Models.ApiTenants.Tenants.Responses;

namespace Cirrus.Core.Services.Tenants;

/// <summary>
/// Changes an existing tenant address.
/// </summary>
public interface IModifierTenantAdresseService
{
    /// <summary>
    /// Modifier l'adresse d'un tenant
    /// </summary>
    /// <param name="model">Parametres d'entrée</param>
    Task<HttpBackendApiResult<TenantModificationAdresseResponse>> ModifierTenantAdresse(
        TenantModificationAdresseRequest model);
}

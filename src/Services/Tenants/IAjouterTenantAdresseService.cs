using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.core.Models.ApiTenants.Tenants.Responses;

namespace Cirrus.Core.Services.Tenants;

/// <summary>
/// Adds an address to a tenant.
/// </summary>
public interface IAjouterTenantAdresseService
{
    /// <summary>
    /// Ajouter une adresse à un tenant
    /// </summary>
    /// <param name="model">Parametres d'entrée</param>
    Task<HttpBackendApiResult<TenantCreationAdresseResponse>> AjouterTenantAdresse(
        TenantCreationAdresseRequest model);
}

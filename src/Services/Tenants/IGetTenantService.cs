using Cirrus.core.Models.ApiTenants.Tenants.Responses;

namespace Cirrus.Core.Services.Tenants;

/// <summary>
/// Reads a tenant, scoped by its organisation.
/// </summary>
public interface IGetTenantService
{
    /// <summary>
    /// Obtenir les détails d'un tenant
    /// </summary>
    /// <returns>
    /// L'enveloppe reponse de l'API avec le détail du tenant,
    /// L'enveloppe reponse de l'API vide
    /// </returns>
    Task<HttpBackendApiResult<TenantLireResponse>> GetTenant(Guid organisationId, Guid tenantId);
}

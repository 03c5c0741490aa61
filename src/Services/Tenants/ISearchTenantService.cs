using Cirrus.Core.Models.ApiTenants.Tenants.Requests;
using Cirrus.Core.Models.ApiTenants.Tenants.Responses;

namespace Cirrus.Core.Services.Tenants;

/// <summary>
/// Paged tenant search.
/// </summary>
public interface ISearchTenantService
{
    /// <summary>
    /// Recherche les tenants selon les critères de pagination et retourne les résultats paginés.
    /// </summary>
    Task<HttpBackendApiResult<SearchTenantsPaginesResponse>> SearchTenant(SearchTenantsPaginesRequest request);
}

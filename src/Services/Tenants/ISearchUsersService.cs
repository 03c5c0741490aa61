using Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses;

namespace Cirrus.Core.Services.Tenants;

/// <summary>
/// Paged user search.
/// </summary>
public interface ISearchUsersService
{
    /// <summary>
    /// Recherche les utilisateurs selon les critères de pagination et retourne les résultats paginés.
    /// </summary>
    Task<HttpBackendApiResult<SearchUsersPaginesResponse>> SearchUsers(
        SearchUsersPaginesRequest request);
}

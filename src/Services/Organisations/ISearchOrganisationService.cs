using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Models.ApiTenants.Organisations.Responses;

namespace Cirrus.Core.Services.Organisations;

/// <summary>
/// Paged organisation search.
/// </summary>
public interface ISearchOrganisationService
{
    /// <summary>
    /// Recherche les organisations selon les critères de pagination et retourne les résultats paginés.
    /// </summary>
    Task<HttpBackendApiResult<SearchOrganisationsPaginesResponse>> SearchOrganisation(
        SearchOrganisationsPaginesRequest request);
}

using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Models.ApiTenants.Organisations.Responses;

namespace Cirrus.Core.Services.Organisations;

/// <summary>
/// Organisation creation as described on OrganisationCreationRequest.
/// </summary>
public interface ICreateOrganisationService
{
    /// <summary>
    /// Creer une nouvelle organisation
    /// </summary>
    /// <param name="request">Parametres d'entrée</param>
    /// <returns>organisation </returns>
    Task<HttpBackendApiResult<OrganisationCreationResponse>> CreateOrganisation(
        OrganisationCreationRequest request);
}

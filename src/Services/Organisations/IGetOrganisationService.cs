using Cirrus.Core.Models.ApiTenants.Organisations.Responses;

namespace Cirrus.Core.Services.Organisations;

/// <summary>
/// Read access to a single organisation.
/// </summary>
public interface IGetOrganisationService
{
    /// <summary>
    /// Obtenir les détails d'une organisation
    /// </summary>
    /// <returns>
    /// L'enveloppe reponse de l'API avec le détail de l'organisation,
    /// L'enveloppe reponse de l'API vide
    /// </returns>
    Task<HttpBackendApiResult<OrganisationLireResponse>> GetOrganisation(Guid organisationId);
}

using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Models.ApiTenants.Organisations.Responses;

namespace Cirrus.Core.Services.Organisations;

/// <summary>
/// Updates an organisation and transfers its ownership.
/// </summary>
public interface IUpdateOrganisationService
{
    /// <summary>
    /// Modifier une organisation
    /// </summary>
    /// <returns>
    /// L'enveloppe reponse de l'API avec le détail de l'organisation,
    /// L'enveloppe reponse de l'API vide
    /// </returns>
    Task<HttpBackendApiResult<OrganisationModificationResponse>> UpdateOrganisation(
        OrganisationModificationRequest request);

    /// <summary>
    /// Attribue le role propriétaire à un utilisateur de l'organisation
    /// </summary>
    /// <returns>
    /// L'enveloppe reponse de l'API avec le détail de l'organisation,
    /// L'enveloppe reponse de l'API vide
    /// </returns>
    Task<HttpBackendApiResult<OrganisationChangementProprietaireResponse>> UpdateProprietaireOrganisation(
        Guid organisationId,
        Guid proprietaireId);
}

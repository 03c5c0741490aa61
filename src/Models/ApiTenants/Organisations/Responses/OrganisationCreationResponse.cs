namespace Cirrus.Core.Models.ApiTenants.Organisations.Responses;

/// <summary>
/// Représent la requête de renvoie de la reponse lors d'une création d'une nouvelle organisation par un utilisateur non authentifié
/// </summary>
public class OrganisationCreationResponse : BackendApiResponseBaseViewModel
{
    /// <summary>
    /// Creation result with no payload beyond the base envelope fields.
    /// </summary>
    public OrganisationCreationResponse()
    {
    }
}

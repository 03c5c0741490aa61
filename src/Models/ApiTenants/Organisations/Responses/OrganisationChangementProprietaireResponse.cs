using Cirrus.Core.Models.ApiTenants.Organisations.ViewModels;

namespace Cirrus.Core.Models.ApiTenants.Organisations.Responses;

/// <summary>
/// Représent la reponse d'ajout du role proprietaire à un utilisateur
/// </summary>
public class OrganisationChangementProprietaireResponse : BackendApiResponseBaseViewModel
{
    /// <summary>
    /// The parameterless constructor is kept so the response can be deserialized.
    /// </summary>
    public OrganisationChangementProprietaireResponse()
    {
    }

    /// <summary>
    /// The organisation as it stands after the owner change.
    /// </summary>
    public OrganisationViewModel Organisation { get; set; }
}

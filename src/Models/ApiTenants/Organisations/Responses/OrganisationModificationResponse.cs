using Cirrus.Core.Models.ApiTenants.Organisations.ViewModels;

namespace Cirrus.Core.Models.ApiTenants.Organisations.Responses;

/// <summary>
/// Requête de réponse à la modification d'une organisation
/// </summary>
public class OrganisationModificationResponse : BackendApiResponseBaseViewModel
{
    /// <summary>
    /// The parameterless constructor is kept so the response can be deserialized.
    /// </summary>
    public OrganisationModificationResponse()
    {
    }

    /// <summary>
    /// The organisation as it stands after the update is applied.
    /// </summary>
    public OrganisationViewModel Organisation { get; set; }
}

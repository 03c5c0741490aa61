using Cirrus.Core.Models.ApiTenants.Organisations.ViewModels;

namespace Cirrus.Core.Models.ApiTenants.Organisations.Responses;

/// <summary>
/// Représent la reponse detaillé d'une organisation
/// </summary>
public class OrganisationLireResponse : BackendApiResponseBaseViewModel
{
    /// <summary>
    /// The parameterless constructor is kept so the response can be deserialized.
    /// </summary>
    public OrganisationLireResponse()
    {
    }

    /// <summary>
    /// The full organisation, including its owner and tenants.
    /// </summary>
    public OrganisationViewModel Organisation { get; set; }
}

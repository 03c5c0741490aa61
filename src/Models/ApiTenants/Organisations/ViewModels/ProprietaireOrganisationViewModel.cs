namespace Cirrus.Core.Models.ApiTenants.Organisations.ViewModels;

/// <summary>
/// Représente les informations du propriétaire de l'organisation
/// </summary>
public class ProprietaireOrganisationViewModel
{
    /// <summary>
    /// Id utilisateur du propriétaire de l'organisation
    /// </summary>
    public Guid UserId { get; set; }

    /// <summary>
    /// Contact details of the owner identified by UserId. They may be null when the owner profile
    /// is not loaded.
    /// </summary>
    public string? ProprietaireEmail { get; set; }

    public string? ProprietaireNom { get; set; }

    public string? ProprietairePrenom { get; set; }
}

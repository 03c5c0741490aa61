using Cirrus.Core.Models.ApiTenants.Tenants.ViewModels;
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiTenants.Organisations.ViewModels;

/// <summary>
/// La représentation d'une organisation
/// </summary>
public class OrganisationViewModel
{
    /// <summary>
    /// Id de l'organisation
    /// </summary>
    public Guid EntityId { get; set; }

    /// <summary>
    /// Propriétaire
    /// </summary>
    public ProprietaireOrganisationViewModel? Proprietaire { get; set; }

    /// <summary>
    /// Nom de l'organisation
    /// </summary>
    [Display(Name = "Nom de l'organisation")]
    [Required(AllowEmptyStrings = false, ErrorMessage = "{0}  doit être renseigné")]
    public string? Nom { get; set; }

    /// <summary>
    /// Acronyme de l'organisation
    /// </summary>
    public string? Acronyme { get; set; }

    /// <summary>
    /// Date de création UTC de l'organisation
    /// </summary>
    public DateTime CreatedAtUtc { get; set; } = System.DateTime.UtcNow;

    /// <summary>
    /// Liste des différents tenants associées à l'organisation
    /// </summary>
    public List<TenantViewModel> Tenants { get; set; } = new();
}

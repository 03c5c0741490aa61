using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiTenants.Organisations.Requests;

/// <summary>
/// Requète de modification d'une organisation
/// </summary>
public class OrganisationModificationRequest
{
    /// <summary>
    /// Id de l'organisation
    /// </summary>
    [Display(Name = "Id de l'organisation")]
    public Guid EntityId { get; set; }

    /// <summary>
    /// Nom de l'organisation
    /// </summary>
    [Display(Name = "Nom de l'organisation")]
    [Required(AllowEmptyStrings = false, ErrorMessage = "{0} is required")]
    public string? Nom { get; set; }

    /// <summary>
    /// Acronyme de l'organisation
    /// </summary>
    [Display(Name = "Acronyme de l'organisation")]
    [Required(AllowEmptyStrings = false, ErrorMessage = "{0} is required")]
    public string? Acronyme { get; set; }
}

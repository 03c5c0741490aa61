using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiTenants.Organisations.Requests;

/// <summary>
/// Requète permettant la création d'une nouvelle organisation par un utilisateur non authentifié
/// </summary>
public class OrganisationCreationRequest
{
    /// <summary>
    /// Message text shown when no owner is supplied. It is carried with the request, not validated.
    /// </summary>
    public string? MsgProprietaireObligatoire { get; set; }

    /// <summary>
    /// Owner to attach to the new organisation. It carries no Required attribute, so Guid.Empty
    /// passes validation here.
    /// </summary>
    public Guid ProprietaireId { get; set; }

    /// <summary>
    /// Nom de l'organisation
    /// </summary>
    [Display(Name = "Nom de l'organisation")]
    [Required(AllowEmptyStrings = false, ErrorMessage = "{0}  doit être renseigné")]
    public string? Nom { get; set; }

    /// <summary>
    /// Acronyme de l'organisation
    /// </summary>
    [Display(Name = "Acronyme de l'organisation")]
    [Required(AllowEmptyStrings = false, ErrorMessage = "{0} doit être renseigné")]
    public string? Acronyme { get; set; }
}

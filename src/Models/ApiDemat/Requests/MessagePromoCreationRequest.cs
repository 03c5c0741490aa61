using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiDemat.Requests;

/// <summary>
/// New promotional message for one tenant of an organisation. Only Message is required.
/// </summary>
public class MessagePromoCreationRequest
{
    /// <summary>
    /// No Required attribute here, so Guid.Empty passes validation.
    /// </summary>
    public Guid OrganisationId { get; set; }
    public Guid TenantId { get; set; }

    /// <summary>
    /// Date de démmarrage de la campagne
    /// </summary>
    [Display(Name = "Date de démmarrage du message promotionnel")]
    public DateTime DateDebut { get; set; }

    /// <summary>
    /// Date de fin de la campagne
    /// </summary>
    [Display(Name = "Date de fin du message promotionnel")]
    public DateTime DateFin { get; set; }

    /// <summary>
    /// Description de la promotion
    /// </summary>
    [Display(Name = "Message promotionnel")]
    [Required(AllowEmptyStrings = false, ErrorMessage = "{0}  doit être renseigné")]
    public string? Message { get; set; }
}

using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiDemat.Requests;

/// <summary>
/// Update of an existing promotional message. EntityId selects the message to change.
/// </summary>
public class MessagePromoModificationRequest
{
    public Guid OrganisationId { get; set; }
    /// <summary>
    /// No Required attribute here, so Guid.Empty passes validation.
    /// </summary>
    public Guid EntityId { get; set; }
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
    public string Message { get; set; }
}

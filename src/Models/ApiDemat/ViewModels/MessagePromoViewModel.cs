namespace Cirrus.Core.Models.ApiDemat.ViewModels;

/// <summary>
/// Message promotionnels associé à un tenant
/// </summary>
public class MessagePromoViewModel
{
    /// <summary>
    /// Identifies the message. EntityId is the value to send back in
    /// MessagePromoModificationRequest.
    /// </summary>
    public Guid EntityId { get; set; }
    public Guid TenantId { get; set; }
    public Guid OrganisationId { get; set; }

    /// <summary>
    /// Date de démmarrage de la campagne
    /// </summary>
    public DateTime DateDebut { get; set; }

    /// <summary>
    /// Date de fin de la campagne
    /// </summary>
    public DateTime DateFin { get; set; }

    /// <summary>
    /// Message du campagne promotionnelle
    /// </summary>
    public string? Message { get; set; }

    /// <summary>
    /// Creation time recorded in UTC.
    /// </summary>
    public DateTime CreatedAtUtc { get; set; }
}

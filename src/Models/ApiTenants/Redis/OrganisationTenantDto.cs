namespace Cirrus.Core.Models.ApiTenants.Redis;

/// <summary>
/// La vue de transfert d'objet de l'organisation
/// </summary>
public class OrganisationTenantDto
{
    /// <summary>
    /// Identifiant unique de l'organisation
    /// </summary>
    public Guid OrganisationId { get; set; }

    /// <summary>
    /// Nom de l'organisation
    /// </summary>
    public string OrganisationNom { get; set; }

    /// <summary>
    /// Identifiant unique du tenant
    /// </summary>
    public Guid TenantId { get; set; }

    /// <summary>
    /// Nom du tenant
    /// </summary>
    public string TenantNom { get; set; }

    /// <summary>
    /// Type du tenant
    /// </summary>
    public int TenantTypeId { get; set; }
    /// <summary>
    /// Display name that goes with TenantTypeId. Both are carried together so that readers of the
    /// cached entry need no lookup.
    /// </summary>
    public string TenantTypeNom { get; set; }
}

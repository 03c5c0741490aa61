namespace Cirrus.Core.Models.ApiTenants.Organisations.Responses;

/// <summary>
/// Summary row returned by the paged organisation search. NbTenant is a count, not a list of
/// tenants.
/// </summary>
public class OrganisationInfoViewModel
{
    /// <summary>
    /// Identifiant de 'organisation.
    /// </summary>
    public Guid OrganisationId { get; set; }

    /// <summary>
    /// Nom de l'organisation
    /// </summary>
    public string? OrganisationName { get; set; }

    /// <summary>
    /// Ancronyme de l'organisation
    /// </summary>
    public string? OrganisationAcronyme { get; set; }

    /// <summary>
    /// Date de creation de l'organisation
    /// </summary>
    public DateTime DateCreationUtc { get; set; }

    /// <summary>
    /// Nbre de tenants associés à l'organisation
    /// </summary>
    public int NbTenant { get; set; }
}

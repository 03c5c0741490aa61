using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiTenants.Organisations.Requests;

/// <summary>
/// Représent la requête pemrettant d'assigner le rôle de propriétaire d'une organisation à un utilisateur
/// </summary>
public class OrganisationChangementProprietaireRequest
{
    /// <summary>
    /// L;Identifiant de l'utilisateur propriétaire de l'organisation
    /// </summary>
    [Display(Name = "Id du propriétaire")]
    [Required(AllowEmptyStrings = false, ErrorMessage = "{0} is required")]
    public Guid? ProprietaireId { get; set; }

    /// <summary>
    /// L'identifiant de l'organisation
    /// </summary>
    [Display(Name = "Id de l'organisation")]
    public Guid EntityId { get; set; }
}

using Cirrus.Core.Models.ApiTenants.Tenants.ViewModels;
using Cross.Types.ViewModels;
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiTenants.Tenants.Requests;

/// <summary>
/// Update payload for a tenant. Only Nom is required, so a null or empty store name fails
/// validation before any call is made.
/// </summary>
public class TenantModificationRequest
{
    /// <summary>
    /// Nom de magasin
    /// </summary>
    [Display(Name = "Nom du magasin")]
    [Required(AllowEmptyStrings = false, ErrorMessage = "{0} is required")]
    public string? Nom { get; set; }

    /// <summary>
    /// Acronyme de magasin (3 ou 4 charactères)
    /// </summary>
    [Display(Name = "Acronyme du magasin")]
    public string? Acronym { get; set; }

    /// <summary>
    /// Nouveau niveau de dématérialisation
    /// </summary>
    public int NiveauDemat { get; set; }

    /// <summary>
    /// Organisation gestionnaire du tenant...
    /// </summary>
    public Guid OrganisationId { get; set; }

    /// <summary>
    /// Identifiant unique du tenant à modifier
    /// </summary>
    public Guid EntityId { get; set; }

    /// <summary>
    /// Raison sociale associée au tenant
    /// </summary>
    public string? RaisonSociale { get; set; }

    /// <summary>
    /// Numéro de fax associé au tenant
    /// </summary>
    public TelephoneViewModel? Fax { get; set; }

    /// <summary>
    /// Email associée au tenant
    /// </summary>
    [EmailAddress(ErrorMessage = "L'adrresse email n'est pas valide")]
    public string? Mail { get; set; }

    /// <summary>
    /// Liste des adresses à associer au tenant
    /// </summary>
    public List<AdresseViewModel> Adresses { get; set; } = new();

    /// <summary>
    /// Informations juridiques associées au tenant
    /// </summary>
    public TenantJuridiqueViewModel? InformationsJuridiques { get; set; }

    /// <summary>
    /// Informations bancaires associées au tenant
    /// </summary>
    public TenantBanqueViewModel? InformationsBancaires { get; set; }
}

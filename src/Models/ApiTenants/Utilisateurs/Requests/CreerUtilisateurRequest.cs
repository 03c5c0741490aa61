/*
 * User creation payload: last and first name and email are required and non-empty, and email must
 * also pass the email-format check.
 */
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;

public class CreerUtilisateurRequest
{
    [Required(AllowEmptyStrings = false, ErrorMessage = "{0} est requis")]
    public string Nom { get; set; }

    [Required(AllowEmptyStrings = false, ErrorMessage = "{0} est requis")]
    public string Prenom { get; set; }

    [Required(AllowEmptyStrings = false, ErrorMessage = "{0} est requis")]
    [EmailAddress(ErrorMessage = "{0} n'est une adresse email")]
    public string Email { get; set; }

    /// <summary>
    /// New users are active unless the caller sets false; Role has no validation and may be null.
    /// </summary>
    public bool EstActif { get; set; } = true;

    public string Role { get; set; }
}

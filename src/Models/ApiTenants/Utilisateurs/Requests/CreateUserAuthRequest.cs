/*
 * Request that registers a user for authentication from an API key, email, last name and first
 * name, all required and non-empty.
 */
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;

public class CreateUserAuthRequest
{
    [Required]
    public string ApiKey { get; set; }
    [Required]
    public string Email { get; set; }
    [Required]
    public string Nom { get; set; }
    [Required]
    public string Prenom { get; set; }
}

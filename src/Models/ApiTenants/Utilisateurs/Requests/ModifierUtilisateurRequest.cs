/*
 * User update payload keyed by UserId, with no validation attributes; EstActif defaults to true.
 */
using System;

namespace Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;

public class ModifierUtilisateurRequest
{
    public Guid UserId { get; set; }
    public string Nom { get; set; }
    public string Prenom { get; set; }
    public string Email { get; set; }
    public bool EstActif { get; set; } = true;
    public string Role { get; set; }
}

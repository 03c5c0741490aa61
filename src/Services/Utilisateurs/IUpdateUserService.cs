using Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses;

namespace Cirrus.Core.Services.Utilisateurs;

/// <summary>
/// Updates user details.
/// </summary>
public interface IUpdateUserService
{
    /// <summary>
    /// MOdifier les détails d'un utilisateur
    /// </summary>
    /// <returns>
    /// L'enveloppe reponse de l'API avec le détail de l'user,
    /// L'enveloppe reponse de l'API vide
    /// </returns>
    Task<HttpBackendApiResult<ModifierUtilisateurResponse>> UpdateUser(
        ModifierUtilisateurRequest request);
}

/*
 * Contract for loading user profiles and for granting or revoking a user's access to a tenant of
 * an organisation.
 */
using Cirrus.Core.Models.ApiTenants.Utilisateurs.ViewModels;

namespace Cirrus.Core.Services.Utilisateurs;

public interface IGetUserContextService
{
    /// <summary>
    /// Obtenir le profil de l'utilisateur
    /// </summary>
    Task<UtilisateurViewModel> GetUserContext();

    /// <summary>
    /// Unlike GetUserContext, these calls wrap the profile in an HttpBackendApiResult envelope, and
    /// the grant and revoke calls also return a UtilisateurViewModel.
    /// </summary>
    Task<HttpBackendApiResult<UtilisateurViewModel>> GetUserContextWithEnvelope();
    Task<HttpBackendApiResult<UtilisateurViewModel>> LoadUserProfileWithEnvelope(Guid userId);
    Task<HttpBackendApiResult<UtilisateurViewModel>> GrantAccessToTenant(Guid userId, Guid organisationId, Guid tenantId);
    Task<HttpBackendApiResult<UtilisateurViewModel>> RevokeAccessToTenant(Guid userId, Guid organisationId, Guid tenantId);
}

/*
 * Wraps the utilisateurs routes of the Tenants client: reading the signed-in user or another user,
 * and granting or revoking one tenant. Each method gets a fresh client from the factory, so the
 * caller's bearer token decides which user moi returns.
 */
using Cirrus.Core.Models.ApiTenants.Utilisateurs.ViewModels;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Utilisateurs;

/// <summary>
/// Reads user profiles and grants or revokes tenant access through the Tenants API.
/// </summary>
public class GetUserContextService(IHttpClientFactory httpClientFactory) : IGetUserContextService
{
    /// <summary>
    /// Every method here uses the Tenants client.
    /// </summary>
    private HttpClient Client() => httpClientFactory.CreateClient(nameof(ClaimApiService.Tenants));

    /// <summary>
    /// Drops the envelope, so on failure the caller gets data, with no error to inspect.
    /// </summary>
    public async Task<UtilisateurViewModel> GetUserContext()
        => (await GetUserContextWithEnvelope()).data;

    /// <summary>
    /// Returns the user the request's token identifies, through the moi path.
    /// </summary>
    public Task<HttpBackendApiResult<UtilisateurViewModel>> GetUserContextWithEnvelope()
        => Client().DoGetAsync<UtilisateurViewModel>("utilisateurs/moi");

    public Task<HttpBackendApiResult<UtilisateurViewModel>> LoadUserProfileWithEnvelope(Guid userId)
        => Client().DoGetAsync<UtilisateurViewModel>($"utilisateurs/{userId}");

    /// <summary>
    /// No body is sent; the user and tenant are in the path and the organisation is passed as a
    /// string.
    /// </summary>
    public Task<HttpBackendApiResult<UtilisateurViewModel>> GrantAccessToTenant(Guid userId, Guid organisationId, Guid tenantId)
        => Client().DoPostAsync<UtilisateurViewModel>($"utilisateurs/{userId}/tenants/{tenantId}/grant", null, organisationId.ToString());

    /// <summary>
    /// Mirrors GrantAccessToTenant, ending the path in revoke.
    /// </summary>
    public Task<HttpBackendApiResult<UtilisateurViewModel>> RevokeAccessToTenant(Guid userId, Guid organisationId, Guid tenantId)
        => Client().DoPostAsync<UtilisateurViewModel>($"utilisateurs/{userId}/tenants/{tenantId}/revoke", null, organisationId.ToString());
}

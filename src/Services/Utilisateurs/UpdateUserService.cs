/*
 * Sends a changed user with PUT to the Tenants client.
 */
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Utilisateurs;

/// <summary>
/// Updates a user through the Tenants API.
/// </summary>
public class UpdateUserService(IHttpClientFactory httpClientFactory) : IUpdateUserService
{
    /// <summary>
    /// No organisation id is passed; the user is identified by the request body.
    /// </summary>
    public Task<HttpBackendApiResult<ModifierUtilisateurResponse>> UpdateUser(ModifierUtilisateurRequest request)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Tenants))
            .DoPutAsync<ModifierUtilisateurResponse>("utilisateurs", request);
}

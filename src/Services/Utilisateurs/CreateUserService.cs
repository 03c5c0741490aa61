/*
 * Posts a new user to the Tenants client.
 */
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.Utilisateurs;

/// <summary>
/// Creates a user through the Tenants API.
/// </summary>
public class CreateUserService(IHttpClientFactory httpClientFactory) : ICreateUserService
{
    /// <summary>
    /// No organisation id is passed; the example calls this before any organisation exists.
    /// </summary>
    public Task<HttpBackendApiResult<CreerUtilisateurResponse>> CreateUser(CreerUtilisateurRequest request)
        => httpClientFactory.CreateClient(nameof(ClaimApiService.Tenants))
            .DoPostAsync<CreerUtilisateurResponse>("utilisateurs", request);
}

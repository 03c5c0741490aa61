/*
 * Contract that creates a user and returns the backend envelope holding the creation response.
 */
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses;

namespace Cirrus.Core.Services.Utilisateurs;

public interface ICreateUserService
{
    Task<HttpBackendApiResult<CreerUtilisateurResponse>> CreateUser(
        CreerUtilisateurRequest request);
}

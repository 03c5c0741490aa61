/*
 * Contract for reading and changing user claims on the backend APIs named in ClaimApiService. Each
 * single-API call selects its target with a ClaimApiService value and returns an
 * HttpBackendApiResult envelope, while the GetAll calls take no service argument and return
 * aggregate types directly.
 */
using Cirrus.Core.Models.ClaimsManagement.Responses;

namespace Cirrus.Core.Services.ClaimsManagement;

/// <summary>
/// Each member has an explicit number, so reordering the members does not change their values.
/// </summary>
public enum ClaimApiService
{
    Article = 0,
    Tenants = 1,
    Dematerialisation = 2,
    Fichiers = 3,
}

public interface IClaimsManagementService
{
    Task<HttpBackendApiResult<UserClaimResponse>> GetUserClaims(ClaimApiService service, Guid organisationId, Guid tenantId, Guid userId);

    Task<HttpBackendApiResult<ClaimActionResponseModel>> AddClaimToUser(
        ClaimApiService service,
        Guid organisationId,
        Models.ClaimsManagement.Requests.ClaimActionRequestModel request);

    Task<HttpBackendApiResult<ClaimActionResponseModel>> RemoveClaimToUser(
        ClaimApiService service,
        Guid organisationId,
        Models.ClaimsManagement.Requests.ClaimActionRequestModel request);

    Task<HttpBackendApiResult<ApiClaimsDefinitionResponse>> GetApiDefinition(ClaimApiService service);
    Task<ApiClaimsDefinitionResponseAggregate> GetAllApiDefinitions();
    Task<UserClaimsDefinitionResponseAggregate> GetAllUserClaims(Guid organisationId, Guid tenantId, Guid userId);
}

/*
 * Reaches the claims endpoints of whichever back end the caller picks through ClaimApiService. It
 * also offers aggregates that query several back ends one after another. Each call asks the
 * factory for a fresh client with that name, and the per-organisation calls pass the organisation
 * id as a string.
 */
using Cirrus.Core.Models.ClaimsManagement.Requests;
using Cirrus.Core.Models.ClaimsManagement.Responses;

namespace Cirrus.Core.Services.ClaimsManagement;

/// <summary>
/// Reads and changes claims on the API that each call names, through the client of that name.
/// </summary>
public class ClaimsManagementService(IHttpClientFactory httpClientFactory) : IClaimsManagementService
{
    /// <summary>
    /// The enum name must match a client name registered by AddBackendApiServices.
    /// </summary>
    private HttpClient Client(ClaimApiService service) => httpClientFactory.CreateClient(service.ToString());

    /// <summary>
    /// The Guids go into the path in their default lowercase, hyphenated form.
    /// </summary>
    public Task<HttpBackendApiResult<UserClaimResponse>> GetUserClaims(ClaimApiService service, Guid organisationId, Guid tenantId, Guid userId)
        => Client(service).DoGetAsync<UserClaimResponse>($"claims/{tenantId}/{userId}", organisationId.ToString());

    public Task<HttpBackendApiResult<ClaimActionResponseModel>> AddClaimToUser(ClaimApiService service, Guid organisationId, ClaimActionRequestModel request)
        => Client(service).DoPostAsync<ClaimActionResponseModel>("claims/add", request, organisationId.ToString());

    public Task<HttpBackendApiResult<ClaimActionResponseModel>> RemoveClaimToUser(ClaimApiService service, Guid organisationId, ClaimActionRequestModel request)
        => Client(service).DoPostAsync<ClaimActionResponseModel>("claims/remove", request, organisationId.ToString());

    public Task<HttpBackendApiResult<ApiClaimsDefinitionResponse>> GetApiDefinition(ClaimApiService service)
        => Client(service).DoGetAsync<ApiClaimsDefinitionResponse>("claims/definition");

    /// <summary>
    /// The two requests are awaited in turn, not concurrently, and Fichiers is not queried here.
    /// </summary>
    public async Task<ApiClaimsDefinitionResponseAggregate> GetAllApiDefinitions() => new()
    {
        Tenants = await GetApiDefinition(ClaimApiService.Tenants),
        Demat = await GetApiDefinition(ClaimApiService.Dematerialisation),
    };

    /// <summary>
    /// Three sequential calls, where the Fichiers result is stored in StaticFiles.
    /// </summary>
    public async Task<UserClaimsDefinitionResponseAggregate> GetAllUserClaims(Guid organisationId, Guid tenantId, Guid userId) => new()
    {
        Tenants = await GetUserClaims(ClaimApiService.Tenants, organisationId, tenantId, userId),
        Demat = await GetUserClaims(ClaimApiService.Dematerialisation, organisationId, tenantId, userId),
        StaticFiles = await GetUserClaims(ClaimApiService.Fichiers, organisationId, tenantId, userId),
    };
}

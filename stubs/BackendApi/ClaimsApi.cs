using Cirrus.Core.Models.ClaimsManagement.Requests;
using Cirrus.Core.Models.ClaimsManagement.Responses;

namespace BackendApi;

/// <summary>
/// Stand-in for the claims routes that every API serves, given the API's name.
/// </summary>
public static class ClaimsApi
{
    public static void Map(RouteGroupBuilder api, string name)
    {
        api.MapGet("claims/definition", (BackendStore store) => Envelope.Ok(store.Definitions[name]));

        api.MapGet("claims/{tenantId}/{userId}", (string tenantId, string userId, BackendStore store) =>
            Envelope.Ok(UserClaims(store, name, tenantId, userId)));

        api.MapPost("claims/{action:regex(^(add|remove)$)}", (string action, ClaimActionRequestModel request, BackendStore store) =>
        {
            var definition = store.Definitions[name];
            if (request.ConfigurationName != definition.ConfigurationName)
                return Envelope.Fail($"La configuration {request.ConfigurationName} n'est pas celle de l'API {name}.");
            var claim = definition.ApiClaims.FirstOrDefault(c => c.Name == request.ClaimName && c.Value == request.ClaimValue);
            if (claim == null)
                return Envelope.Fail($"Le claim {request.ClaimName} n'est pas défini par l'API {name}.");

            var claims = store.ClaimsDe(name, request.TenantId, request.UserId);
            var held = claims.FirstOrDefault(c => c.Name == claim.Name && c.Value == claim.Value);
            var result = action == "remove" ? claims.Remove(held) : held == null;
            if (result && action == "add")
                claims.Add(claim);
            return Envelope.Ok(new ClaimActionResponseModel { Result = result, AllClaims = UserClaims(store, name, request.TenantId, request.UserId) });
        });
    }

    private static UserClaimResponse UserClaims(BackendStore store, string name, string tenantId, string userId) => new()
    {
        ConfigurationName = store.Definitions[name].ConfigurationName,
        UserClaims = store.ClaimsDe(name, tenantId, userId).ToList(),
        ApiClaims = store.Definitions[name].ApiClaims,
    };
}

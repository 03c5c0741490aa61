// Stand-in for the four back-end HTTP APIs that the library calls (Tenants, Dematerialisation,
// Fichiers, Article), which cannot be had here: one in-memory ASP.NET Core process, one route group
// per API, every answer in the success/errors/data envelope. The signed-in user is the one whose
// email is the Authorization: Bearer token. Start: dotnet run --project stubs/BackendApi --urls http://127.0.0.1:5080
using BackendApi;
using Cirrus.Core.Services.ClaimsManagement;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSingleton<BackendStore>();

var app = builder.Build();
TenantsApi.Map(app.MapGroup("/tenants"));
DematerialisationApi.Map(app.MapGroup("/dematerialisation"));
FichiersApi.Map(app.MapGroup("/fichiers"));
foreach (var name in Enum.GetNames<ClaimApiService>())
{
    ClaimsApi.Map(app.MapGroup($"/{name.ToLowerInvariant()}"), name);
}

app.Run();

/*
 * Hosts the API in process with WebApplicationFactory and builds a separate provider from the
 * library's registrations, routing every client they create to that server. Tests resolve services
 * through Get and set up rows with the two Creer helpers, which create a row and then search for
 * its id. Jeton sets the bearer token sent by clients configured after it changes.
 */
using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;
using Cirrus.Core.Services.ClaimsManagement;
using Cirrus.Core.Services.Organisations;
using Cirrus.Core.Services.Tenants;
using Cirrus.Core.Services.Utilisateurs;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Cirrus.Core.Tests;

/// <summary>
/// The stand-in run in-process, and the library's services registered as a program does, with
/// the stand-in's handler under every named client.
/// </summary>
public sealed class StandIn : IDisposable
{
    private readonly WebApplicationFactory<Program> _factory = new();
    private readonly ServiceProvider _services;

    /// <summary>
    /// The email sent as the bearer token; null signs no one in.
    /// </summary>
    public string Jeton { get; set; }

    public StandIn()
    {
        // Each ClaimApiService name N gets the key Apis:N, holding a lower-cased N path under
        // localhost, so every API has a base address.
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(Enum.GetNames<ClaimApiService>()
            .ToDictionary(name => $"Apis:{name}", name => $"http://localhost/{name.ToLowerInvariant()}/")).Build();
        // The primary handler from the factory's server keeps requests in process; Jeton is read
        // each time a client is configured, and null sends no Authorization header.
        _services = new ServiceCollection()
            .AddBackendApiServices(configuration)
            .ConfigureHttpClientDefaults(client => client
                .ConfigurePrimaryHttpMessageHandler(() => _factory.Server.CreateHandler())
                .ConfigureHttpClient(c => c.DefaultRequestHeaders.Authorization = Jeton == null ? null : new("Bearer", Jeton)))
            .BuildServiceProvider();
    }

    public T Get<T>() => _services.GetRequiredService<T>();

    public async Task<Guid> CreerUtilisateur(string email, string nom = "Martin")
    {
        // The create result is not checked; the search must then answer exactly one user or Single
        // throws, so the email must not match any user already in this fixture.
        await Get<ICreateUserService>().CreateUser(new CreerUtilisateurRequest { Nom = nom, Prenom = "Luc", Email = email });
        var found = await Get<ISearchUsersService>().SearchUsers(new SearchUsersPaginesRequest { Filters = { SearchTerm = email } });
        return found.data.Users.Single().UserId;
    }

    public async Task<Guid> CreerOrganisation(Guid proprietaireId, string nom)
    {
        await Get<ICreateOrganisationService>().CreateOrganisation(
            new OrganisationCreationRequest { ProprietaireId = proprietaireId, Nom = nom, Acronyme = "ACR" });
        // As with users, nom must match only this organisation among those created in the fixture.
        var found = await Get<ISearchOrganisationService>().SearchOrganisation(
            new SearchOrganisationsPaginesRequest { Filters = { SearchTerm = nom } });
        return found.data.Organisations.Single().OrganisationId;
    }

    public void Dispose()
    {
        // Clients go first, before the server that their handler belongs to.
        _services.Dispose();
        _factory.Dispose();
    }
}

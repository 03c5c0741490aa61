// Example: registers the library's services, signs in through the bearer token and runs a few
// jobs against the back ends (by default the stand-in on 127.0.0.1:5080; override with
// --Apis:Tenants=<url> and the like).
using Cirrus.Core;
using Cirrus.Core.Models.ApiTenants.Organisations.Requests;
using Cirrus.Core.Models.ApiTenants.Utilisateurs.Requests;
using Cirrus.Core.Services.Organisations;
using Cirrus.Core.Services.Utilisateurs;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

var configuration = new ConfigurationBuilder()
    .AddInMemoryCollection(new Dictionary<string, string>
    {
        ["Apis:Tenants"] = "http://127.0.0.1:5080/tenants/",
        ["Apis:Dematerialisation"] = "http://127.0.0.1:5080/dematerialisation/",
        ["Apis:Fichiers"] = "http://127.0.0.1:5080/fichiers/",
        ["Apis:Article"] = "http://127.0.0.1:5080/article/",
    })
    .AddCommandLine(args)
    .Build();

// The owner signs in with their email as the bearer token.
var email = $"proprietaire.{Guid.NewGuid():N}@exemple.fr";
// ConfigureHttpClientDefaults applies to every client the factory builds, including the named ones
// that AddBackendApiServices registers, so each back end receives the same bearer email.
using var services = new ServiceCollection()
    .AddBackendApiServices(configuration)
    .ConfigureHttpClientDefaults(client => client.ConfigureHttpClient(c => c.DefaultRequestHeaders.Authorization = new("Bearer", email)))
    .BuildServiceProvider();

// The user is created before anything else, so the email carried as the token matches a user; the
// outcome is only printed, and the program goes on either way.
var created = await services.GetRequiredService<ICreateUserService>()
    .CreateUser(new CreerUtilisateurRequest { Nom = "Martin", Prenom = "Luc", Email = email });
Console.WriteLine($"Utilisateur créé : {email} ({Etat(created)})");

var userContext = services.GetRequiredService<IGetUserContextService>();
// The envelope form lets the program test for errors before it reads data; on failure the program
// exits with code 1.
var owner = await userContext.GetUserContextWithEnvelope();
if (owner.IsOnError())
{
    Console.WriteLine($"Connexion impossible : {Etat(owner)}");
    return 1;
}

// The name carries the local time, so 14:05:09 gives Boulangerie 140509, and the search below uses
// that exact name as its search term.
var nom = $"Boulangerie {DateTime.Now:HHmmss}";
var organisation = await services.GetRequiredService<ICreateOrganisationService>()
    .CreateOrganisation(new OrganisationCreationRequest { ProprietaireId = owner.data.EntityId, Nom = nom, Acronyme = "BLG" });
Console.WriteLine($"Organisation créée : {nom} ({Etat(organisation)})");

var search = await services.GetRequiredService<ISearchOrganisationService>().SearchOrganisation(
    new SearchOrganisationsPaginesRequest { CurrentPage = 1, PageSize = 10, SortColumn = "OrganisationName", Filters = { SearchTerm = nom } });
// When data is null, the loop runs over an empty list instead.
foreach (var row in search.data?.Organisations ?? new())
    Console.WriteLine($"Trouvée : {row.OrganisationName} ({row.OrganisationAcronyme}), {row.NbTenant} tenant(s), id {row.OrganisationId}");

// This calls the same endpoint again but returns only data, with no error check.
var profile = await userContext.GetUserContext();
Console.WriteLine($"Profil : {profile.Prenom} {profile.Nom} <{profile.Email}>, organisations : "
    + string.Join(", ", profile.OrganisationsAccess.Select(o => o.OrganisationNom)));
return 0;

// Joins the errors with spaces; null errors count as none, which leaves just "échec : ".
static string Etat(HttpBackendApiResult result)
    => result.IsOnError() ? "échec : " + string.Join(" ", result.errors ?? []) : "succès";

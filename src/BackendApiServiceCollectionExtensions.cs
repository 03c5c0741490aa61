/*
 * Wires the library into a service collection. It registers one named HttpClient per
 * ClaimApiService name, each based at a URL read from configuration, and one transient
 * registration per service interface. The services hold only the IHttpClientFactory and ask it for
 * a client by name at call time, so the enum names, the Apis:<name> configuration keys and the
 * names the services pass to CreateClient must all agree.
 */
using Cirrus.Core.Services.ClaimsManagement;
using Cirrus.Core.Services.Demat;
using Cirrus.Core.Services.Organisations;
using Cirrus.Core.Services.StaticFiles;
using Cirrus.Core.Services.Tenants;
using Cirrus.Core.Services.Tickets;
using Cirrus.Core.Services.Utilisateurs;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Cirrus.Core;

/// <summary>
/// Registers the back-end API clients and every service of the library.
/// </summary>
public static class BackendApiServiceCollectionExtensions
{
    /// <summary>
    /// One named HttpClient per ClaimApiService member, based at configuration key Apis:&lt;name&gt;.
    /// </summary>
    public static IServiceCollection AddBackendApiServices(this IServiceCollection services, IConfiguration configuration)
    {
        // Each member name becomes both the client name and the key, so the member Tenants gives
        // the client named Tenants, based at Apis:Tenants.
        foreach (var name in Enum.GetNames<ClaimApiService>())
        {
            services.AddHttpClient(name, client => client.BaseAddress = new Uri(configuration[$"Apis:{name}"]));
        }

        // Transient means a new instance for each resolution, which costs little because each
        // service keeps only the factory.
        services.AddTransient<IClaimsManagementService, ClaimsManagementService>();
        services.AddTransient<ICreateOrganisationService, CreateOrganisationService>();
        services.AddTransient<IGetOrganisationService, GetOrganisationService>();
        services.AddTransient<ISearchOrganisationService, SearchOrganisationService>();
        services.AddTransient<IUpdateOrganisationService, UpdateOrganisationService>();
        services.AddTransient<ICreerTenantService, CreerTenantService>();
        services.AddTransient<IGetTenantService, GetTenantService>();
        services.AddTransient<IModifierTenantService, ModifierTenantService>();
        services.AddTransient<IAjouterTenantAdresseService, AjouterTenantAdresseService>();
        services.AddTransient<IModifierTenantAdresseService, ModifierTenantAdresseService>();
        services.AddTransient<ISearchTenantService, SearchTenantService>();
        services.AddTransient<ICreateUserService, CreateUserService>();
        services.AddTransient<IUpdateUserService, UpdateUserService>();
        services.AddTransient<ISearchUsersService, SearchUsersService>();
        services.AddTransient<IGetUserContextService, GetUserContextService>();
        services.AddTransient<ICreateMessagePromoService, CreateMessagePromoService>();
        services.AddTransient<IUpdateMessagePromoService, UpdateMessagePromoService>();
        services.AddTransient<ISearchMessagePromoService, SearchMessagePromoService>();
        services.AddTransient<ISearchTicketsService, SearchTicketsService>();
        services.AddTransient<IVisualisationTicketService, VisualisationTicketService>();
        services.AddTransient<IResendTicketService, ResendTicketService>();
        services.AddTransient<IUploadFileService, UploadFileService>();
        services.AddTransient<IDownloadService, DownloadService>();

        // Returns the same collection so calls can be chained, as the example does with
        // ConfigureHttpClientDefaults.
        return services;
    }
}

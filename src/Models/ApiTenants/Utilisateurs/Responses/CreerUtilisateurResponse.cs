/*
 * Reply to a user creation, carrying nothing beyond its base type.
 */
namespace Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses;

public class CreerUtilisateurResponse : BackendApiResponseBaseViewModel
{
    public CreerUtilisateurResponse()
    {

    }
}

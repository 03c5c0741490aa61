/*
 * Reply to a user update, carrying nothing beyond its base type.
 */
namespace Cirrus.Core.Models.ApiTenants.Utilisateurs.Responses;

public class ModifierUtilisateurResponse : BackendApiResponseBaseViewModel
{
    public ModifierUtilisateurResponse()
    {

    }
}

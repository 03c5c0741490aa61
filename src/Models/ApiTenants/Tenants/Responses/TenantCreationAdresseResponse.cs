/*
 * Reply to an address creation, carrying the tenant's address list; it has no initializer, so it
 * stays null unless the reply sets it.
 */
using Cirrus.Core.Models;
using Cross.Types.ViewModels;
using System.Collections.Generic;

namespace Cirrus.core.Models.ApiTenants.Tenants.Responses
{
    public class TenantCreationAdresseResponse : BackendApiResponseBaseViewModel
    {
        public TenantCreationAdresseResponse()
        {

        }

        public List<AdresseViewModel> Adresses { get; set; }
    }
}

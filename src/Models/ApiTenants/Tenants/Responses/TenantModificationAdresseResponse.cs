/*
 * Reply to an address change, carrying the tenant's address list, which stays null unless the
 * reply sets it.
 */
using Cirrus.Core.Models;
using Cross.Types.ViewModels;
using System.Collections.Generic;

namespace Cirrus.core.Models.ApiTenants.Tenants.Responses
{
    public class TenantModificationAdresseResponse : BackendApiResponseBaseViewModel
    {
        public TenantModificationAdresseResponse()
        {

        }

        public List<AdresseViewModel> Adresses { get; set; }
    }
}

/*
 * Payload for adding an address to a tenant, identified by organisation and tenant ids.
 */
using Cross.Types.ViewModels;
using System;

namespace Cirrus.Core.Models.ApiTenants.Tenants.Requests
{
    public class TenantCreationAdresseRequest
    {
        public Guid OrganisationId { get; set; }
        public Guid TenantId { get; set; }
        public AdresseViewModel Adresse { get; set; }
    }
}

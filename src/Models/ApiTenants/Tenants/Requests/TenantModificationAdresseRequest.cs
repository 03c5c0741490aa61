/*
 * Payload for changing one tenant address, carrying the new address together with the address it
 * replaces.
 */
using Cross.Types.ViewModels;
using System;

namespace Cirrus.Core.Models.ApiTenants.Tenants.Requests
{
    public class TenantModificationAdresseRequest
    {
        public Guid OrganisationId { get; set; }
        public Guid TenantId { get; set; }
        public AdresseViewModel Adresse { get; set; }
        public AdresseViewModel AncienneAdresse { get; set; }
    }
}

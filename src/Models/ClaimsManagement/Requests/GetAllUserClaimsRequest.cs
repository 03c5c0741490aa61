/*
 * Request for every claim of one user within an organisation and tenant.
 */
using System;

namespace Cirrus.Core.Models.ClaimsManagement.Requests
{
    public class GetAllUserClaimsRequest
    {
        public Guid OrganisationId { get; set; }
        public Guid TenantId { get; set; }
        public string TenantName { get; set; }
        public Guid UserId { get; set; }
    }
}

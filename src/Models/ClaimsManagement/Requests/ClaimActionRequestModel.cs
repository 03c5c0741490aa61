/*
 * Claim action payload identifying tenant and user by strings, plus the configuration and the
 * claim's name, value, label and description.
 */
namespace Cirrus.Core.Models.ClaimsManagement.Requests
{
    public class ClaimActionRequestModel
    {
        public string TenantId { get; set; }
        public string UserId { get; set; }
        public string ConfigurationName { get; set; }
        public string ClaimName { get; set; }
        public string ClaimValue { get; set; }
        public string ClaimDisplayName { get; set; }
        public string ClaimDescription { get; set; }
    }
}

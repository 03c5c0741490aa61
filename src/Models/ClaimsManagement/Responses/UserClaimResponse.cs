/*
 * For one configuration, the claims a user holds next to all claims the API defines; neither list
 * has a default.
 */
using Cirrus.Core.Models.ClaimsManagement.ViewModels;
using System.Collections.Generic;

namespace Cirrus.Core.Models.ClaimsManagement.Responses
{
    public class UserClaimResponse
    {
        public string ConfigurationName { get; set; }
        public List<ClaimNodeModel> UserClaims { get; set; }
        public List<ClaimNodeModel> ApiClaims { get; set; }
    }
}

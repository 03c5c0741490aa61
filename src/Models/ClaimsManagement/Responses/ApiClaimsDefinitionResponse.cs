/*
 * Claim definitions published by one API configuration, as a list of claim nodes.
 */
using Cirrus.Core.Models.ClaimsManagement.ViewModels;
using System.Collections.Generic;

namespace Cirrus.Core.Models.ClaimsManagement.Responses
{
    public class ApiClaimsDefinitionResponse
    {
        public string ConfigurationName { get; set; }
        public List<ClaimNodeModel> ApiClaims { get; set; }
    }
}

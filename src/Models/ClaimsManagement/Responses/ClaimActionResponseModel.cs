/*
 * Outcome flag of a claim action plus the user's resulting claims.
 */
namespace Cirrus.Core.Models.ClaimsManagement.Responses
{
    public class ClaimActionResponseModel
    {
        public bool Result { get; set; }
        public UserClaimResponse AllClaims { get; set; }
    }
}

/*
 * One claim: name, value, display name and description, all strings.
 */
namespace Cirrus.Core.Models.ClaimsManagement.ViewModels
{
    public class ClaimNodeModel
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
    }
}

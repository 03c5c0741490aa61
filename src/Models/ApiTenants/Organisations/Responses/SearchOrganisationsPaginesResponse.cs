/*
 * One page of organisation summaries, added to what PaginationViewModel carries.
 */
namespace Cirrus.Core.Models.ApiTenants.Organisations.Responses;

public class SearchOrganisationsPaginesResponse : PaginationViewModel
{
    public List<OrganisationInfoViewModel> Organisations { get; set; } = new();
}

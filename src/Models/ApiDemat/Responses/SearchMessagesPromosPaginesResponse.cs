/*
 * One page of promotional message view models, added to what PaginationViewModel carries.
 */
using Cirrus.Core.Models.ApiDemat.ViewModels;

namespace Cirrus.Core.Models.ApiDemat.Responses;

public class SearchMessagesPromosPaginesResponse : PaginationViewModel
{
    public List<MessagePromoViewModel> MessagesPromos { get; set; } = new();
}

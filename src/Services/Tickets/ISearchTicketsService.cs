/*
 * Contract that runs a paged journal search for tickets and returns the backend envelope.
 */
using Cirrus.Core.Models.ApiTickets.Requests;
using Cirrus.Core.Models.ApiTickets.Responses;

namespace Cirrus.Core.Services.Tickets;

public interface ISearchTicketsService
{
    Task<HttpBackendApiResult<SearchJournalPaginesResponse>> SearchTickets(
        SearchJournalPaginesRequest request);
}

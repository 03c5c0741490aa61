/*
 * Contract to resend a ticket; the envelope carries an untyped object payload.
 */
using Cirrus.Core.Models.ApiTickets.Requests;

namespace Cirrus.Core.Services.Tickets;

public interface IResendTicketService
{
    Task<HttpBackendApiResult<object>> ResendTicket(ResendTicketRequest request);
}

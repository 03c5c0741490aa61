using System.Net;
using Cirrus.Core.Models.ApiDemat.Requests;
using Cirrus.Core.Models.ApiDemat.Responses;
using Cirrus.Core.Models.ApiDemat.ViewModels;
using Cirrus.Core.Models.ApiTickets.Requests;
using Cirrus.Core.Models.ApiTickets.Responses;

namespace BackendApi;

/// <summary>
/// Stand-in for the Dematerialisation API: promotional messages and the receipt journal.
/// </summary>
public static class DematerialisationApi
{
    private const string TicketIntrouvable = "Ticket introuvable.";

    public static void Map(RouteGroupBuilder api)
    {
        api.MapPost("messagespromos", (MessagePromoCreationRequest request, BackendStore store) =>
        {
            if (Envelope.Invalid(request) is { } invalid)
                return invalid;

            store.MessagesPromos.Add(new MessagePromoViewModel
            {
                EntityId = Guid.NewGuid(),
                OrganisationId = request.OrganisationId,
                TenantId = request.TenantId,
                DateDebut = request.DateDebut,
                DateFin = request.DateFin,
                Message = request.Message,
                CreatedAtUtc = DateTime.UtcNow,
            });
            return Envelope.Ok(new MessagePromoCreationResponse());
        });

        api.MapPut("messagespromos", (MessagePromoModificationRequest request, BackendStore store) =>
        {
            if (Envelope.Invalid(request) is { } invalid)
                return invalid;
            if (store.MessagesPromos.FirstOrDefault(m => m.EntityId == request.EntityId) is not { } message)
                return Envelope.Fail("Message promotionnel introuvable.");

            message.DateDebut = request.DateDebut;
            message.DateFin = request.DateFin;
            message.Message = request.Message;
            return Envelope.Ok(new MessagePromoModificationResponse());
        });

        api.MapPost("messagespromos/search", (SearchMessagesPromosPaginesRequest request, BackendStore store) =>
        {
            var filters = request.Filters ?? new();
            var response = new SearchMessagesPromosPaginesResponse();
            var rows = store.MessagesPromos.Where(m => Envelope.Matches(filters.SearchTerm, m.Message)
                && (filters.FilterByOrganisationId == null || m.OrganisationId == filters.FilterByOrganisationId)
                && (filters.FilterByTenantId == null || m.TenantId == filters.FilterByTenantId)
                && (filters.DateDebut == DateTime.MinValue || m.DateDebut >= filters.DateDebut)
                && (filters.DateFin == DateTime.MinValue || m.DateFin <= filters.DateFin));
            response.MessagesPromos = Envelope.Page(rows, response, request.CurrentPage, request.PageSize, request.SortColumn, request.SortDescending);
            return Envelope.Ok(response);
        });

        api.MapPost("journaux/search", (SearchJournalPaginesRequest request, HttpRequest http, BackendStore store) =>
        {
            var response = new SearchJournalPaginesResponse
            {
                can_re_send = store.Peut(http, request.TenantId, "can_re_send"),
                can_generate_pdf = store.Peut(http, request.TenantId, "can_generate_pdf"),
            };
            var rows = store.Journal.Where(j => (request.OrganisationId == Guid.Empty || j.OrganisationId == request.OrganisationId)
                && (request.TenantId == Guid.Empty || j.TenantId == request.TenantId)
                && Envelope.Matches(request.Product, j.Product)
                && Envelope.Matches(request.Enseigne, j.Enseigne)
                && Envelope.Matches(request.Magasin, j.Magasin)
                && Envelope.Matches(request.NumeroUnique, j.NumeroUnique)
                && Envelope.Matches(request.EmailClient, j.EmailClient)
                && (request.DateDeb == DateTime.MinValue || j.DateHeure >= request.DateDeb)
                && (request.DateFin == DateTime.MinValue || j.DateHeure <= request.DateFin));
            response.Journals = Envelope.Page(rows, response, request.CurrentPage, request.PageSize, request.SortColumn, request.SortDescending);
            return Envelope.Ok(response);
        });

        api.MapPost("journaux/visualiser", (VisualiserTicketRequest request, HttpRequest http, BackendStore store) =>
        {
            if (store.Journal.FirstOrDefault(j => j.EntityId == request.EntityId) is not { } ticket)
                return Envelope.Fail(TicketIntrouvable);

            return Envelope.Ok(new VisualiserTicketResponse
            {
                HtmlContent =
                [
                    $"<h1>{WebUtility.HtmlEncode(ticket.Magasin)}</h1>",
                    $"<p>Ticket n° {WebUtility.HtmlEncode(ticket.Numero)}</p>",
                    $"<p>Le {ticket.DateHeure:dd/MM/yyyy} à {ticket.DateHeure:HH:mm}</p>",
                    $"<p>Total TTC : {ticket.MontantTotalTtc}</p>",
                ],
                CanGeneratePdf = store.Peut(http, ticket.TenantId, "can_generate_pdf"),
            });
        });

        api.MapPost("journaux/renvoyer", (ResendTicketRequest request, BackendStore store) =>
        {
            var ticket = store.Journal.FirstOrDefault(j => j.NumeroUnique == request.NumeroUnique
                && j.OrganisationId == request.OrganisationId && j.TenantId == request.TenantId);
            if (ticket == null)
                return Envelope.Fail(TicketIntrouvable);

            ticket.EmailClient = request.EmailClient;
            store.Envois.Add(request);
            return Envelope.Ok(ticket);
        });
    }
}

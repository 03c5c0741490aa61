/*
 * Drives the promotional message and receipt services, resolved from a StandIn fixture, against
 * the API it hosts in process. Receipts and Promo wrap the two searches the tests read back
 * through, and Promo fails the test unless exactly one message matches. All tests of the class
 * share one fixture, so state carries over between them: messages created, a receipt moved to a
 * new email, and a bearer token that is set and not cleared.
 */
using Cirrus.Core.Models.ApiDemat.Requests;
using Cirrus.Core.Models.ApiTickets.Requests;
using Cirrus.Core.Models.ClaimsManagement.Requests;
using Cirrus.Core.Services.ClaimsManagement;
using Cirrus.Core.Services.Demat;
using Cirrus.Core.Services.Tickets;

namespace Cirrus.Core.Tests;

/// <summary>
/// The promotional message and receipt jobs, through the registered services against the
/// stand-in and the receipts of its journal file.
/// </summary>
public class DematTests(StandIn api) : IClassFixture<StandIn>
{
    /// <summary>
    /// The receipt searches and the resend are scoped to this organisation and tenant; the last
    /// test resends under a random organisation and gets the ticket reported missing.
    /// </summary>
    private static readonly Guid Organisation = Guid.Parse("0d9e8f70-0000-4b2a-8c3d-000000000001");
    private static readonly Guid Tenant = Guid.Parse("7a3b5c90-0000-4d1e-9f2a-000000000001");

    /// <summary>
    /// Searches receipts by customer email and returns the envelope's data; one test passes an
    /// empty email and expects two rows back.
    /// </summary>
    private async Task<Models.ApiTickets.Responses.SearchJournalPaginesResponse> Receipts(string email)
        => (await api.Get<ISearchTicketsService>().SearchTickets(
            new SearchJournalPaginesRequest { OrganisationId = Organisation, TenantId = Tenant, EmailClient = email })).data;

    /// <summary>
    /// Assert.Single means the word and date window chosen by a caller must exclude every other
    /// message containing the same words.
    /// </summary>
    private async Task<Models.ApiDemat.ViewModels.MessagePromoViewModel> Promo(string words, DateTime debut, DateTime fin)
        => Assert.Single((await api.Get<ISearchMessagePromoService>().SearchMessagePromo(
            new SearchMessagesPromosPaginesRequest { Filters = { SearchTerm = words, DateDebut = debut, DateFin = fin } })).data.MessagesPromos);

    [Fact]
    public async Task CreatedMessageIsFoundByWordsAndDatesThenChanged()
    {
        var debut = new DateTime(2026, 12, 1);
        await api.Get<ICreateMessagePromoService>().CreateMessagePromo(
            new MessagePromoCreationRequest { OrganisationId = Organisation, TenantId = Tenant, DateDebut = debut, DateFin = debut.AddDays(10), Message = "Galette offerte" });
        // Both messages contain Galette: the first runs ten days from debut, the second two to
        // three months later.
        await api.Get<ICreateMessagePromoService>().CreateMessagePromo(
            new MessagePromoCreationRequest { OrganisationId = Organisation, TenantId = Tenant, DateDebut = debut.AddMonths(2), DateFin = debut.AddMonths(3), Message = "Galette en février" });
        // The lower-case word still matches Galette, and the one-month window overlaps only the
        // first message, so Single passing shows that the date filter drops the second.
        var created = await Promo("galette", debut, debut.AddMonths(1));

        // Keeps the start, stretches the end to twenty days and replaces the text; searching the
        // new word moitié then proves that the stored text changed under the same EntityId.
        await api.Get<IUpdateMessagePromoService>().UpdateMessagePromo(new MessagePromoModificationRequest
        {
            OrganisationId = Organisation, EntityId = created.EntityId, DateDebut = debut, DateFin = debut.AddDays(20), Message = "Galette à moitié prix",
        });

        Assert.Equal(created.EntityId, (await Promo("moitié", debut, debut.AddMonths(1))).EntityId);
    }

    [Fact]
    public async Task ReceiptIsFoundByEmailAndViewedAsHtml()
    {
        var receipt = Assert.Single((await Receipts("claire.dupont@exemple.fr")).Journals);

        var view = await api.Get<IVisualisationTicketService>().VisualiserTicket(new VisualiserTicketRequest { EntityId = receipt.EntityId });

        // string.Concat turns HtmlContent into one string, so the Contains checks match wherever
        // the text falls.
        var html = string.Concat(view.data.HtmlContent);
        Assert.Contains("Ticket n° 0001", html);
        Assert.Contains("Total TTC : 1250", html);
    }

    [Fact]
    public async Task ResentReceiptIsFoundUnderTheNewEmail()
    {
        // Moves this receipt from its old email to the new one, which stays changed for later
        // tests in this class.
        var result = await api.Get<IResendTicketService>().ResendTicket(new ResendTicketRequest
        {
            OrganisationId = Organisation, TenantId = Tenant, NumeroUnique = "FC-2026-0002", EmailClient = "marc@nouveau.fr", OldEmailClient = "marc.leroy@exemple.fr",
        });

        Assert.False(result.IsOnError());
        Assert.Equal("FC-2026-0002", Assert.Single((await Receipts("marc@nouveau.fr")).Journals).NumeroUnique);
        // The old email answers nothing, so the resend reassigns the receipt rather than copying
        // it.
        Assert.Empty((await Receipts("marc.leroy@exemple.fr")).Journals);
    }

    [Fact]
    public async Task ReceiptFlagsFollowTheSignedInUsersClaims()
    {
        var user = await api.CreerUtilisateur("caissier@exemple.fr");
        var claims = api.Get<IClaimsManagementService>();
        var definition = (await claims.GetApiDefinition(ClaimApiService.Dematerialisation)).data;
        // Grants only can_generate_pdf to the new user for the fixed organisation and tenant,
        // under the configuration name taken from the API's own definition.
        await claims.AddClaimToUser(ClaimApiService.Dematerialisation, Organisation, new ClaimActionRequestModel
        {
            TenantId = Tenant.ToString(), UserId = user.ToString(), ConfigurationName = definition.ConfigurationName, ClaimName = "can_generate_pdf", ClaimValue = "true",
        });
        var receipt = (await Receipts("claire.dupont@exemple.fr")).Journals[0].EntityId;
        var view = api.Get<IVisualisationTicketService>();

        // Read before Jeton names the new user, so that user's claim does not apply yet.
        Assert.False((await view.VisualiserTicket(new VisualiserTicketRequest { EntityId = receipt })).data.CanGeneratePdf);
        // Jeton is not set back, so tests of this class that run later send this token.
        api.Jeton = "caissier@exemple.fr";
        var search = await Receipts("");
        // can_re_send stays false because only the PDF claim was granted.
        Assert.Equal((false, true, 2), (search.can_re_send, search.can_generate_pdf, search.RowCount));
        // The view service was resolved before Jeton changed, so this passes only if its
        // HttpClient is configured after the change.
        Assert.True((await view.VisualiserTicket(new VisualiserTicketRequest { EntityId = receipt })).data.CanGeneratePdf);
    }

    [Fact]
    public async Task FailuresCallersRelyOn()
    {
        var emptyMessage = await api.Get<ICreateMessagePromoService>().CreateMessagePromo(new MessagePromoCreationRequest { Message = "" });
        var unknownMessage = await api.Get<IUpdateMessagePromoService>().UpdateMessagePromo(
            new MessagePromoModificationRequest { EntityId = Guid.NewGuid(), Message = "Rien" });
        var unknownView = await api.Get<IVisualisationTicketService>().VisualiserTicket(new VisualiserTicketRequest { EntityId = Guid.NewGuid() });
        var unknownResend = await api.Get<IResendTicketService>().ResendTicket(
            new ResendTicketRequest { OrganisationId = Guid.NewGuid(), TenantId = Tenant, NumeroUnique = "FC-2026-0001", EmailClient = "x@exemple.fr" });

        // Compared exactly, spacing included.
        Assert.Equal(new[] { "Message promotionnel  doit être renseigné" }, emptyMessage.errors);
        Assert.Equal(new[] { "Message promotionnel introuvable." }, unknownMessage.errors);
        Assert.True(unknownView.IsOnError());
        Assert.Equal(new[] { "Ticket introuvable." }, unknownResend.errors);
    }
}

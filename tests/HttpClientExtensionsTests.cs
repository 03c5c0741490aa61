/*
 * Checks the HTTP helper extensions against BodyHandler, which records each request and answers
 * 200 with a fixed body. Tests can therefore choose the response text and inspect the headers that
 * were sent.
 */
using System.Net;
using System.Text.Json;

namespace Cirrus.Core.Tests;

/// <summary>
/// Rules of the HTTP helpers, through a handler that answers a given body.
/// </summary>
public class HttpClientExtensionsTests
{
    private sealed class BodyHandler(string body) : HttpMessageHandler
    {
        public List<HttpRequestMessage> Requests { get; } = new();

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Requests.Add(request);
            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(body) });
        }
    }

    private static HttpClient Client(BodyHandler handler) => new(handler) { BaseAddress = new Uri("http://api.local/") };

    [Fact]
    public async Task BodyNotJsonGivesFailedEnvelopeWithFrenchMessage()
    {
        // An HTML body is not JSON; DoGetAsync returns a failed envelope with null data and one
        // fixed message instead of throwing.
        var result = await Client(new BodyHandler("<html>")).DoGetAsync<object>("x");

        Assert.False(result.success);
        Assert.Null(result.data);
        Assert.Equal("Une erreur d'api est survenue (Lecture de la réponse de service)", Assert.Single(result.errors));
    }

    [Fact]
    public void IsOnErrorNeedsSuccessAndNoError()
    {
        // Only success true with an empty errors array is not on error; null, success false and
        // any error text each count as on error.
        Assert.True(((HttpBackendApiResult)null).IsOnError());
        Assert.True(new HttpBackendApiResult { success = false }.IsOnError());
        Assert.True(new HttpBackendApiResult { success = true, errors = new[] { "erreur" } }.IsOnError());
        Assert.False(new HttpBackendApiResult { success = true, errors = Array.Empty<string>() }.IsOnError());
    }

    [Fact]
    public async Task OrganisationIdGoesOnItsOwnRequestOnly()
    {
        var handler = new BodyHandler("{\"success\":true}");
        var client = Client(handler);

        // The second post must carry only org-2, the get must carry none, and the default headers
        // stay empty, so the header goes on each request message and never on the shared client.
        await client.DoPostAsync<object>("x", null, "org-1");
        await client.DoPostAsync<object>("x", null, "org-2");
        await client.DoGetAsync<object>("x");

        Assert.Equal(new[] { "org-2" }, handler.Requests[1].Headers.GetValues("X-ORG-ID"));
        Assert.False(handler.Requests[2].Headers.Contains("X-ORG-ID"));
        Assert.False(client.DefaultRequestHeaders.Contains("X-ORG-ID"));
    }

    [Fact]
    public async Task AggregateLetsBodyNotJsonThrow()
    {
        // Unlike DoGetAsync, this variant throws; ThrowsAnyAsync also accepts types derived from
        // JsonException.
        await Assert.ThrowsAnyAsync<JsonException>(() => Client(new BodyHandler("<html>")).DoGetAsyncAggregate<object>("x"));
    }
}

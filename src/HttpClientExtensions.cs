/*
 * Extension helpers that send JSON, multipart or GET requests through an HttpClient to backend
 * APIs and turn the reply body into an HttpBackendApiResult envelope or into a bare object. Each
 * Do* method builds a fresh HttpRequestMessage and adds the X-ORG-ID header only when an
 * organisation id is given. It then sends the request and hands the response content to one of the
 * two readers. The response status code is never inspected, so the body is parsed whatever the
 * status. Callers then test the envelope with IsOnError.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Cirrus.Core
{
    public static class HttpClientExtensions
    {
        /// <summary>
        /// Treats a reply as failed when it is null, when success is false, or when errors holds at
        /// least one entry; warnings and infos never count. For example, success = true with errors
        /// = ["x"] still returns true.
        /// </summary>
        public static bool IsOnError(this HttpBackendApiResult response)
        {
            if (response == null)
                return true;

            if (!response.success)
                return true;

            if (response.errors != null && response.errors.Length > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Parses the body into the generic envelope with case-insensitive property names. Any
        /// exception while reading or parsing, such as malformed JSON, is caught and replaced by a
        /// failure envelope holding one French error message, so callers get an error result
        /// instead of an exception. A body that is the JSON literal null deserializes to null,
        /// which IsOnError also reports as an error.
        /// </summary>
        public static async Task<HttpBackendApiResult<T>> ReadAsBackendApiResultAsync<T>(this HttpContent content)
            where T : class, new()
        {
            try
            {
                return JsonSerializer.Deserialize<HttpBackendApiResult<T>>(
                    await content.ReadAsStringAsync(),
                    new JsonSerializerOptions() { PropertyNameCaseInsensitive = true });
            }
            catch (Exception)
            {
                return new HttpBackendApiResult<T>()
                {
                    success = false,
                    atUtc = DateTime.UtcNow.ToString(),
                    data = null,
                    warnings = null,
                    errors = new[] { "Une erreur d'api est survenue (Lecture de la réponse de service)" },
                };
            }
        }

        /// <summary>
        /// Deserializes the body straight into T with case-insensitive names and no envelope.
        /// Unlike the envelope reader it catches nothing, so malformed JSON throws to the caller.
        /// </summary>
        public static async Task<T> ReadAsAggregateAsync<T>(this HttpContent content)
            where T : class, new()
        {
            return JsonSerializer.Deserialize<T>(
                await content.ReadAsStringAsync(),
                new JsonSerializerOptions() { PropertyNameCaseInsensitive = true });
        }

        /// <summary>
        /// The organisation id is sent as a header of this request only, never of the client, so a
        /// shared client carries no other caller's organisation.
        /// </summary>
        public static async Task<HttpBackendApiResult<T>> DoPostAsync<T>(
            this HttpClient client,
            string uri,
            object body = null,
            string organisationId = null)
            where T : class, new()
        {
            // A null body is serialized as the JSON text null, so a JSON body is always sent.
            var serializedBody = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");

            var request = new HttpRequestMessage(HttpMethod.Post, uri) { Content = serializedBody };
            if (!string.IsNullOrWhiteSpace(organisationId))
            {
                request.Headers.Add("X-ORG-ID", organisationId);
            }

            var httpResponse = await client.SendAsync(request);

            return await httpResponse.Content.ReadAsBackendApiResultAsync<T>();
        }

        public static async Task<HttpBackendApiResult<T>> DoPostMultipartAsync<T>(
            this HttpClient client,
            string uri,
            MultipartFormDataContent body,
            string organisationId = null)
            where T : class, new()
        {
            // The multipart content is attached as given, without any JSON serialization.
            var request = new HttpRequestMessage(HttpMethod.Post, uri) { Content = body };
            if (!string.IsNullOrWhiteSpace(organisationId))
            {
                request.Headers.Add("X-ORG-ID", organisationId);
            }

            var httpResponse = await client.SendAsync(request);

            return await httpResponse.Content.ReadAsBackendApiResultAsync<T>();
        }

        public static async Task<HttpBackendApiResult<T>> DoPutAsync<T>(
            this HttpClient client,
            string uri,
            object body = null,
            Guid? organisationId = null)
            where T : class, new()
        {
            var serializedBody = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");

            var request = new HttpRequestMessage(HttpMethod.Put, uri) { Content = serializedBody };
            // Here the organisation id is a nullable Guid: the header is added whenever a value is
            // present, written in the Guid's default string form, instead of the
            // null-or-whitespace test used by the string overloads.
            if (organisationId.HasValue)
            {
                request.Headers.Add("X-ORG-ID", organisationId.Value.ToString());
            }

            var httpResponse = await client.SendAsync(request);

            return await httpResponse.Content.ReadAsBackendApiResultAsync<T>();
        }

        public static async Task<HttpBackendApiResult<T>> DoPatchAsync<T>(
            this HttpClient client,
            string uri,
            object body = null,
            Guid? organisationId = null)
            where T : class, new()
        {
            var serializedBody = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");

            var request = new HttpRequestMessage(HttpMethod.Patch, uri) { Content = serializedBody };
            // Same header rule as DoPutAsync.
            if (organisationId.HasValue)
            {
                request.Headers.Add("X-ORG-ID", organisationId.Value.ToString());
            }

            var httpResponse = await client.SendAsync(request);

            return await httpResponse.Content.ReadAsBackendApiResultAsync<T>();
        }

        public static async Task<HttpBackendApiResult<T>> DoGetAsync<T>(
            this HttpClient client,
            string uri,
            string organisationId = null)
            where T : class, new()
        {
            try
            {
                var request = new HttpRequestMessage(HttpMethod.Get, uri);
                if (!string.IsNullOrWhiteSpace(organisationId))
                {
                    request.Headers.Add("X-ORG-ID", organisationId);
                }

                // Exceptions from building or sending the request reach the caller unchanged; only
                // body parsing is turned into an error envelope by the reader.
                var httpResponse = await client.SendAsync(request);

                return await httpResponse.Content.ReadAsBackendApiResultAsync<T>();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<T> DoGetAsyncAggregate<T>(
            this HttpClient client,
            string uri,
            string organisationId = null)
            where T : class, new()
        {
            var request = new HttpRequestMessage(HttpMethod.Get, uri);
            if (!string.IsNullOrWhiteSpace(organisationId))
            {
                request.Headers.Add("X-ORG-ID", organisationId);
            }

            var httpResponse = await client.SendAsync(request);

            // Reads the body without the envelope, so T must match the whole JSON payload, and
            // parsing failures throw.
            return await httpResponse.Content.ReadAsAggregateAsync<T>();
        }
    }
}

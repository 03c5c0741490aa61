/*
 * Fetches raw bytes from the Fichiers client, giving null instead of an error result.
 */
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.StaticFiles;

/// <summary>
/// Reads a file's bytes from the static files API.
/// </summary>
public class DownloadService(IHttpClientFactory httpClientFactory) : IDownloadService
{
    /// <summary>
    /// The uri is resolved against the Fichiers base address.
    /// </summary>
    public async Task<byte[]?> Download(string uri)
    {
        try
        {
            var response = await httpClientFactory.CreateClient(nameof(ClaimApiService.Fichiers)).GetAsync(uri);
            // Any non-success status, for example 404, gives null.
            return response.IsSuccessStatusCode ? await response.Content.ReadAsByteArrayAsync() : null;
        }
        catch (HttpRequestException)
        {
            // Only HttpRequestException is caught; a timeout's TaskCanceledException still
            // propagates.
            return null;
        }
    }
}

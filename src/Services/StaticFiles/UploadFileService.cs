using Cirrus.Core.Models.ApiStaticFiles.Responses;
using Cirrus.Core.Services.ClaimsManagement;

namespace Cirrus.Core.Services.StaticFiles;

/// <summary>
/// Sends a tenant's image, as a multipart body, to be resized and kept by the static files API.
/// </summary>
public class UploadFileService(IHttpClientFactory httpClientFactory) : IUploadFileService
{
    public Task<HttpBackendApiResult<FileNameTenantIdHeightWidthResponseModel>> UploadFileHW(
        Guid organisationId, Guid tenantId, Stream file, string nom, string nomFichier, int width, int height)
        => Send<FileNameTenantIdHeightWidthResponseModel>("upload/hw", organisationId, tenantId, file, nom, nomFichier, ("Width", width), ("Height", height));

    public Task<HttpBackendApiResult<FileNameTenantIdDimensionResponseModel>> UploadFileCarre(
        Guid organisationId, Guid tenantId, Stream file, string nom, string nomFichier, int dimension)
        => Send<FileNameTenantIdDimensionResponseModel>("upload/carre", organisationId, tenantId, file, nom, nomFichier, ("Dimension", dimension));

    /// <summary>
    /// The file part is named after nomFichier; the body is left undisposed so the caller's stream stays open.
    /// </summary>
    private Task<HttpBackendApiResult<T>> Send<T>(
        string uri, Guid organisationId, Guid tenantId, Stream file, string nom, string nomFichier, params (string Name, int Value)[] sizes)
        where T : class, new()
    {
        var body = new MultipartFormDataContent
        {
            { new StreamContent(file), "file", nomFichier },
            { new StringContent(tenantId.ToString()), "TenantId" },
            { new StringContent(nom), "FileName" },
        };
        foreach (var (name, value) in sizes)
        {
            body.Add(new StringContent(value.ToString()), name);
        }

        return httpClientFactory.CreateClient(nameof(ClaimApiService.Fichiers)).DoPostMultipartAsync<T>(uri, body, organisationId.ToString());
    }
}

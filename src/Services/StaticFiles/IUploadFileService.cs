/*
 * Contract for uploading a file stream for an organisation and tenant, either with a width and a
 * height or with a single dimension, each returning its own response envelope.
 */
using Cirrus.Core.Models.ApiStaticFiles.Responses;

namespace Cirrus.Core.Services.StaticFiles;

public interface IUploadFileService
{
    Task<HttpBackendApiResult<FileNameTenantIdHeightWidthResponseModel>> UploadFileHW(
        Guid organisationId,
        Guid tenantId,
        Stream file,
        string nom,
        string nomFichier,
        int width,
        int height);

    Task<HttpBackendApiResult<FileNameTenantIdDimensionResponseModel>> UploadFileCarre(
        Guid organisationId,
        Guid tenantId,
        Stream file,
        string nom,
        string nomFichier,
        int dimension);
}

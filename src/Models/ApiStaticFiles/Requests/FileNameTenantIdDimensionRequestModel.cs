/*
 * Tenant id, file name and integer dimension, with no validation attributes.
 */
namespace Cirrus.Core.Models.ApiStaticFiles.Requests;

public class FileNameTenantIdDimensionRequestModel
{
    public string TenantId { get; set; }
    public string FileName { get; set; }
    public int Dimension { get; set; }
}

/*
 * Holds the settings that OpenApiDownloadService reads: where to fetch version headers and swagger
 * documents, and how to name the output folders and file.
 */
namespace CYLATRO.Framework.Api.Abstraction.Services.OpenApiDownloader;

public class OpenApiDownloadServiceOptions
{
    public bool IsCloudConnected { get; set; }
    public string SwaggerOutput { get; set; } = string.Empty;

    public string OpenApiFileName { get; set; } = "openapi.json";
    public string SwaggerUriFormat { get; set; } = "http://127.0.0.1:5883/swagger/v{0}/swagger.json";
    public string SupportedVersionHeader { get; set; } = "api-supported-versions";

    public string CloudFolderPrefix { get; set; } = "-cloud";
    public string OnPremiseFolderPrefix { get; set; } = "-onprem";
    /// <summary>
    /// When this is set, header discovery is skipped and only this version is downloaded.
    /// </summary>
    public int? ApiVersion { get; set; }
    /// <summary>
    /// The HEAD request for discovering versions targets this URI whenever ApiVersion is null.
    /// </summary>
    public Uri VersionFetchEndpointUri { get; set; } = null!;
}

/*
 * Runs as a background service that waits for the host to report it has started and then settles
 * on a set of API versions. Those versions come either from the configured ApiVersion or from a
 * HEAD request that reads the supported-versions header, retried on HTTP errors. For each version
 * it downloads the swagger JSON, parses it with the OpenAPI reader and writes it back out as
 * OpenAPI v3 under a folder named after the document version and deployment kind. After all
 * versions are processed it stops the application, passing 0 when every download succeeded and 50
 * otherwise. The only state shared between callbacks is the started flag, which OnStarted sets and
 * ExecuteAsync polls.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Asp.Versioning;
using CYLATRO.Framework.Core.Hosting;
using CYLATRO.Shared.Versioning;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.OpenApi.Readers;
using Microsoft.OpenApi.Writers;

namespace CYLATRO.Framework.Api.Abstraction.Services.OpenApiDownloader;

[ExcludeFromCodeCoverage]
internal class OpenApiDownloadService : BackgroundService
{
    #region Fields

    private readonly IOptions<OpenApiDownloadServiceOptions> _applicationSettings;
    private readonly IHostApplicationLifetime _lifetime;
    private readonly ILogger<OpenApiDownloadService> _logger;
    /// <summary>
    /// Set only by OnStarted and read by the polling loop in ExecuteAsync.
    /// </summary>
    private bool _appIsStarted;
    private readonly IOptions<VersionRegistry> _versionRegistryOptions;

    #endregion

    #region Methods

    public OpenApiDownloadService(ILogger<OpenApiDownloadService> logger, IHostApplicationLifetime lifetime, IOptions<OpenApiDownloadServiceOptions> applicationSettings
        , IOptions<VersionRegistry> versionRegistryOptions)
    {
        _logger = logger;
        _lifetime = lifetime;
        _applicationSettings = applicationSettings;
        _versionRegistryOptions = versionRegistryOptions;
    }

    /// <inheritdoc />
    public override Task StartAsync(CancellationToken cancellationToken)
    {
        // The callback is registered before base.StartAsync launches ExecuteAsync, so the flag can
        // be set once the polling begins.
        _lifetime.ApplicationStarted.Register(OnStarted);

        return base.StartAsync(cancellationToken);
    }

    private void OnStarted() => _appIsStarted = true;

    /// <inheritdoc />
    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        var httpClient = new HttpClient();
        var iface = _applicationSettings.Value.VersionFetchEndpointUri;

        // Polls once a second. Cancelling stoppingToken makes Task.Delay throw and ends the
        // service.
        while (!_appIsStarted)
        {
            await Task.Delay(TimeSpan.FromSeconds(1), stoppingToken).ConfigureAwait(false);
        }

        var versions = Enumerable.Empty<ApiVersion>().ToArray();
        var parser = new ApiVersionParser(System.Globalization.CultureInfo.InvariantCulture);
        // An explicit ApiVersion option skips the header discovery entirely.
        if (!_applicationSettings.Value.ApiVersion.HasValue)
        {
            // Allows up to 30 attempts with a 5-second pause after each failed one, which adds up
            // to about 150 seconds of waiting.
            var maxTries = 30;
            var delay = TimeSpan.FromSeconds(5);


            for (var i = 0; i < maxTries; i++)
            {
                try
                {
                    // If GetValues finds no such header it throws InvalidOperationException: no
                    // version is reported, so the loop ends without one.
                    var httpResult = await httpClient.SendAsync(new HttpRequestMessage(HttpMethod.Head, iface), stoppingToken).ConfigureAwait(false);

                    // Every header value is split on commas and trimmed before parsing. For
                    // example, "1.0, 2.0" yields two versions.
                    versions = [.. httpResult.Headers
                                             .GetValues(_applicationSettings.Value.SupportedVersionHeader)
                                             .SelectMany(v => v.Split(','))
                                             .Select(v => parser.Parse(v.Trim().AsSpan()))];

                    _logger.LogInformation("Founded Versions: {0}", string.Join(", ", versions.Select(v => v.ToString())));

                    break;
                }
                catch (HttpRequestException)
                {
                    //ignored
                }
                catch (InvalidOperationException e)
                {
                    _logger.LogError(e, "No supported versions reported by {0}", iface);
                    break;
                }

                // Reached only after an HttpRequestException, because both success and a missing
                // header leave the loop with break.
                await Task.Delay(delay, stoppingToken).ConfigureAwait(false);
            }
        }
        else
        {
            // The integer option, for example 2, is turned into text and parsed like a header
            // value.
            versions = [parser.Parse(_applicationSettings.Value.ApiVersion.ToString()!.AsSpan())];
        }

        // Without any version nothing is downloaded, which counts as a failure.
        var success = versions.Length > 0;
        foreach (var version in versions)
        {
            try
            {
                // The &= keeps success false once any version fails. A false return does not
                // throw, so the remaining versions are still downloaded.
                success &= await GetAndWriteSwaggerAsync(version, httpClient, stoppingToken).ConfigureAwait(false);
                _logger.LogError("Version {0} downloaded and stored.", version);
            }
            catch (HttpRequestException e)
            {
                _logger.LogError(e, "Error on Downloading and Storing the swagger");
                success = false;
            }
        }

        _lifetime.StopApplication(success ? 0 : 50);
    }

    /// <summary>
    /// Builds the version segment used in the swagger URL. The group date comes first if there is
    /// one, joined to the major version by '.', then '.' and the minor version, then '-' and the
    /// status. For example, major 2, minor 1 and status "beta" give "2.1-beta".
    /// </summary>
    private static string GenerateVersionString(ApiVersion version)
    {
        var versionString = new StringBuilder();
        if (version.GroupVersion.HasValue)
        {
            versionString.AppendFormat("{0:yyyy-MM-dd}", version.GroupVersion.Value);
        }

        if (version.MajorVersion.HasValue)
        {
            if (version.GroupVersion.HasValue)
            {
                versionString.Append('.');
            }

            versionString.Append(version.MajorVersion);
        }

        if (version.MinorVersion.HasValue)
        {
            versionString.Append('.');
            versionString.Append(version.MinorVersion);
        }

        if (!string.IsNullOrWhiteSpace(version.Status))
        {
            versionString.Append('-');
            versionString.Append(version.Status);
        }

        return versionString.ToString();
    }

    private async Task<bool> GetAndWriteSwaggerAsync(ApiVersion version, HttpClient httpClient, CancellationToken cancellationToken)
    {
        var versionString = GenerateVersionString(version);

        // The {0} placeholder in SwaggerUriFormat receives the generated version string.
        var url = new Uri(string.Format(System.Globalization.CultureInfo.InvariantCulture, _applicationSettings.Value.SwaggerUriFormat, versionString));
        var result = await httpClient.SendAsync(new HttpRequestMessage(HttpMethod.Get, url), CancellationToken.None).ConfigureAwait(false);
        // A non-success status logs the response body and returns false, and no file is written.
        if (!result.IsSuccessStatusCode)
        {
            var content = await result.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
            _logger.LogError(
                             "Failed to download OpenAPI spec for version {Version} from {Url}. Status: {StatusCode}. Response: {Response}",
                             versionString,
                             url,
                             (int)result.StatusCode,
                             content);

            return false;
        }

        using var memStream = new MemoryStream();
        await result.Content.CopyToAsync(memStream, cancellationToken).ConfigureAwait(false);
        // The body is buffered in memory, and the position is reset so the OpenAPI reader starts
        // at the first byte.
        memStream.Seek(0, SeekOrigin.Begin);
        var responseString = System.Text.Encoding.UTF8.GetString(memStream.ToArray());
        memStream.Seek(0, SeekOrigin.Begin);

        var reader = new OpenApiStreamReader();
        // From here on, culture-sensitive formatting in this flow uses invariant rules.
        System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

        var openApiDoc = (await reader.ReadAsync(memStream, cancellationToken).ConfigureAwait(false)).OpenApiDocument;

        string outDir;
        if (_applicationSettings.Value.IsCloudConnected)
        {
            // The folder name comes from the document's own info.version plus a suffix. With the
            // defaults, "2.1" gives "@2.1-cloud" or "@2.1-onprem".
            outDir = $"@{openApiDoc.Info.Version}{_applicationSettings.Value.CloudFolderPrefix}";
        }
        else
        {
            outDir = $"@{openApiDoc.Info.Version}{_applicationSettings.Value.OnPremiseFolderPrefix}";
        }

        // Versions that VersionRegistry hides are nested under a ".hidden" folder.
        if (_versionRegistryOptions.Value.HideVersion(version))
        {
            outDir = Path.Combine(".hidden", outDir);
        }

        // With the defaults, the file path looks like SwaggerOutput/@2.1-onprem/openapi.json.
        var file = new FileInfo(Path.Combine(_applicationSettings.Value.SwaggerOutput, outDir, _applicationSettings.Value.OpenApiFileName));

        if (file.Directory?.Exists != true)
        {
            file.Directory?.Create();
        }

        // FileMode.Create replaces any existing file. The writer, declared after the stream, is
        // disposed first, which flushes it before the stream closes.
        await using var stream = file.Open(FileMode.Create, FileAccess.ReadWrite);
        await using var streamWriter = new StreamWriter(stream, System.Text.Encoding.UTF8, 1024, true);

        // The output is always OpenAPI v3 JSON, whatever version the downloaded document used.
        openApiDoc.SerializeAsV3(new OpenApiJsonWriter(streamWriter));

        return true;
    }

    #endregion
}

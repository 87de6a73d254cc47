using CYLATRO.Framework.Core.Http;
using CYLATRO.Framework.Core.OAuth;
using CYLATRO.Wawi.CloudConnected.Core.Contracts;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.CloudApis;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Configuration;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.CloudApis;
using CYLATRO.Wawi.CloudConnected.Core.Domain.Models;
using Mapster;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using System.Globalization;
using System.Net;
using System.Reflection;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.CloudApis;

internal class CloudPairingService : ICloudPairingService
{
    /// <summary>
    /// Placeholder in the hosted URL template that is replaced with the generated pairing token.
    /// </summary>
    private const string TokenReplacement = "{{pairingSessionId}}";

    /// <summary>
    /// Query parameter carrying the Wawi version for the hosted pairing page, so
    /// the pairing page can label the connection.
    /// </summary>
    private const string AppVersionQueryKey = "appVersion";

    /// <summary>
    /// Query parameter carrying the Wawi application name for the hosted pairing page,
    /// so the pairing page can label the Wawi it belongs to.
    /// </summary>
    private const string AppNameQueryKey = "appName";

    private readonly ICloudEnvironmentService _cloudEnvironmentService;
    private readonly IServiceProvider _serviceProvider;
    private readonly IApiGatewayDomainService _apiGatewayDomainService;
    private readonly IConfigurationSection _configuration;

    public CloudPairingService(
        IConfigurationRoot configurationRoot,
        ICloudEnvironmentService cloudEnvironmentService,
        IServiceProvider serviceProvider,
        IApiGatewayDomainService apiGatewayDomainService)
    {
        ArgumentNullException.ThrowIfNull(configurationRoot);
        ArgumentNullException.ThrowIfNull(cloudEnvironmentService);
        ArgumentNullException.ThrowIfNull(serviceProvider);
        ArgumentNullException.ThrowIfNull(apiGatewayDomainService);

        _configuration = configurationRoot.GetCloudConfigurationRoot().GetSection("Pairing");
        _cloudEnvironmentService = cloudEnvironmentService;
        _serviceProvider = serviceProvider;
        _apiGatewayDomainService = apiGatewayDomainService;
    }

    private record PairingInfoDto
    {
        [JsonProperty("frontendTemplateUrl")]
        public required string UrlTemplate { get; init; }
    }

    /// <summary>
    /// Built-in endpoint, overridden by the "Pairing" configuration section and then passed through
    /// the API gateway resolver, in that order, so the resolver sees the final configured value.
    /// </summary>
    private PairingConfiguration GetConfiguration()
    {
        var config = new PairingConfiguration
        {
            PairingEndpoint = new Uri("https://api.erp-platform.example/public-erp")
        };

        _configuration.Bind(config);

        _apiGatewayDomainService.ResolveUrl(config, x => x.PairingEndpoint);

        return config;
    }

    public async Task<PairingInfo?> RequestPairingInfoAsync(CancellationToken cancellationToken = default)
    {
        var config = GetConfiguration();

        // The pairing request carries no bearer token; it is sent without prior sign-in.
        var httpClient = this.CreateHttpClient(nameof(CloudPairingService));

        var response = await httpClient.GetAsync(
                $"{config.PairingEndpoint}/.well-known/pairing-sessions",
                cancellationToken)
            .ConfigureAwait(false);

        response.EnsureSuccessStatusCode();

        var responseString = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
        var info = JsonConvert.DeserializeObject<PairingInfoDto>(responseString);

        if (string.IsNullOrEmpty(info?.UrlTemplate))
        {
            return null;
        }

        // The token is generated on the client and placed into the hosted page URL; the same value
        // is later used to poll the session.
        var token = RandomHex256();

        return new PairingInfo
        {
            Token = token,
            Url = BuildPairingUrl(info.UrlTemplate, token)
        };
    }

    /// <summary>
    /// Generates a random hex-string of 256 characters, which is the pairing-token format.
    /// </summary>
    private static string RandomHex256()
    {
        // 128 random bytes become 256 lowercase hex characters, two per byte.
        return Convert.ToHexString(System.Security.Cryptography.RandomNumberGenerator.GetBytes(128)).ToLowerInvariant();
    }

    /// <summary>
    /// Builds the hosted-frontend pairing URL for the given token.
    /// </summary>
    internal static Uri BuildPairingUrl(string pairingTemplate, string token)
    {
        // Every occurrence of the placeholder is replaced; a template without it yields a URL that
        // does not carry the token.
        var defaultUri = new Uri(pairingTemplate.Replace(TokenReplacement, token));

        var builder = new UriBuilder(defaultUri);
        var query = builder.Query.TrimStart('?');
        var (appName, appVersion) = DescribeApplication();

        // A value embedded in the template always wins over what Wawi adds here.
        query = AppendParameter(query, AppVersionQueryKey, appVersion);
        query = AppendParameter(query, AppNameQueryKey, appName);

        // Returning the original Uri when nothing was added keeps the template's exact formatting
        // instead of UriBuilder's normalised form.
        if (string.Equals(query, builder.Query.TrimStart('?'), StringComparison.Ordinal))
        {
            // Nothing added: keep the hosted URL verbatim.
            return defaultUri;
        }

        builder.Query = query;

        return builder.Uri;
    }

    /// <summary>
    /// Resolves the display name and version of the hosting Wawi instance for the pairing URL from
    /// <see cref="Assembly.GetEntryAssembly"/>, falling back to this assembly when there is no entry assembly.
    /// </summary>
    private static (string AppName, string AppVersion) DescribeApplication()
    {
        return Describe(Assembly.GetEntryAssembly(), typeof(CloudPairingService).Assembly);
    }

    /// <summary>
    /// Describes <paramref name="entryAssembly"/>, or <paramref name="fallbackAssembly"/> when there is
    /// no entry assembly. The version is taken from the assembly's information-version attribute (which
    /// carries the full, possibly pre-release, version), falling back to its plain version.
    /// </summary>
    internal static (string AppName, string AppVersion) Describe(Assembly? entryAssembly, Assembly fallbackAssembly)
    {
        ArgumentNullException.ThrowIfNull(fallbackAssembly);

        // Under test hosts the entry assembly may be null, hence the fallback.
        var assembly = entryAssembly ?? fallbackAssembly;
        var appName = assembly.GetName().Name ?? string.Empty;
        var appVersion = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;

        if (string.IsNullOrWhiteSpace(appVersion))
        {
            appVersion = assembly.GetName().Version?.ToString() ?? string.Empty;
        }

        // Either part can be empty, for example when the assembly has neither a name nor a
        // version; an empty value is then left out of the query by AppendParameter.
        return (appName.Trim(), appVersion.Trim());
    }

    /// <summary>
    /// Adds <paramref name="key"/> to the query string unless it is blank or already present. An
    /// already-present parameter wins, so a value supplied by the hosted URL template is never
    /// overridden.
    /// </summary>
    internal static string AppendParameter(string query, string key, string value)
    {
        // Empty values are skipped, so a missing name or version adds no "appName=" fragment.
        if (string.IsNullOrEmpty(value) || ContainsKey(query, key))
        {
            return query;
        }

        // Only the value is escaped; the key constants are plain ASCII. Example: version
        // "1.2.0+abc" becomes "appVersion=1.2.0%2Babc".
        var parameter = string.Format(CultureInfo.InvariantCulture, "{0}={1}", key, Uri.EscapeDataString(value));

        return string.IsNullOrEmpty(query) ? parameter : query + "&" + parameter;
    }

    /// <summary>
    /// Returns <see langword="true"/> when the query string already carries <paramref name="key"/>
    /// (case-insensitively), treating a bare key (no <c>=</c>) as present.
    /// </summary>
    internal static bool ContainsKey(string query, string key)
    {
        if (string.IsNullOrEmpty(query))
        {
            return false;
        }

        // Compares the raw, unescaped names, so an escaped key in the template would not count as
        // a match.
        foreach (var pair in query.Split('&'))
        {
            var separator = pair.IndexOf('=', StringComparison.Ordinal);
            var name = separator < 0 ? pair : pair[..separator];

            if (string.Equals(name, key, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
        }

        return false;
    }

    public async Task<PairingData?> GetPairingDataAsync(string token, CancellationToken cancellationToken = default)
    {
        var config = GetConfiguration();

        var httpClient = this.CreateHttpClient(nameof(CloudPairingService));

        var response = await httpClient.GetAsync(
                $"{config.PairingEndpoint}/pairing-sessions/{token}", cancellationToken)
            .ConfigureAwait(false);

        // Only 404 means "no session yet"; other non-success statuses throw.
        if (response.StatusCode is HttpStatusCode.NotFound)
        {
            return null;
        }

        response.EnsureSuccessStatusCode();

        var responseString = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
        var dto = JsonConvert.DeserializeObject<PairingDataDto>(responseString);
        return dto.Adapt<PairingData>();
    }

    public Task StorePairingDataAsync(
        PairingData data,
        string oAuthConfigurationName,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(data);
        ArgumentNullException.ThrowIfNull(oAuthConfigurationName);

        var settings = _serviceProvider.GetRequiredService<ICloudSettings>();
        // A missing tenant is stored as Guid.Empty and an empty slug rather than failing.
        settings.TenantId = data.Tenant?.Id ?? Guid.Empty;
        settings.TenantSlug = data.Tenant?.Slug ?? string.Empty;
        settings.Environment = _cloudEnvironmentService.CurrentEnvironment;
        // Settings are saved before the OAuth config lookup, so a missing configuration throws
        // after tenant data is already persisted.
        settings.Save();

        var oAuthConfigRepository = _serviceProvider.GetRequiredService<IOAuthConfigRepo>();
        var oAuthConfig = oAuthConfigRepository.GetById(oAuthConfigurationName) ?? throw new InvalidOperationException($"OAuth configuration '{oAuthConfigurationName}' not found.");

        // Replaces the configuration with a client-credentials one using the paired client id and
        // secret; the scope list given here overwrites any existing scopes.
        oAuthConfig = new OAuthConfig(
            isInternal: false,
            id: oAuthConfig.Id,
            serviceName: oAuthConfig.ServiceName,
            flow: OAuthFlow.ClientCredentials,
            authorizeEndpoint: oAuthConfig.AuthorizeEndpoint,
            tokenEndpoint: oAuthConfig.TokenEndpoint,
            clientId: data.ClientId,
            callbackUrl: oAuthConfig.CallbackUrl,
            clientSecret: data.ClientSecret,
            scopes: ["client:wawi", "profile", "api", "licenses.wawi.readonly", "email",
                "isi.accounting.accounts.read", "isi.sale.contracts.read", "isi.license.read",
                "draderio.merchant.read", "draderio.merchant.write", "draderio.fulfiller.read", "draderio.fulfiller.write"]);

        oAuthConfigRepository.AddOrUpdate(oAuthConfig);

        return Task.CompletedTask;
    }
}

/*
 * Rewrites cloud API gateway URLs so that requests addressed to the production gateway host go to
 * another gateway domain, and maps a gateway host back to a cloud environment. A URL is rewritten
 * only when its host equals OriginalProductionDomain. The target domain comes from the bound cloud
 * configuration first and from the BetaCloud feature flag second. The reflection overloads read a
 * Uri or string property of an object, run it through the same rewrite and write the result back.
 * Environment lookup asks the injected registry first and falls back to a built-in table of the
 * four known gateway hosts.
 */
using System.Linq.Expressions;
using System.Reflection;
using System.Collections.Frozen;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Configuration;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Features;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using Microsoft.Extensions.Configuration;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices;

internal sealed class ApiGatewayDomainService : IApiGatewayDomainService
{
    private const string OriginalProductionDomain = "api.cloud.example";
    private const string BetaDomain = "api.beta.cloud.example";
    private const string QaDomain = "api.qa.cloud.example";
    private const string DevDomain = "api.dev.cloud.example";

    /// <summary>
    /// Holds only the cloud section taken from the configuration root in the constructor, and each
    /// domain lookup binds against it.
    /// </summary>
    private readonly IConfiguration _cloudConfiguration;
    private readonly IFeatureFlagService _featureFlagService;
    private readonly IApiGatewayEnvironmentRegistry _environmentRegistry;

    public ApiGatewayDomainService(
        IConfigurationRoot configurationRoot,
        IFeatureFlagService featureFlagService,
        IApiGatewayEnvironmentRegistry environmentRegistry)
    {
        ArgumentNullException.ThrowIfNull(configurationRoot);
        ArgumentNullException.ThrowIfNull(featureFlagService);
        ArgumentNullException.ThrowIfNull(environmentRegistry);
        
        _cloudConfiguration = configurationRoot.GetCloudConfigurationRoot();
        _featureFlagService = featureFlagService;
        _environmentRegistry = environmentRegistry;
    }

    public Uri ResolveUrl(Uri url)
    {
        ArgumentNullException.ThrowIfNull(url);

        // Hosts other than the production gateway are never rewritten, and the very same instance
        // is returned; the string overload relies on that identity to skip its write-back.
        if (!url.Host.Equals(OriginalProductionDomain, StringComparison.OrdinalIgnoreCase))
        {
            return url;
        }

        var targetDomain = GetTargetDomain();
        // An empty target, or one equal to the production host, means no redirection, so the input
        // instance is returned unchanged.
        if (string.IsNullOrEmpty(targetDomain) || targetDomain.Equals(OriginalProductionDomain, StringComparison.OrdinalIgnoreCase))
        {
            return url;
        }

        return ReplaceHost(url, targetDomain);
    }

    /// <summary>
    /// Uses only the caller's transformer and ignores the configured domain and the feature flag; a
    /// null or empty result, or one equal to the current host ignoring case, leaves the URL as it
    /// is.
    /// </summary>
    public Uri ResolveUrl(Uri url, Func<string, string> hostTransformer)
    {
        ArgumentNullException.ThrowIfNull(url);
        ArgumentNullException.ThrowIfNull(hostTransformer);

        var newHost = hostTransformer(url.Host);
        
        if (string.IsNullOrEmpty(newHost) || newHost.Equals(url.Host, StringComparison.OrdinalIgnoreCase))
        {
            return url;
        }

        return ReplaceHost(url, newHost);
    }

    public void ResolveUrl<T>(T target, Expression<Func<T, Uri>> urlPropertySelector) where T: class
    {
        ArgumentNullException.ThrowIfNull(target);
        ArgumentNullException.ThrowIfNull(urlPropertySelector);
        
        var propertyInfo = GetPropertyInfo(urlPropertySelector);
        
        // Reads through reflection, so the property must satisfy GetPropertyInfo's checks; a null
        // value is left untouched.
        var url = (Uri)propertyInfo.GetValue(target);
        
        if (url == null)   
            return;
        
        var resolvedUrl = ResolveUrl(url);
        
        // Writes the resolved value back even when it is the unchanged input instance.
        propertyInfo.SetValue(target, resolvedUrl);
    }

    /// <summary>
    /// String variant; empty or non-absolute values are left as they are, and a rewritten result is
    /// written back via Uri.AbsoluteUri.
    /// </summary>
    public void ResolveUrl<T>(T target, Expression<Func<T, string>> urlPropertySelector) where T: class
    {
        ArgumentNullException.ThrowIfNull(target);
        ArgumentNullException.ThrowIfNull(urlPropertySelector);
        
        var propertyInfo = GetPropertyInfo(urlPropertySelector);
        
        var urlString = (string)propertyInfo.GetValue(target);
        
        if (string.IsNullOrEmpty(urlString) || !Uri.TryCreate(urlString, UriKind.Absolute, out var url)) 
            return;
        
        var resolvedUrl = ResolveUrl(url);
        
        if (ReferenceEquals(resolvedUrl, url))
            return;
        
        propertyInfo.SetValue(target, resolvedUrl.AbsoluteUri);
    }

    public CloudEnvironment GetEnvironmentFromUrl(Uri url)
    {
        ArgumentNullException.ThrowIfNull(url);

        // Registry entries take precedence, so a registered host can override or extend the
        // built-in table.
        if (_environmentRegistry.TryGetEnvironment(url.Host, out var registeredEnvironment))
        {
            return registeredEnvironment;
        }

        return DefaultEnvironmentMapping.GetValueOrDefault(url.Host, CloudEnvironment.Unknown);
    }

    /// <summary>
    /// A new configuration object is bound on every call, so this class keeps no cached domain. A
    /// non-blank configured Domain wins over the BetaCloud flag, and null means no redirection.
    /// </summary>
    private string? GetTargetDomain()
    {
        var domainConfig = new ApiGatewayDomainConfiguration();
        _cloudConfiguration.BindConfig(domainConfig);

        if (!string.IsNullOrWhiteSpace(domainConfig.Domain))
        {
            return domainConfig.Domain;
        }

        if (_featureFlagService.IsFeatureActivated(WawiCloudConnectFeatures.BetaCloud))
        {
            return BetaDomain;
        }

        return null;
    }

    private Uri ReplaceHost(Uri originalUrl, string newHost)
    {
        var uriBuilder = new UriBuilder(originalUrl)
        {
            Host = newHost
        };
        
        if (originalUrl.IsDefaultPort)
        {
            // A port of -1 makes UriBuilder use the scheme's default port, so no explicit port
            // from the original is carried into the new URL.
            uriBuilder.Port = -1;
        }
        
        return uriBuilder.Uri;
    }

    private static PropertyInfo GetPropertyInfo<T, TProperty>(Expression<Func<T, TProperty>> propertySelector)
    {
        // Accepts only a direct member access such as x => x.Url; any other expression body is
        // rejected.
        if (propertySelector.Body is not MemberExpression memberExpression)
        {
            throw new ArgumentException("Expression must be a property accessor.", nameof(propertySelector));
        }

        if (memberExpression.Member is not PropertyInfo propertyInfo)
        {
            throw new ArgumentException("Expression must select a property, not a field.", nameof(propertySelector));
        }

        // Both accessors are required because the caller reads the value and then writes the
        // resolved one back.
        if (!propertyInfo.CanRead || !propertyInfo.CanWrite)
        {
            throw new ArgumentException("Property must have both getter and setter.", nameof(propertySelector));
        }

        return propertyInfo;
    }

    /// <summary>
    /// Case-insensitive, read-only lookup of the four built-in gateway hosts; any other host falls
    /// through to CloudEnvironment.Unknown.
    /// </summary>
    private static readonly FrozenDictionary<string, CloudEnvironment> DefaultEnvironmentMapping =
        new Dictionary<string, CloudEnvironment>(StringComparer.OrdinalIgnoreCase)
        {
            { OriginalProductionDomain, CloudEnvironment.Production },
            { BetaDomain, CloudEnvironment.Beta },
            { QaDomain, CloudEnvironment.Qa },
            { DevDomain, CloudEnvironment.Development }
        }.ToFrozenDictionary(StringComparer.OrdinalIgnoreCase);
}

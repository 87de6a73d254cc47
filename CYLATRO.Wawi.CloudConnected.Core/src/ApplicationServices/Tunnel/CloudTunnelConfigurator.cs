/*
 * A mutable fluent builder that is also its own result. Each With or For call sets a property and
 * returns this object under a narrower interface, and Build returns the same object as
 * ICloudTunnelConfiguration. CloudTunnelService creates one per tunnel, passes it to the caller's
 * configure callback and then reads the properties back. The instance id is kept as a callback,
 * and Configuration defaults to an empty configuration.
 */
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tunnel.Configuration;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Configuration;
using Microsoft.Extensions.Configuration;
using NotNull = System.Diagnostics.CodeAnalysis.NotNullAttribute;
using CYLATRO.Shared.Extensions;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices.Tunnel;

internal class CloudTunnelConfigurator : ICloudTunnelConfigurator
{
    /// <summary>
    /// Stays null until WithInstanceId is called. InstanceId is then null, and CloudTunnelService
    /// falls back to the machine name and process id.
    /// </summary>
    private Func<string>? _instanceIdCallback;

    /// <summary>
    /// Remains null unless ForApplication is called, despite the non-null type.
    /// </summary>
    public string ApplicationType { get; private set; } = null!;
    public string? HttpClientProxyClientName { get; private set; }

    public Uri? ProxyBaseUri { get; private set; }
    public string? CertificateThumbPrint { get; private set; }
    public bool DevMode { get; private set; }

    /// <summary>
    /// The callback is invoked on every read, so it can return a value that is decided after
    /// configuration has run.
    /// </summary>
    public string? InstanceId => _instanceIdCallback?.Invoke();

    public ICloudTunnelConfigurator InDevEnvironment(bool value = true)
    {
        DevMode = value;
        return this;
    }

    public ICloudTunnelConfigurator WithInstanceId(string instanceId)
    {
        ArgumentNullException.ThrowIfNull(instanceId);
        _instanceIdCallback = () => instanceId;
        return this;
    }

    public ICloudTunnelConfigurator WithInstanceId(Func<string> instanceIdCallback)
    {
        ArgumentNullException.ThrowIfNull(instanceIdCallback);
        _instanceIdCallback = instanceIdCallback;
        return this;
    }

    public ICloudTunnelConfiguration Build()
    {
        // No validation happens here: anything that was not set keeps its default.
        return this;
    }

    public ICloudTunnelConfiguratorSelection WithConfiguration(IConfiguration configuration)
    {
        configuration.ArgumentNotNull(nameof(configuration));
        Configuration = configuration;
        return this;
    }

    /// <summary>
    /// Leaves Configuration as the empty default. CloudTunnelService still binds the CloudTunnel
    /// section from the program's cloud configuration.
    /// </summary>
    public ICloudTunnelConfiguratorSelection WithConfigurationFromDi()
    {
        return this;
    }

    public ICloudTunnelConfigurator WithCertificateThumbPrint(string certificateThumbPrint)
    {
        certificateThumbPrint.ArgumentNotNull(nameof(certificateThumbPrint));
        CertificateThumbPrint = certificateThumbPrint;
        return this;
    }

    public ICloudTunnelConfigurator WithoutSsl()
    {
        // Clearing the thumbprint makes CloudTunnelService set BypassSsl to false.
        CertificateThumbPrint = null;
        return this;
    }

    public ICloudTunnelConfiguratorProxy WithProxy([NotNull] Uri proxyBaseUri)
    {
        proxyBaseUri.ArgumentNotNull(nameof(proxyBaseUri));
        ProxyBaseUri = proxyBaseUri;
        return this;
    }

    public ICloudTunnelConfigurator WithHttpClient(string clientName)
    {
        // Rejects null, empty and whitespace names, while the other setters only reject null.
        ArgumentException.ThrowIfNullOrWhiteSpace(clientName);
        HttpClientProxyClientName = clientName;
        return this;
    }
    public ICloudTunnelConfigurator WithDefaultHttpClient()
    {
        // With a null name, CloudTunnelService leaves the HttpClientName already on
        // WebSocketConfig unchanged.
        HttpClientProxyClientName = null;
        return this;
    }

    public ICloudTunnelConfiguratorConfiguration ForApplication(string applicationType)
    {
        applicationType.ArgumentNotNull(nameof(applicationType));
        ApplicationType = applicationType;
        return this;
    }

    /// <summary>
    /// Binding the CloudTunnel section of this empty default changes nothing in WebSocketConfig.
    /// </summary>
    public IConfiguration Configuration { get; private set; } = new ConfigurationBuilder().Build();

    /// <summary>
    /// None of its own: the tunnel logs through the program's logging.
    /// </summary>
    public Microsoft.Extensions.Logging.ILoggerFactory? LoggerFactory => null;
}

using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tunnel.Configuration;

/// <summary>
/// How a cloud tunnel is set up: the application it serves, the local address the cloud's requests go to, and how.
/// </summary>
public interface ICloudTunnelConfiguration
{
    string ApplicationType { get; }

    /// <summary>The named HTTP client that forwards the requests; null for the tunnel's own.</summary>
    string? HttpClientProxyClientName { get; }

    /// <summary>The local address the cloud's requests are forwarded to.</summary>
    Uri? ProxyBaseUri { get; }

    /// <summary>The thumbprint of the local address's certificate, which is then trusted; null for no pinning.</summary>
    string? CertificateThumbPrint { get; }

    bool DevMode { get; }

    string? InstanceId { get; }

    /// <summary>Settings whose CloudTunnel section is bound over the tunnel's.</summary>
    IConfiguration Configuration { get; }

    /// <summary>The tunnel's own logger factory, if any.</summary>
    ILoggerFactory? LoggerFactory { get; }
}

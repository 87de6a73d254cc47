namespace CYLATRO.Framework.Cloud.WebSocketProxy.Configuration;

/// <summary>
/// How the websocket client signs in at the cloud's tunnel and where it forwards the cloud's requests to.
/// </summary>
public class WebSocketConfig
{
    /// <summary>The cloud's tunnel sign-in; its answer names the websocket address.</summary>
    public Uri? AuthEndpointUrl { get; set; }

    /// <summary>The local address the requests that come through the tunnel are forwarded to.</summary>
    public Uri? ProxyBaseUrl { get; set; }

    /// <summary>Accept the local address's certificate by <see cref="ProxyBaseUrlCertificateThumbprint" /> instead of the usual check.</summary>
    public bool BypassSsl { get; set; }

    public string? ProxyBaseUrlCertificateThumbprint { get; set; }

    /// <summary>Connect again when the connection is lost.</summary>
    public bool AutoReconnect { get; set; }

    public bool EnableDebugging { get; set; }

    public bool EnableLogging { get; set; }

    public string? Product { get; set; }

    public string? ProductVersion { get; set; }

    /// <summary>The tenant, sent as the header TenantId.</summary>
    public Guid ClientId { get; set; }

    public string? InstanceId { get; set; }

    /// <summary>The named HTTP client that forwards the requests; null for the client's own.</summary>
    public string? HttpClientName { get; set; }

    /// <summary>Further facts about this installation sent with the sign-in.</summary>
    public Dictionary<string, string>? Properties { get; set; }

    /// <summary>Gives the access token the sign-in is made with.</summary>
    public Func<CancellationToken, Task<string>>? GetOAuthToken { get; set; }
}

/*
 * Keeps a thread-safe, case-insensitive table of gateway host names that can be added, removed and
 * looked up at runtime, and is consulted before the built-in host table.
 */
using System.Collections.Concurrent;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Configuration;

namespace CYLATRO.Wawi.CloudConnected.Core.ApplicationServices;

internal sealed class ApiGatewayEnvironmentRegistry : IApiGatewayEnvironmentRegistry
{
    private readonly ConcurrentDictionary<string, CloudEnvironment> _customMappings = 
        new(StringComparer.OrdinalIgnoreCase);

    public void RegisterEnvironment(string domain, CloudEnvironment environment)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(domain);
        // Assigning through the indexer overwrites an existing mapping, so the last registration
        // for a host wins.
        _customMappings[domain] = environment;
    }

    public bool UnregisterEnvironment(string domain)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(domain);
        // Returns false when the host was not registered.
        return _customMappings.TryRemove(domain, out _);
    }

    public bool TryGetEnvironment(string domain, out CloudEnvironment environment)
    {
        // Blank input yields false and Unknown instead of throwing, unlike the register and
        // unregister methods.
        if (string.IsNullOrWhiteSpace(domain))
        {
            environment = CloudEnvironment.Unknown;
            return false;
        }

        return _customMappings.TryGetValue(domain, out environment);
    }
}

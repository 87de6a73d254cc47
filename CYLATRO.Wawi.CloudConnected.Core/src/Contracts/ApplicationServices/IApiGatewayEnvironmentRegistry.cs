using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Configuration;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices;

/// <summary>
/// Further gateway hosts and the cloud environment each belongs to.
/// </summary>
public interface IApiGatewayEnvironmentRegistry
{
    void RegisterEnvironment(string domain, CloudEnvironment environment);

    bool UnregisterEnvironment(string domain);

    bool TryGetEnvironment(string domain, out CloudEnvironment environment);
}

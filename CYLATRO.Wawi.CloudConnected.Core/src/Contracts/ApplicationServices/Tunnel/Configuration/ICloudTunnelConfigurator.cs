/*
 * Final stage of the step-by-step tunnel configuration. It inherits every earlier step interface,
 * so one object can serve each step, and each optional setting returns this stage so the settings
 * can be chained in any order before Build.
 */
namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tunnel.Configuration;

/// <summary>
/// Last step of a tunnel's configuration: the optional settings, then <see cref="Build" />.
/// </summary>
public interface ICloudTunnelConfigurator : ICloudTunnelConfiguratorStart, ICloudTunnelConfiguratorConfiguration,
    ICloudTunnelConfiguratorSelection, ICloudTunnelConfiguratorProxy, ICloudTunnelConfiguration
{
    ICloudTunnelConfigurator InDevEnvironment(bool value = true);

    ICloudTunnelConfigurator WithInstanceId(string instanceId);

    ICloudTunnelConfigurator WithInstanceId(Func<string> instanceIdCallback);

    ICloudTunnelConfigurator WithCertificateThumbPrint(string certificateThumbPrint);

    ICloudTunnelConfigurator WithoutSsl();

    ICloudTunnelConfiguration Build();
}

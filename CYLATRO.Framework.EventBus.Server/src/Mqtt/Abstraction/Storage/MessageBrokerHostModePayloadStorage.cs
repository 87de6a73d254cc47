/*
 * Loads the host-mode credentials from a JSON file whose path is fixed once, in the constructor,
 * from the configuration. Each load reads the file again, so later writes by the host are seen,
 * and a missing file gives null.
 */
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;

namespace CYLATRO.Framework.EventBus.Mqtt.Abstraction.Storage;

/// <summary>
/// Reads the host mode payload from the JSON file the host program writes: "HostMode:PayloadFile", else
/// hostmode.json in the broker's data folder (/var/lib/CYLATRO-Software/CYLATRO.MessageBroker/&lt;InstanceName&gt;).
/// </summary>
internal sealed class MessageBrokerHostModePayloadStorage : IMessageBrokerHostModePayloadStorage
{
    private readonly string _path;

    public MessageBrokerHostModePayloadStorage(IConfiguration configuration)
    {
        // On Windows the common application data folder replaces /var/lib, and without an
        // InstanceName the folder is "default". For example, on Linux the path becomes
        // /var/lib/CYLATRO-Software/CYLATRO.MessageBroker/default/hostmode.json.
        _path = configuration.GetValue<string>("HostMode:PayloadFile")
                ?? Path.Combine(OperatingSystem.IsWindows()
                                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CYLATRO-Software")
                                    : Path.Combine("/var", "lib", "CYLATRO-Software"),
                                "CYLATRO.MessageBroker", configuration.GetValue<string>("InstanceName") ?? "default", "hostmode.json");
    }

    public async Task<MessageBrokerHostModePayload?> LoadAsync(CancellationToken cancellationToken = default)
    {
        if (!File.Exists(_path))
        {
            return null;
        }
        return JsonConvert.DeserializeObject<MessageBrokerHostModePayload>(await File.ReadAllTextAsync(_path, cancellationToken).ConfigureAwait(false));
    }
}

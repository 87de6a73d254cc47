namespace CYLATRO.Framework.EventBus.Server.Abstraction.Settings;

/// <summary>The broker's MQTT settings (configuration section "Mqtt"): its users and the address clients reach it at.</summary>
public sealed class MqttSettingOptions
{
    public Dictionary<string, MqttUser> Users { get; set; } = new();

    public string? ExternalInterface { get; set; }
}

/// <summary>A user from the configuration; the password is stored as a bcrypt hash.</summary>
public sealed class MqttUser
{
    public string Username { get; set; } = string.Empty;

    public bool IsEnabled { get; set; }

    public string? HashedPassword { get; set; }
}

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Configuration;

/// <summary>
/// The cloud environment that an API gateway host belongs to.
/// </summary>
public enum CloudEnvironment
{
    Unknown,
    Production,
    Beta,
    Qa,
    Development,
    Staging
}

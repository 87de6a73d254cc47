namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Configuration;

/// <summary>
/// The configured API gateway host (Cloud:Domain) that replaces the production host; empty keeps it.
/// </summary>
public class ApiGatewayDomainConfiguration
{
    public string? Domain { get; set; }
}

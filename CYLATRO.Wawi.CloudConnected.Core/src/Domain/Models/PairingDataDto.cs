/*
 * Holds pairing data read with Newtonsoft.Json from camel-case JSON fields, with the tenant nested
 * as a TenantDataDto.
 */
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace CYLATRO.Wawi.CloudConnected.Core.Domain.Models;

internal record PairingDataDto
{
    [JsonProperty("clientId")]
    public string ClientId { get; init; }

    [JsonProperty("clientSecret")]
    public string ClientSecret { get; init; }
    
    [JsonProperty("tenant")]
    public required TenantDataDto Tenant { get; init; }

    /// <summary>
    /// Copy constructor used by with-expressions; the attribute tells the compiler that it sets the
    /// required Tenant. The copy is shallow, so the copy shares the same Tenant instance.
    /// </summary>
    [SetsRequiredMembers]
    protected PairingDataDto(PairingDataDto original)
    {
        ClientId = original.ClientId;
        ClientSecret = original.ClientSecret;
        Tenant = original.Tenant;
    }

    /// <summary>
    /// Callers using this constructor must set Tenant, because it is a required member.
    /// </summary>
    public PairingDataDto()
    {
    }
}

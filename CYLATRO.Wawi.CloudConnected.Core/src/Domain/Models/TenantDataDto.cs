/*
 * Holds tenant id, slug and name as read by Newtonsoft.Json from the id, slug and name fields.
 */
using Newtonsoft.Json;

namespace CYLATRO.Wawi.CloudConnected.Core.Domain.Models;

internal record TenantDataDto
{
    [JsonProperty("id")]
    public Guid Id { get; init; }
    
    [JsonProperty("slug")]
    public string Slug { get; init; }
    
    [JsonProperty("name")]
    public string Name { get; init; }

    /// <summary>
    /// Copy constructor used by with-expressions; it copies each value directly, so it needs no
    /// required-members attribute.
    /// </summary>
    protected TenantDataDto(TenantDataDto original)
    {
        Id = original.Id;
        Slug = original.Slug;
        Name = original.Name;
    }

    public TenantDataDto()
    {
    }
}

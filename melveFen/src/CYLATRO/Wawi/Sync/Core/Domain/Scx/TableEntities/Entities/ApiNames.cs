namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;

/// <summary>The kinds of SCX events that are kept to be tried again (<see cref="ScxFailedEvent.ApiType"/>; the number is chosen).</summary>
public enum ApiNames : byte
{
    OrderReturn = 1
}

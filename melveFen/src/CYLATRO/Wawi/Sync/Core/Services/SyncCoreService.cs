using CYLATRO.Infrastructure.Ioc;

namespace CYLATRO.Wawi.Sync.Core.Services;

/// <summary>
/// The sync core's access to the Wawi's side (<see cref="ISyncCoreService"/>), from the container the start builds.
/// </summary>
public static class SyncCoreService
{
    public static ISyncCoreService Service => DiContainer.Instance.GetInstance<ISyncCoreService>();
}

namespace melveFen.Classes.UniqueSessionManager;

/// <summary>
/// A session lock held in the database; disposing it releases the lock.
/// </summary>
public interface IUniqueSessionToken : IDisposable
{
    /// <summary>
    /// Keeps the lock alive.
    /// </summary>
    void Touch();
}

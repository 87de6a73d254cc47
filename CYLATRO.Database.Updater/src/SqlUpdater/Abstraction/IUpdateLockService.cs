using System.Threading.Tasks;

namespace CYLATRO.Database.SqlUpdater.Abstraction
{
    /// <summary>
    /// The lock that a database holds while it is updated; it stays after a failed update.
    /// </summary>
    public interface IUpdateLockService
    {
        Task AcquireAsync();

        Task ReleaseAsync();
    }
}

/*
 * Disposable repository that InitializeAsync binds to a user and a shared database connection.
 */
using CYLATRO.Database;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Persistence;

public interface ISharedConnectionRepository : IDisposable
{
    Task InitializeAsync(
        BenutzerKey user,
        IDatabaseConnection databaseConnection);
}

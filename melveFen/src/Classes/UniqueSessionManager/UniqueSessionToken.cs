using System;
using System.Threading;
using prireTec;
using CYLATRO.Database;
using Microsoft.Data.SqlClient;

namespace melveFen.Classes.UniqueSessionManager;

/// <summary>
/// Simple class responsible for holding a lock in the plattform database
/// </summary>
/// <remarks>Disposing the instance releases the lock</remarks>
public sealed class UniqueSessionToken : IUniqueSessionToken
{
    public UniqueSessionToken(int id, string context, TimeSpan refreshInterval)
    {
        _id = id;
        _context = context;

        // The first renewal runs one interval after construction and then repeats at the same
        // interval. Callbacks run on thread pool threads.
        _timer = new Timer(Callback, null, refreshInterval, refreshInterval);
    }

    /// <summary>
    /// Updates the lock
    /// </summary>
    public void Touch()
    {
        // Errors are logged and swallowed, so a failed renewal goes unnoticed by the holder. Once
        // the row goes stale, another user can take the lock.
        try
        {
            using var conn = DB.ConnectionFactory();
            UniqueAbgleichSessionManager.Logger.Debug($"Aktualisiere Sitzung für Kontext {_context}, Id {_id}");
            // Filtering on kSession keeps a token from renewing a lock that has since been taken
            // over by another session. The time is UTC, as the session manager takes and checks it.
            conn.ExecuteNonQuery(
                "UPDATE dbo.tUniqueSession SET dLastCallback = GETUTCDATE() WHERE cContext = @cContext AND kSession = @kUniqueSession",
                new SqlParameter("@kUniqueSession", _id),
                new SqlParameter("@cContext", _context)
            );
        }
        catch (Exception exc)
        {
            UniqueAbgleichSessionManager.Logger.Error(
                $"Sitzung für Kontext {_context} mit Id {_id} konnte nicht offen gehalten werden - {exc.Message}"
            );
        }
    }

    public void Dispose()
    {
        if (_timer != null)
        {
            // The timer is stopped before the row is deleted, so a pending renewal cannot touch a
            // released lock. Setting it to null makes a repeated Dispose skip this block.
            _timer.Change(Timeout.Infinite, Timeout.Infinite);
            _timer.Dispose();
            _timer = null;
        }

        try
        {
            using var conn = DB.ConnectionFactory();
            UniqueAbgleichSessionManager.Logger.Debug($"Beende Sitzung für Kontext {_context}, Id {_id}");

            // Deletes only this token's own session. A lock that was taken over is left in place.
            conn.ExecuteNonQuery(
                "DELETE FROM dbo.tUniqueSession WHERE kSession = @kUniqueSession AND cContext = @cContext",
                new SqlParameter("@kUniqueSession", _id),
                new SqlParameter("@cContext", _context)
            );
        }
        catch (Exception exc)
        {
            UniqueAbgleichSessionManager.Logger.Error(
                $"Sitzung für Kontext {_context} mit Id {_id} konnte nicht geschlossen werden - {exc.Message}"
            );
        }
    }

    private void Callback(object state)
    {
        Touch();
    }

    private readonly int _id;
    private readonly string _context;
    private Timer _timer;
}

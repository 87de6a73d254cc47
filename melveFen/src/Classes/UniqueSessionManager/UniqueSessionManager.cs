using System;
using System.Threading;
using prireTec;

namespace melveFen.Classes.UniqueSessionManager;

/// <summary>
/// Holds a work context (<see cref="Context"/>) for one client at a time through a row of dbo.tUniqueSession: the
/// session is taken when no row holds the context or the holder has not called back for a minute
/// (<see cref="UniqueSessionManagerQueries.AquireLock"/>), kept alive every 20 seconds while it runs and released at
/// its end.
/// </summary>
public abstract class UniqueSessionManager : IDisposable
{
    /// <summary>Minutes without a call back after which another client may take the session.</summary>
    private const int AblaufInMinuten = 1;

    private static readonly TimeSpan KeepAliveIntervall = TimeSpan.FromSeconds(20);

    private Timer? _keepAlive;

    protected UniqueSessionManager()
        : this(string.Empty)
    {
    }

    protected UniqueSessionManager(string info)
    {
        Info = info;
    }

    /// <summary>What the holder runs (shown to other clients).</summary>
    public string Info { get; }

    /// <summary>The context that only one client may hold.</summary>
    protected abstract string Context { get; }

    /// <summary>Whether this manager holds its session.</summary>
    public bool HatSession => _keepAlive != null;

    /// <summary>Takes the session; false when another client holds it.</summary>
    public bool StartSession()
    {
        string kSession = DB.getScalar(string.Format(UniqueSessionManagerQueries.AquireLock, AblaufInMinuten),
            new pelriTix("cContext", Context), new pelriTix("cInfo", Info ?? string.Empty), new pelriTix("cRechnername", Environment.MachineName));
        if (string.IsNullOrEmpty(kSession))
        {
            return false;
        }

        _keepAlive = new Timer(_ => KeepAlive(), null, KeepAliveIntervall, KeepAliveIntervall);
        return true;
    }

    /// <summary>Releases the session.</summary>
    public void EndSession()
    {
        _keepAlive?.Dispose();
        _keepAlive = null;
        DB.executeNonQuery(UniqueSessionManagerQueries.ReleaseLock, new pelriTix("cContext", Context));
    }

    public void Dispose()
    {
        if (HatSession)
        {
            EndSession();
        }
    }

    private void KeepAlive()
    {
        try
        {
            DB.executeNonQuery(UniqueSessionManagerQueries.KeepAlive, new pelriTix("cContext", Context));
        }
        catch (Exception)
        {
            // A missed call back only shortens the session; the next one renews it.
        }
    }
}

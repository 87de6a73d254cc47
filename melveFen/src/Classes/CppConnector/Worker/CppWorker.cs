using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace melveFen.Classes.CppConnector.Worker;

/// <summary>
/// A background worker that the main program starts: each start runs one pass of its work on a thread of its own,
/// unless a pass is still running; the host waits for a running pass before it closes.
/// </summary>
public sealed class CppWorker
{
    private readonly object _sperre = new object();
    private readonly string _name;
    private readonly Action _durchlauf;
    private Task _laufenderDurchlauf = Task.CompletedTask;

    public CppWorker(string name, Action durchlauf)
    {
        _name = name;
        _durchlauf = durchlauf;
    }

    /// <summary>Whether a pass is running.</summary>
    public bool IsRunning => !_laufenderDurchlauf.IsCompleted;

    /// <summary>Starts a pass; false when one is still running (no second pass starts beside it).</summary>
    public bool Start()
    {
        lock (_sperre)
        {
            if (IsRunning)
            {
                return false;
            }

            _laufenderDurchlauf = Task.Run(Durchlauf);
            return true;
        }
    }

    /// <summary>Waits until a running pass has ended.</summary>
    public void Stop()
    {
        _laufenderDurchlauf.Wait();
    }

    private void Durchlauf()
    {
        try
        {
            _durchlauf();
        }
        catch (Exception ex)
        {
            // A failed pass ends this pass only; the next start runs again.
            Trace.WriteLine(_name + ": " + ex);
        }
    }
}

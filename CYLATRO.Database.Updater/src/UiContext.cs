/*
 * Captures the UI thread's task scheduler when a main form handle is given, so Post can queue
 * actions onto that thread; without a handle Post does nothing.
 */
namespace CYLATRO.Database.Updater;

using System;
using System.Threading;
using System.Threading.Tasks;

public class UiContext
{
    private readonly TaskScheduler? _context;

    public UiContext( nint? mainFormHandle )
    {
        if( mainFormHandle.HasValue )
        {
            MainFormHandle = mainFormHandle.Value;
            HasUi = true;
            // FromCurrentSynchronizationContext throws if the current thread has no
            // synchronization context, so this constructor must run on the UI thread.
            _context = TaskScheduler.FromCurrentSynchronizationContext();
        }
        else
        {
            HasUi = false;
        }
    }

    public UiContext()
    {
        HasUi = false;
    }

    public void Post( Action action, CancellationToken cancellationToken = default )
    {
        if( HasUi )
        {
            // Returns without waiting; the action runs later on the UI thread, and a cancelled
            // token stops it only if it has not started yet.
            Task.Factory.StartNew( action, cancellationToken, TaskCreationOptions.None, _context! );
        }
    }

    public nint MainFormHandle { get; }
    public bool HasUi { get; set; }
}

using melveFen.Classes.Update.Interface;
using CYLATRO.Database;
using System;
using System.Runtime.CompilerServices;

#nullable disable
namespace melveFen.Classes.Update.Tasks.NachdemUpdate;

/// <summary>
/// Post-update task that deletes all stored templates of type 15 from tvorlage.
/// </summary>
public class DeleteOldRetourenVorlagen : IPostVersionedUpdateTask, IPostUpdateTask, IUpdateTask, ITaskVersionInfo
{
    private IUpdateProgress progress;

    public Version StartVersion
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return new Version(1, 1, 0, 8);
        }
    }

    public int Sort
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return 0;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
    {
        // Assigning through the property also sets the progress title as a side effect.
        Progress = updateProgress;
        
        // The long timeout of 7200 seconds allows for large template tables; no progress is
        // reported during the delete.
        DbConnectionManager.Current.GetDbConnection().ExecuteNonQuery("DELETE FROM tvorlage WHERE nTyp = " + 15L, commandTimeout: 7200);
    }

    public IUpdateProgress Progress
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return progress;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private set
        {
            progress = value;
            // Title is set on every assignment, so the progress object must not be null here.
            progress.Titel = Resources.UpdateResources.LoescheAlteRetourenvorlagen;
        }
    }
}

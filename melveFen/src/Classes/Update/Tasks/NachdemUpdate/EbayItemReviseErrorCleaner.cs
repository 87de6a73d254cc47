/*
 * Post-update task with StartVersion 1.5.52.0. It sets its progress title and calls
 * EbayItemReviseErrorRepository.RemoveOutdatedErrors with a database connection, without reporting
 * any progress value.
 */
using melveFen.Classes.Update.Interface;
using melveFen.Classes.Update.Resources;
using CYLATRO.Database;
using CYLATRO.Wawi.Abgleich.Ebay.Repository;
using System;
using System.Runtime.CompilerServices;

#nullable disable
namespace melveFen.Classes.Update.Tasks.NachdemUpdate;

public class EbayItemReviseErrorCleaner : IPostVersionedUpdateTask, IPostUpdateTask, IUpdateTask, ITaskVersionInfo
{
    private readonly int sort;

    public int Sort
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => this.sort;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
    {
        updateProgress.Titel = UpdateResources.EbayItemReviseErrorCleaner_Titel;

        // The using block disposes the connection as soon as RemoveOutdatedErrors returns or
        // throws.
        using (DatabaseConnection databaseConnection = DbConnectionManager.Current.GetDatabaseConnection())
            EbayItemReviseErrorRepository.RemoveOutdatedErrors(databaseConnection);
    }

    public Version StartVersion
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return new Version(1, 5, 52, 0);
        }
    }
}

/*
 * Writes a delta binding list's pending deletes, adds and updates to the database inside one
 * batch. It then clears the pending lists and reports the list as unchanged.
 */
using prireTec.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Database;

namespace melveFen.Forms.Zahlungsabgleich;

public class BatchSyncDeltaBindingList<TEntity> : SimpleDeltaBindingList<TEntity>
    where TEntity: class, INotifyPropertyChanged
{
    public BatchSyncDeltaBindingList()
    {
    }
    public BatchSyncDeltaBindingList(IList<TEntity> proxyList): base(proxyList)
    {}

    /// <summary>
    /// Passing null leaves the choice of connection to GetOrCreate.
    /// </summary>
    public override void SyncToDatabase()
    {
        SyncToDatabase(null);
    }

    public void SyncToDatabase(IDatabaseConnection? connection)
    {
        using var conn = connection.GetOrCreate();
        // The batch is disposed when this method returns, after BatchSyncToDatabase has issued all
        // statements.
        using var batch = conn.BeginBatch();
        BatchSyncToDatabase(batch);
    }

    private void BatchSyncToDatabase(IDatabaseConnection batch)
    {
        // Deletes go first, then creates, then updates. Each pending list is cleared only after
        // its batch call returns, so an exception leaves the remaining lists, the HasChanged flag
        // and the completion event untouched.
        var changeSet = GetChangeSet();

        if (changeSet.DeletedItems.Any())
        {
            batch.Delete(changeSet.DeletedItems);
            lDeletedItems.Clear();
        }
        if (changeSet.AddedItems.Any())
        {
            batch.Create(changeSet.AddedItems);
            lAddedItems.Clear();
        }
        if (changeSet.ModifiedItems.Any())
        {
            batch.Update(changeSet.ModifiedItems);
            lModifiedItems.Clear();
        }

        RaiseAfterSyncToDbCompleted(changeSet);
        _bListHasChanged = false;
        OnPropertyChanged("HasChanged");
    }
}

/*
 * Applies a DeltaList's pending changes in three passes: it deletes removed view models, then
 * saves added ones, then saves modified ones. It clears each pending list after its pass, so
 * calling it again straight away writes nothing further.
 */
using System.Collections.Generic;
using prireTec.Collections;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter;

internal sealed class ZahlungsanbieterDataSourceSyncToDatabase : DeltaList<ZahlungsanbieterKontoViewModel>
{
    public ZahlungsanbieterDataSourceSyncToDatabase(IList<ZahlungsanbieterKontoViewModel> list)
        : base(list)
    {
    }

    public void SyncToDatabase()
    {
        foreach (var group in DeletedItemsList)
        {
            group.Delete();
        }

        DeletedItemsList.Clear();

        foreach (var group in AddedItemsList)
        {
            group.Save();
        }

        AddedItemsList.Clear();

        foreach (var group in ModifiedItemsList)
        {
            group.Save();
        }

        ModifiedItemsList.Clear();
    }
}

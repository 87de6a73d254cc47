/*
 * Holds the accounts offered by the selection dialog as row view models, together with the row the
 * user picked.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter.Kontoauswahl;
#nullable enable
using prireTec.Collections;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Shared.Patterns.Observable;

internal sealed class KontoauswahlDataSource
    : ObservableObject, ICanSaveToDatabase
{
    public readonly BindingCollection<KontoauswahlViewModel> SelectableAccounts;

    public KontoauswahlDataSource(IEnumerable<ZahlungsabgleichKontoEntity> selectableAccountEntities)
    {
        // Each entity gets its own KontoauswahlViewModel, in the order the source enumerates them.
        SelectableAccounts = new BindingCollection<KontoauswahlViewModel>(
            selectableAccountEntities.Select(x => new KontoauswahlViewModel(x)).ToList());
    }

    /// <summary>
    /// Written by the form on every selection change. It stays null until a row is selected.
    /// </summary>
    public KontoauswahlViewModel? SelectedAccount { get; set; }

    /// <summary>
    /// Does nothing, because picking an account changes no stored data here.
    /// </summary>
    public void SyncToDatabase()
    {
    }
}

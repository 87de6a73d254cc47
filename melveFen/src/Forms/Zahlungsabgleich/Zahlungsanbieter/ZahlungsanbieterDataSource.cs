/*
 * Builds one row view model for each active module in KontoRepository and wraps them in a
 * change-tracking list for binding. It also writes the pending changes back to the database. When
 * SyncToDatabase runs, it saves deletions, additions and edits through the wrapped list first,
 * then refreshes the repository, then announces the save on the message hub.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using prireTec.Collections;
using prireTec.classes.solsaTec;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared.Extensions;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter;

internal sealed class ZahlungsanbieterDataSource : BindingCollectionWrapper<ZahlungsanbieterDataSourceSyncToDatabase,
    ZahlungsanbieterKontoViewModel>, ICanSaveToDatabase, INotifyPropertyChanged
{
    public ZahlungsanbieterDataSource(IReadOnlyDictionary<int, ListViewZahlungsart> zahlungsartenDictionary)
        : base(
            new ZahlungsanbieterDataSourceSyncToDatabase(DataSourceList(zahlungsartenDictionary))
        )
    {
        ZahlungsartenDictionary = zahlungsartenDictionary;

        // Modules that already report IsDirty when the list is built get a property-change
        // notification, so their rows show their current state right away.
        foreach (var item in WrappedList.Where(vm => vm.Modul.IsDirty))
        {
            item.RaisePropertiesChanged();
        }
    }

    public IReadOnlyDictionary<int, ListViewZahlungsart> ZahlungsartenDictionary { get; }

    /// <summary>
    /// Reflects only the wrapped delta list's dirty flag, not the dirty state of individual
    /// modules.
    /// </summary>
    public bool HasChanged => WrappedList.IsDirty;

    /// <summary>
    /// Each module gets a new record: its key is InstanceId, and FilledFromDB is true only when
    /// InstanceId &gt; 0. For example, an InstanceId of 0 gives a record that does not count as
    /// loaded. Tap marks each record clean after these fields are set, so the initial values are
    /// not seen as edits.
    /// </summary>
    private static IList<ZahlungsanbieterKontoViewModel> DataSourceList(
        IReadOnlyDictionary<int, ListViewZahlungsart> zahlungsartenDictionary)
    {
        var model = new KontoRepository();
        return model.GetAktiveModule()
            .Select(modul =>
            {
                var zahlungsabgleichmodul = new cylatroZahlungsabgleichmodul
                {
                    kZahlungsabgleichModul = modul.InstanceId,
                    cModulID = modul.ModulId.ToString(),
                    FilledFromDB = modul.InstanceId > 0
                };

                return (zahlungsabgleichmodul, modul);
            })
            .Tap(t => t.Item1.MarkClean())
            .Select(t => new ZahlungsanbieterKontoViewModel(t.Item1, t.Item2, zahlungsartenDictionary))
            .ToList();
    }

    public void SyncToDatabase()
    {
        WrappedList.SyncToDatabase();
        // Runs only after all the writes, so the repository reload sees the saved rows before the
        // saved message goes out.
        KontoRepository.Instance.Refresh();

        this.GetDependencyResolver()
            .GetInstance<Easy.MessageHub.IMessageHub>()
            .Publish(new Interfaces.MessageHub.ZahlungsanbieterSavedMessage());
    }

#pragma warning disable CS0067
    public event PropertyChangedEventHandler PropertyChanged;
#pragma warning restore CS0067

    private void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

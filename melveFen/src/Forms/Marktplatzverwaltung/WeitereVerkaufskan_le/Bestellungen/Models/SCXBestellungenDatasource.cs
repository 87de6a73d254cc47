/*
 * Supplies rows for a list view by loading records from the repository with the current filter and
 * wrapping each in a view model, and maps columns to view-model property names.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using CYLATRO.Common.Forms.ListView.Common;
using melveFen.Classes.ListView;
using prireTec.classes;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository.Business;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Bestellungen.Models;

public class SCXBestellungenDatasource : ListViewDataSourceBase<SCXBestellungenViewModel, prireTec.BusinessLayer.Marktplatzverwaltung.SCXBestellungenListe.SCXBestellungenFilter>
{
    private readonly SCXBestellungenRepository repository = new();

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override IEnumerable<SCXBestellungenViewModel> GetDataInternal()
    {
        // Read once into a local, so every view model built by this call gets the same rounding
        // setting.
        var rappenrundung = GlobalOptions.Rappenrundung;
        // The Select projection is deferred, so view models are built only as the result is
        // enumerated.
        return repository.FindAll(Filter).Select(item => new SCXBestellungenViewModel(item, rappenrundung));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override string GetPropertyName(IListViewColumn column)
        => SCXBestellungenViewModel.GetPropertyName(column);
}

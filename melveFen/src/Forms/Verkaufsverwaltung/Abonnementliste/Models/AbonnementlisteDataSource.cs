/*
 * Supplies the rows for the subscription list view. GetDataInternal queries the repository with
 * the filter held by the base class and wraps each result in an AbonnementViewModel. For sorting,
 * the mapping from list column to property name is delegated to the view model's static
 * GetPropertyName.
 */
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Verkaufsverwaltung.Abonnementliste;
using prireTec.classes;
using prireTec.DbaLayer.Verkaufsverwaltung.Repository;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using System.Collections.Generic;
using System.Linq;

namespace melveFen.Forms.Verkaufsverwaltung.Abonnementliste.Models;

public class AbonnementlisteDataSource: ListViewDataSourceBase<AbonnementViewModel, AbonnementFilter>,
										IListViewSortableCollection
{
	private readonly AbonnementRepository _abonnementRepository = new AbonnementRepository();


    public AbonnementlisteDataSource() : base(new AbonnementFilter())
    {
    }


    protected override IEnumerable<AbonnementViewModel> GetDataInternal()
    {
        // The rounding option is read once before the query, so every view model built from this
        // call gets the same value instead of each row reading the option itself.
        var rappenrundung = GlobalOptions.Rappenrundung;
        return _abonnementRepository.FindAll(Filter)
                                    .Select(abonnement => new AbonnementViewModel(abonnement, rappenrundung));
    }


    protected override string GetPropertyName(IListViewColumn column) => AbonnementViewModel.GetPropertyName(column);
}

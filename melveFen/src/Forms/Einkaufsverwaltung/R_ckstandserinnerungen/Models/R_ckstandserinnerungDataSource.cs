/*
 * Supplies the rows of a list view: the filter created in the constructor is handed to the base
 * class, and GetDataInternal queries the repository with it and wraps each result in a
 * RückstandserinnerungViewModel.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Common.Forms.ListView.Common;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Einkaufsverwaltung.Rueckstandserinnerungsliste;
using prireTec.DbaLayer.Einkaufsverwaltung.Repository;

namespace melveFen.Forms.Einkaufsverwaltung.Rückstandserinnerungen.Models;

public class RückstandserinnerungDataSource : CustomListViewDataSourceBase<RückstandserinnerungViewModel, RueckstandserinnerungFilter>
{
    public RückstandserinnerungDataSource() : base(new RueckstandserinnerungFilter())
    {
        _repository = new RueckstandserinnerungRepository();
    }

    private readonly RueckstandserinnerungRepository _repository;
    
    protected override IEnumerable<RückstandserinnerungViewModel> GetDataInternal()
    {
        var rueckstandserinnerungen = _repository.FindAll(Filter);

        // Select is deferred, so each view model is created only when the caller enumerates the
        // result.
        return rueckstandserinnerungen.Select(erinnerung => new RückstandserinnerungViewModel(erinnerung));
    }
}

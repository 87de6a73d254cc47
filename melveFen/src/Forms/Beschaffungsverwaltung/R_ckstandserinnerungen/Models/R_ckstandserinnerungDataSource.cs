/*
 * Supplies the rows for the back-order reminder list. It queries the repository with the filter
 * passed to the base class and wraps each returned entity in a RückstandserinnerungViewModel.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Rueckstandserinnerungsliste;
using prireTec.DbaLayer.Beschaffungsverwaltung.Repository;

namespace melveFen.Forms.Beschaffungsverwaltung.Rückstandserinnerungen.Models;

public class RückstandserinnerungDataSource : CustomListViewDataSourceBase<RückstandserinnerungViewModel, RueckstandserinnerungFilter>
{
    private readonly RueckstandserinnerungRepository _repository = new();

    public RückstandserinnerungDataSource() : base(new RueckstandserinnerungFilter())
    {
    }

    protected override IEnumerable<RückstandserinnerungViewModel> GetDataInternal()
    {
        // FindAll is called each time this method runs, but the Select projection is lazy, so view
        // models are only created as the caller enumerates.
        return _repository.FindAll(Filter).Select(erinnerung =>
        {
            return new RückstandserinnerungViewModel(erinnerung);
        });
    }
}

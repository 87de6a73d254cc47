/*
 * Supplies the rows of the cancellation-position list by querying the repository with the Filter
 * held by the base class, which starts as a new StornobelegPositionFilter, and wrapping each
 * result in a StornobelegPositionViewModel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using prireTec.BusinessLayer.Verkaufsverwaltung.Stornobelegliste;
using prireTec.DbaLayer.Verkaufsverwaltung.Repository;

namespace melveFen.Forms.Verkaufsverwaltung.Stornobelegliste.Models;

public class StornobelegPositionenlisteDataSource : VerwaltungPositionDataSourceBase<StornobelegPositionViewModel, StornobelegPositionFilter>
{
    public StornobelegPositionenlisteDataSource() : base(new StornobelegPositionFilter())
    {
    }

    private readonly StornobelegPositionRepository _repository = new StornobelegPositionRepository();

    protected override IEnumerable<StornobelegPositionViewModel> GetDataInternal(CancellationToken cancellationToken)
    {
        // Select is deferred, so the view models are built only as the caller enumerates the
        // result.
        return _repository.FindAll(Filter)
            .Select(pos => new StornobelegPositionViewModel(pos));
    }
}

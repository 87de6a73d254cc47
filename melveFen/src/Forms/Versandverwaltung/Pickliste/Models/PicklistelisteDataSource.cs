using System.Collections.Generic;
using System.Linq;
using System.Threading;
using prireTec.BusinessLayer.Versandverwaltung.Pickliste;
using prireTec.DbaLayer.Versandverwaltung.Repository;

namespace melveFen.Forms.Versandverwaltung.Pickliste.Models;

/// <summary>
/// The pick lists of the shipping window (in no file of the first commit; written from the window's handlers): those of the
/// warehouses without bins, or with the filter's <see cref="PicklisteFilter.WMS"/> those of the WMS warehouses.
/// </summary>
public class PicklistelisteDataSource() : VerwaltungDataSourceBase<Pickliste, PicklisteFilter>(new PicklisteFilter())
{
    private readonly PicklisteRepository _repository = new();

    protected override IEnumerable<Pickliste> GetDataInternal(CancellationToken cancellationToken)
    {
        return _repository.FindAll(Filter, cancellationToken).Select(pickliste => new Pickliste(pickliste));
    }
}

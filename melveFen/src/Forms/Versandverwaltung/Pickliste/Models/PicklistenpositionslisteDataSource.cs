using System.Collections.Generic;
using System.Linq;
using System.Threading;
using prireTec.BusinessLayer.Versandverwaltung.Pickliste;
using prireTec.DbaLayer.Versandverwaltung.Repository;

namespace melveFen.Forms.Versandverwaltung.Pickliste.Models;

/// <summary>
/// Class PicklistenpositionslisteDataSource.
/// Implements the <see cref="VerwaltungPositionDataSourceBase{Picklistenposition, PicklistenpositionFilter}" />
/// </summary>
public class PicklistenpositionslisteDataSource : VerwaltungPositionDataSourceBase<Picklistenposition, PicklistenpositionFilter>
{
    /// <summary>
    /// One repository instance serves every load of this data source, reused across refreshes.
    /// </summary>
    private readonly PicklistenpositionRepository _repository = new();

    /// <summary>
    /// Initializes a new instance of the <see cref="PicklistenpositionslisteDataSource"/> class.
    /// </summary>
    public PicklistenpositionslisteDataSource() : base(new PicklistenpositionFilter())
    {
    }

    /// <summary>
    /// Retrieves the data internal.
    /// </summary>
    /// <returns>IEnumerable&lt;Picklistenposition&gt;.</returns>
    protected override IEnumerable<Picklistenposition> GetDataInternal(CancellationToken cancellationToken)
    {
        // The projection is lazy: FindAll's results are wrapped only as the caller enumerates, so
        // each Picklistenposition is built on demand rather than all up front.
        return _repository.FindAll(Filter, cancellationToken).Select(pos => new Picklistenposition(pos));
    }
}

/*
 * Supplies delivery-note package rows through the shared position data-source base. It hands a
 * fresh filter to the base constructor and reads it back through Filter. The override queries the
 * repository with that filter and the caller's cancellation token.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste;
using prireTec.DbaLayer.Versandverwaltung.Repository;

namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models
{
    public class LieferscheinpaketlisteDataSource : VerwaltungPositionDataSourceBase<Lieferscheinpaket, LieferscheinpaketFilter>
    {
        private readonly LieferscheinpaketRepository _repository = new();

        public LieferscheinpaketlisteDataSource() : base(new LieferscheinpaketFilter())
        {
        }

        protected override IEnumerable<Lieferscheinpaket> GetDataInternal(CancellationToken cancellationToken)
        {
            // Each repository record becomes exactly one Lieferscheinpaket, so the row count
            // equals the record count.
            return _repository.FindAll(Filter, cancellationToken)
                .Select(paket => new Lieferscheinpaket(paket));
        }
    }
}

/*
 * Supplies delivery-note position rows through the shared base, which is given a fresh filter. The
 * override queries the repository with that filter and cancellation token, then expands each
 * record into positions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste;
using melveFen.Classes.ListView;
using prireTec.DbaLayer.Versandverwaltung.Repository;

namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models
{
    public class LieferscheinpositionslisteDataSource : VerwaltungPositionDataSourceBase<Lieferscheinposition, LieferscheinpositionFilter>
    {
        private readonly LieferscheinpositionRepository _repository = new();

        public LieferscheinpositionslisteDataSource() : base(new LieferscheinpositionFilter())
        {
        }

        protected override IEnumerable<Lieferscheinposition> GetDataInternal(CancellationToken cancellationToken)
        {
            // SelectMany flattens the sequences returned by Lieferscheinposition.Create, so one
            // record may yield zero, one or several rows.
            return _repository.FindAll(Filter, cancellationToken)
                .SelectMany(Lieferscheinposition.Create);
        }
    }
}

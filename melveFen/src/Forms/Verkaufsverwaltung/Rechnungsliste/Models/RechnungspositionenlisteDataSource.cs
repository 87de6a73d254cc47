/*
 * Supplies the invoice position list by passing the base class's RechnungspositionsFilter and
 * cancellation token to the repository. Each returned position is wrapped in a
 * RechnungspositionViewModel.
 */
using prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungsliste;

namespace melveFen.Forms.Verkaufsverwaltung.Rechnungsliste.Models
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using prireTec.DbaLayer.Verkaufsverwaltung.Repository;

    public class RechnungspositionenlisteDataSource
        : VerwaltungPositionDataSourceBase<RechnungspositionViewModel, RechnungspositionsFilter>
    {
        private readonly RechnungspositionRepository _repository = new RechnungspositionRepository();

        public RechnungspositionenlisteDataSource()
            : base(new RechnungspositionsFilter())
        {
        }
        /// <summary>
        /// Select is deferred, so one view model per position is created only as the caller
        /// enumerates the result.
        /// </summary>
        protected override IEnumerable<RechnungspositionViewModel> GetDataInternal(CancellationToken cancellationToken)
            => _repository.FindAll(Filter, cancellationToken)
                .Select(pos => new RechnungspositionViewModel(pos));
    }
}

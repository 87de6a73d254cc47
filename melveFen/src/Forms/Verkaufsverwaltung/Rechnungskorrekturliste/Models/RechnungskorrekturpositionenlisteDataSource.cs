/*
 * Supplies the position rows of the selected correction. The filter made in the constructor stays
 * with the base, and each request passes it to the repository and wraps every matching position.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using prireTec.BusinessLayer.Verkaufsverwaltung.Rechnungskorrekturliste;
using prireTec.DbaLayer.Verkaufsverwaltung.Repository;

namespace melveFen.Forms.Verkaufsverwaltung.Rechnungskorrekturliste.Models
{
    /// <summary>
    /// Rows for the invoice correction's position list, one view model per position matching the current filter.
    /// </summary>
    public class RechnungskorrekturpositionenlisteDataSource
        : VerwaltungPositionDataSourceBase<RechnungskorrekturpositionViewModel, RechnungskorrekturpositionsFilter>
    {
        /// <summary>
        /// Each data source instance creates its own repository and uses it for every request.
        /// </summary>
        private readonly RechnungskorrekturpositionRepository _repository = new RechnungskorrekturpositionRepository();

        public RechnungskorrekturpositionenlisteDataSource()
            : base(new RechnungskorrekturpositionsFilter())
        {
        }

        /// <summary>
        /// The Select is deferred, so each enumeration builds fresh view models.
        /// </summary>
        protected override IEnumerable<RechnungskorrekturpositionViewModel> GetDataInternal(CancellationToken cancellationToken)
            => _repository.FindAll(Filter, cancellationToken)
                .Select(pos => new RechnungskorrekturpositionViewModel(pos));
    }
}

/*
 * Loads order positions for the position list: the repository query uses the base class's filter,
 * each row becomes a view model, and results are sorted by the view model's Sortierung value.
 */
using prireTec.BusinessLayer.Verkaufsverwaltung.Auftragsliste;
using prireTec.classes;
using prireTec.DbaLayer.Verkaufsverwaltung.Repository;
using System.Linq;
using System.Threading;
using System.Collections.Generic;

namespace melveFen.Forms.Verkaufsverwaltung.Auftragsliste.Models
{
    public class AuftragspositionenlisteDataSource : VerwaltungPositionDataSourceBase<AuftragspositionViewModel, AuftragspositionsFilter>
    {
        #region ... Variablen ...

        private readonly AuftragspositionRepository _repository = new AuftragspositionRepository();

        #endregion

        #region ... Konstruktor(en) ...

        public AuftragspositionenlisteDataSource() : base(new AuftragspositionsFilter())
        {
        }

        #endregion

        #region ... Laden/Speichern ...

        protected override IEnumerable<AuftragspositionViewModel> GetDataInternal(CancellationToken cancellationToken)
        {
            // OrderBy is a stable sort, so positions with equal Sortierung keep the repository's
            // order; it is deferred and sorts when the caller enumerates.
            return _repository.FindAll(Filter, cancellationToken)
                .Select(pos => new AuftragspositionViewModel(pos))
                .OrderBy(item => item.Sortierung);
        }

        #endregion
    }
}

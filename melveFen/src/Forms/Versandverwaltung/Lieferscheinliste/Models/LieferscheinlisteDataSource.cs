using System.Collections.Generic;
using System.Linq;
using System.Threading;
using prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste;
using prireTec.DbaLayer.Versandverwaltung.Repository;

namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models
{
    /// <summary>
    /// Lists the delivery notes as the list's filter bar narrows them; the filter is created once here and handed to the
    /// base class.
    /// </summary>
    public class LieferscheinlisteDataSource : VerwaltungDataSourceBase<Lieferschein, LieferscheinFilter>
    {
        private readonly LieferscheinRepository _repository = new();

        public LieferscheinlisteDataSource() : base(new LieferscheinFilter())
        {
        }

        protected override IEnumerable<Lieferschein> GetDataInternal(CancellationToken cancellationToken)
        {
            return _repository.FindAll(Filter, cancellationToken)
                .Select(lieferschein => new Lieferschein(lieferschein));
        }
    }
}
